/*
 * One storage entry as read from JSON: its id, its name and a methods array of strings, each
 * mapped by attribute.
 */
using Newtonsoft.Json;
using RestSharp;

namespace DalraRo.Integrations.BaseLinker.Entities
{
    public class Storage
    {
        [JsonProperty(PropertyName = "storage_id")]
        public string storage_id { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string name { get; set; }

        [JsonProperty(PropertyName = "methods")]
        public string[] methods { get; set; }
    }
}
