/*
 * Holds optional filters for the product list and serializes them with Json.NET under
 * filter_-prefixed names. Null properties are left out, so only the filters that were set reach
 * the request.
 */
using Newtonsoft.Json;
using System;

namespace DalraRo.Integrations.BaseLinker.Parameters.Filters
{
    /// <summary>
    /// Filtry listy produktów
    /// </summary>
    public class Filters
    {
        [JsonProperty(PropertyName = "filter_category_id", NullValueHandling = NullValueHandling.Ignore)]
        public string category_id { get; set; }

        /// <summary>
        /// Although marked obsolete, it is still written to the JSON whenever it is set.
        /// </summary>
        [Obsolete]
        [JsonProperty(PropertyName = "filter_limit", NullValueHandling = NullValueHandling.Ignore)]
        public string limit { get; set; }

        /// <summary>
        /// The enum isn't nullable, so NullValueHandling never skips it; it is always written,
        /// using its default value when unset.
        /// </summary>
        [JsonProperty(PropertyName = "filter_sort", NullValueHandling = NullValueHandling.Ignore)]
        public SortEnum sort { get; set; }

        [JsonProperty(PropertyName = "filter_id", NullValueHandling = NullValueHandling.Ignore)]
        public string id { get; set; }

        [JsonProperty(PropertyName = "filter_ean", NullValueHandling = NullValueHandling.Ignore)]
        public string ean { get; set; }

        [JsonProperty(PropertyName = "filter_sku", NullValueHandling = NullValueHandling.Ignore)]
        public string sku { get; set; }

        [JsonProperty(PropertyName = "filter_name", NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }

        /// <summary>
        /// Each price and quantity bound is nullable and independent, so setting price_from to 10
        /// without price_to sends only filter_price_from.
        /// </summary>
        [JsonProperty(PropertyName = "filter_price_from", NullValueHandling = NullValueHandling.Ignore)]
        public float? price_from { get; set; }

        [JsonProperty(PropertyName = "filter_price_to", NullValueHandling = NullValueHandling.Ignore)]
        public float? price_to { get; set; }

        [JsonProperty(PropertyName = "filter_quantity_from", NullValueHandling = NullValueHandling.Ignore)]
        public int? quantity_from { get; set; }

        [JsonProperty(PropertyName = "filter_quantity_to", NullValueHandling = NullValueHandling.Ignore)]
        public int? quantity_to { get; set; }

        [JsonProperty(PropertyName = "filter_available", NullValueHandling = NullValueHandling.Ignore)]
        public int? available { get; set; }

        /// <summary>
        /// Zwraca filtry w postaci JSON
        /// </summary>
        public string ToJson()
        {
            // Uses only the JsonProperty attributes above with default serializer settings.
            return JsonConvert.SerializeObject(this);
        }
    }
}
