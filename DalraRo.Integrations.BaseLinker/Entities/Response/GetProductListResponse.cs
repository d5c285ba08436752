/*
 * Reads the products array of a product list reply. GetProducts exposes it as a sequence and
 * throws when Products is null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace DalraRo.Integrations.BaseLinker.Entities.Response
{
    public class GetProductListResponse : ProductResponseBase
    {
        [JsonProperty(PropertyName = "products")]
        public ProductJson[] Products { get; set; }

        public IEnumerable<ProductJson> GetProducts()
        {
            return Products.Select(x => x).AsEnumerable();
        }
    }
}
