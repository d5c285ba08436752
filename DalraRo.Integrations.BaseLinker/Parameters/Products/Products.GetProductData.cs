/*
 * Asks for data on a set of product ids, sent under the key products, with the storage taken from
 * Config.DefaultStorageId when the object is created.
 */
using Newtonsoft.Json;

namespace DalraRo.Integrations.BaseLinker.Parameters.Products
{
    public class GetProductsDataParams : BaseLinkerRequestParams
    {
        [JsonProperty(PropertyName = "products")]
        public int[] products_ids { get; set; }

        public GetProductsDataParams()
        {
            base.StorageId = Config.DefaultStorageId;
        }
    }
}
