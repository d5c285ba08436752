// Stand-in for the host program: the dictionaries facade.
using System.Linq;
using SelroTro.ObiektyDanych;

namespace SelroTro.Zwrotnica
{
    public class ZWSlowniki
    {
        public CLWaluta ZwrocWaluteDomyslna()
            => Waluty.ZwrocWaluty().Values.FirstOrDefault(w => w.Domyslna);
    }
}
