// Stand-in for the host program: the logged-in user (table uzytkownik) and the user's rights in
// the chosen branch (table uzytkownik_prawo).
using Dapper;
using SelroTro.MotoDB;
using SelroTro.Ogolne;

namespace SelroTro.ObiektyDanych
{
    public class CLUzytkownik
    {
        /// <summary>The logged-in user; the host sets it at login.</summary>
        public static CLUzytkownik Uzytkownik { get; set; }

        public int UzytId { get; set; }
        public string Nazwa { get; set; }
        public bool Admin { get; set; }

        /// <summary>The user's id, or 0 for an administrator.</summary>
        public int UzytIdLubAdmin => Admin ? 0 : UzytId;

        public static CLUzytkownik Zaladuj(int uzytId)
        {
            using (var polaczenie = SVDBManager.OpenConnection())
            {
                return polaczenie.QuerySingle<CLUzytkownik>(
                    "SELECT uzyt_id UzytId, nazwa Nazwa, admin = 'T' Admin FROM uzytkownik WHERE uzyt_id = :uzytId",
                    new { uzytId });
            }
        }

        /// <summary>Whether the user holds the right in the branch.</summary>
        public static bool MaPrawo(int uzytId, int filiaId, string prawo)
        {
            using (var polaczenie = SVDBManager.OpenConnection())
            {
                return polaczenie.ExecuteScalar<bool>(
                    "SELECT EXISTS (SELECT 1 FROM uzytkownik_prawo WHERE uzyt_id = :uzytId AND filia_id = :filiaId AND prawo = :prawo)",
                    new { uzytId, filiaId, prawo });
            }
        }
    }

    public static class CLAkcja
    {
        /// <summary>Whether the logged-in user holds the right in the chosen branch.</summary>
        public static bool SprawdzPrawo(string prawo)
            => CLUzytkownik.MaPrawo(CLUzytkownik.Uzytkownik.UzytId, CLOgolne.AktualnieWybranaFilia, prawo);
    }
}
