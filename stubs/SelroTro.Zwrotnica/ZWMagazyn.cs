// Stand-in for the host program: the warehouse facade.
using System.Data;
using System.Linq;
using Dapper;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;

namespace SelroTro.Zwrotnica
{
    public class ZWMagazyn
    {
        /// <summary>
        /// Warehouses of the branch. The stand-in keeps no per-user rights to warehouses, so the
        /// user and the least right asked for (Brak) narrow nothing.
        /// </summary>
        public DataTable ZwrocDaneMagazynow(int uzytId, int filiaId, bool tylkoAktywne, string uprawnienie)
            => SVDBManager.ZwrocTabele(
                CLMagazyn.ZapytanieMagazynow + " WHERE filia_id = :filiaId AND (NOT :tylkoAktywne OR aktywny = 'T') ORDER BY nr_magazynu",
                new { filiaId, tylkoAktywne });

        public int ZwrocGlownyMagazynFilii(int filiaId)
        {
            using (var polaczenie = SVDBManager.OpenConnection())
            {
                return polaczenie.QueryFirstOrDefault<int>(
                    "SELECT nr_magazynu FROM magazyn WHERE filia_id = :filiaId AND glowny_dla_filii = 'T' ORDER BY nr_magazynu",
                    new { filiaId });
            }
        }
    }
}
