// Stand-in for the host program: the JPK_MAG(1) file it writes, with the issues (WZ) of one warehouse.
using System;
using System.Xml.Serialization;

namespace SelroTro.Ogolne.Integracje.Accounting.Jpk
{
    [XmlRoot("JPK", Namespace = Namespace)]
    public class JpkMag
    {
        public const string Namespace = "http://jpk.mf.gov.pl/wzor/2016/03/09/03093/";

        public JpkMagNaglowek Naglowek { get; set; }
        public JpkMagPodmiot Podmiot1 { get; set; }
        public string Magazyn { get; set; }
        public JpkMagWZ WZ { get; set; }
    }

    public class JpkMagNaglowek
    {
        public JpkKodFormularza KodFormularza { get; set; } = new JpkKodFormularza { kodSystemowy = "JPK_MAG (1)", wersjaSchemy = "1-0", Value = "JPK_MAG" };
        public byte WariantFormularza { get; set; } = 1;
        public byte CelZlozenia { get; set; } = 1;
        public DateTime DataWytworzeniaJPK { get; set; }
        [XmlElement(DataType = "date")]
        public DateTime DataOd { get; set; }
        [XmlElement(DataType = "date")]
        public DateTime DataDo { get; set; }
        public string DomyslnyKodWaluty { get; set; } = "PLN";
        public string KodUrzedu { get; set; }
    }

    public class JpkMagPodmiot
    {
        public JpkMagIdentyfikatorPodmiotu IdentyfikatorPodmiotu { get; set; }
        public JpkMagAdresPodmiotu AdresPodmiotu { get; set; }
    }

    public class JpkMagIdentyfikatorPodmiotu
    {
        public string NIP { get; set; }
        public string PelnaNazwa { get; set; }
    }

    public class JpkMagAdresPodmiotu
    {
        public string KodKraju { get; set; } = "PL";
        public string Ulica { get; set; }
        public string NrDomu { get; set; }
        public string Miejscowosc { get; set; }
        public string KodPocztowy { get; set; }
    }

    public class JpkMagWZ
    {
        [XmlElement("WZWartosc")]
        public WZWartosc[] WZWartosc { get; set; }
        [XmlElement("WZWiersz")]
        public WZWiersz[] WZWiersz { get; set; }
        public WZCtrl WZCtrl { get; set; }
    }

    public class WZWartosc
    {
        public string NumerWZ { get; set; }
        [XmlElement(DataType = "date")]
        public DateTime DataWZ { get; set; }
        public decimal WartoscWZ { get; set; }
        [XmlElement(DataType = "date")]
        public DateTime DataWydaniaWZ { get; set; }
        public string OdbiorcaWZ { get; set; }
    }

    public class WZWiersz
    {
        public string Numer2WZ { get; set; }
        public string KodTowaruWZ { get; set; }
        public string NazwaTowaruWZ { get; set; }
        public decimal IloscWydanaWZ { get; set; }
        public string JednostkaMiaryWZ { get; set; }
        public decimal CenaJednWZ { get; set; }
        public decimal WartoscPozycjiWZ { get; set; }
    }

    public class WZCtrl
    {
        public int LiczbaWZ { get; set; }
        public decimal SumaWZ { get; set; }
    }
}
