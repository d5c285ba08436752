using DalraRo.Depot.Definitions.Dto;

namespace DalraRo.Depot.Definitions.Repositories
{
    public interface IArticleDepotRepository
    {
        /// <summary>
        /// Null when there is no such article depot.
        /// </summary>
        ArticleDepotDto Query(int articleDepotId);
    }
}
