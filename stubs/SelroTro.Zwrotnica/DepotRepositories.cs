// Stand-in for the host program: its implementations of the depot repositories that
// DalraRo.Depot.Definitions declares, over the tables magazyn_lokalizacja (locations of a depot),
// artykul_magazyn (an article in a depot with its available regular and consignment stock),
// artykul_magazyn_lokalizacja (quantity per location) and artykul_magazyn_lokalizacja_historia.
using System.Linq;
using Dapper;
using DalraRo.Depot.Definitions.Dto;
using DalraRo.Depot.Definitions.Repositories;
using SelroTro.MotoDB;

namespace SelroTro.Zwrotnica
{
    public class ArticleLocationRepository : IArticleLocationRepository
    {
        private const string LocationColumns =
            "l.lok_id Id, l.nr_magazynu DepotId, l.nazwa Name, l.komis = 'T' IsCommission, l.komis_tymczasowy = 'T' IsTemporaryCommission";

        public ArticleDepotLocationDto[] Query(int articleDepotId)
        {
            using (var connection = SVDBManager.OpenConnection())
            {
                return connection.Query<ArticleDepotLocationDto, DepotLocationDto, ArticleDepotLocationDto>(
                    $@"SELECT al.artmag_id ArticleDepotId, a.art_id ArticleId, al.ilosc Quantity, al.domyslna = 'T' IsDefault, {LocationColumns}
                       FROM artykul_magazyn_lokalizacja al
                       JOIN artykul_magazyn a ON a.artmag_id = al.artmag_id
                       JOIN magazyn_lokalizacja l ON l.lok_id = al.lok_id
                       WHERE al.artmag_id = :articleDepotId ORDER BY l.lok_id",
                    (articleLocation, location) => { articleLocation.DepotLocation = location; return articleLocation; },
                    new { articleDepotId }, splitOn: "Id").ToArray();
            }
        }

        /// <summary>A location of a depot, as the host reads it for a scan or a choice; null if unknown.</summary>
        public DepotLocationDto QueryDepotLocation(int locationId)
        {
            using (var connection = SVDBManager.OpenConnection())
                return connection.QuerySingleOrDefault<DepotLocationDto>($"SELECT {LocationColumns} FROM magazyn_lokalizacja l WHERE l.lok_id = :locationId", new { locationId });
        }

        public void SaveLocation(ArticleDepotLocationDto articleDepotLocation)
        {
            using (var connection = SVDBManager.OpenConnection())
            {
                connection.Execute(
                    @"INSERT INTO artykul_magazyn_lokalizacja (artmag_id, lok_id, ilosc, domyslna) VALUES (:artmagId, :lokId, :ilosc, :domyslna)
                      ON CONFLICT (artmag_id, lok_id) DO UPDATE SET ilosc = EXCLUDED.ilosc, domyslna = EXCLUDED.domyslna",
                    new
                    {
                        artmagId = articleDepotLocation.ArticleDepotId,
                        lokId = articleDepotLocation.DepotLocation.Id,
                        ilosc = articleDepotLocation.Quantity,
                        domyslna = articleDepotLocation.IsDefault ? "T" : "N"
                    });
            }
        }

        public void SaveNewLocationHistory(ArticleDepotLocationDto articleDepotLocation, int userId, int? sourceLocationId)
            => SaveHistory(articleDepotLocation, userId, sourceLocationId, null);

        public void SaveLocationStateToHistory(ArticleDepotLocationDto articleDepotLocation, int userId, decimal oldQuantity)
            => SaveHistory(articleDepotLocation, userId, null, oldQuantity);

        private static void SaveHistory(ArticleDepotLocationDto articleDepotLocation, int userId, int? sourceLocationId, decimal? oldQuantity)
        {
            using (var connection = SVDBManager.OpenConnection())
            {
                connection.Execute(
                    @"INSERT INTO artykul_magazyn_lokalizacja_historia (artmag_id, lok_id, uzyt_id, lok_id_zrodlowa, ilosc_przed, ilosc)
                      VALUES (:artmagId, :lokId, :userId, :sourceLocationId, :oldQuantity, :ilosc)",
                    new
                    {
                        artmagId = articleDepotLocation.ArticleDepotId,
                        lokId = articleDepotLocation.DepotLocation.Id,
                        userId,
                        sourceLocationId,
                        oldQuantity,
                        ilosc = articleDepotLocation.Quantity
                    });
            }
        }
    }

    public class ArticleDepotRepository : IArticleDepotRepository
    {
        public ArticleDepotDto Query(int articleDepotId)
        {
            using (var connection = SVDBManager.OpenConnection())
            {
                return connection.QuerySingleOrDefault<ArticleDepotDto>(
                    "SELECT a.art_id ArticleId, m.filia_id BranchId FROM artykul_magazyn a JOIN magazyn m ON m.nr_magazynu = a.nr_magazynu WHERE a.artmag_id = :articleDepotId",
                    new { articleDepotId });
            }
        }
    }

    /// <summary>Available stock of an article in a depot: consignment (stan_komis) and regular (stan).</summary>
    public class DepotStocksRepository : ICommissionStocksRepository, IGoodReceiptStocksRepository
    {
        public decimal QueryAvailableCommissionStock(int articleId, int depotId) => QueryStock("stan_komis", articleId, depotId);

        public decimal QueryAvailableRegularStock(int articleId, int depotId) => QueryStock("stan", articleId, depotId);

        private static decimal QueryStock(string column, int articleId, int depotId)
        {
            using (var connection = SVDBManager.OpenConnection())
            {
                return connection.ExecuteScalar<decimal?>(
                    $"SELECT {column} FROM artykul_magazyn WHERE art_id = :articleId AND nr_magazynu = :depotId",
                    new { articleId, depotId }) ?? 0;
            }
        }
    }
}
