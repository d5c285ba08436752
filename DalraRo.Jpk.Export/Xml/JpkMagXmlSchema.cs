/*
 * Binds the base loader to the embedded JPK_MAG schema resource and its namespace; loading builds
 * a fresh set each time.
 */
namespace DalraRo.Jpk.Export.Xml
{
    using System.Xml.Schema;

    public class JpkMagXmlSchema : JpkXmlSchemaLoader
    {
        public JpkMagXmlSchema()
            : base("DalraRo.Jpk.Export.XSD.Schemat_JPK_MAG(1)_v1-0.xsd",
                   "http://jpk.mf.gov.pl/wzor/2016/03/09/03093/")
        {
        }

        public override XmlSchemaSet LoadXmlSchemaSet()
        {
            return CreateXmlSchemaSet();
        }
    }
}
