/*
 * Identifies one product in a given storage for deletion; the constructor fills both values, and
 * the base ToJson sends them as storage_id and product_id.
 */
using Newtonsoft.Json;


namespace DalraRo.Integrations.BaseLinker.Parameters.Products
{
    public class DeleteProductParams : BaseLinkerRequestParams
    {
        [JsonProperty(PropertyName = "product_id")]
        public string product_id { get; set; }

        public DeleteProductParams(string storage_id , string product_id)
        {
            this.StorageId = storage_id;            
            this.product_id = product_id;   
        }
    }
}
