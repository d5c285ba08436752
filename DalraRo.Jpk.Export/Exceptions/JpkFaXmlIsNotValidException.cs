/*
 * Public exception type that pairs a message with the inner exception that caused it.
 */
namespace DalraRo.Jpk.Export.Exceptions
{
    using System;

    public class JpkFaXmlIsNotValidException : Exception
    {
        public JpkFaXmlIsNotValidException(string message, Exception e)
            : base(message, e)
        {
        }
    }
}
