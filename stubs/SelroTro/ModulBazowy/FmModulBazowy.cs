// Stand-in for the host program: the base form of the modules it loads, with the module
// metadata, the icon list and the message dialogs.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.ModulBazowy
{
    public class FmModulBazowy : Form
    {
        /// <summary>The modules' keys (Esc closes a module) reach the form first.</summary>
        public FmModulBazowy()
        {
            KeyPreview = true;
        }

        public string Nazwa { get; set; }
        public string Opis { get; set; }
        public string Wersja { get; set; }
        public bool Instalacja { get; set; }
        public string Kod { get; set; }
        public string TypModulu { get; set; }
        public Image Ikona { get; set; }

        public IkonyModulow ListaIkon { get; } = new IkonyModulow();

        /// <summary>
        /// The host's module icons by key; the stand-in holds no images, so every key gives a blank
        /// placeholder.
        /// </summary>
        public class IkonyModulow
        {
            public Image this[string klucz] => new Bitmap(32, 32);
        }

        public static class Teksty
        {
            /// <summary>
            /// Shows a message and returns the answer; a test may set it to read the message and answer.
            /// </summary>
            public static Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> Pokaz = MessageBox.Show;

            public static void Uwaga(string tekst) => Pokaz(tekst, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            public static void Blad(string tekst) => Pokaz(tekst, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);

            public static void Informacja(string tekst) => Pokaz(tekst, "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);

            public static DialogResult Pytanie(string tekst) => Pokaz(tekst, "Pytanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
