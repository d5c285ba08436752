using SelroTro.Komponenty.TreeList;

namespace DalraRo.Integrations.BaseLinker.GUI.Forms
{
    partial class BaseLinkerForm
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbCategory = new System.Windows.Forms.GroupBox();
            this.blCategories = new DalraRo.Integrations.BaseLinker.GUI.Forms.UcBaseLinkerCategories();
            this.gbArticlesAvaibleForBaseLinker = new System.Windows.Forms.GroupBox();
            this.clvArticlesAvaiableForBaseLinker = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.clvAvaiableArticlesForbaseLinkerPrefiksIndeks = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.clvAvaiableArticlesForBasLinkerNameColumnHeader = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.ctsArticlesAvaiable = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AddArticleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gbContractor = new System.Windows.Forms.GroupBox();
            this.btnConfig = new System.Windows.Forms.Button();
            this.btnContractor = new System.Windows.Forms.Button();
            this.lblSelectedContractor = new System.Windows.Forms.Label();
            this.tlpMainLayout = new System.Windows.Forms.TableLayoutPanel();
            this.gbBaseLinkerProducts = new System.Windows.Forms.GroupBox();
            this.clvBaseLinkerProducts = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.clvColumnHeaderBaseLinkerProductName = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.clvColumnHeaderBaseLinkerCategory = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.ctsBaseLinkerProducts = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.DeleteProductToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContractorAndCategoriesPanel = new System.Windows.Forms.Panel();
            this.gbCategory.SuspendLayout();
            this.gbArticlesAvaibleForBaseLinker.SuspendLayout();
            this.ctsArticlesAvaiable.SuspendLayout();
            this.gbContractor.SuspendLayout();
            this.tlpMainLayout.SuspendLayout();
            this.gbBaseLinkerProducts.SuspendLayout();
            this.ctsBaseLinkerProducts.SuspendLayout();
            this.ContractorAndCategoriesPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbCategory
            // 
            this.gbCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbCategory.AutoSize = true;
            this.gbCategory.Controls.Add(this.blCategories);
            this.gbCategory.Location = new System.Drawing.Point(3, 94);
            this.gbCategory.Name = "gbCategory";
            this.gbCategory.Size = new System.Drawing.Size(218, 481);
            this.gbCategory.TabIndex = 4;
            this.gbCategory.TabStop = false;
            this.gbCategory.Text = "Ketegorie";
            // 
            // blCategories
            // 
            this.blCategories.AutoSize = true;
            this.blCategories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blCategories.Location = new System.Drawing.Point(3, 16);
            this.blCategories.Name = "blCategories";
            this.blCategories.Size = new System.Drawing.Size(212, 462);
            this.blCategories.TabIndex = 0;
            // 
            // gbArticlesAvaibleForBaseLinker
            // 
            this.gbArticlesAvaibleForBaseLinker.AutoSize = true;
            this.gbArticlesAvaibleForBaseLinker.Controls.Add(this.clvArticlesAvaiableForBaseLinker);
            this.gbArticlesAvaibleForBaseLinker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbArticlesAvaibleForBaseLinker.Location = new System.Drawing.Point(233, 3);
            this.gbArticlesAvaibleForBaseLinker.MinimumSize = new System.Drawing.Size(515, 0);
            this.gbArticlesAvaibleForBaseLinker.Name = "gbArticlesAvaibleForBaseLinker";
            this.gbArticlesAvaibleForBaseLinker.Size = new System.Drawing.Size(520, 575);
            this.gbArticlesAvaibleForBaseLinker.TabIndex = 5;
            this.gbArticlesAvaibleForBaseLinker.TabStop = false;
            this.gbArticlesAvaibleForBaseLinker.Text = "Artykuły dostępne do integracji";
            // 
            // clvArticlesAvaiableForBaseLinker
            // 
            this.clvArticlesAvaiableForBaseLinker.AllowMultiSelect = true;
            this.clvArticlesAvaiableForBaseLinker.BackColorAlternating = System.Drawing.Color.Empty;
            this.clvArticlesAvaiableForBaseLinker.Columns.AddRange(new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader[] {
            this.clvAvaiableArticlesForbaseLinkerPrefiksIndeks,
            this.clvAvaiableArticlesForBasLinkerNameColumnHeader});
            this.clvArticlesAvaiableForBaseLinker.DefaultItemHeight = 20;
            this.clvArticlesAvaiableForBaseLinker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clvArticlesAvaiableForBaseLinker.FilterStronicowanieObslugaWewnetrzna = false;
            this.clvArticlesAvaiableForBaseLinker.FilterTextBox = null;
            this.clvArticlesAvaiableForBaseLinker.InactiveColors = false;
            this.clvArticlesAvaiableForBaseLinker.ItemContextMenu = this.ctsArticlesAvaiable;
            this.clvArticlesAvaiableForBaseLinker.Location = new System.Drawing.Point(3, 16);
            this.clvArticlesAvaiableForBaseLinker.MinimumSize = new System.Drawing.Size(510, 0);
            this.clvArticlesAvaiableForBaseLinker.Name = "clvArticlesAvaiableForBaseLinker";
            this.clvArticlesAvaiableForBaseLinker.RozmiarStrony = 50;
            this.clvArticlesAvaiableForBaseLinker.Size = new System.Drawing.Size(514, 556);
            this.clvArticlesAvaiableForBaseLinker.TabIndex = 3;
            this.clvArticlesAvaiableForBaseLinker.ToolTipNaCalejKolumnie = false;
            this.clvArticlesAvaiableForBaseLinker.VScrollBarValue = 0;
            this.clvArticlesAvaiableForBaseLinker.PopItemContextMenu += new SelroTro.Komponenty.TreeList.ContainerListViewEventHandler(this.clvArticlesAvaiableForBaseLinker_PopItemContextMenu);
            this.clvArticlesAvaiableForBaseLinker.DoubleClick += new System.EventHandler(this.clvArticlesAvaiableForBaseLinker_DoubleClick);
            // 
            // clvAvaiableArticlesForbaseLinkerPrefiksIndeks
            // 
            this.clvAvaiableArticlesForbaseLinkerPrefiksIndeks.CustomSortTag = null;
            this.clvAvaiableArticlesForbaseLinkerPrefiksIndeks.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.clvAvaiableArticlesForbaseLinkerPrefiksIndeks.OmitDefaultSortColumnClick = false;
            this.clvAvaiableArticlesForbaseLinkerPrefiksIndeks.OmitFixedSortColumn = false;
            this.clvAvaiableArticlesForbaseLinkerPrefiksIndeks.Tag = null;
            this.clvAvaiableArticlesForbaseLinkerPrefiksIndeks.Text = "Prefiks Indeks";
            this.clvAvaiableArticlesForbaseLinkerPrefiksIndeks.Width = 100;
            // 
            // clvAvaiableArticlesForBasLinkerNameColumnHeader
            // 
            this.clvAvaiableArticlesForBasLinkerNameColumnHeader.CustomSortTag = null;
            this.clvAvaiableArticlesForBasLinkerNameColumnHeader.DisplayIndex = 1;
            this.clvAvaiableArticlesForBasLinkerNameColumnHeader.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.clvAvaiableArticlesForBasLinkerNameColumnHeader.MinimumWidth = 250;
            this.clvAvaiableArticlesForBasLinkerNameColumnHeader.OmitDefaultSortColumnClick = false;
            this.clvAvaiableArticlesForBasLinkerNameColumnHeader.OmitFixedSortColumn = false;
            this.clvAvaiableArticlesForBasLinkerNameColumnHeader.Tag = null;
            this.clvAvaiableArticlesForBasLinkerNameColumnHeader.Text = "Nazwa";
            this.clvAvaiableArticlesForBasLinkerNameColumnHeader.Width = 390;
            this.clvAvaiableArticlesForBasLinkerNameColumnHeader.WidthBehavior = SelroTro.Komponenty.TreeList.ColumnWidthBehavior.Dynamic;
            // 
            // ctsArticlesAvaiable
            // 
            this.ctsArticlesAvaiable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddArticleToolStripMenuItem});
            this.ctsArticlesAvaiable.Name = "ctsArticlesAvaiable";
            this.ctsArticlesAvaiable.Size = new System.Drawing.Size(275, 26);
            // 
            // AddArticleToolStripMenuItem
            // 
            this.AddArticleToolStripMenuItem.Name = "AddArticleToolStripMenuItem";
            this.AddArticleToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.AddArticleToolStripMenuItem.Text = "Przypisz do wybranej kategorii i wyślij ";
            this.AddArticleToolStripMenuItem.Click += new System.EventHandler(this.AddAvaiableArticlesToolStripMenuItem_Click);
            // 
            // gbContractor
            // 
            this.gbContractor.Controls.Add(this.btnConfig);
            this.gbContractor.Controls.Add(this.btnContractor);
            this.gbContractor.Controls.Add(this.lblSelectedContractor);
            this.gbContractor.Location = new System.Drawing.Point(3, 0);
            this.gbContractor.Name = "gbContractor";
            this.gbContractor.Size = new System.Drawing.Size(218, 88);
            this.gbContractor.TabIndex = 7;
            this.gbContractor.TabStop = false;
            this.gbContractor.Text = "Kontrahent";
            // 
            // btnConfig
            // 
            this.btnConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfig.Image = global::DalraRo.Integrations.BaseLinker.GUI.Properties.Resources.round_build_black_24dp;
            this.btnConfig.Location = new System.Drawing.Point(187, 57);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(25, 25);
            this.btnConfig.TabIndex = 8;
            this.btnConfig.UseVisualStyleBackColor = true;
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // btnContractor
            // 
            this.btnContractor.BackgroundImage = global::DalraRo.Integrations.BaseLinker.GUI.Properties.Resources.kontrahent;
            this.btnContractor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnContractor.Location = new System.Drawing.Point(13, 36);
            this.btnContractor.Name = "btnContractor";
            this.btnContractor.Size = new System.Drawing.Size(32, 34);
            this.btnContractor.TabIndex = 1;
            this.btnContractor.UseVisualStyleBackColor = true;
            this.btnContractor.Click += new System.EventHandler(this.btnContractor_Click);
            // 
            // lblSelectedContractor
            // 
            this.lblSelectedContractor.AutoSize = true;
            this.lblSelectedContractor.Location = new System.Drawing.Point(10, 20);
            this.lblSelectedContractor.Name = "lblSelectedContractor";
            this.lblSelectedContractor.Size = new System.Drawing.Size(198, 13);
            this.lblSelectedContractor.TabIndex = 0;
            this.lblSelectedContractor.Text = "BRAK WYBRANEGO KONTRAHENTA!";
            // 
            // tlpMainLayout
            // 
            this.tlpMainLayout.ColumnCount = 4;
            this.tlpMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tlpMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tlpMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpMainLayout.Controls.Add(this.gbBaseLinkerProducts, 3, 0);
            this.tlpMainLayout.Controls.Add(this.ContractorAndCategoriesPanel, 0, 0);
            this.tlpMainLayout.Controls.Add(this.gbArticlesAvaibleForBaseLinker, 1, 0);
            this.tlpMainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMainLayout.Location = new System.Drawing.Point(0, 0);
            this.tlpMainLayout.Name = "tlpMainLayout";
            this.tlpMainLayout.RowCount = 1;
            this.tlpMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMainLayout.Size = new System.Drawing.Size(1144, 581);
            this.tlpMainLayout.TabIndex = 8;
            // 
            // gbBaseLinkerProducts
            // 
            this.gbBaseLinkerProducts.AutoSize = true;
            this.gbBaseLinkerProducts.Controls.Add(this.clvBaseLinkerProducts);
            this.gbBaseLinkerProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbBaseLinkerProducts.Location = new System.Drawing.Point(796, 3);
            this.gbBaseLinkerProducts.Name = "gbBaseLinkerProducts";
            this.gbBaseLinkerProducts.Size = new System.Drawing.Size(345, 575);
            this.gbBaseLinkerProducts.TabIndex = 6;
            this.gbBaseLinkerProducts.TabStop = false;
            this.gbBaseLinkerProducts.Text = "Produkty BaseLinkera";
            // 
            // clvBaseLinkerProducts
            // 
            this.clvBaseLinkerProducts.AllowMultiSelect = true;
            this.clvBaseLinkerProducts.BackColorAlternating = System.Drawing.Color.Empty;
            this.clvBaseLinkerProducts.Columns.AddRange(new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader[] {
            this.clvColumnHeaderBaseLinkerProductName,
            this.clvColumnHeaderBaseLinkerCategory});
            this.clvBaseLinkerProducts.DefaultItemHeight = 20;
            this.clvBaseLinkerProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clvBaseLinkerProducts.FilterStronicowanieObslugaWewnetrzna = false;
            this.clvBaseLinkerProducts.FilterTextBox = null;
            this.clvBaseLinkerProducts.InactiveColors = false;
            this.clvBaseLinkerProducts.ItemContextMenu = this.ctsBaseLinkerProducts;
            this.clvBaseLinkerProducts.Location = new System.Drawing.Point(3, 16);
            this.clvBaseLinkerProducts.Name = "clvBaseLinkerProducts";
            this.clvBaseLinkerProducts.RozmiarStrony = 50;
            this.clvBaseLinkerProducts.Size = new System.Drawing.Size(339, 556);
            this.clvBaseLinkerProducts.TabIndex = 4;
            this.clvBaseLinkerProducts.ToolTipNaCalejKolumnie = false;
            this.clvBaseLinkerProducts.VScrollBarValue = 0;
            this.clvBaseLinkerProducts.PopItemContextMenu += new SelroTro.Komponenty.TreeList.ContainerListViewEventHandler(this.clvBaseLinkerProducts_PopItemContextMenu);
            this.clvBaseLinkerProducts.DoubleClick += new System.EventHandler(this.clvBaseLinkerProducts_DoubleClick);
            // 
            // clvColumnHeaderBaseLinkerProductName
            // 
            this.clvColumnHeaderBaseLinkerProductName.CustomSortTag = null;
            this.clvColumnHeaderBaseLinkerProductName.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.clvColumnHeaderBaseLinkerProductName.OmitDefaultSortColumnClick = false;
            this.clvColumnHeaderBaseLinkerProductName.OmitFixedSortColumn = false;
            this.clvColumnHeaderBaseLinkerProductName.Tag = null;
            this.clvColumnHeaderBaseLinkerProductName.Text = "Nazwa Produktu";
            this.clvColumnHeaderBaseLinkerProductName.Width = 290;
            // 
            // clvColumnHeaderBaseLinkerCategory
            // 
            this.clvColumnHeaderBaseLinkerCategory.CustomSortTag = null;
            this.clvColumnHeaderBaseLinkerCategory.DisplayIndex = 1;
            this.clvColumnHeaderBaseLinkerCategory.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.clvColumnHeaderBaseLinkerCategory.OmitDefaultSortColumnClick = false;
            this.clvColumnHeaderBaseLinkerCategory.OmitFixedSortColumn = false;
            this.clvColumnHeaderBaseLinkerCategory.Tag = null;
            this.clvColumnHeaderBaseLinkerCategory.Text = "Kategoria";
            this.clvColumnHeaderBaseLinkerCategory.Width = 100;
            // 
            // ctsBaseLinkerProducts
            // 
            this.ctsBaseLinkerProducts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DeleteProductToolStripMenuItem});
            this.ctsBaseLinkerProducts.Name = "ctsBaseLinkerProducts";
            this.ctsBaseLinkerProducts.Size = new System.Drawing.Size(220, 26);
            // 
            // DeleteProductToolStripMenuItem
            // 
            this.DeleteProductToolStripMenuItem.Name = "DeleteProductToolStripMenuItem";
            this.DeleteProductToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.DeleteProductToolStripMenuItem.Text = "Usuń produkt z BaseLinkera";
            this.DeleteProductToolStripMenuItem.Click += new System.EventHandler(this.DeleteProductToolStripMenuItem_Click);
            // 
            // ContractorAndCategoriesPanel
            // 
            this.ContractorAndCategoriesPanel.Controls.Add(this.gbContractor);
            this.ContractorAndCategoriesPanel.Controls.Add(this.gbCategory);
            this.ContractorAndCategoriesPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ContractorAndCategoriesPanel.Location = new System.Drawing.Point(3, 3);
            this.ContractorAndCategoriesPanel.Name = "ContractorAndCategoriesPanel";
            this.ContractorAndCategoriesPanel.Size = new System.Drawing.Size(224, 575);
            this.ContractorAndCategoriesPanel.TabIndex = 0;
            // 
            // BaseLinkerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1144, 581);
            this.Controls.Add(this.tlpMainLayout);
            this.MinimumSize = new System.Drawing.Size(1160, 39);
            this.Name = "BaseLinkerForm";
            this.Text = "Zarządzanie BaseLinker";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BaseLinkerForm_FormClosed);
            this.Load += new System.EventHandler(this.BaseLinkerForm_Load);
            this.gbCategory.ResumeLayout(false);
            this.gbCategory.PerformLayout();
            this.gbArticlesAvaibleForBaseLinker.ResumeLayout(false);
            this.ctsArticlesAvaiable.ResumeLayout(false);
            this.gbContractor.ResumeLayout(false);
            this.gbContractor.PerformLayout();
            this.tlpMainLayout.ResumeLayout(false);
            this.tlpMainLayout.PerformLayout();
            this.gbBaseLinkerProducts.ResumeLayout(false);
            this.ctsBaseLinkerProducts.ResumeLayout(false);
            this.ContractorAndCategoriesPanel.ResumeLayout(false);
            this.ContractorAndCategoriesPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox gbCategory;
        private System.Windows.Forms.GroupBox gbArticlesAvaibleForBaseLinker;
        private System.Windows.Forms.ContextMenuStrip ctsArticlesAvaiable;
        private System.Windows.Forms.ToolStripMenuItem AddArticleToolStripMenuItem;
        private System.Windows.Forms.GroupBox gbContractor;
        private System.Windows.Forms.Label lblSelectedContractor;
        private System.Windows.Forms.Button btnContractor;
        private System.Windows.Forms.TableLayoutPanel tlpMainLayout;
        private System.Windows.Forms.GroupBox gbBaseLinkerProducts;
        private System.Windows.Forms.ContextMenuStrip ctsBaseLinkerProducts;
        private System.Windows.Forms.ToolStripMenuItem DeleteProductToolStripMenuItem;
        private System.Windows.Forms.Panel ContractorAndCategoriesPanel;
        private System.Windows.Forms.Button btnConfig;
        private ContainerListView clvArticlesAvaiableForBaseLinker;
        private ContainerListViewColumnHeader clvAvaiableArticlesForBasLinkerNameColumnHeader;
        private ContainerListViewColumnHeader clvAvaiableArticlesForbaseLinkerPrefiksIndeks;
        private ContainerListView clvBaseLinkerProducts;
        private ContainerListViewColumnHeader clvColumnHeaderBaseLinkerProductName;
        private ContainerListViewColumnHeader clvColumnHeaderBaseLinkerCategory;
    }
}
