// Stand-in for the host program: the contractor picker (contractors from the database, OK on a
// chosen row or a double-click).
using System.Linq;
using System.Windows.Forms;
using SelroTro.ObiektyDanych;

namespace SelroTro.Kontrahenci
{
    public class FmWyborKontr : Form
    {
        private readonly ListView _lista = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };

        /// <param name="kontrId">The contractor chosen at the start, 0 for none.</param>
        public FmWyborKontr(int kontrId)
        {
            Text = "Wybór kontrahenta";
            ClientSize = new System.Drawing.Size(420, 300);
            StartPosition = FormStartPosition.CenterParent;
            _lista.Columns.Add("Skrót", 120);
            _lista.Columns.Add("Nazwa", 270);
            foreach (var k in CLKontrahent.ZwrocKontrahentow())
                _lista.Items.Add(new ListViewItem(new[] { k.Skrot, k.Nazwa }) { Tag = k, Selected = k.Kontr_id == kontrId });
            _lista.DoubleClick += (s, e) => Wybierz();

            var ok = new Button { Text = "OK", Dock = DockStyle.Right };
            ok.Click += (s, e) => Wybierz();
            var anuluj = new Button { Text = "Anuluj", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };
            var przyciski = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            przyciski.Controls.AddRange(new Control[] { ok, anuluj });
            Controls.AddRange(new Control[] { _lista, przyciski });
            CancelButton = anuluj;
        }

        private void Wybierz()
        {
            if (_lista.SelectedItems.Count == 1)
                DialogResult = DialogResult.OK;
        }

        public CLKontrahent ZwrocWybranegoKontrahentaCalosc()
            => _lista.SelectedItems.Cast<ListViewItem>().Select(i => (CLKontrahent)i.Tag).FirstOrDefault();
    }
}
