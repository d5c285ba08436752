/*
 * Converts a list of TemplateConfig objects to and from JSON text with Newtonsoft.Json.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using SelroTro.Ogolne.Dto;
using DalraRo.PrintTemplates.Models;

namespace DalraRo.PrintTemplates.Logic.Helpers
{
	public static class PrintTemplateHelper
	{
        public static List<TemplateConfig> DeserializeConfig(string configList)
        {
            // Null, empty or whitespace-only input yields an empty list instead of reaching the
            // deserializer.
            if (string.IsNullOrWhiteSpace(configList))
                return new List<TemplateConfig>();

            return JsonConvert.DeserializeObject<List<TemplateConfig>>(configList);
        }

        public static string SerializeConfig(List<TemplateConfig> config)
        {
            return JsonConvert.SerializeObject(config);

        }
    }
}
