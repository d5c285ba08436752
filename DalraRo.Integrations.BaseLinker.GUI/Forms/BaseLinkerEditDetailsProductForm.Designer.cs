namespace DalraRo.Integrations.BaseLinker.GUI.Forms
{
    partial class BaseLinkerEditDetailsProductForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbActions = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpGeneral = new System.Windows.Forms.TabPage();
            this.ucProductDetailsTab = new DalraRo.Integrations.BaseLinker.GUI.Controls.UcBaseLinkerProductEditDetails();
            this.tpImages = new System.Windows.Forms.TabPage();
            this.ucImageManagerTab = new DalraRo.Integrations.BaseLinker.GUI.Controls.UcBaseLinkerImageManager();
            this.ctsAddImage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AddImageFromFileMenuStripItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddImageAsUrlMenuStripItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.gbActions.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tpGeneral.SuspendLayout();
            this.tpImages.SuspendLayout();
            this.ctsAddImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbActions
            // 
            this.gbActions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gbActions.Controls.Add(this.btnCancel);
            this.gbActions.Controls.Add(this.btnUpdate);
            this.gbActions.Controls.Add(this.btnRefresh);
            this.gbActions.Location = new System.Drawing.Point(415, 370);
            this.gbActions.Name = "gbActions";
            this.gbActions.Size = new System.Drawing.Size(102, 49);
            this.gbActions.TabIndex = 23;
            this.gbActions.TabStop = false;
            this.gbActions.Text = "Akcje";
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Image = global::DalraRo.Integrations.BaseLinker.GUI.Properties.Resources.round_cancel_black_24dp;
            this.btnCancel.Location = new System.Drawing.Point(67, 19);
            this.btnCancel.MaximumSize = new System.Drawing.Size(25, 25);
            this.btnCancel.MinimumSize = new System.Drawing.Size(25, 25);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(25, 25);
            this.btnCancel.TabIndex = 2;
            this.toolTips.SetToolTip(this.btnCancel, "Anuluj edycję i zamknij okno.");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdate.Image = global::DalraRo.Integrations.BaseLinker.GUI.Properties.Resources.round_task_alt_black_24dp;
            this.btnUpdate.Location = new System.Drawing.Point(36, 19);
            this.btnUpdate.MaximumSize = new System.Drawing.Size(25, 25);
            this.btnUpdate.MinimumSize = new System.Drawing.Size(25, 25);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(25, 25);
            this.btnUpdate.TabIndex = 1;
            this.toolTips.SetToolTip(this.btnUpdate, "Zaktualizuj dane w BaseLinkerz-e ( Wyślij poprawione dane produktu).");
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Image = global::DalraRo.Integrations.BaseLinker.GUI.Properties.Resources.round_refresh_black_24dp;
            this.btnRefresh.Location = new System.Drawing.Point(6, 19);
            this.btnRefresh.MaximumSize = new System.Drawing.Size(25, 25);
            this.btnRefresh.MinimumSize = new System.Drawing.Size(25, 25);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(25, 25);
            this.btnRefresh.TabIndex = 0;
            this.toolTips.SetToolTip(this.btnRefresh, "Przeładuj/Odśwież dane .");
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tpGeneral);
            this.tabControl.Controls.Add(this.tpImages);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(814, 541);
            this.tabControl.TabIndex = 24;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tpGeneral
            // 
            this.tpGeneral.Controls.Add(this.gbActions);
            this.tpGeneral.Controls.Add(this.ucProductDetailsTab);
            this.tpGeneral.Location = new System.Drawing.Point(4, 22);
            this.tpGeneral.Name = "tpGeneral";
            this.tpGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tpGeneral.Size = new System.Drawing.Size(806, 515);
            this.tpGeneral.TabIndex = 0;
            this.tpGeneral.Text = "Ogólne";
            this.tpGeneral.UseVisualStyleBackColor = true;
            // 
            // ucProductDetailsTab
            // 
            this.ucProductDetailsTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucProductDetailsTab.Location = new System.Drawing.Point(3, 3);
            this.ucProductDetailsTab.MainImageInfo = null;
            this.ucProductDetailsTab.MinimumSize = new System.Drawing.Size(800, 520);
            this.ucProductDetailsTab.Name = "ucProductDetailsTab";
            this.ucProductDetailsTab.Size = new System.Drawing.Size(800, 520);
            this.ucProductDetailsTab.TabIndex = 0;
            this.ucProductDetailsTab.ViewMode = DalraRo.Integrations.BaseLinker.GUI.Enum.ViewMode.Default;
            // 
            // tpImages
            // 
            this.tpImages.Controls.Add(this.ucImageManagerTab);
            this.tpImages.Location = new System.Drawing.Point(4, 22);
            this.tpImages.Name = "tpImages";
            this.tpImages.Padding = new System.Windows.Forms.Padding(3);
            this.tpImages.Size = new System.Drawing.Size(806, 515);
            this.tpImages.TabIndex = 1;
            this.tpImages.Text = "Obrazy";
            this.tpImages.UseVisualStyleBackColor = true;
            // 
            // ucImageManagerTab
            // 
            this.ucImageManagerTab.BaseLinkerProductImages = null;
            this.ucImageManagerTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucImageManagerTab.ImageFileFilter = "*.jpg, *.jpeg, *.jpe, *.bmp, *.png, *.gif";
            this.ucImageManagerTab.LocalSourceImages = null;
            this.ucImageManagerTab.Location = new System.Drawing.Point(3, 3);
            this.ucImageManagerTab.MainImageInfo = null;
            this.ucImageManagerTab.Name = "ucImageManagerTab";
            this.ucImageManagerTab.Size = new System.Drawing.Size(800, 509);
            this.ucImageManagerTab.TabIndex = 0;
            // 
            // ctsAddImage
            // 
            this.ctsAddImage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddImageFromFileMenuStripItem,
            this.AddImageAsUrlMenuStripItem});
            this.ctsAddImage.Name = "ctsAddImage";
            this.ctsAddImage.Size = new System.Drawing.Size(187, 48);
            // 
            // AddImageFromFileMenuStripItem
            // 
            this.AddImageFromFileMenuStripItem.Name = "AddImageFromFileMenuStripItem";
            this.AddImageFromFileMenuStripItem.Size = new System.Drawing.Size(186, 22);
            this.AddImageFromFileMenuStripItem.Text = "Dodaj z dysku";
            // 
            // AddImageAsUrlMenuStripItem
            // 
            this.AddImageAsUrlMenuStripItem.Name = "AddImageAsUrlMenuStripItem";
            this.AddImageAsUrlMenuStripItem.Size = new System.Drawing.Size(186, 22);
            this.AddImageAsUrlMenuStripItem.Text = "Dodaj obraz jako URL";
            // 
            // BaseLinkerEditDetailsProductForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(814, 541);
            this.Controls.Add(this.tabControl);
            this.MinimumSize = new System.Drawing.Size(830, 580);
            this.Name = "BaseLinkerEditDetailsProductForm";
            this.Text = "BaseLinkerEditDetailsProductForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BaseLinkerEditDetailsProductForm_FormClosed);
            this.gbActions.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tpGeneral.ResumeLayout(false);
            this.tpImages.ResumeLayout(false);
            this.ctsAddImage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.UcBaseLinkerProductEditDetails ucProductDetailsTab;
        private System.Windows.Forms.GroupBox gbActions;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tpGeneral;
        private System.Windows.Forms.TabPage tpImages;
        private System.Windows.Forms.ContextMenuStrip ctsAddImage;
        private System.Windows.Forms.ToolStripMenuItem AddImageFromFileMenuStripItem;
        private System.Windows.Forms.ToolStripMenuItem AddImageAsUrlMenuStripItem;
        private Controls.UcBaseLinkerImageManager ucImageManagerTab;
        private System.Windows.Forms.ToolTip toolTips;
    }
}
