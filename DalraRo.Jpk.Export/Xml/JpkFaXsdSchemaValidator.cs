/*
 * Validates a JPK file on disk against the schema set from an injected loader, gathering every
 * validation message instead of stopping at the first.
 */
namespace DalraRo.Jpk.Export.Xml
{
    using System.Text;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using Exceptions;

    public class JpkFaXsdSchemaValidator
    {
        private readonly JpkXmlSchemaLoader _jpkSchemaLoader;

        public JpkFaXsdSchemaValidator(JpkXmlSchemaLoader jpkSchemaLoader)
        {
            _jpkSchemaLoader = jpkSchemaLoader;
        }

        public void Validate(string jpkToValidatePath)
        {
            // A new schema set is built, and the embedded resource read again, on each call.
            var schemas = _jpkSchemaLoader.LoadXmlSchemaSet();
            // A missing file or malformed XML throws from here, before any schema check runs.
            var jpkDocument = XDocument.Load(jpkToValidatePath);
            var validationErrors = new StringBuilder();

            var isFileValid = true;
            // Because a handler is given, problems do not throw here; each error or warning clears
            // the flag and adds one line, so two errors give a two-line message.
            jpkDocument.Validate(schemas, (o, e) =>
                {
                    isFileValid = false;
                    validationErrors.AppendLine(e.Message);
                });

            if (!isFileValid)
            {
                throw new XmlIsNotValidException(validationErrors.ToString(), jpkToValidatePath);
            }
        }
    }
}
