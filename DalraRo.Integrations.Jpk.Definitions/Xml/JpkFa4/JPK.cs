/*
 * XmlSerializer classes that write a JPK_FA(4) file. The JPK root holds the header, the taxpayer,
 * the invoices with their control element, and the invoice lines with theirs; property order gives
 * element order. The root and most types serialize in Namespace, while the taxpayer identity and
 * address types use NamespaceEtd. Initialised properties give default header values and a default
 * country code.
 */
using System;
using System.Xml.Serialization;

namespace DalraRo.Integrations.Jpk.Definitions.Xml.JpkFa4 {
    /// <summary>
    /// The JPK_FA(4) file: header, the taxpayer, the invoices and their lines with the control sums.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = Namespace)]
    [XmlRoot(Namespace = Namespace, IsNullable = false)]
    public class JPK {
        public const string Namespace = "http://jpk.mf.gov.pl/wzor/2022/02/17/02171/";

        /// <summary>
        /// Types tagged with this namespace write their child elements in it. So NIP, PelnaNazwa
        /// and the address fields carry this namespace, while the elements wrapping them, such as
        /// IdentyfikatorPodmiotu, stay in Namespace.
        /// </summary>
        public const string NamespaceEtd = "http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2021/06/08/eD/DefinicjeTypy/";

        public TNaglowek Naglowek { get; set; }

        public JPKPodmiot1 Podmiot1 { get; set; }

        /// <summary>
        /// XmlElement on an array writes each invoice as its own repeated Faktura element directly
        /// under JPK, with no wrapping element. FakturaWiersz below works the same way.
        /// </summary>
        [XmlElement("Faktura")]
        public JPKFaktura[] Faktura { get; set; }

        public JPKFakturaCtrl FakturaCtrl { get; set; }

        [XmlElement("FakturaWiersz")]
        public JPKFakturaWiersz[] FakturaWiersz { get; set; }

        public JPKFakturaWierszCtrl FakturaWierszCtrl { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = JPK.Namespace)]
    public class TNaglowek {
        public TNaglowekKodFormularza KodFormularza { get; set; } = new TNaglowekKodFormularza();

        /// <summary>
        /// These initialised values, like the form code above, are written as they stand unless the
        /// caller changes them.
        /// </summary>
        public byte WariantFormularza { get; set; } = 4;

        public byte CelZlozenia { get; set; } = 1;

        /// <summary>
        /// No DataType here, so this is written as a full date and time. DataOd and DataDo below
        /// are written as dates only, in the form yyyy-MM-dd.
        /// </summary>
        public DateTime DataWytworzeniaJPK { get; set; }

        [XmlElement(DataType = "date")]
        public DateTime DataOd { get; set; }

        [XmlElement(DataType = "date")]
        public DateTime DataDo { get; set; }

        public TKodUS KodUrzedu { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = JPK.Namespace)]
    public class TNaglowekKodFormularza {
        /// <summary>
        /// The two string properties become attributes and Value becomes the element text, so a new
        /// instance writes JPK_FA as text with attributes kodSystemowy and wersjaSchemy.
        /// </summary>
        [XmlAttribute]
        public string kodSystemowy { get; set; } = "JPK_FA (4)";

        [XmlAttribute]
        public string wersjaSchemy { get; set; } = "1-0";

        [XmlText]
        public string Value { get; set; } = "JPK_FA";
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = JPK.Namespace)]
    public class JPKPodmiot1 {
        public TIdentyfikatorOsobyNiefizycznej IdentyfikatorPodmiotu { get; set; }

        /// <summary>
        /// The element name follows the runtime type: a TAdresPolski1 is written as AdresPodmiotu
        /// and a TAdresZagraniczny as AdresPodmiotu2. Null writes no address, and any other type
        /// makes serialization fail.
        /// </summary>
        [XmlElement("AdresPodmiotu", typeof(TAdresPolski1))]
        [XmlElement("AdresPodmiotu2", typeof(TAdresZagraniczny))]
        public object Item { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = JPK.NamespaceEtd)]
    public class TIdentyfikatorOsobyNiefizycznej {
        public string NIP { get; set; }

        public string PelnaNazwa { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = JPK.NamespaceEtd)]
    public class TAdresPolski1 {
        public string KodKraju { get; set; } = "PL";

        public string Ulica { get; set; }

        public string NrDomu { get; set; }

        public string Miejscowosc { get; set; }

        public string KodPocztowy { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = JPK.NamespaceEtd)]
    public class TAdresZagraniczny {
        public string Ulica { get; set; }

        public string KodPocztowy { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = JPK.NamespaceEtd)]
    public enum TKodWaluty {
        PLN, EUR, USD, GBP, CHF, CZK, DKK, NOK, SEK, HUF, RON, BGN, UAH, JPY, CNY, CAD, AUD,
    }

    [Serializable]
    [XmlType(Namespace = JPK.NamespaceEtd)]
    public enum TKodyKrajowUE {
        AT, BE, BG, CY, CZ, DK, EE, FI, FR, DE, EL, HR, HU, IE, IT, LV, LT, LU, MT, NL, PL, PT, RO, SK, SI, ES, SE, XI,
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = JPK.Namespace)]
    public enum JPKFakturaRodzajFaktury {
        /// <summary>
        /// Written by member name, exactly as spelled.
        /// </summary>
        VAT, KOREKTA, ZAL,
    }

    /// <summary>
    /// VAT rate of an invoice line.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = JPK.Namespace)]
    public enum JPKFakturaWierszP_12 {
        /// <summary>
        /// XmlEnum gives the text written to the XML, so Item23 is written as 23 and npI as np I.
        /// The members zw and oo have no XmlEnum and are written by their own names.
        /// </summary>
        [XmlEnum("23")] Item23,
        [XmlEnum("22")] Item22,
        [XmlEnum("8")] Item8,
        [XmlEnum("7")] Item7,
        [XmlEnum("5")] Item5,
        [XmlEnum("4")] Item4,
        [XmlEnum("3")] Item3,
        [XmlEnum("0")] Item0,
        zw,
        oo,
        [XmlEnum("np I")] npI,
        [XmlEnum("np II")] npII,
    }

    /// <summary>
    /// VAT rate of an order line.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = JPK.Namespace)]
    public enum JPKZamowienieZamowienieWierszP_12Z {
        [XmlEnum("23")] Item23,
        [XmlEnum("22")] Item22,
        [XmlEnum("8")] Item8,
        [XmlEnum("7")] Item7,
        [XmlEnum("5")] Item5,
        [XmlEnum("4")] Item4,
        [XmlEnum("3")] Item3,
        [XmlEnum("0")] Item0,
        zw,
        oo,
        [XmlEnum("np I")] npI,
        [XmlEnum("np II")] npII,
    }
}
