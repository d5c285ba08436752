/*
 * Reads how much commission stock of an article is available in one depot.
 */
namespace DalraRo.Depot.Definitions.Repositories
{
    public interface ICommissionStocksRepository
    {
        decimal QueryAvailableCommissionStock(int articleId, int depotId);
    }
}
