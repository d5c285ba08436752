// Stand-in for the host program: contractors (table kontrahent).
using System.Collections.Generic;
using System.Linq;
using Dapper;
using SelroTro.MotoDB;

namespace SelroTro.ObiektyDanych
{
    public class CLKontrahent
    {
        private const string Zapytanie = @"SELECT kontr_id Kontr_id, skrot Skrot, nazwa Nazwa, filia_id Filia_id, nr_waluty Nr_waluty,
            wyliczanie_ujemnego_rabatu Wyliczanie_ujemnego_rabatu FROM kontrahent";

        public int Kontr_id { get; set; }
        public string Skrot { get; set; }
        public string Nazwa { get; set; }
        public int Filia_id { get; set; }
        public int Nr_waluty { get; set; }
        /// <summary>"T" when a negative discount is worked out as a markup, "N" otherwise.</summary>
        public string Wyliczanie_ujemnego_rabatu { get; set; }

        public static CLKontrahent ZaladujKontrahenta(int kontrId)
        {
            using (var polaczenie = SVDBManager.OpenConnection())
                return polaczenie.QuerySingle<CLKontrahent>(Zapytanie + " WHERE kontr_id = :kontrId", new { kontrId });
        }

        public static List<CLKontrahent> ZwrocKontrahentow()
        {
            using (var polaczenie = SVDBManager.OpenConnection())
                return polaczenie.Query<CLKontrahent>(Zapytanie + " ORDER BY skrot").ToList();
        }
    }
}
