// Stand-in for the host program: the store of print templates.
using SelroTro.Ogolne.Dto.Prints;

namespace SelroTro.MotoDB.Prints.Interfaces
{
    public interface ISVPrintTemplates
    {
        PrintTemplateDTO[] GetAll();

        bool Update(PrintTemplateDTO template);
    }
}
