/*
 * Holds the pricing columns of one article as read by GetPriceDetails and converts them explicitly
 * into ArticleDataRowMapped.
 */
using SelroTro.MotoDB.Sprzedaz.Contractor;

namespace DalraRo.Integrations.BaseLinker.DB.Entities
{
    public class ArticlePriceDetails
    {
        public int ArticleId { get; set; }
        public string Prefix { get; set; }
        public decimal BaseSalesPrice { get; set; }
        public decimal BaseSalesCurrencyId { get; set; }
        public int DiscountGroupId { get; set; }
        public decimal BasePrice { get; set; }
        /// <summary>
        /// The string and boolean properties below share this field, so setting either one changes
        /// what the other returns.
        /// </summary>
        private bool _basePriceNegativeDiscount;
        public string BasePriceNegativeDiscountString
        {
            get { return _basePriceNegativeDiscount ? "T" : "N"; }
            set
            {
                // Only an exact, case-sensitive "T" gives true, while "N", "t", null and any other
                // text give false.
                if (value == "T")
                    _basePriceNegativeDiscount = true;
                else
                    _basePriceNegativeDiscount = false;
            }
        }
        public bool BasePriceNegativeDiscountBoolean
        {
            get { return _basePriceNegativeDiscount; }
            set{_basePriceNegativeDiscount = value;}
        }

        /// <summary>
        /// Fields are passed in the constructor's positional order. BaseSalesCurrencyId is cast to
        /// int, which drops any fractional part, so 3.7 becomes 3.
        /// </summary>
        public static explicit operator ArticleDataRowMapped(ArticlePriceDetails articlePriceDetails)
        {
            return new ArticleDataRowMapped(
                articlePriceDetails.ArticleId
                , articlePriceDetails.DiscountGroupId
                , articlePriceDetails.Prefix
                , articlePriceDetails.BasePrice
                , (int)articlePriceDetails.BaseSalesCurrencyId
                , articlePriceDetails.BaseSalesPrice
                , articlePriceDetails.BasePriceNegativeDiscountBoolean);
        }
    }
}
