// Stand-in for the host program: its multi-column list control, over a ListView in details view.
// A click on a row raises PopItemContextMenu; the owner shows its menu.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.Komponenty.TreeList
{
    public enum ColumnWidthBehavior
    {
        Normal,
        Dynamic
    }

    public class ContainerListViewColumnHeader : ColumnHeader
    {
        public object CustomSortTag { get; set; }
        public SortOrder InternalSortOrder { get; set; }
        public int MinimumWidth { get; set; }
        public bool OmitDefaultSortColumnClick { get; set; }
        public bool OmitFixedSortColumn { get; set; }
        public ColumnWidthBehavior WidthBehavior { get; set; }
    }

    public class ContainerListViewItem : ListViewItem
    {
    }

    public class ContainerListViewEventArgs : EventArgs
    {
        public ContainerListViewEventArgs(MouseButtons mouseButton) => MouseButton = mouseButton;
        public MouseButtons MouseButton { get; }
    }

    public delegate void ContainerListViewEventHandler(object sender, ContainerListViewEventArgs e);

    public class ContainerListView : ListView
    {
        public ContainerListView()
        {
            View = View.Details;
            FullRowSelect = true;
            HideSelection = false;
            Items = new ContainerListViewItemCollection(this);
            SelectedItems = new ContainerListViewSelectedItemCollection(this);
        }

        public event ContainerListViewEventHandler PopItemContextMenu;

        public bool AllowMultiSelect { get => MultiSelect; set => MultiSelect = value; }
        public Color BackColorAlternating { get; set; }
        public int DefaultItemHeight { get; set; }
        public bool FilterStronicowanieObslugaWewnetrzna { get; set; }
        public TextBox FilterTextBox { get; set; }
        public bool InactiveColors { get; set; }
        public ContextMenuStrip ItemContextMenu { get; set; }
        public int RozmiarStrony { get; set; }
        public bool ToolTipNaCalejKolumnie { get; set; }
        public int VScrollBarValue { get; set; }

        public new ContainerListViewItemCollection Items { get; }
        public new ContainerListViewSelectedItemCollection SelectedItems { get; }

        internal ListView.ListViewItemCollection BaseItems => base.Items;
        internal ListView.SelectedListViewItemCollection BaseSelectedItems => base.SelectedItems;

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (GetItemAt(e.X, e.Y) != null)
                PopItemContextMenu?.Invoke(this, new ContainerListViewEventArgs(e.Button));
        }
    }

    public class ContainerListViewItemCollection
    {
        private readonly ContainerListView _owner;
        internal ContainerListViewItemCollection(ContainerListView owner) => _owner = owner;

        public int Count => _owner.BaseItems.Count;
        public ContainerListViewItem this[int index] => (ContainerListViewItem)_owner.BaseItems[index];
        public void Clear() => _owner.BaseItems.Clear();

        /// <summary>A new row with a cell for every column; the first cell holds the text.</summary>
        public ContainerListViewItem Add(string text)
        {
            var item = new ContainerListViewItem { Text = text };
            while (item.SubItems.Count < _owner.Columns.Count)
                item.SubItems.Add(string.Empty);
            _owner.BaseItems.Add(item);
            return item;
        }
    }

    public class ContainerListViewSelectedItemCollection : IEnumerable
    {
        private readonly ContainerListView _owner;
        internal ContainerListViewSelectedItemCollection(ContainerListView owner) => _owner = owner;

        public int Count => _owner.BaseSelectedItems.Count;
        public ContainerListViewItem this[int index] => (ContainerListViewItem)_owner.BaseSelectedItems[index];
        public IEnumerator GetEnumerator() => _owner.BaseSelectedItems.GetEnumerator();
    }
}
