/*
 * Reply to a storage listing: the status plus a storages array of Storage entries.
 */
using Newtonsoft.Json;

namespace DalraRo.Integrations.BaseLinker.Entities.Response
{
    /// <summary>
    /// Get Storages
    /// </summary>
    public  class StorageResponseBase : ResponseBase
    {
        [JsonProperty(PropertyName = "storages")]
        public Storage[] storages { get; set; }
    }
}
