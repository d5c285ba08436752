/*
 * Wraps a print template record so it can be built by copying fields from a base record and shown
 * as a one-line label of id, document type name and template name.
 */
using SelroTro.Ogolne.Dto.Prints;
using SelroTro.Ogolne.Extensions;

namespace DalraRo.PrintTemplates.Model.Models
{
    public class DocumentPrintTemplate : PrintTemplateDTO
    {
        
        public override string ToString()
        {
            return $"{Id}, Typ: {DocumentTypeEnum.GetDocumentTypeSimpleName()}, {TemplateName}";
        }


        public DocumentPrintTemplate() : base()
        {

        }

        /// <summary>
        /// Copies fields one by one instead of calling a base constructor, so a null argument
        /// throws on the first read.
        /// </summary>
        public DocumentPrintTemplate(PrintTemplateDTO szablonDTO)
        {
            this.DocumentTypeEnum = szablonDTO.DocumentTypeEnum;
            this.Id = szablonDTO.Id;
            this.EntryDate = szablonDTO.EntryDate;
            this.TemplateName = szablonDTO.TemplateName;
            this.HtmlTemplateContent = szablonDTO.HtmlTemplateContent;
            this.Config = szablonDTO.Config;
        }
    }
}
