/*
 * Checks the print template service against two seeded templates and one settings row. It covers
 * listing templates with their section config, saving a changed config, and building image sources
 * for the template markup. Section config is JSON that PrintTemplateHelper turns into objects and
 * back. TemplateMarkups picks an image by its id from the settings, or from a placeholder when the
 * bytes are missing.
 */
using System.Linq;
using DalraRo.PrintTemplates.Logic.Helpers;
using DalraRo.PrintTemplates.Model.Models;
using DalraRo.PrintTemplates.Models;
using DalraRo.PrintTemplates.Service;
using SelroTro.Ogolne.Dto.Prints;
using Xunit;

namespace DalraRo.Tests
{
    public class PrintTemplatesTests
    {
        private readonly PrintTemplateService _service = new PrintTemplateService();

        public PrintTemplatesTests()
        {
            // Template 1 has one JSON section that is shown on the document, and template 2 has no
            // config. The settings row holds a data-URI string, two byte values and a NULL.
            Db.Execute(@"TRUNCATE wydruk_szablon, wydruk_ustawienia;
                INSERT INTO wydruk_szablon VALUES
                    (1, 'PZ', '2026-01-05 10:00', 'Przyjęcie', '<html/>',
                     '[{""Id"":""pozycje"",""Name"":""Pozycje"",""Description"":""Tabela"",""ShowOnDocument"":true,""Section"":""Treść""}]'),
                    (2, 'KO', '2026-02-01 12:30', 'Komis', '<html/>', NULL);
                INSERT INTO wydruk_ustawienia VALUES ('data:image/png;base64,AAAA', '\x010203', NULL, '\xff00');");
        }

        [Fact]
        public void Templates_are_listed_with_their_sections()
        {
            var templates = _service.GetPrintDocumentTemplates();

            // Templates come back in id order, and each section prints its fields separated by
            // tabs.
            Assert.Equal(new[] { "1, Typ: PZ, Przyjęcie", "2, Typ: KO, Komis" }, templates.Select(t => new DocumentPrintTemplate(t).ToString()));
            Assert.Equal("Id:pozycje\t\t, Section:Treść\t\t, Name:Pozycje\t\t, Desc:Tabela\t\t, Show:True",
                PrintTemplateHelper.DeserializeConfig(templates[0].Config).Single().ToString());
        }

        [Fact]
        public void A_section_switched_off_is_read_back_off()
        {
            var template = _service.GetPrintDocumentTemplates()[0];
            var config = PrintTemplateHelper.DeserializeConfig(template.Config);
            // The change reaches the database only through the JSON round trip, so the config is
            // serialised back into the template before the update.
            config[0].ShowOnDocument = false;
            template.Config = PrintTemplateHelper.SerializeConfig(config);

            Assert.True(_service.UpdateDocumentPrintTemplate(template));
            Assert.False(PrintTemplateHelper.DeserializeConfig(_service.GetPrintDocumentTemplates()[0].Config).Single().ShowOnDocument);
        }

        [Fact]
        public void Image_sources_of_the_settings()
        {
            var settings = _service.GetSettings();

            // The stored data URI is returned unchanged, stored bytes come back base64-encoded
            // under a JPEG prefix, and the NULL barcode logo gives an empty string.
            Assert.Equal(new[] { "data:image/png;base64,AAAA", "data:image/jpeg;base64,AQID", "", "data:image/jpeg;base64,/wA=" },
                new[] { TemplateMarkups.ImageLogoId, TemplateMarkups.ImageLogoKrdId, TemplateMarkups.ImageLogoBarCodedId, TemplateMarkups.ImageQRCodeKsef }
                    .Select(id => TemplateMarkups.GetImageSrc(id, settings)));
            Assert.Equal(TemplateMarkups.ImgStyleLogoKrd, TemplateMarkups.GetImageStyle(TemplateMarkups.ImageLogoKrdId));
        }

        [Fact]
        public void Blank_config_gives_an_empty_list_and_an_unknown_template_is_not_updated()
        {
            // A whitespace-only config deserialises to an empty list, and updating id 99, which
            // does not exist, returns false.
            Assert.Empty(PrintTemplateHelper.DeserializeConfig(" "));
            Assert.False(_service.UpdateDocumentPrintTemplate(new PrintTemplateDTO { Id = 99, TemplateName = "?" }));
        }

        [Fact]
        public void Placeholders_stand_in_for_missing_images_and_unknown_ids_give_nothing()
        {
            // An empty byte array counts as missing, just like null, so the placeholder is used.
            var settings = new PrintsSettingsDTO { logoKrd = new byte[0] };

            // With no settings at all the logo still comes from its placeholder. An id that
            // matches none of the images gives an empty source and an empty style.
            Assert.Equal("data:image/jpeg;base64,LOGO", TemplateMarkups.GetImageSrc(TemplateMarkups.ImageLogoId, null, "LOGO"));
            Assert.Equal("data:image/jpeg;base64,KRD", TemplateMarkups.GetImageSrc(TemplateMarkups.ImageLogoKrdId, settings, logoKrdPleaceholder: "KRD"));
            Assert.Equal("data:image/jpeg;base64,BAR", TemplateMarkups.GetImageSrc(TemplateMarkups.ImageLogoBarCodedId, settings, imgBarCodePlaceHoleder: "BAR"));
            Assert.Equal("", TemplateMarkups.GetImageSrc("img_other", settings, "LOGO"));
            Assert.Equal("", TemplateMarkups.GetImageStyle("img_other"));
        }
    }
}
