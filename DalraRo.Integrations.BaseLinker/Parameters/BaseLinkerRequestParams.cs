/*
 * Base of every request parameter type: it carries the storage id and by default is sent as the
 * Json.NET serialisation of its public properties, which derived types may override.
 */
using Newtonsoft.Json;
using DalraRo.Integrations.BaseLinker.Interface;

namespace DalraRo.Integrations.BaseLinker.Parameters
{
    /// <summary>
    /// Bazowa Klasa Do odpytywaniu API 
    /// </summary>
    public abstract class BaseLinkerRequestParams : IBaseRequestParams, IToJson
    {
        /// <summary>
        /// Required.Always makes Json.NET throw during serialisation when StorageId is null.
        /// </summary>
        [JsonProperty(PropertyName = "storage_id", Required = Required.Always)]
        public virtual string StorageId { get; set; }

        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
