// Stand-in for the host program: the dialog that shows an exception.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.Utils
{
    public class FmError : Form
    {
        private readonly IWin32Window _wlasciciel;

        public FmError(Exception wyjatek, IWin32Window wlasciciel)
        {
            _wlasciciel = wlasciciel;
            Text = "Błąd";
            ClientSize = new Size(600, 300);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Text = wyjatek.ToString() });
        }

        public new DialogResult ShowDialog() => ShowDialog(_wlasciciel);
    }
}
