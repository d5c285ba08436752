/*
 * Asks for one page of product prices from a given storage; the NullValueHandling setting leaves a
 * null page out of the JSON instead of sending null.
 */
using Newtonsoft.Json;

namespace DalraRo.Integrations.BaseLinker.Parameters.Products
{
    public class GetProductsPricesParams : BaseLinkerRequestParams
    {

        [JsonProperty(PropertyName = "page", NullValueHandling = NullValueHandling.Ignore)]
        public int? page { get; set; }

        public GetProductsPricesParams(string storage_id, int? page)
        {
            this.StorageId = storage_id;
            this.page = page;
        }
    }
}
