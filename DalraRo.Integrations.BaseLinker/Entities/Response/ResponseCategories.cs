/*
 * Category replies: CategoriesResponseBase adds storage_id to status, GetCategoriesResponse adds
 * the categories array, and its ToJson reserializes everything, inherited fields included.
 */
using Newtonsoft.Json;

namespace DalraRo.Integrations.BaseLinker.Entities.Response
{
    public class GetCategoriesResponse : CategoriesResponseBase
    {
        [JsonProperty(PropertyName = "categories")]
        public Category[] categories { get; set; }
        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }
    }

    public class CategoriesResponseBase : ResponseBase
    {
        [JsonProperty(PropertyName = "storage_id")]
        public virtual string storage_id { get; set; }
    }


}
