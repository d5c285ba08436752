/*
 * Images the module's forms ask for, each an empty bitmap of the size in its name, with no icon
 * drawn. Every property creates a new Bitmap on each read, so two reads give two objects and each
 * caller owns the one it got.
 */
using System.Drawing;

namespace DalraRo.Integrations.BaseLinker.GUI.Properties
{
    /// <summary>
    /// Obrazy modułu: puste miejsca o nazwach i rozmiarach, o które proszą formularze (ikon tu nie ma).
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap kontrahent => new Bitmap(32, 32);
        internal static Bitmap round_add_black_18dp => new Bitmap(18, 18);
        internal static Bitmap round_edit_black_18dp => new Bitmap(18, 18);
        internal static Bitmap round_arrow_forward_black_24dp => new Bitmap(24, 24);
        internal static Bitmap round_build_black_24dp => new Bitmap(24, 24);
        internal static Bitmap round_cancel_black_24dp => new Bitmap(24, 24);
        internal static Bitmap round_refresh_black_24dp => new Bitmap(24, 24);
        internal static Bitmap round_task_alt_black_24dp => new Bitmap(24, 24);
        internal static Bitmap round_no_photography_black_48dp => new Bitmap(48, 48);
        internal static Bitmap round_no_photography_white_48dp => new Bitmap(48, 48);
    }
}
