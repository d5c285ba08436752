// Stand-in for the host program: a print template of a document type (table wydruk_szablon).
using System;
using SelroTro.Ogolne.Consts;

namespace SelroTro.Ogolne.Dto.Prints
{
    public class PrintTemplateDTO
    {
        public int Id { get; set; }
        public DocumentType DocumentTypeEnum { get; set; }
        public DateTime EntryDate { get; set; }
        public string TemplateName { get; set; }
        public string HtmlTemplateContent { get; set; }
        /// <summary>The template's sections (which are shown on the print) as JSON text.</summary>
        public string Config { get; set; }
    }
}
