/*
 * Signals that storing the export settings failed, keeping the underlying error as the inner
 * exception.
 */
namespace DalraRo.Jpk.Export.Exceptions
{
    using System;

    internal class JpkExportConfigSaveException : Exception
    {
        public JpkExportConfigSaveException(string message, Exception e)
            : base(message, e)
        {
        }
    }
}
