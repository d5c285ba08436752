namespace DalraRo.Integrations.BaseLinker.GUI.Forms
{
    partial class BaseLinkerConfigForm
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
            this.gbConfiguration = new System.Windows.Forms.GroupBox();
            this.cbNormalizeImagesBeforeUpload = new System.Windows.Forms.CheckBox();
            this.lblLinkLogFileName = new System.Windows.Forms.LinkLabel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.cbLogToDataBase = new System.Windows.Forms.CheckBox();
            this.cbLogToFile = new System.Windows.Forms.CheckBox();
            this.lblMainCategoryName = new System.Windows.Forms.Label();
            this.tbMainCategoryName = new System.Windows.Forms.TextBox();
            this.lblBaseUrl = new System.Windows.Forms.Label();
            this.tbBaseUrl = new System.Windows.Forms.TextBox();
            this.lblToken = new System.Windows.Forms.Label();
            this.tbToken = new System.Windows.Forms.TextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.gbConfiguration.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbConfiguration
            // 
            this.gbConfiguration.Controls.Add(this.cbNormalizeImagesBeforeUpload);
            this.gbConfiguration.Controls.Add(this.lblLinkLogFileName);
            this.gbConfiguration.Controls.Add(this.btnCancel);
            this.gbConfiguration.Controls.Add(this.btnSave);
            this.gbConfiguration.Controls.Add(this.cbLogToDataBase);
            this.gbConfiguration.Controls.Add(this.cbLogToFile);
            this.gbConfiguration.Controls.Add(this.lblMainCategoryName);
            this.gbConfiguration.Controls.Add(this.tbMainCategoryName);
            this.gbConfiguration.Controls.Add(this.lblBaseUrl);
            this.gbConfiguration.Controls.Add(this.tbBaseUrl);
            this.gbConfiguration.Controls.Add(this.lblToken);
            this.gbConfiguration.Controls.Add(this.tbToken);
            this.gbConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbConfiguration.Location = new System.Drawing.Point(0, 0);
            this.gbConfiguration.Name = "gbConfiguration";
            this.gbConfiguration.Size = new System.Drawing.Size(752, 202);
            this.gbConfiguration.TabIndex = 0;
            this.gbConfiguration.TabStop = false;
            this.gbConfiguration.Text = "Konfiguracja BaseLinkera";
            // 
            // cbNormalizeImagesBeforeUpload
            // 
            this.cbNormalizeImagesBeforeUpload.AutoSize = true;
            this.cbNormalizeImagesBeforeUpload.Location = new System.Drawing.Point(12, 145);
            this.cbNormalizeImagesBeforeUpload.Name = "cbNormalizeImagesBeforeUpload";
            this.cbNormalizeImagesBeforeUpload.Size = new System.Drawing.Size(259, 17);
            this.cbNormalizeImagesBeforeUpload.TabIndex = 13;
            this.cbNormalizeImagesBeforeUpload.Text = "Normalizuj obrazy przed wysyłką do BaseLinker-a";
            this.toolTip.SetToolTip(this.cbNormalizeImagesBeforeUpload, "\"Obrazy będą przed wysyłka sprawdzane pod kątem rozmiaru (<1MB) oraz wymiarów ma" +
        "x(2560x2560), \\n w razie potrzeby zostana automatycznie dostosowane \"");
            this.cbNormalizeImagesBeforeUpload.UseVisualStyleBackColor = true;
            // 
            // lblLinkLogFileName
            // 
            this.lblLinkLogFileName.AutoSize = true;
            this.lblLinkLogFileName.Location = new System.Drawing.Point(162, 99);
            this.lblLinkLogFileName.Name = "lblLinkLogFileName";
            this.lblLinkLogFileName.Size = new System.Drawing.Size(183, 13);
            this.lblLinkLogFileName.TabIndex = 12;
            this.lblLinkLogFileName.TabStop = true;
            this.lblLinkLogFileName.Text = "Otwórz plik logów : {ścieżka do pliku}";
            this.lblLinkLogFileName.Click += new System.EventHandler(this.lblLinkLogFileName_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(665, 167);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Anuluj";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(584, 167);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "Zapisz";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cbLogToDataBase
            // 
            this.cbLogToDataBase.AutoSize = true;
            this.cbLogToDataBase.Location = new System.Drawing.Point(12, 122);
            this.cbLogToDataBase.Name = "cbLogToDataBase";
            this.cbLogToDataBase.Size = new System.Drawing.Size(130, 17);
            this.cbLogToDataBase.TabIndex = 9;
            this.cbLogToDataBase.Text = "Loguj do bazy danych";
            this.cbLogToDataBase.UseVisualStyleBackColor = true;
            // 
            // cbLogToFile
            // 
            this.cbLogToFile.AutoSize = true;
            this.cbLogToFile.Location = new System.Drawing.Point(12, 99);
            this.cbLogToFile.Name = "cbLogToFile";
            this.cbLogToFile.Size = new System.Drawing.Size(92, 17);
            this.cbLogToFile.TabIndex = 8;
            this.cbLogToFile.Text = "Loguj do pliku";
            this.cbLogToFile.UseVisualStyleBackColor = true;
            this.cbLogToFile.CheckedChanged += new System.EventHandler(this.cbLogToFile_CheckedChanged);
            // 
            // lblMainCategoryName
            // 
            this.lblMainCategoryName.AutoSize = true;
            this.lblMainCategoryName.Location = new System.Drawing.Point(12, 74);
            this.lblMainCategoryName.Name = "lblMainCategoryName";
            this.lblMainCategoryName.Size = new System.Drawing.Size(127, 13);
            this.lblMainCategoryName.TabIndex = 5;
            this.lblMainCategoryName.Text = "Nazwa Kategorii Głównej";
            // 
            // tbMainCategoryName
            // 
            this.tbMainCategoryName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbMainCategoryName.Location = new System.Drawing.Point(162, 71);
            this.tbMainCategoryName.Name = "tbMainCategoryName";
            this.tbMainCategoryName.Size = new System.Drawing.Size(584, 20);
            this.tbMainCategoryName.TabIndex = 4;
            // 
            // lblBaseUrl
            // 
            this.lblBaseUrl.AutoSize = true;
            this.lblBaseUrl.Location = new System.Drawing.Point(12, 48);
            this.lblBaseUrl.Name = "lblBaseUrl";
            this.lblBaseUrl.Size = new System.Drawing.Size(145, 13);
            this.lblBaseUrl.TabIndex = 3;
            this.lblBaseUrl.Text = "Podstawowy Url BaseLinker. ";
            // 
            // tbBaseUrl
            // 
            this.tbBaseUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbBaseUrl.Location = new System.Drawing.Point(162, 45);
            this.tbBaseUrl.Name = "tbBaseUrl";
            this.tbBaseUrl.Size = new System.Drawing.Size(584, 20);
            this.tbBaseUrl.TabIndex = 2;
            // 
            // lblToken
            // 
            this.lblToken.AutoSize = true;
            this.lblToken.Location = new System.Drawing.Point(12, 22);
            this.lblToken.Name = "lblToken";
            this.lblToken.Size = new System.Drawing.Size(38, 13);
            this.lblToken.TabIndex = 1;
            this.lblToken.Text = "Token";
            // 
            // tbToken
            // 
            this.tbToken.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbToken.Location = new System.Drawing.Point(162, 19);
            this.tbToken.Name = "tbToken";
            this.tbToken.Size = new System.Drawing.Size(584, 20);
            this.tbToken.TabIndex = 0;
            // 
            // BaseLinkerConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 202);
            this.Controls.Add(this.gbConfiguration);
            this.MinimumSize = new System.Drawing.Size(768, 200);
            this.Name = "BaseLinkerConfigForm";
            this.Text = "Konfiguracja BaseLinker";
            this.gbConfiguration.ResumeLayout(false);
            this.gbConfiguration.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbConfiguration;
        private System.Windows.Forms.Label lblMainCategoryName;
        private System.Windows.Forms.TextBox tbMainCategoryName;
        private System.Windows.Forms.Label lblBaseUrl;
        private System.Windows.Forms.TextBox tbBaseUrl;
        private System.Windows.Forms.Label lblToken;
        private System.Windows.Forms.TextBox tbToken;
        private System.Windows.Forms.CheckBox cbLogToDataBase;
        private System.Windows.Forms.CheckBox cbLogToFile;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.LinkLabel lblLinkLogFileName;
        private System.Windows.Forms.CheckBox cbNormalizeImagesBeforeUpload;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
