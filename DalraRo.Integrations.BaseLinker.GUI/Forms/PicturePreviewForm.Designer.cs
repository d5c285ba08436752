using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalraRo.Integrations.BaseLinker.GUI.Forms
{
    partial class PicturePreviewForm
    {
        private IContainer components = null;
        private PictureBox pbPreview;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pbPreview = new PictureBox();
            ((ISupportInitialize)(this.pbPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // pbPreview
            // 
            this.pbPreview.BackColor = SystemColors.Window;
            this.pbPreview.Dock = DockStyle.Fill;
            this.pbPreview.Location = new Point(0, 0);
            this.pbPreview.Name = "pbPreview";
            this.pbPreview.Size = new Size(134, 111);
            this.pbPreview.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pbPreview.TabIndex = 0;
            this.pbPreview.TabStop = false;
            this.pbPreview.Click += new System.EventHandler(this.pbPreview_Click);
            // 
            // PicturePreviewForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(134, 111);
            this.Controls.Add(this.pbPreview);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(150, 150);
            this.Name = "PicturePreviewForm";
            this.ShowInTaskbar = false;
            this.Text = "Podgląd obrazu ";
            this.FormClosing += new FormClosingEventHandler(this.PicturePreviewForm_FormClosing);
            this.SizeChanged += new System.EventHandler(this.PicturePreviewForm_SizeChanged);
            ((ISupportInitialize)(this.pbPreview)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
