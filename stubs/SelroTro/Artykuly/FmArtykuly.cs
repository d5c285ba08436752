// Stand-in for the host program: the article picker over table artykul.
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;

namespace SelroTro.Artykuly
{
    public class FmArtykuly : Form
    {
        private readonly TextBox _szukaj = new TextBox { Dock = DockStyle.Top };
        private readonly DataGridView _lista = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };

        /// <summary>Enter picks the highlighted article and closes the picker with OK.</summary>
        public bool Wybor_Enter { get; set; }

        public FmArtykuly(object o)
        {
            Text = "Artykuły";
            ClientSize = new Size(640, 400);
            StartPosition = FormStartPosition.CenterParent;
            KeyPreview = true;
            Controls.Add(_lista);
            Controls.Add(_szukaj);

            _szukaj.TextChanged += (s, e) => Wczytaj();
            _lista.DoubleClick += (s, e) => Wybierz();
            KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Escape) Close();
                else if (e.KeyCode == Keys.Enter && Wybor_Enter) { e.Handled = true; Wybierz(); }
            };
            Wczytaj();
        }

        private void Wczytaj()
            => _lista.DataSource = SVDBManager.ZwrocTabele(
                @"SELECT art_id ""Id"", prefiks_indeks ""Indeks"", nazwa ""Nazwa"" FROM artykul
                  WHERE prefiks_indeks ILIKE :wzor OR nazwa ILIKE :wzor ORDER BY prefiks_indeks",
                new { wzor = "%" + _szukaj.Text + "%" });

        private void Wybierz()
        {
            if (_lista.CurrentRow != null) DialogResult = DialogResult.OK;
        }

        /// <summary>The chosen article, without its barcodes (WczytajListeKodowKreskowych loads them).</summary>
        public CLArtykul ZwrocWybranyArtykul()
        {
            var wiersz = ((DataRowView)_lista.CurrentRow.DataBoundItem).Row;
            return new CLArtykul { Art_id = (int)wiersz["Id"], PrefiksIndeks = (string)wiersz["Indeks"], Nazwa = (string)wiersz["Nazwa"] };
        }
    }
}
