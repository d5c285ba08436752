/*
 * Reports failed XML validation, carrying the collected validation messages as its message and,
 * optionally, the path of the validated file.
 */
namespace DalraRo.Jpk.Export.Exceptions
{
    using System;

    public class XmlIsNotValidException : Exception
    {
        /// <summary>
        /// Stays null when the one-argument constructor is used.
        /// </summary>
        public string Filepath { get; private set; }

        public XmlIsNotValidException(string validationErrors)
            : base(validationErrors)
        {
        }

        public XmlIsNotValidException(string validationErrors, string filepath)
            : base(validationErrors)
        {
            Filepath = filepath;
        }
    }
}
