/*
 * Reads how much regular stock of an article is available in one depot.
 */
namespace DalraRo.Depot.Definitions.Repositories
{
    public interface IGoodReceiptStocksRepository
    {
        decimal QueryAvailableRegularStock(int articleId, int depotId);
    }
}
