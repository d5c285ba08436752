// Stand-in for the host program: the rows its JPK export reads from the database and maps onto the
// JPK_MAG and JPK_V7M files, and the form code element the files share.
using System;
using System.Xml.Serialization;

namespace SelroTro.Ogolne.Integracje.Accounting.Jpk
{
    /// <summary>A line of a warehouse document (WZ) with its document's number, date and recipient.</summary>
    public class JpkPozycjaMagazynowa
    {
        public int DokumentId { get; set; }
        public string Numer { get; set; }
        public DateTime DataWystawienia { get; set; }
        public string Odbiorca { get; set; }
        public string Indeks { get; set; }
        public string Nazwa { get; set; }
        public decimal Ilosc { get; set; }
        public string Jm { get; set; }
        public decimal Cena { get; set; }
        public decimal Wartosc { get; set; }
    }

    /// <summary>A warehouse document (WZ) with the value of its lines.</summary>
    public class JpkDokumentMagazynowy
    {
        public string Numer { get; set; }
        public DateTime DataWystawienia { get; set; }
        public string Odbiorca { get; set; }
        public decimal Wartosc { get; set; }
    }

    /// <summary>A sales invoice with its net amounts and VAT by rate.</summary>
    public class JpkFakturaVat
    {
        public string Numer { get; set; }
        public DateTime DataWystawienia { get; set; }
        public string KontrahentNip { get; set; }
        public string KontrahentNazwa { get; set; }
        public string KontrahentAdres { get; set; }
        public decimal Netto23 { get; set; }
        public decimal Vat23 { get; set; }
        public decimal Netto8 { get; set; }
        public decimal Vat8 { get; set; }
        public decimal Netto5 { get; set; }
        public decimal Vat5 { get; set; }
        public decimal Netto0 { get; set; }
        public decimal NettoZw { get; set; }
        public decimal Brutto { get; set; }
    }

    public class JpkKodFormularza
    {
        [XmlAttribute]
        public string kodSystemowy { get; set; }

        [XmlAttribute]
        public string wersjaSchemy { get; set; }

        [XmlText]
        public string Value { get; set; }
    }
}
