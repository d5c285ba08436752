/*
 * Fixed-size dialog with one text box for an image URL. When it is shown with ShowDialog, OK and
 * Anuluj close it with DialogResult OK or Cancel through their DialogResult, and the caller then
 * reads Url.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DalraRo.Integrations.BaseLinker.GUI.Forms
{
    /// <summary>
    /// Okno z adresem URL obrazu wpisanym przez użytkownika.
    /// </summary>
    public class AddUrlForm : Form
    {
        private readonly TextBox tbUrl = new TextBox { Location = new Point(12, 12), Width = 456 };

        public AddUrlForm()
        {
            Text = "Dodaj obraz jako URL";
            ClientSize = new Size(480, 72);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            var btnOk = new Button { Text = "OK", Location = new Point(312, 40), DialogResult = DialogResult.OK };
            var btnCancel = new Button { Text = "Anuluj", Location = new Point(393, 40), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { tbUrl, btnOk, btnCancel });
            // Enter triggers OK and Escape triggers Anuluj, so the keyboard closes the dialog with
            // the same results as the buttons.
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// The text exactly as typed, not trimmed or validated; it is empty when nothing was
        /// entered.
        /// </summary>
        public string Url => tbUrl.Text;
    }
}
