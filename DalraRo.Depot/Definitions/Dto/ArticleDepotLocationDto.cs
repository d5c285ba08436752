namespace DalraRo.Depot.Definitions.Dto
{
    /// <summary>
    /// Quantity of an article of a depot placed at one location.
    /// </summary>
    public class ArticleDepotLocationDto
    {
        public int ArticleDepotId { get; set; }
        public int ArticleId { get; set; }
        public DepotLocationDto DepotLocation { get; set; }
        public decimal Quantity { get; set; }
        public bool IsDefault { get; set; }
    }
}
