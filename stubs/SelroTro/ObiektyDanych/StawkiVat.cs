// Stand-in for the host program: VAT rates (table s_stawka_vat) and exchange rates (columns of
// s_waluta, in the default currency per unit).
using System.Collections.Generic;
using System.Linq;
using Dapper;
using SelroTro.MotoDB;

namespace SelroTro.ObiektyDanych
{
    public static class StawkiVat
    {
        public static Dictionary<int, string> ZwrocOznaczeniaVat() => Zwroc<string>("oznaczenie");

        public static Dictionary<int, decimal> ZwrocWartoscVat() => Zwroc<decimal>("procent_vat");

        private static Dictionary<int, T> Zwroc<T>(string kolumna)
        {
            using (var polaczenie = SVDBManager.OpenConnection())
                return polaczenie.Query<(int Nr, T Wartosc)>($"SELECT nr_stawki_vat, {kolumna} FROM s_stawka_vat ORDER BY nr_stawki_vat")
                    .ToDictionary(s => s.Nr, s => s.Wartosc);
        }
    }

    public static class KursExportowy
    {
        public static Dictionary<int, decimal> ZwrocKursyExportowe() => Kursy.Zwroc("kurs_exportowy");
    }

    public static class KursDetaliczny
    {
        public static Dictionary<int, decimal> ZwrocKursyDetaliczne() => Kursy.Zwroc("kurs_detaliczny");
    }

    internal static class Kursy
    {
        internal static Dictionary<int, decimal> Zwroc(string kolumna)
        {
            using (var polaczenie = SVDBManager.OpenConnection())
                return polaczenie.Query<(int Nr, decimal Kurs)>($"SELECT nr_waluty, {kolumna} FROM s_waluta WHERE {kolumna} IS NOT NULL")
                    .ToDictionary(k => k.Nr, k => k.Kurs);
        }
    }
}
