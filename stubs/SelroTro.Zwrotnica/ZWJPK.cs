// Stand-in for the host program: the JPK facade. It reads the period's documents from the database,
// fills the JPK classes and returns the serialised file; the company's data are the Firma.* settings
// (Nip, Nazwa, SymbolUS, Ulica, NrDomu, KodPocztowy, Miejscowosc, Email).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using AutoMapper;
using Dapper;
using DalraRo.Integrations.Jpk.Definitions.Mappings;
using DalraRo.Integrations.Jpk.Definitions.Queries;
using DalraRo.Integrations.Jpk.Definitions.Xml.JpkFa4;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne.Integracje.Accounting.Jpk;

namespace SelroTro.Zwrotnica
{
    public class ZWJPK
    {
        /// <summary>
        /// JPK_FA of the issued sales invoices in the currency between the dates. The version's own
        /// tax office map gives the office code; the file is written with the JPK_FA(4) classes, the
        /// only ones held.
        /// </summary>
        public byte[] Export(ExportJpkFaQuery query)
        {
            var kodUS = KodUrzedu(query.ExportVersion, Firma("SymbolUS"));
            string nip = Firma("Nip"), nazwa = Firma("Nazwa");
            var adres = new TAdresPolski1 { Ulica = Firma("Ulica"), NrDomu = Firma("NrDomu"), Miejscowosc = Firma("Miejscowosc"), KodPocztowy = Firma("KodPocztowy") };
            var pozycje = PozycjeFaktur(query.DateFrom, query.DateTo, query.CurrencyId);
            var faktury = pozycje.GroupBy(p => p.DokumentId).Select(f => FakturaVat(f)).ToArray();
            var wiersze = pozycje.Select(p => new JPKFakturaWiersz
            {
                P_2B = p.Numer, P_7 = p.Nazwa, P_8A = p.Jm, P_8B = p.Ilosc, P_8BSpecified = true,
                P_9A = p.Cena, P_9ASpecified = true, P_11 = p.Wartosc, P_11Specified = true,
                P_12 = StawkaFa(p.StawkaVat), P_12Specified = true
            }).ToArray();

            return Serializuj(new JPK
            {
                Naglowek = new TNaglowek
                {
                    DataWytworzeniaJPK = DateTime.Now, DataOd = query.DateFrom.Date, DataDo = query.DateTo.Date,
                    // The four TKodUS enums hold the same members (Item + code).
                    KodUrzedu = (TKodUS)Enum.Parse(typeof(TKodUS), kodUS.ToString())
                },
                Podmiot1 = new JPKPodmiot1
                {
                    IdentyfikatorPodmiotu = new TIdentyfikatorOsobyNiefizycznej { NIP = nip, PelnaNazwa = nazwa },
                    Item = adres
                },
                Faktura = faktury.Select(f => new JPKFaktura
                {
                    KodWaluty = (TKodWaluty)Enum.Parse(typeof(TKodWaluty), query.CurrencySymbol),
                    P_1 = f.DataWystawienia, P_2A = f.Numer,
                    P_3A = f.KontrahentNazwa, P_3B = f.KontrahentAdres, P_5B = f.KontrahentNip,
                    P_3C = nazwa, P_3D = $"{adres.Ulica} {adres.NrDomu}, {adres.KodPocztowy} {adres.Miejscowosc}", P_4B = nip,
                    P_13_1 = f.Netto23, P_14_1 = f.Vat23, P_13_2 = f.Netto8, P_14_2 = f.Vat8, P_13_3 = f.Netto5, P_14_3 = f.Vat5,
                    P_13_6 = f.Netto0, P_13_6Specified = f.Netto0 != 0, P_13_7 = f.NettoZw, P_13_7Specified = f.NettoZw != 0,
                    P_15 = f.Brutto, RodzajFaktury = JPKFakturaRodzajFaktury.VAT
                }).ToArray(),
                FakturaCtrl = new JPKFakturaCtrl { LiczbaFaktur = faktury.Length.ToString(), WartoscFaktur = faktury.Sum(f => f.Brutto) },
                FakturaWiersz = wiersze,
                FakturaWierszCtrl = new JPKFakturaWierszCtrl { LiczbaWierszyFaktur = wiersze.Length.ToString(), WartoscWierszyFaktur = wiersze.Sum(w => w.P_11) }
            });
        }

        /// <summary>JPK_MAG of the issues (WZ, not cancelled) of the warehouse between the dates.</summary>
        public byte[] Export(ExportJpkMagQuery query, IMapper mapper)
        {
            List<JpkPozycjaMagazynowa> pozycje;
            using (var polaczenie = SVDBManager.OpenConnection())
            {
                pozycje = polaczenie.Query<JpkPozycjaMagazynowa>(
                    @"SELECT d.dokmag_id DokumentId, d.numer Numer, d.data_wystawienia DataWystawienia, coalesce(k.nazwa, k.skrot) Odbiorca,
                        a.prefiks_indeks Indeks, a.nazwa Nazwa, p.ilosc Ilosc, a.jm Jm, p.cena Cena, round(p.ilosc * p.cena, 2) Wartosc
                    FROM dokument_mag d JOIN kontrahent k ON k.kontr_id = d.kontr_id
                        JOIN pozycja p ON p.dokmag_id = d.dokmag_id JOIN artykul a ON a.art_id = p.art_id
                    WHERE d.nr_magazynu = :depotId AND d.rodzaj = 'W' AND d.status <> 'S'
                        AND d.data_wystawienia >= :od AND d.data_wystawienia < :do
                    ORDER BY d.data_wystawienia, d.dokmag_id, p.poz_id",
                    new { depotId = query.DepotId, od = query.DateFrom.Date, @do = query.DateTo.Date.AddDays(1) }).ToList();
            }
            var dokumenty = pozycje.GroupBy(p => p.DokumentId).Select(d => new JpkDokumentMagazynowy
            {
                Numer = d.First().Numer, DataWystawienia = d.First().DataWystawienia, Odbiorca = d.First().Odbiorca, Wartosc = d.Sum(p => p.Wartosc)
            }).ToList();

            return Serializuj(new JpkMag
            {
                Naglowek = new JpkMagNaglowek { DataWytworzeniaJPK = DateTime.Now, DataOd = query.DateFrom.Date, DataDo = query.DateTo.Date, KodUrzedu = Firma("SymbolUS") },
                Podmiot1 = new JpkMagPodmiot
                {
                    IdentyfikatorPodmiotu = new JpkMagIdentyfikatorPodmiotu { NIP = Firma("Nip"), PelnaNazwa = Firma("Nazwa") },
                    AdresPodmiotu = new JpkMagAdresPodmiotu { Ulica = Firma("Ulica"), NrDomu = Firma("NrDomu"), Miejscowosc = Firma("Miejscowosc"), KodPocztowy = Firma("KodPocztowy") }
                },
                Magazyn = MagazynyDostepne.ZwrocMagazynyWszystkieNazwa()[query.DepotId],
                WZ = new JpkMagWZ
                {
                    WZWartosc = mapper.Map<WZWartosc[]>(dokumenty),
                    WZWiersz = mapper.Map<WZWiersz[]>(pozycje),
                    WZCtrl = new WZCtrl { LiczbaWZ = dokumenty.Count, SumaWZ = dokumenty.Sum(d => d.Wartosc) }
                }
            });
        }

        /// <summary>JPK_V7M with the sales register (issued invoices) of the month, in PLN at each invoice's rate.</summary>
        public byte[] Export(ExportJpkV7MgQuery query, IMapper mapper)
        {
            var od = new DateTime(query.Year, query.Month, 1);
            var faktury = PozycjeFaktur(od, od.AddMonths(1).AddDays(-1), null).GroupBy(p => p.DokumentId).Select(f => FakturaVat(f, f.First().Kurs)).ToList();
            var wiersze = mapper.Map<SprzedazWiersz[]>(faktury);
            for (var i = 0; i < wiersze.Length; i++)
                wiersze[i].LpSprzedazy = i + 1;

            return Serializuj(new JpkV7M
            {
                Naglowek = new JpkV7MNaglowek { DataWytworzeniaJPK = DateTime.Now, KodUrzedu = Firma("SymbolUS"), Rok = query.Year, Miesiac = query.Month },
                Podmiot1 = new JpkV7MPodmiot { OsobaNiefizyczna = new JpkV7MOsobaNiefizyczna { NIP = Firma("Nip"), PelnaNazwa = Firma("Nazwa"), Email = Firma("Email") } },
                Ewidencja = new JpkV7MEwidencja
                {
                    SprzedazWiersz = wiersze,
                    SprzedazCtrl = new SprzedazCtrl { LiczbaWierszySprzedazy = wiersze.Length, PodatekNalezny = faktury.Sum(f => f.Vat23 + f.Vat8 + f.Vat5) }
                }
            });
        }

        private static string Firma(string klucz) => CLConfig.OdczytajWartosc("Firma." + klucz);

        private static Enum KodUrzedu(string wersja, string symbolUS)
        {
            switch (wersja)
            {
                case "v1": return UrzedySkarbowe.KodyUrzedowSkarbowych[symbolUS];
                case "v2": return UrzedySkarbowe_v2.KodyUrzedowSkarbowych[symbolUS];
                case "v3": return UrzedySkarbowe_v3.KodyUrzedowSkarbowych[symbolUS];
                default: return UrzedySkarbowe_v4.KodyUrzedowSkarbowych[symbolUS];
            }
        }

        private static JPKFakturaWierszP_12 StawkaFa(string stawka)
            => (JPKFakturaWierszP_12)Enum.Parse(typeof(JPKFakturaWierszP_12), stawka == "zw" ? stawka : "Item" + stawka);

        /// <summary>Lines of the issued sales invoices between the dates, in one currency or all.</summary>
        private static List<PozycjaFaktury> PozycjeFaktur(DateTime od, DateTime @do, int? nrWaluty)
        {
            using (var polaczenie = SVDBManager.OpenConnection())
            {
                return polaczenie.Query<PozycjaFaktury>(
                    @"SELECT d.doksp_id DokumentId, d.numer Numer, d.data_wystawienia DataWystawienia,
                        k.nip KontrahentNip, coalesce(k.nazwa, k.skrot) KontrahentNazwa, k.adres KontrahentAdres,
                        a.nazwa Nazwa, a.jm Jm, p.ilosc Ilosc, p.cena Cena, round(p.ilosc * p.cena, 2) Wartosc, p.stawka_vat StawkaVat, coalesce(d.kurs, 1) Kurs
                    FROM dokument_sp d JOIN kontrahent k ON k.kontr_id = d.kontr_id
                        JOIN pozycja p ON p.doksp_id = d.doksp_id JOIN artykul a ON a.art_id = p.art_id
                    WHERE d.rodzaj = 'F' AND d.status = 'W' AND (:nrWaluty IS NULL OR d.nr_waluty = :nrWaluty)
                        AND d.data_wystawienia >= :od AND d.data_wystawienia < :do
                    ORDER BY d.data_wystawienia, d.doksp_id, p.poz_id",
                    new { nrWaluty, od = od.Date, @do = @do.Date.AddDays(1) }).ToList();
            }
        }

        /// <summary>The invoice's amounts by rate; a rate other than 1 converts them into PLN.</summary>
        private static JpkFakturaVat FakturaVat(IGrouping<int, PozycjaFaktury> pozycje, decimal kurs = 1)
        {
            decimal Netto(string stawka) => Math.Round(pozycje.Where(p => p.StawkaVat == stawka).Sum(p => p.Wartosc) * kurs, 2, MidpointRounding.AwayFromZero);
            decimal Vat(string stawka) => Math.Round(Netto(stawka) * int.Parse(stawka) / 100, 2, MidpointRounding.AwayFromZero);
            var faktura = pozycje.First();

            return new JpkFakturaVat
            {
                Numer = faktura.Numer, DataWystawienia = faktura.DataWystawienia,
                KontrahentNip = faktura.KontrahentNip, KontrahentNazwa = faktura.KontrahentNazwa, KontrahentAdres = faktura.KontrahentAdres,
                Netto23 = Netto("23"), Vat23 = Vat("23"), Netto8 = Netto("8"), Vat8 = Vat("8"), Netto5 = Netto("5"), Vat5 = Vat("5"),
                Netto0 = Netto("0"), NettoZw = Netto("zw"),
                Brutto = Math.Round(pozycje.Sum(p => p.Wartosc) * kurs, 2, MidpointRounding.AwayFromZero) + Vat("23") + Vat("8") + Vat("5")
            };
        }

        private static byte[] Serializuj<T>(T jpk)
        {
            using (var strumien = new MemoryStream())
            {
                new XmlSerializer(typeof(T)).Serialize(strumien, jpk);
                return strumien.ToArray();
            }
        }

        private class PozycjaFaktury
        {
            public int DokumentId { get; set; }
            public string Numer { get; set; }
            public DateTime DataWystawienia { get; set; }
            public string KontrahentNip { get; set; }
            public string KontrahentNazwa { get; set; }
            public string KontrahentAdres { get; set; }
            public string Nazwa { get; set; }
            public string Jm { get; set; }
            public decimal Ilosc { get; set; }
            public decimal Cena { get; set; }
            public decimal Wartosc { get; set; }
            public string StawkaVat { get; set; }
            public decimal Kurs { get; set; }
        }
    }
}
