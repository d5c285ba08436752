/*
 * Reads all location rows of an article in a depot and saves one row. It also logs history, either
 * for a new placement with its optional source location or for a quantity change with the old
 * quantity.
 */
using DalraRo.Depot.Definitions.Dto;

namespace DalraRo.Depot.Definitions.Repositories
{
    public interface IArticleLocationRepository
    {
        ArticleDepotLocationDto[] Query(int articleDepotId);

        void SaveLocation(ArticleDepotLocationDto articleDepotLocation);

        void SaveNewLocationHistory(ArticleDepotLocationDto articleDepotLocation, int userId, int? sourceLocationId);

        void SaveLocationStateToHistory(ArticleDepotLocationDto articleDepotLocation, int userId, decimal oldQuantity);
    }
}
