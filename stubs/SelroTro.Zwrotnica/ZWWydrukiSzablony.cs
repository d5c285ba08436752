// Stand-in for the host program: the print templates facade; templates go through the
// DalraRo.PrintTemplates.Logic commands, the settings come from table wydruk_ustawienia.
using Dapper;
using DalraRo.PrintTemplates.Logic.DBCommand;
using SelroTro.MotoDB;
using SelroTro.Ogolne.Dto.Prints;

namespace SelroTro.Zwrotnica
{
    public class ZWWydrukiSzablony
    {
        public PrintTemplateDTO[] GetPrintDocumentTemplates() => new DocumentPrintTemplateCommands().GetPrintDocumentTemplates();

        public bool UpdateDocumentPrintTemplate(PrintTemplateDTO template) => new DocumentPrintTemplateCommands().UpdateDocumentPrintTemplate(template);

        public PrintsSettingsDTO GetSettings()
        {
            using (var polaczenie = SVDBManager.OpenConnection())
            {
                return polaczenie.QueryFirstOrDefault<PrintsSettingsDTO>(
                    "SELECT logo, logo_krd logoKrd, logo_kod_kreskowy logoBarCode, logo_qr_ksef logoQRKsef FROM wydruk_ustawienia");
            }
        }
    }
}
