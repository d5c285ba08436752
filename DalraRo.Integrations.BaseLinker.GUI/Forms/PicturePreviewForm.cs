/*
 * Shows one image loaded from a file in a form that the picture box fills. The path constructor
 * loads the image, then sizes the window to the image, or to the full screen under the cursor, and
 * centres it on that screen. A click closes the form, resizing switches between Zoom and
 * CenterImage, and closing disposes the image.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DalraRo.Integrations.BaseLinker.Helpers;
using DalraRo.Integrations.BaseLinker.GUI.Controls;

namespace DalraRo.Integrations.BaseLinker.GUI.Forms
{
    public partial class PicturePreviewForm : Form
    {
        public PicturePreviewForm()
        {
            InitializeComponent();
        }

        public PicturePreviewForm(string path)
        {
            InitializeComponent();
            // Image.FromFile throws if the path is missing or is not an image. AdjustLocation
            // reads pbPreview.Image, so it must come after this line.
            pbPreview.Image = Image.FromFile(path);
            AdjustLocation();
        }

        public void AdjustLocation()
        {
            try
            {
                // The screen under the cursor is used, so the preview opens on the monitor where
                // the pointer is.
                var scr = Screen.FromPoint(Cursor.Position);
                // With Manual, the Left and Top values set below are used when the form is shown.
                StartPosition = FormStartPosition.Manual;
                // Both dimensions must be strictly smaller than the screen. An 800x600 image on a
                // 1920x1080 screen gives an 800x600 form, while a larger image makes the form take
                // the full screen bounds. MinimumSize still holds the form to at least 150x150.
                if (pbPreview.Image.Size.Width < scr.Bounds.Width && pbPreview.Image.Size.Height < scr.Bounds.Height)
                {
                    Width = pbPreview.Image.Size.Width;
                    Height = pbPreview.Image.Size.Height;
                }
                else
                {
                    Width = scr.Bounds.Width;
                    Height = scr.Bounds.Height;
                }

                // Centring uses integer halves. On a 1920x1080 screen at the origin, an 800x600
                // form gets Left 960-400=560 and Top 540-300=240, and a second monitor's Left or
                // Top is added in.
                Left = (scr.Bounds.Left + scr.Bounds.Width / 2) - (Width / 2);
                Top = (scr.Bounds.Top + scr.Bounds.Height / 2) - (Height / 2);

                Location.Offset(
                        Left - (pbPreview.Image.Width / 2),
                        Top - (pbPreview.Image.Height / 2)
                        );

            }
            catch (Exception es)
            {
                throw es;
            }
        }

        public PictureBox PictureBox { get { return pbPreview; } }

        private void pbPreview_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, whose handler disposes the image.
            this.Close();
        }

        private void CleanControl()
        {
            pbPreview.SizeChanged -= PicturePreviewForm_SizeChanged;
            // The null check covers the parameterless constructor, which loads no image.
            if (pbPreview.Image != null)
                pbPreview.Image.Dispose();
        }

        private void PicturePreviewForm_SizeChanged(object sender, EventArgs e)
        {
            if (PictureBox.Image == null)
                return;

            // Image width is compared with the whole form width, borders included. For example, a
            // 1000 px image in an 800 px form is zoomed to fit, and a narrower one is shown
            // centred at natural size.
            if (pbPreview.Image.Size.Width > this.Width)
            {
                pbPreview.SizeMode = PictureBoxSizeMode.Zoom;
            }
            else
            {
                pbPreview.SizeMode = PictureBoxSizeMode.CenterImage;
            }
        }

        private void PicturePreviewForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            CleanControl();
        }
    }
}
