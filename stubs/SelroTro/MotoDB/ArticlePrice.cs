// Stand-in for the host program: an article's prices worked out for a contractor.
namespace SelroTro.MotoDB
{
    public class ArticlePrice
    {
        /// <summary>The contractor's net price in the contractor's currency.</summary>
        public decimal? CustomerPrice { get; set; }
    }
}
