// Stand-in for the host program: a dialog offering one button per action.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.FormatkiOgolne
{
    public class OptionButton
    {
        public string Label { get; set; }

        /// <summary>Runs when its button is pressed; true closes the dialog.</summary>
        public Func<bool> Action { get; set; }
    }

    public class FmPrzyciskiWybor : Form
    {
        private FmPrzyciskiWybor(string tytul, string komunikat, OptionButton[] opcje)
        {
            Text = tytul;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(320, 50 + 36 * opcje.Length);
            KeyPreview = true;
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };

            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(10) };
            panel.Controls.Add(new Label { Text = komunikat, AutoSize = true, Margin = new Padding(3, 3, 3, 10) });
            foreach (var opcja in opcje)
            {
                var przycisk = new Button { Text = opcja.Label, Size = new Size(290, 30) };
                przycisk.Click += (s, e) => { if (opcja.Action()) DialogResult = DialogResult.OK; };
                panel.Controls.Add(przycisk);
            }
            Controls.Add(panel);
        }

        /// <summary>Shows the dialog; OK once an action has returned true, Cancel when closed without.</summary>
        public static DialogResult Show(string tytul, string komunikat, params OptionButton[] opcje)
        {
            using (var okno = new FmPrzyciskiWybor(tytul, komunikat, opcje))
            {
                return okno.ShowDialog();
            }
        }
    }
}
