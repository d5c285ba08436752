namespace DalraRo.Depot.Definitions.Dto
{
    /// <summary>
    /// An article kept in a depot, with the branch the depot belongs to.
    /// </summary>
    public class ArticleDepotDto
    {
        public int ArticleId { get; set; }
        public int BranchId { get; set; }
    }
}
