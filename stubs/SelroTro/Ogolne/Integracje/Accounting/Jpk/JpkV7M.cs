// Stand-in for the host program: the JPK_V7M(2) file it writes, with the sales register of a month.
using System;
using System.Xml.Serialization;

namespace SelroTro.Ogolne.Integracje.Accounting.Jpk
{
    [XmlRoot("JPK", Namespace = Namespace)]
    public class JpkV7M
    {
        public const string Namespace = "http://crd.gov.pl/wzor/2021/12/27/11148/";

        public JpkV7MNaglowek Naglowek { get; set; }
        public JpkV7MPodmiot Podmiot1 { get; set; }
        public JpkV7MEwidencja Ewidencja { get; set; }
    }

    public class JpkV7MNaglowek
    {
        public JpkKodFormularza KodFormularza { get; set; } = new JpkKodFormularza { kodSystemowy = "JPK_V7M (2)", wersjaSchemy = "1-0E", Value = "JPK_VAT" };
        public byte WariantFormularza { get; set; } = 2;
        public DateTime DataWytworzeniaJPK { get; set; }
        public JpkV7MCelZlozenia CelZlozenia { get; set; } = new JpkV7MCelZlozenia();
        public string KodUrzedu { get; set; }
        public int Rok { get; set; }
        public int Miesiac { get; set; }
    }

    public class JpkV7MCelZlozenia
    {
        [XmlAttribute]
        public string poz { get; set; } = "P_7";
        [XmlText]
        public int Value { get; set; } = 1;
    }

    public class JpkV7MPodmiot
    {
        [XmlAttribute]
        public string rola { get; set; } = "Podatnik";
        public JpkV7MOsobaNiefizyczna OsobaNiefizyczna { get; set; }
    }

    public class JpkV7MOsobaNiefizyczna
    {
        public string NIP { get; set; }
        public string PelnaNazwa { get; set; }
        public string Email { get; set; }
    }

    public class JpkV7MEwidencja
    {
        [XmlElement("SprzedazWiersz")]
        public SprzedazWiersz[] SprzedazWiersz { get; set; }
        public SprzedazCtrl SprzedazCtrl { get; set; }
    }

    public class SprzedazWiersz
    {
        public int LpSprzedazy { get; set; }
        public string NrKontrahenta { get; set; }
        public string NazwaKontrahenta { get; set; }
        public string DowodSprzedazy { get; set; }
        [XmlElement(DataType = "date")]
        public DateTime DataWystawienia { get; set; }
        public decimal K_10 { get; set; }
        public decimal K_13 { get; set; }
        public decimal K_15 { get; set; }
        public decimal K_16 { get; set; }
        public decimal K_17 { get; set; }
        public decimal K_18 { get; set; }
        public decimal K_19 { get; set; }
        public decimal K_20 { get; set; }
    }

    public class SprzedazCtrl
    {
        public int LiczbaWierszySprzedazy { get; set; }
        public decimal PodatekNalezny { get; set; }
    }
}
