/*
 * A picture box that can take keyboard focus and draws its own selection highlight. A mouse press
 * focuses it, marks it selected and enables every item of its context menu, and the next paint
 * lays a half-transparent blue fill and a selection frame over the image. While the cursor is over
 * its client area the border switches to Fixed3D, and otherwise it is FixedSingle. A double-click
 * reads the Tag as PictureGalleryImageInformation and opens a modal PicturePreviewForm on its
 * OriginalPath.
 */
using DalraRo.Integrations.BaseLinker.GUI.Forms;
using DalraRo.Integrations.BaseLinker.Helpers;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalraRo.Integrations.BaseLinker.GUI.Controls
{
    class SelectablePictureBox : PictureBox
    {
        private Point LastCursorPosition { get; set; }

        public int Index { set; get; }
        public bool Selected;

        public SelectablePictureBox()
        {
            // A plain PictureBox cannot take focus; the Selectable style together with TabStop
            // lets Focus() in OnMouseDown and the Tab key reach it.
            this.SetStyle(ControlStyles.Selectable, true);
            this.TabStop = true;
            this.TabIndex = 0;
            this.BorderStyle = BorderStyle.FixedSingle;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Both null checks guard only the menu loop, so a box with no context menu still gets
            // focus and selection below.
            if (this.ContextMenuStrip != null)
                if (this.ContextMenuStrip.Items != null)
            {
                var items = ContextMenuStrip.Items;
                for(int i = 0; i < items.Count; i++)
                {
                    items[i].Enabled = true;
                }
            }    

            Focus();
            // This class never sets Selected back to false, so the highlight stays until the field
            // is cleared and the box is repainted.
            Selected = true;
            base.OnMouseDown(e);
        }

        private void UpdateBorder()
        {
            // The screen mouse position is mapped into client coordinates. For example, a point at
            // (10,10) inside a 100x100 box gives Fixed3D, and any point outside gives FixedSingle.
            BorderStyle = this.ClientRectangle.Contains(this.PointToClient(Control.MousePosition)) ? BorderStyle.Fixed3D : BorderStyle.FixedSingle;
        }

        private void CheckCursorPosition()
        {
            // The border is refreshed and a repaint requested only when the cursor differs from
            // the last recorded position.
            if (Cursor.Position != LastCursorPosition)
            {
                UpdateBorder();
                Invalidate();
                return;
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            // This is a direct cast, so a Tag of another type throws InvalidCastException. A null
            // Tag passes the cast and is skipped by the check.
            var imageInfo = (PictureGalleryImageInformation)Tag;
            if (imageInfo != null)
            {
                var preview = new PicturePreviewForm(imageInfo.OriginalPath);
                // ShowDialog blocks until the preview closes. The preview disposes its image while
                // closing, and Dispose then frees the form.
                preview.ShowDialog();
                preview.Dispose();
            }
            base.OnDoubleClick(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            LastCursorPosition = Cursor.Position;
            CheckCursorPosition();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            LastCursorPosition = Cursor.Position;
            CheckCursorPosition();
            // UpdateBorder is called directly so that the border returns to FixedSingle once the
            // cursor has left.
            UpdateBorder();
            base.OnMouseLeave(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            // Repainting on focus gain and loss keeps the drawn state current.
            this.Invalidate();
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            this.Invalidate();
            base.OnLeave(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            CheckCursorPosition();
            base.OnMouseMove(e);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            LastCursorPosition = Cursor.Position;
            CheckCursorPosition();
            base.OnPaint(pe);

            // The fill covers the client rectangle shrunk by 3 px on every side, so a 100x80 box
            // is filled from (3,3) at 94x74. Alpha 128 leaves the image half visible, and the
            // selection frame fills the 3 px band between the outer rectangle and the inner one.
            if (this.Selected)
            {
                var rc = this.ClientRectangle;
                var border = new Rectangle(rc.Location, rc.Size);
                var center = new Rectangle(rc.Location, rc.Size);
                border.Inflate(0, 0);
                center.Inflate(-3, -3);

                // The brush is disposed right after use to release its GDI handle.
                var selBrush = new SolidBrush(Color.FromArgb(128, 137, 196, 244));
                pe.Graphics.FillRectangle(selBrush, center);
                selBrush.Dispose();
                ControlPaint.DrawSelectionFrame(pe.Graphics, true, border, center, SystemColors.ActiveBorder);
            }
        }
    }
}
