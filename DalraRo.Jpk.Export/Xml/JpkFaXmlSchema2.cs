/*
 * Binds the base loader to the second embedded JPK_FA schema resource and its namespace; loading
 * builds a fresh set each time.
 */
namespace DalraRo.Jpk.Export.Xml
{
    using System.Xml.Schema;

    public class JpkFaXmlSchema2 : JpkXmlSchemaLoader
    {
        public JpkFaXmlSchema2()
            : base("DalraRo.Jpk.Export.XSD.Schemat_JPK_FA(2)_v1-0.xsd",
                               "http://jpk.mf.gov.pl/wzor/2016/03/09/03095/")
        {
        }

        public override XmlSchemaSet LoadXmlSchemaSet()
        {
            return CreateXmlSchemaSet();
        }
    }
}
