/*
 * Exposes print-template reads and updates by forwarding each call to an SVPrintTemplates instance
 * created in the constructor, returning its results unchanged.
 */
using SelroTro.MotoDB.Prints;
using SelroTro.MotoDB.Prints.Interfaces;
using SelroTro.Ogolne.Dto.Prints;

namespace DalraRo.PrintTemplates.Logic.DBCommand
{
    public class DocumentPrintTemplateCommands
    {
        private ISVPrintTemplates _printTemplatesDB;
        
        public DocumentPrintTemplateCommands()
        {
            _printTemplatesDB = new SVPrintTemplates();
        }

        public PrintTemplateDTO[] GetPrintDocumentTemplates()
        {
            return _printTemplatesDB.GetAll();
        }

        public bool UpdateDocumentPrintTemplate(PrintTemplateDTO template)
        {
            // Passes on whatever bool the store's Update reports; no checks on the template happen
            // here.
            return _printTemplatesDB.Update(template);
        }
    }
}
