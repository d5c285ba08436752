/*
 * Describes the price change for one product or variant. Nullable fields marked with
 * NullValueHandling.Ignore are dropped from the JSON when null, so only the prices given are sent,
 * while product_id and tax_rate are always written. For example, (5, null, 9.99f, null, 23)
 * serialises to product_id 5, price_brutto 9.99 and tax_rate 23.
 */
using Newtonsoft.Json;

namespace DalraRo.Integrations.BaseLinker.Parameters.Products.Update
{
    public class ProductUpdatePrice
    {
        [JsonProperty(PropertyName = "product_id")]
        public int product_id { get; set; }
        [JsonProperty(PropertyName = "variant_id", NullValueHandling = NullValueHandling.Ignore)]
        public int? variant_id { get; set; }
        [JsonProperty(PropertyName = "price_brutto", NullValueHandling = NullValueHandling.Ignore)]
        public float? price_brutto { get; set; }
        [JsonProperty(PropertyName = "price_wholesale_netto", NullValueHandling = NullValueHandling.Ignore)]
        public float? price_wholesale_netto { get; set; }
        /// <summary>
        /// Has no attribute, so it is written under its C# name, and a non-nullable 0 is still
        /// sent.
        /// </summary>
        public int tax_rate { get; set; }

        public ProductUpdatePrice(int product_id, int? variant_id, float? price_brutto, float? price_wholesale_netto, int tax_rate)
        {
            this.product_id = product_id;
            this.variant_id = variant_id;
            this.price_brutto = price_brutto;
            this.price_wholesale_netto = price_wholesale_netto;
            this.tax_rate = tax_rate;
        }
    }
}
