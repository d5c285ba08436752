/*
 * Binds the base loader to the first embedded JPK_FA schema resource and its namespace; loading
 * builds a fresh set each time.
 */
namespace DalraRo.Jpk.Export.Xml
{
    using System.Xml.Schema;

    public class JpkFaXmlSchema1 : JpkXmlSchemaLoader
    {
        public JpkFaXmlSchema1()
            : base("DalraRo.Jpk.Export.XSD.Schemat_JPK_FA(1)_v1-0.xsd",
                               "http://jpk.mf.gov.pl/wzor/2016/03/09/03095/")
        {
        }

        public override XmlSchemaSet LoadXmlSchemaSet()
        {
            return CreateXmlSchemaSet();
        }
    }
}
