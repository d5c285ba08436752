namespace DalraRo.Integrations.BaseLinker.GUI.Controls
{
    partial class UcBaseLinkerImageManager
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainerTop = new System.Windows.Forms.SplitContainer();
            this.gbImageSource = new System.Windows.Forms.GroupBox();
            this.btnAddImage = new System.Windows.Forms.Button();
            this.tbSourceCatalog = new System.Windows.Forms.TextBox();
            this.lblSourceCatalog = new System.Windows.Forms.Label();
            this.gbMainImage = new System.Windows.Forms.GroupBox();
            this.pbMainImage = new System.Windows.Forms.PictureBox();
            this.scGalleries = new System.Windows.Forms.SplitContainer();
            this.gbSourceImages = new System.Windows.Forms.GroupBox();
            this.picGalSource = new DalraRo.Integrations.BaseLinker.GUI.Controls.UcPictureGallery();
            this.scSplitButtonsAndBaseLinkerImages = new System.Windows.Forms.SplitContainer();
            this.AddImageToBaseLinker = new System.Windows.Forms.Button();
            this.gbBaseLinkerImages = new System.Windows.Forms.GroupBox();
            this.picGalBaseLinker = new DalraRo.Integrations.BaseLinker.GUI.Controls.UcPictureGallery();
            this.ctsAddImage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AddImageFromFileMenuStripItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddImageAsUrlMenuStripItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTop)).BeginInit();
            this.splitContainerTop.Panel1.SuspendLayout();
            this.splitContainerTop.Panel2.SuspendLayout();
            this.splitContainerTop.SuspendLayout();
            this.gbImageSource.SuspendLayout();
            this.gbMainImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMainImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scGalleries)).BeginInit();
            this.scGalleries.Panel1.SuspendLayout();
            this.scGalleries.Panel2.SuspendLayout();
            this.scGalleries.SuspendLayout();
            this.gbSourceImages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scSplitButtonsAndBaseLinkerImages)).BeginInit();
            this.scSplitButtonsAndBaseLinkerImages.Panel1.SuspendLayout();
            this.scSplitButtonsAndBaseLinkerImages.Panel2.SuspendLayout();
            this.scSplitButtonsAndBaseLinkerImages.SuspendLayout();
            this.gbBaseLinkerImages.SuspendLayout();
            this.ctsAddImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerTop
            // 
            this.splitContainerTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitContainerTop.Location = new System.Drawing.Point(0, 0);
            this.splitContainerTop.Name = "splitContainerTop";
            // 
            // splitContainerTop.Panel1
            // 
            this.splitContainerTop.Panel1.Controls.Add(this.gbImageSource);
            // 
            // splitContainerTop.Panel2
            // 
            this.splitContainerTop.Panel2.Controls.Add(this.gbMainImage);
            this.splitContainerTop.Size = new System.Drawing.Size(713, 150);
            this.splitContainerTop.SplitterDistance = 375;
            this.splitContainerTop.SplitterWidth = 8;
            this.splitContainerTop.TabIndex = 0;
            // 
            // gbImageSource
            // 
            this.gbImageSource.Controls.Add(this.btnAddImage);
            this.gbImageSource.Controls.Add(this.tbSourceCatalog);
            this.gbImageSource.Controls.Add(this.lblSourceCatalog);
            this.gbImageSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbImageSource.Location = new System.Drawing.Point(0, 0);
            this.gbImageSource.Name = "gbImageSource";
            this.gbImageSource.Size = new System.Drawing.Size(375, 150);
            this.gbImageSource.TabIndex = 0;
            this.gbImageSource.TabStop = false;
            this.gbImageSource.Text = "Źródło Obrazów";
            // 
            // btnAddImage
            // 
            this.btnAddImage.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAddImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddImage.Font = new System.Drawing.Font("Impact", 15.75F, System.Drawing.FontStyle.Bold);
            this.btnAddImage.Image = global::DalraRo.Integrations.BaseLinker.GUI.Properties.Resources.round_add_black_18dp;
            this.btnAddImage.Location = new System.Drawing.Point(347, 16);
            this.btnAddImage.MaximumSize = new System.Drawing.Size(25, 25);
            this.btnAddImage.MinimumSize = new System.Drawing.Size(25, 25);
            this.btnAddImage.Name = "btnAddImage";
            this.btnAddImage.Size = new System.Drawing.Size(25, 25);
            this.btnAddImage.TabIndex = 2;
            this.btnAddImage.UseVisualStyleBackColor = true;
            this.btnAddImage.Click += new System.EventHandler(this.btnAddImage_Click);
            // 
            // tbSourceCatalog
            // 
            this.tbSourceCatalog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSourceCatalog.Location = new System.Drawing.Point(55, 18);
            this.tbSourceCatalog.Name = "tbSourceCatalog";
            this.tbSourceCatalog.Size = new System.Drawing.Size(286, 20);
            this.tbSourceCatalog.TabIndex = 1;
            // 
            // lblSourceCatalog
            // 
            this.lblSourceCatalog.AutoSize = true;
            this.lblSourceCatalog.Location = new System.Drawing.Point(6, 21);
            this.lblSourceCatalog.Name = "lblSourceCatalog";
            this.lblSourceCatalog.Size = new System.Drawing.Size(43, 13);
            this.lblSourceCatalog.TabIndex = 0;
            this.lblSourceCatalog.Text = "Katalog";
            // 
            // gbMainImage
            // 
            this.gbMainImage.Controls.Add(this.pbMainImage);
            this.gbMainImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMainImage.Location = new System.Drawing.Point(0, 0);
            this.gbMainImage.Name = "gbMainImage";
            this.gbMainImage.Size = new System.Drawing.Size(330, 150);
            this.gbMainImage.TabIndex = 0;
            this.gbMainImage.TabStop = false;
            this.gbMainImage.Text = "Obraz Główny";
            // 
            // pbMainImage
            // 
            this.pbMainImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbMainImage.InitialImage = global::DalraRo.Integrations.BaseLinker.GUI.Properties.Resources.round_no_photography_white_48dp;
            this.pbMainImage.Location = new System.Drawing.Point(3, 16);
            this.pbMainImage.MaximumSize = new System.Drawing.Size(200, 200);
            this.pbMainImage.Name = "pbMainImage";
            this.pbMainImage.Size = new System.Drawing.Size(200, 131);
            this.pbMainImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbMainImage.TabIndex = 0;
            this.pbMainImage.TabStop = false;
            this.pbMainImage.DoubleClick += new System.EventHandler(this.pbMainImage_DoubleClick);
            // 
            // scGalleries
            // 
            this.scGalleries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scGalleries.Location = new System.Drawing.Point(0, 150);
            this.scGalleries.Name = "scGalleries";
            // 
            // scGalleries.Panel1
            // 
            this.scGalleries.Panel1.Controls.Add(this.gbSourceImages);
            // 
            // scGalleries.Panel2
            // 
            this.scGalleries.Panel2.Controls.Add(this.scSplitButtonsAndBaseLinkerImages);
            this.scGalleries.Size = new System.Drawing.Size(713, 301);
            this.scGalleries.SplitterDistance = 260;
            this.scGalleries.SplitterWidth = 10;
            this.scGalleries.TabIndex = 1;
            // 
            // gbSourceImages
            // 
            this.gbSourceImages.Controls.Add(this.picGalSource);
            this.gbSourceImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSourceImages.Location = new System.Drawing.Point(0, 0);
            this.gbSourceImages.Name = "gbSourceImages";
            this.gbSourceImages.Size = new System.Drawing.Size(260, 301);
            this.gbSourceImages.TabIndex = 0;
            this.gbSourceImages.TabStop = false;
            this.gbSourceImages.Text = "Obrazy źródła";
            // 
            // picGalSource
            // 
            this.picGalSource.AutoScroll = true;
            this.picGalSource.AutoSize = true;
            this.picGalSource.BackColor = System.Drawing.SystemColors.HighlightText;
            this.picGalSource.Directorypath = null;
            this.picGalSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picGalSource.GenerateThumbinails = true;
            this.picGalSource.ImageFileFilter = "*.jpg, *.jpeg, *.jpe, *.bmp, *.png, *.gif";
            this.picGalSource.Location = new System.Drawing.Point(3, 16);
            this.picGalSource.Name = "picGalSource";
            this.picGalSource.PictureDistance = 5;
            this.picGalSource.SelectedColor = System.Drawing.Color.DodgerBlue;
            this.picGalSource.Size = new System.Drawing.Size(254, 282);
            this.picGalSource.TabIndex = 0;
            this.picGalSource.ThumbinailsMode = global::DalraRo.Integrations.BaseLinker.GUI.Enum.ThumbinailsMode.Medium;
            this.picGalSource.ThumbSizeLargeHeight = 240;
            this.picGalSource.ThumbSizeLargeWidth = 240;
            this.picGalSource.ThumbSizeMediumHeight = 120;
            this.picGalSource.ThumbSizeMediumWidth = 120;
            this.picGalSource.ThumbSizeSmallHeight = 60;
            this.picGalSource.ThumbSizeSmallWidth = 60;
            // 
            // scSplitButtonsAndBaseLinkerImages
            // 
            this.scSplitButtonsAndBaseLinkerImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scSplitButtonsAndBaseLinkerImages.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scSplitButtonsAndBaseLinkerImages.IsSplitterFixed = true;
            this.scSplitButtonsAndBaseLinkerImages.Location = new System.Drawing.Point(0, 0);
            this.scSplitButtonsAndBaseLinkerImages.Name = "scSplitButtonsAndBaseLinkerImages";
            // 
            // scSplitButtonsAndBaseLinkerImages.Panel1
            // 
            this.scSplitButtonsAndBaseLinkerImages.Panel1.Controls.Add(this.AddImageToBaseLinker);
            // 
            // scSplitButtonsAndBaseLinkerImages.Panel2
            // 
            this.scSplitButtonsAndBaseLinkerImages.Panel2.Controls.Add(this.gbBaseLinkerImages);
            this.scSplitButtonsAndBaseLinkerImages.Size = new System.Drawing.Size(443, 301);
            this.scSplitButtonsAndBaseLinkerImages.SplitterDistance = 53;
            this.scSplitButtonsAndBaseLinkerImages.SplitterWidth = 1;
            this.scSplitButtonsAndBaseLinkerImages.TabIndex = 0;
            // 
            // AddImageToBaseLinker
            // 
            this.AddImageToBaseLinker.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AddImageToBaseLinker.Font = new System.Drawing.Font("Impact", 15.75F, System.Drawing.FontStyle.Bold);
            this.AddImageToBaseLinker.Image = global::DalraRo.Integrations.BaseLinker.GUI.Properties.Resources.round_arrow_forward_black_24dp;
            this.AddImageToBaseLinker.Location = new System.Drawing.Point(14, 16);
            this.AddImageToBaseLinker.Name = "AddImageToBaseLinker";
            this.AddImageToBaseLinker.Size = new System.Drawing.Size(25, 25);
            this.AddImageToBaseLinker.TabIndex = 0;
            this.AddImageToBaseLinker.UseVisualStyleBackColor = true;
            this.AddImageToBaseLinker.Click += new System.EventHandler(this.AddImageToBaseLinker_Click);
            // 
            // gbBaseLinkerImages
            // 
            this.gbBaseLinkerImages.Controls.Add(this.picGalBaseLinker);
            this.gbBaseLinkerImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbBaseLinkerImages.Location = new System.Drawing.Point(0, 0);
            this.gbBaseLinkerImages.Name = "gbBaseLinkerImages";
            this.gbBaseLinkerImages.Size = new System.Drawing.Size(389, 301);
            this.gbBaseLinkerImages.TabIndex = 0;
            this.gbBaseLinkerImages.TabStop = false;
            this.gbBaseLinkerImages.Text = "Obrazy BaseLinker-a";
            // 
            // picGalBaseLinker
            // 
            this.picGalBaseLinker.AutoScroll = true;
            this.picGalBaseLinker.AutoSize = true;
            this.picGalBaseLinker.BackColor = System.Drawing.SystemColors.HighlightText;
            this.picGalBaseLinker.Directorypath = null;
            this.picGalBaseLinker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picGalBaseLinker.EnableBaseLinkerFunctions = true;
            this.picGalBaseLinker.GenerateThumbinails = true;
            this.picGalBaseLinker.ImageFileFilter = "*.jpg, *.jpeg, *.jpe, *.bmp, *.png, *.gif";
            this.picGalBaseLinker.Location = new System.Drawing.Point(3, 16);
            this.picGalBaseLinker.Name = "picGalBaseLinker";
            this.picGalBaseLinker.PictureDistance = 5;
            this.picGalBaseLinker.SelectedColor = System.Drawing.Color.DodgerBlue;
            this.picGalBaseLinker.Size = new System.Drawing.Size(383, 282);
            this.picGalBaseLinker.TabIndex = 0;
            this.picGalBaseLinker.ThumbinailsMode = global::DalraRo.Integrations.BaseLinker.GUI.Enum.ThumbinailsMode.Medium;
            this.picGalBaseLinker.ThumbSizeLargeHeight = 240;
            this.picGalBaseLinker.ThumbSizeLargeWidth = 240;
            this.picGalBaseLinker.ThumbSizeMediumHeight = 120;
            this.picGalBaseLinker.ThumbSizeMediumWidth = 120;
            this.picGalBaseLinker.ThumbSizeSmallHeight = 60;
            this.picGalBaseLinker.ThumbSizeSmallWidth = 60;
            this.picGalBaseLinker.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picGalBaseLinker_MouseClick);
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
            this.AddImageFromFileMenuStripItem.Click += new System.EventHandler(this.AddImageFromFileMenuStripItem_Click);
            // 
            // AddImageAsUrlMenuStripItem
            // 
            this.AddImageAsUrlMenuStripItem.Name = "AddImageAsUrlMenuStripItem";
            this.AddImageAsUrlMenuStripItem.Size = new System.Drawing.Size(186, 22);
            this.AddImageAsUrlMenuStripItem.Text = "Dodaj obraz jako URL";
            this.AddImageAsUrlMenuStripItem.Click += new System.EventHandler(this.AddImageAsUrlMenuStripItem_Click);
            // 
            // UcBaseLinkerImageManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.scGalleries);
            this.Controls.Add(this.splitContainerTop);
            this.Name = "UcBaseLinkerImageManager";
            this.Size = new System.Drawing.Size(713, 451);
            this.splitContainerTop.Panel1.ResumeLayout(false);
            this.splitContainerTop.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTop)).EndInit();
            this.splitContainerTop.ResumeLayout(false);
            this.gbImageSource.ResumeLayout(false);
            this.gbImageSource.PerformLayout();
            this.gbMainImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbMainImage)).EndInit();
            this.scGalleries.Panel1.ResumeLayout(false);
            this.scGalleries.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scGalleries)).EndInit();
            this.scGalleries.ResumeLayout(false);
            this.gbSourceImages.ResumeLayout(false);
            this.gbSourceImages.PerformLayout();
            this.scSplitButtonsAndBaseLinkerImages.Panel1.ResumeLayout(false);
            this.scSplitButtonsAndBaseLinkerImages.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scSplitButtonsAndBaseLinkerImages)).EndInit();
            this.scSplitButtonsAndBaseLinkerImages.ResumeLayout(false);
            this.gbBaseLinkerImages.ResumeLayout(false);
            this.gbBaseLinkerImages.PerformLayout();
            this.ctsAddImage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainerTop;
        private System.Windows.Forms.SplitContainer scGalleries;
        private System.Windows.Forms.SplitContainer scSplitButtonsAndBaseLinkerImages;
        private System.Windows.Forms.GroupBox gbSourceImages;
        private System.Windows.Forms.GroupBox gbBaseLinkerImages;
        private UcPictureGallery picGalSource;
        private UcPictureGallery picGalBaseLinker;
        private System.Windows.Forms.ContextMenuStrip ctsAddImage;
        private System.Windows.Forms.ToolStripMenuItem AddImageFromFileMenuStripItem;
        private System.Windows.Forms.ToolStripMenuItem AddImageAsUrlMenuStripItem;
        private System.Windows.Forms.GroupBox gbImageSource;
        private System.Windows.Forms.GroupBox gbMainImage;
        private System.Windows.Forms.PictureBox pbMainImage;
        private System.Windows.Forms.Label lblSourceCatalog;
        private System.Windows.Forms.Button btnAddImage;
        private System.Windows.Forms.TextBox tbSourceCatalog;
        private System.Windows.Forms.Button AddImageToBaseLinker;
    }
}
