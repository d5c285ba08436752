// Stand-in for the host program: key/value settings (table konfiguracja).
using Dapper;
using SelroTro.MotoDB;

namespace SelroTro.ObiektyDanych
{
    public static class CLConfig
    {
        /// <summary>The value stored under the key, or null when there is none.</summary>
        public static string OdczytajWartosc(string klucz)
        {
            using (var polaczenie = SVDBManager.OpenConnection())
            {
                return polaczenie.QueryFirstOrDefault<string>(
                    "SELECT wartosc FROM konfiguracja WHERE klucz = :klucz", new { klucz });
            }
        }

        public static void ZapiszKlucz(string klucz, string wartosc)
        {
            using (var polaczenie = SVDBManager.OpenConnection())
            {
                polaczenie.Execute(
                    "INSERT INTO konfiguracja (klucz, wartosc) VALUES (:klucz, :wartosc) ON CONFLICT (klucz) DO UPDATE SET wartosc = EXCLUDED.wartosc",
                    new { klucz, wartosc });
            }
        }
    }
}
