/*
 * Signals that reading the export settings failed, wrapping the underlying error.
 */
namespace DalraRo.Jpk.Export.Exceptions
{
    using System;

    internal class JpkExportConfigLoadException : Exception
    {
        public JpkExportConfigLoadException(string message, Exception e)
            : base(message, e)
        {
        }
    }
}
