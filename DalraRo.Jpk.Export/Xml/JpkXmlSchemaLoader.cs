/*
 * Base for schema loaders: subclasses supply an embedded resource name and target namespace, and
 * CreateXmlSchemaSet reads that resource from this assembly into a new XmlSchemaSet.
 */
namespace DalraRo.Jpk.Export.Xml
{
    using System.IO;
    using System.Reflection;
    using System.Xml;
    using System.Xml.Schema;

    public abstract class JpkXmlSchemaLoader
    {
        protected readonly string _resourceName;
        protected readonly string _targetNamespace;

        public JpkXmlSchemaLoader(string resourceName, string targetNamespace)
        {
            _resourceName = resourceName;
            _targetNamespace = targetNamespace;
        }

        public abstract XmlSchemaSet LoadXmlSchemaSet();

        protected XmlSchemaSet CreateXmlSchemaSet()
        {
            var assembly = Assembly.GetExecutingAssembly();
            var schemaSet = new XmlSchemaSet();

            // A resource name not found in the assembly yields a null stream, and XmlReader.Create
            // then throws.
            using (Stream resource = assembly.GetManifestResourceStream(_resourceName))
            {
                // Add reads the whole schema before returning, so the stream can be disposed once
                // it returns.
                schemaSet.Add(_targetNamespace, XmlReader.Create(resource));
            }

            return schemaSet;
        }
    }
}
