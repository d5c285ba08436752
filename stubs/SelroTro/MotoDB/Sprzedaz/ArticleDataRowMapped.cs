// Stand-in for the host program: the price fields of one article row, as the price generator takes them.
namespace SelroTro.MotoDB.Sprzedaz.Contractor
{
    public class ArticleDataRowMapped
    {
        public ArticleDataRowMapped(int articleId, int discountGroupId, string prefix, decimal basePrice, int baseSalesCurrencyId, decimal baseSalesPrice, bool negDiscount)
        {
            ArticleId = articleId;
            DiscountGroupId = discountGroupId;
            Prefix = prefix;
            BasePrice = basePrice;
            BaseSalesCurrencyId = baseSalesCurrencyId;
            BaseSalesPrice = baseSalesPrice;
            NegDiscount = negDiscount;
        }

        public int ArticleId { get; }
        public int DiscountGroupId { get; }
        public string Prefix { get; }
        public decimal BasePrice { get; }
        public int BaseSalesCurrencyId { get; }
        public decimal BaseSalesPrice { get; }
        /// <summary>A negative discount is worked out as a markup on the base price.</summary>
        public bool NegDiscount { get; }
    }
}
