using Newtonsoft.Json;

namespace DalraRo.Integrations.BaseLinker.Parameters.Categories
{
    /// <summary>
    /// Request params for removing one category, identified by id, from the given storage.
    /// </summary>
    public class DeleteCategoryParams:BaseLinkerRequestParams
    {
        /// <summary>
        /// ID usuwanej kategorii
        /// </summary>
        [JsonProperty(PropertyName = "category_id")]
        public int category_id { get; set; }

        /// <summary>
        /// Konstruktor fillujacy
        /// </summary>
        /// <param name="storageId"></param>
        /// <param name="categoryId"></param>
        public DeleteCategoryParams(string storageId, int categoryId)
        {
            // Both values are needed for the delete request, so they are set together here.
            StorageId = storageId;
            category_id = categoryId;
        }
    }
}
