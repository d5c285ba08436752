namespace DalraRo.NadawanieLokalizacji
{
    partial class FmNadawanieLokalizacji
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataGridView dgScannedArticles;
        private System.Windows.Forms.FlowLayoutPanel flpTopPanel;
        private System.Windows.Forms.Panel pStorageSelection;
        private System.Windows.Forms.Label lStorage;
        private System.Windows.Forms.ComboBox cbStorageSelection;
        private System.Windows.Forms.Panel pLocationSelection;
        private System.Windows.Forms.Label lLocation;
        private System.Windows.Forms.TableLayoutPanel tlpMainLayout;
        private System.Windows.Forms.Panel pFixForFlowPanel;
        private System.Windows.Forms.Button bAssignLocation;
        private System.Windows.Forms.Panel pArticleSelection;
        private System.Windows.Forms.TextBox tbArticleBarCode;
        private System.Windows.Forms.Label lArticle;
        private System.Windows.Forms.TextBox tbLocationBarCode;
        private System.Windows.Forms.Button bAcceptLocationBarCode;
        private System.Windows.Forms.Button bClearLocationBarCode;
        private System.Windows.Forms.Button bAcceptArticleBarCode;
        private System.Windows.Forms.Button bClearArticleBarCode;
        private System.Windows.Forms.Panel pActionButtons;
        private System.Windows.Forms.Button bClearArticles;
        private System.Windows.Forms.DataGridViewTextBoxColumn ArticleId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ArticleBarCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ArticlePrefixIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn ArticleName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ArticleStatus;
        private System.Windows.Forms.Button bSelectArticle;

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
        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmNadawanieLokalizacji));
            this.dgScannedArticles = new System.Windows.Forms.DataGridView();
            this.ArticleId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ArticleBarCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ArticlePrefixIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ArticleName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ArticleStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flpTopPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pStorageSelection = new System.Windows.Forms.Panel();
            this.lStorage = new System.Windows.Forms.Label();
            this.cbStorageSelection = new System.Windows.Forms.ComboBox();
            this.pFixForFlowPanel = new System.Windows.Forms.Panel();
            this.pLocationSelection = new System.Windows.Forms.Panel();
            this.bAcceptLocationBarCode = new System.Windows.Forms.Button();
            this.bClearLocationBarCode = new System.Windows.Forms.Button();
            this.tbLocationBarCode = new System.Windows.Forms.TextBox();
            this.lLocation = new System.Windows.Forms.Label();
            this.pArticleSelection = new System.Windows.Forms.Panel();
            this.bSelectArticle = new System.Windows.Forms.Button();
            this.bAcceptArticleBarCode = new System.Windows.Forms.Button();
            this.tbArticleBarCode = new System.Windows.Forms.TextBox();
            this.bClearArticleBarCode = new System.Windows.Forms.Button();
            this.lArticle = new System.Windows.Forms.Label();
            this.tlpMainLayout = new System.Windows.Forms.TableLayoutPanel();
            this.pActionButtons = new System.Windows.Forms.Panel();
            this.bClearArticles = new System.Windows.Forms.Button();
            this.bAssignLocation = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgScannedArticles)).BeginInit();
            this.flpTopPanel.SuspendLayout();
            this.pStorageSelection.SuspendLayout();
            this.pLocationSelection.SuspendLayout();
            this.pArticleSelection.SuspendLayout();
            this.tlpMainLayout.SuspendLayout();
            this.pActionButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgScannedArticles
            // 
            this.dgScannedArticles.AllowUserToAddRows = false;
            this.dgScannedArticles.AllowUserToDeleteRows = false;
            this.dgScannedArticles.AllowUserToOrderColumns = true;
            resources.ApplyResources(this.dgScannedArticles, "dgScannedArticles");
            this.dgScannedArticles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgScannedArticles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ArticleId,
            this.ArticleBarCode,
            this.ArticlePrefixIndex,
            this.ArticleName,
            this.ArticleStatus});
            this.dgScannedArticles.MultiSelect = false;
            this.dgScannedArticles.Name = "dgScannedArticles";
            this.dgScannedArticles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgScannedArticles.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgScannedArticles_CellFormatting);
            this.dgScannedArticles.DoubleClick += new System.EventHandler(this.dgScannedArticles_DoubleClick);
            this.dgScannedArticles.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgScannedArticles_KeyPress);
            // 
            // ArticleId
            // 
            this.ArticleId.DataPropertyName = "Id";
            resources.ApplyResources(this.ArticleId, "ArticleId");
            this.ArticleId.Name = "ArticleId";
            this.ArticleId.ReadOnly = true;
            // 
            // ArticleBarCode
            // 
            this.ArticleBarCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ArticleBarCode.DataPropertyName = "BarCode";
            resources.ApplyResources(this.ArticleBarCode, "ArticleBarCode");
            this.ArticleBarCode.Name = "ArticleBarCode";
            this.ArticleBarCode.ReadOnly = true;
            // 
            // ArticlePrefixIndex
            // 
            this.ArticlePrefixIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ArticlePrefixIndex.DataPropertyName = "PrefixIndex";
            resources.ApplyResources(this.ArticlePrefixIndex, "ArticlePrefixIndex");
            this.ArticlePrefixIndex.Name = "ArticlePrefixIndex";
            this.ArticlePrefixIndex.ReadOnly = true;
            // 
            // ArticleName
            // 
            this.ArticleName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ArticleName.DataPropertyName = "Name";
            resources.ApplyResources(this.ArticleName, "ArticleName");
            this.ArticleName.Name = "ArticleName";
            this.ArticleName.ReadOnly = true;
            // 
            // ArticleStatus
            // 
            this.ArticleStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ArticleStatus.DataPropertyName = "Status";
            resources.ApplyResources(this.ArticleStatus, "ArticleStatus");
            this.ArticleStatus.Name = "ArticleStatus";
            this.ArticleStatus.ReadOnly = true;
            // 
            // flpTopPanel
            // 
            resources.ApplyResources(this.flpTopPanel, "flpTopPanel");
            this.flpTopPanel.Controls.Add(this.pStorageSelection);
            this.flpTopPanel.Controls.Add(this.pFixForFlowPanel);
            this.flpTopPanel.Controls.Add(this.pLocationSelection);
            this.flpTopPanel.Controls.Add(this.pArticleSelection);
            this.flpTopPanel.Name = "flpTopPanel";
            // 
            // pStorageSelection
            // 
            this.pStorageSelection.Controls.Add(this.lStorage);
            this.pStorageSelection.Controls.Add(this.cbStorageSelection);
            resources.ApplyResources(this.pStorageSelection, "pStorageSelection");
            this.pStorageSelection.Name = "pStorageSelection";
            // 
            // lStorage
            // 
            resources.ApplyResources(this.lStorage, "lStorage");
            this.lStorage.Name = "lStorage";
            // 
            // cbStorageSelection
            // 
            resources.ApplyResources(this.cbStorageSelection, "cbStorageSelection");
            this.cbStorageSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStorageSelection.FormattingEnabled = true;
            this.cbStorageSelection.Name = "cbStorageSelection";
            this.cbStorageSelection.SelectedIndexChanged += new System.EventHandler(this.cbStorageSelection_SelectedIndexChanged);
            // 
            // pFixForFlowPanel
            // 
            resources.ApplyResources(this.pFixForFlowPanel, "pFixForFlowPanel");
            this.pFixForFlowPanel.Name = "pFixForFlowPanel";
            // 
            // pLocationSelection
            // 
            this.pLocationSelection.BackColor = System.Drawing.Color.LemonChiffon;
            this.pLocationSelection.Controls.Add(this.bAcceptLocationBarCode);
            this.pLocationSelection.Controls.Add(this.bClearLocationBarCode);
            this.pLocationSelection.Controls.Add(this.tbLocationBarCode);
            this.pLocationSelection.Controls.Add(this.lLocation);
            resources.ApplyResources(this.pLocationSelection, "pLocationSelection");
            this.pLocationSelection.Name = "pLocationSelection";
            // 
            // bAcceptLocationBarCode
            // 
            resources.ApplyResources(this.bAcceptLocationBarCode, "bAcceptLocationBarCode");
            this.bAcceptLocationBarCode.Name = "bAcceptLocationBarCode";
            this.bAcceptLocationBarCode.UseVisualStyleBackColor = true;
            this.bAcceptLocationBarCode.Click += new System.EventHandler(this.bAcceptLocationBarCode_Click);
            // 
            // bClearLocationBarCode
            // 
            resources.ApplyResources(this.bClearLocationBarCode, "bClearLocationBarCode");
            this.bClearLocationBarCode.Name = "bClearLocationBarCode";
            this.bClearLocationBarCode.UseVisualStyleBackColor = true;
            this.bClearLocationBarCode.Click += new System.EventHandler(this.bClearLocationBarCode_Click);
            // 
            // tbLocationBarCode
            // 
            resources.ApplyResources(this.tbLocationBarCode, "tbLocationBarCode");
            this.tbLocationBarCode.Name = "tbLocationBarCode";
            this.tbLocationBarCode.TextChanged += new System.EventHandler(this.tbLocationBarCode_TextChanged);
            this.tbLocationBarCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLocationBarCode_KeyPress);
            // 
            // lLocation
            // 
            resources.ApplyResources(this.lLocation, "lLocation");
            this.lLocation.Name = "lLocation";
            // 
            // pArticleSelection
            // 
            this.pArticleSelection.BackColor = System.Drawing.Color.LemonChiffon;
            this.pArticleSelection.Controls.Add(this.bSelectArticle);
            this.pArticleSelection.Controls.Add(this.bAcceptArticleBarCode);
            this.pArticleSelection.Controls.Add(this.tbArticleBarCode);
            this.pArticleSelection.Controls.Add(this.bClearArticleBarCode);
            this.pArticleSelection.Controls.Add(this.lArticle);
            resources.ApplyResources(this.pArticleSelection, "pArticleSelection");
            this.pArticleSelection.Name = "pArticleSelection";
            // 
            // bSelectArticle
            // 
            resources.ApplyResources(this.bSelectArticle, "bSelectArticle");
            this.bSelectArticle.Name = "bSelectArticle";
            this.bSelectArticle.UseVisualStyleBackColor = true;
            this.bSelectArticle.Click += new System.EventHandler(this.bSelectArticle_Click);
            // 
            // bAcceptArticleBarCode
            // 
            resources.ApplyResources(this.bAcceptArticleBarCode, "bAcceptArticleBarCode");
            this.bAcceptArticleBarCode.Name = "bAcceptArticleBarCode";
            this.bAcceptArticleBarCode.UseVisualStyleBackColor = true;
            this.bAcceptArticleBarCode.Click += new System.EventHandler(this.bAcceptArticleBarCode_Click);
            // 
            // tbArticleBarCode
            // 
            resources.ApplyResources(this.tbArticleBarCode, "tbArticleBarCode");
            this.tbArticleBarCode.Name = "tbArticleBarCode";
            this.tbArticleBarCode.TextChanged += new System.EventHandler(this.tbArticleBarCode_TextChanged);
            this.tbArticleBarCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbArticleBarCode_KeyPress);
            // 
            // bClearArticleBarCode
            // 
            resources.ApplyResources(this.bClearArticleBarCode, "bClearArticleBarCode");
            this.bClearArticleBarCode.Name = "bClearArticleBarCode";
            this.bClearArticleBarCode.UseVisualStyleBackColor = true;
            this.bClearArticleBarCode.Click += new System.EventHandler(this.bClearArticleBarCode_Click);
            // 
            // lArticle
            // 
            resources.ApplyResources(this.lArticle, "lArticle");
            this.lArticle.Name = "lArticle";
            // 
            // tlpMainLayout
            // 
            resources.ApplyResources(this.tlpMainLayout, "tlpMainLayout");
            this.tlpMainLayout.Controls.Add(this.pActionButtons, 0, 2);
            this.tlpMainLayout.Controls.Add(this.flpTopPanel, 0, 0);
            this.tlpMainLayout.Controls.Add(this.dgScannedArticles, 0, 1);
            this.tlpMainLayout.Name = "tlpMainLayout";
            // 
            // pActionButtons
            // 
            resources.ApplyResources(this.pActionButtons, "pActionButtons");
            this.pActionButtons.Controls.Add(this.bClearArticles);
            this.pActionButtons.Controls.Add(this.bAssignLocation);
            this.pActionButtons.Name = "pActionButtons";
            // 
            // bClearArticles
            // 
            resources.ApplyResources(this.bClearArticles, "bClearArticles");
            this.bClearArticles.Name = "bClearArticles";
            this.bClearArticles.UseVisualStyleBackColor = true;
            this.bClearArticles.Click += new System.EventHandler(this.bClearArticles_Click);
            // 
            // bAssignLocation
            // 
            resources.ApplyResources(this.bAssignLocation, "bAssignLocation");
            this.bAssignLocation.Name = "bAssignLocation";
            this.bAssignLocation.UseVisualStyleBackColor = true;
            this.bAssignLocation.Click += new System.EventHandler(this.bAssignLocation_Click);
            // 
            // FmNadawanieLokalizacji
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMainLayout);
            this.Name = "FmNadawanieLokalizacji";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FmNadawanieLokalizacji_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgScannedArticles)).EndInit();
            this.flpTopPanel.ResumeLayout(false);
            this.pStorageSelection.ResumeLayout(false);
            this.pStorageSelection.PerformLayout();
            this.pLocationSelection.ResumeLayout(false);
            this.pLocationSelection.PerformLayout();
            this.pArticleSelection.ResumeLayout(false);
            this.pArticleSelection.PerformLayout();
            this.tlpMainLayout.ResumeLayout(false);
            this.tlpMainLayout.PerformLayout();
            this.pActionButtons.ResumeLayout(false);
            this.pActionButtons.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
