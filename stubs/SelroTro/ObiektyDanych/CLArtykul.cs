// Stand-in for the host program: articles (table artykul), their barcodes (artykul_kodkreskowy)
// and their location codes per warehouse (artykul_lokalizacja).
using System.Collections.Generic;
using System.Linq;
using Dapper;
using SelroTro.MotoDB;
using SelroTro.MotoDB.Dtos;

namespace SelroTro.ObiektyDanych
{
    public class CLArtykul
    {
        public int Art_id { get; set; }
        public string Nazwa { get; set; }
        public string PrefiksIndeks { get; set; }

        /// <summary>Empty until WczytajListeKodowKreskowych loads it.</summary>
        public List<CLKodKreskowy> KodyKreskowe { get; private set; } = new List<CLKodKreskowy>();

        public void WczytajListeKodowKreskowych()
        {
            using (var polaczenie = SVDBManager.OpenConnection())
            {
                KodyKreskowe = polaczenie.Query<CLKodKreskowy>(
                    "SELECT kod_kreskowy Kod FROM artykul_kodkreskowy WHERE art_id = :artId ORDER BY kod_kreskowy",
                    new { artId = Art_id }).ToList();
            }
        }

        /// <summary>The article with the barcode, or null.</summary>
        public static SimpleArticleDto ZwrocArtykul(string kodKreskowy)
        {
            using (var polaczenie = SVDBManager.OpenConnection())
            {
                return polaczenie.QueryFirstOrDefault<SimpleArticleDto>(
                    @"SELECT a.art_id Id, a.nazwa Name, a.prefiks_indeks PrefixIndex
                      FROM artykul a JOIN artykul_kodkreskowy k ON k.art_id = a.art_id
                      WHERE k.kod_kreskowy = :kodKreskowy ORDER BY a.art_id",
                    new { kodKreskowy });
            }
        }

        /// <summary>The stored location codes of the articles in the warehouse.</summary>
        public static List<ArticleLocationDto> ZwrocLokalizacjeArtykulow(int[] artIds, int nrMagazynu)
        {
            using (var polaczenie = SVDBManager.OpenConnection())
            {
                return polaczenie.Query<ArticleLocationDto>(
                    "SELECT art_id ArticleId, lokalizacja Location FROM artykul_lokalizacja WHERE nr_magazynu = :nrMagazynu AND art_id IN :artIds",
                    new { nrMagazynu, artIds }).ToList();
            }
        }

        /// <summary>Stores the location code of the articles in the warehouse, replacing any other.</summary>
        public static void UstawLokalizacjeArtykulow(string lokalizacja, int nrMagazynu, int[] artIds)
        {
            using (var polaczenie = SVDBManager.OpenConnection())
            {
                polaczenie.Execute(
                    @"INSERT INTO artykul_lokalizacja (art_id, nr_magazynu, lokalizacja) VALUES (:artId, :nrMagazynu, :lokalizacja)
                      ON CONFLICT (art_id, nr_magazynu) DO UPDATE SET lokalizacja = EXCLUDED.lokalizacja",
                    artIds.Select(artId => new { artId, nrMagazynu, lokalizacja }));
            }
        }
    }

    public class CLKodKreskowy
    {
        public string Kod { get; set; }
    }
}
