/*
 * Shared reply pieces: the status, the error fields and an image warnings map. Each type declares
 * an implicit conversion from string, so assigning raw JSON content to a variable of that type
 * deserializes it.
 */
using Newtonsoft.Json;
using DalraRo.Integrations.BaseLinker.Interface;
using System.Collections.Generic;

namespace DalraRo.Integrations.BaseLinker.Entities.Response
{
    public class ResponseBase : IResponseBase
    {
        [JsonProperty(PropertyName = "status")]
        public virtual string Status { get; set; }

        public static implicit operator ResponseBase(string responseContent)
        {
            // Deserializes to ResponseBase itself, so only status is kept even when the content is
            // a richer reply.
            return JsonConvert.DeserializeObject<ResponseBase>(responseContent);
        }
    }
    
    public class ResponseError
    {
        /// <summary>
        /// There are no JsonProperty attributes here, so the JSON keys must match these member
        /// names.
        /// </summary>
        public string status { get; set; }
        public string error_code { get; set; }
        public string error_message { get; set; }

        public  static implicit operator ResponseError(string responseContent)
        {
            return JsonConvert.DeserializeObject<ResponseError>(responseContent);
        }
    }

    public class Warnings
    {
        private Dictionary<string, string> images;

        public Dictionary<string, string> Images { get => images; set => images = value; }

        public static implicit operator Warnings(string responseContent)
        {
            return JsonConvert.DeserializeObject<Warnings>(responseContent);
        }
    }
}
