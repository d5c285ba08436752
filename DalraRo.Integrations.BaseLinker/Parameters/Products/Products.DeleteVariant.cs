/*
 * Names one variant of one product in a storage for deletion. All three ids come through the
 * constructor and are sent by the base ToJson under their attribute names.
 */
using Newtonsoft.Json;

namespace DalraRo.Integrations.BaseLinker.Parameters.Products
{
    public class DeleteProductVariantParams : BaseLinkerRequestParams
    {
        [JsonProperty(PropertyName = "product_id")]
        public string product_id { get; set; }


        [JsonProperty(PropertyName = "variant_id")]
        public string variant_id { get; set; }

        public DeleteProductVariantParams(string storage_id, string product_id, string variant_id)
        {
            this.StorageId = storage_id;            
            this.product_id = product_id;
            this.variant_id = variant_id;
        }

    }
}
