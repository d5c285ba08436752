/*
 * Forwards each print template and settings request to a new ZWWydrukiSzablony instance, keeping
 * no state between calls.
 */
using SelroTro.Ogolne.Dto.Prints;
using SelroTro.Zwrotnica;

namespace DalraRo.PrintTemplates.Service
{
  public class PrintTemplateService
  {
    public PrintTemplateDTO[] GetPrintDocumentTemplates()
    {
      return new ZWWydrukiSzablony().GetPrintDocumentTemplates();
    }

    /// <summary>
    /// The result is whatever bool the forwarded update returns; the template is passed on
    /// unchecked.
    /// </summary>
    public bool UpdateDocumentPrintTemplate(PrintTemplateDTO template)
    {
      return new ZWWydrukiSzablony().UpdateDocumentPrintTemplate(template);
    }

    public PrintsSettingsDTO GetSettings()
    {
      return new ZWWydrukiSzablony().GetSettings();
    }
  }
}
