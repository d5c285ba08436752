using Newtonsoft.Json;

namespace DalraRo.Integrations.BaseLinker.Parameters.Categories
{
    /// <summary>
    /// Obiekt pobierania listy kategorii
    /// </summary>
    public class GetCategoriesParams : BaseLinkerRequestParams
    {
        /// <summary>
        /// Kontruktor, wypełnia <see cref="BaseLinkerRequestParams.StorageId"/>
        /// </summary>
        /// <param name="storageId"></param>
        public GetCategoriesParams(string storageId)
        {
            // Only the storage id is sent, so the call lists every category in that storage.
            this.StorageId = storageId;
        }
    }
}
