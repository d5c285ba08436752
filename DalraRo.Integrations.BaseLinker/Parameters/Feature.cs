/*
 * Name and value pair that serialises under the keys name and value, used as the element type of a
 * product's feature list.
 */
using Newtonsoft.Json;

namespace DalraRo.Integrations.BaseLinker.Parameters
{
    public class Feature
    {
        [JsonProperty(PropertyName = "name")]
        public string name { get; set; }

        [JsonProperty(PropertyName = "value")]
        public string value { get; set; }

        public Feature()
        {
        }

        public Feature(string name, string value)
        {
            this.name = name;
            this.value = value;
        }
    }
}
