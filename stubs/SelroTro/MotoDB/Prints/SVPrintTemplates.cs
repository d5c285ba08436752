// Stand-in for the host program: print templates in table wydruk_szablon, the document type kept
// as its database code.
using System;
using System.Linq;
using Dapper;
using SelroTro.MotoDB.Prints.Interfaces;
using SelroTro.Ogolne;
using SelroTro.Ogolne.Consts;
using SelroTro.Ogolne.Dto.Prints;

namespace SelroTro.MotoDB.Prints
{
    public class SVPrintTemplates : ISVPrintTemplates
    {
        public PrintTemplateDTO[] GetAll()
        {
            using (var connection = SVDBManager.OpenConnection())
            {
                return connection.Query<PrintTemplateDTO, string, PrintTemplateDTO>(
                        @"SELECT szablon_id Id, data_wprowadzenia EntryDate, nazwa TemplateName, tresc_html HtmlTemplateContent, konfiguracja Config, rodzaj_dokumentu
                          FROM wydruk_szablon ORDER BY szablon_id",
                        (szablon, rodzaj) =>
                        {
                            szablon.DocumentTypeEnum = Enum.GetValues(typeof(DocumentType)).Cast<DocumentType>().First(t => rodzaj.Is(t));
                            return szablon;
                        },
                        splitOn: "rodzaj_dokumentu")
                    .ToArray();
            }
        }

        /// <summary>False when there is no template with the id.</summary>
        public bool Update(PrintTemplateDTO template)
        {
            using (var connection = SVDBManager.OpenConnection())
            {
                return connection.Execute(
                    "UPDATE wydruk_szablon SET rodzaj_dokumentu = :rodzaj, nazwa = :nazwa, tresc_html = :tresc, konfiguracja = :konfiguracja WHERE szablon_id = :id",
                    new
                    {
                        rodzaj = template.DocumentTypeEnum.ToDbString(),
                        nazwa = template.TemplateName,
                        tresc = template.HtmlTemplateContent,
                        konfiguracja = template.Config,
                        id = template.Id
                    }) == 1;
            }
        }
    }
}
