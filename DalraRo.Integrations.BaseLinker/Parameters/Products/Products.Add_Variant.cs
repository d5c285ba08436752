/*
 * Flat parameter set for adding a variant under a product. It is sent through the base ToJson, so
 * every public property, storage_id included, appears under its attribute name.
 */
using Newtonsoft.Json;

namespace DalraRo.Integrations.BaseLinker.Parameters.Products
{
    public class AddProductVatiantParams : BaseLinkerRequestParams
    {
        [JsonProperty(PropertyName = "product_id")]
        public string product_id { get; set; }

        [JsonProperty(PropertyName = "variant_id")]
        public string variant_id { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string name { get; set; }

        /// <summary>
        /// quantity and price_brutto are value types, so they are always serialised and are sent as
        /// 0 when never set.
        /// </summary>
        [JsonProperty(PropertyName = "quantity")]
        public int quantity { get; set; }

        [JsonProperty(PropertyName = "price_brutto")]
        public float price_brutto { get; set; }

        [JsonProperty(PropertyName = "sku")]
        public string sku { get; set; }

        [JsonProperty(PropertyName = "ean")]
         
        public string ean { get; set; }
    }
}
