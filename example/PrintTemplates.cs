// Jobs of 002/010/014 (print templates and print settings).
using System;
using System.Linq;
using DalraRo.PrintTemplates.Logic.Helpers;
using DalraRo.PrintTemplates.Model.Models;
using DalraRo.PrintTemplates.Models;
using DalraRo.PrintTemplates.Service;

namespace DalraRo.Example
{
    /// <summary>
    /// Command-line jobs that read and edit print templates and print settings through
    /// PrintTemplateService; each gets the arguments after the job name.
    /// </summary>
    public static class PrintTemplates
    {
        /// <summary>templates: every template with its sections.</summary>
        public static void List(string[] args)
        {
            foreach (var template in new PrintTemplateService().GetPrintDocumentTemplates())
            {
                Console.WriteLine(new DocumentPrintTemplate(template).ToString());
                foreach (var section in PrintTemplateHelper.DeserializeConfig(template.Config))
                    Console.WriteLine("  " + section.ToString());
            }
        }

        /// <summary>template-section &lt;templateId&gt; &lt;sectionId&gt; &lt;on|off&gt;: shows or hides one section of a template and saves it.</summary>
        public static void SwitchSection(string[] args)
        {
            var service = new PrintTemplateService();
            // Single throws when no template, or more than one, has the id.
            var template = service.GetPrintDocumentTemplates().Single(t => t.Id == int.Parse(args[0]));
            var config = PrintTemplateHelper.DeserializeConfig(template.Config);
            // Any third argument other than "on" hides the section; Single throws if the section
            // id is not in the config.
            config.Single(c => c.Id == args[1]).ShowOnDocument = args[2] == "on";
            // Changing the deserialized list alone stores nothing, so it is serialized back into
            // the template before the update.
            template.Config = PrintTemplateHelper.SerializeConfig(config);

            Console.WriteLine($"saved: {service.UpdateDocumentPrintTemplate(template)}");
            // Reads the templates again so the printed section shows what the store holds after
            // the update, not the copy in memory.
            var stored = service.GetPrintDocumentTemplates().Single(t => t.Id == template.Id);
            Console.WriteLine("stored: " + PrintTemplateHelper.DeserializeConfig(stored.Config).Single(c => c.Id == args[1]).ToString());
        }

        /// <summary>print-images: the img src and style of the four images of the print settings.</summary>
        public static void Images(string[] args)
        {
            var settings = new PrintTemplateService().GetSettings();
            // All four image ids use the one settings object read above.
            foreach (var id in new[] { TemplateMarkups.ImageLogoId, TemplateMarkups.ImageLogoKrdId, TemplateMarkups.ImageLogoBarCodedId, TemplateMarkups.ImageQRCodeKsef })
                Console.WriteLine($"{id}: src=\"{TemplateMarkups.GetImageSrc(id, settings)}\" style=\"{TemplateMarkups.GetImageStyle(id)}\"");
        }
    }
}
