/*
 * Internal exception type that carries a message together with the exception that caused it.
 */
namespace DalraRo.Jpk.Export.Exceptions
{
    using System;

    internal class JpkSerializationFailedException : Exception
    {
        public JpkSerializationFailedException(string message, Exception e)
            : base(message, e)
        {
        }
    }
}
