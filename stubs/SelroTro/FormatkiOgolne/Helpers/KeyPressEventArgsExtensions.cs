// Stand-in for the host program: keyboard helpers.
using System.Windows.Forms;

namespace SelroTro.FormatkiOgolne.Helpers
{
    public static class KeyPressEventArgsExtensions
    {
        public static bool IsEnter(this KeyPressEventArgs e) => e.KeyChar == '\r';
    }
}
