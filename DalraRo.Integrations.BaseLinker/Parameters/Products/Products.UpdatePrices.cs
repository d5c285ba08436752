/*
 * Sends price changes for several products in one storage; the array goes out under the key
 * products through the base ToJson.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DalraRo.Integrations.BaseLinker.Entities;
using DalraRo.Integrations.BaseLinker.Parameters.Products.Update;

namespace DalraRo.Integrations.BaseLinker.Parameters.Products
{
    public class UpdateProductsPricesParams : BaseLinkerRequestParams
    {
        [JsonProperty(PropertyName = "products")]
        public Update.ProductUpdatePrice[] products { get; set; }

    }
}
