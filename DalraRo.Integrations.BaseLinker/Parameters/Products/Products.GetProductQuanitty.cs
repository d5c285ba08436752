/*
 * Asks for product quantities in a storage, with an optional page, through the base ToJson.
 */
namespace DalraRo.Integrations.BaseLinker.Parameters.Products
{
    public class GetProductsQuantityParams : BaseLinkerRequestParams
    {
        /// <summary>
        /// There is no JsonProperty attribute here, so Json.NET writes a null page as "page": null.
        /// </summary>
        public int? page { get; set; }
        public GetProductsQuantityParams(string storage_id, int? page)
        {
            this.StorageId = storage_id;
            this.page = page;
        }
    }
}
