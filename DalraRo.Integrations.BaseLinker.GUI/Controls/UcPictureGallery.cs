/*
 * A WinForms user control that shows images as a scrollable grid of selectable picture boxes and
 * reports which images the user selected. Images come from one of two sources: a folder named by
 * Directorypath, scanned with ImageFileFilter, or the entries in ImagesInfo, which LoadImages
 * fills from URLs and local paths. Setting the folder, loading images, resizing the control and
 * choosing a size from the context menu all go through RedrawGallery. RedrawGallery removes every
 * box and lays the grid out again from the top-left, using fields that track the next box
 * position. Clicking, Ctrl+clicking or dragging a rectangle sets each box's Selected flag, and
 * SetSelectedImagesInformation rebuilds SelectedImagesInformation from those flags and each box's
 * Tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalraRo.Integrations.BaseLinker.GUI.Controls;
using DalraRo.Integrations.BaseLinker.GUI.Enum;
using DalraRo.Integrations.BaseLinker.GUI.Properties;
using DalraRo.Integrations.BaseLinker.Helpers;

namespace DalraRo.Integrations.BaseLinker.GUI.Controls
{
    /// <summary>
    /// Box positions depend on the width cached at the last resize, and the two source modes key
    /// ImagesInfo differently, so a redraw is the only way the grid reflects new settings.
    /// </summary>
    public class UcPictureGallery : UserControl
    {
        [Category("Thumbinails Options")]
        [Browsable(true)]
        public bool GenerateThumbinails { get; set; } = true;

        [Category("Thumbinails Options")]
        [Browsable(true)]
        public ThumbinailsMode ThumbinailsMode { get; set; } = ThumbinailsMode.Medium;

        /// <summary>
        /// Each size mode reads a width/height pair; GetThumbWidth and GetThumbHeight choose the
        /// pair, and any other mode value falls back to the Medium pair.
        /// </summary>
        [Category("Thumbinails Options")]
        [Browsable(true)]
        public int ThumbSizeSmallWidth { get; set; } = 50;

        [Category("Thumbinails Options")]
        [Browsable(true)]
        public int ThumbSizeMediumWidth { get; set; } = 100;

        [Category("Thumbinails Options")]
        [Browsable(true)]
        public int ThumbSizeLargeWidth { get; set; } = 200;

        [Category("Thumbinails Options")]
        [Browsable(true)]
        public int ThumbSizeSmallHeight { get; set; } = 50;

        [Category("Thumbinails Options")]
        [Browsable(true)]
        public int ThumbSizeMediumHeight { get; set; } = 100;

        [Category("Thumbinails Options")]
        [Browsable(true)]
        public int ThumbSizeLargeHeight { get; set; } = 200;

        /// <summary>
        /// Comma-separated wildcard patterns; spaces are stripped before splitting, so "*.jpg,
        /// *.png" and "*.jpg,*.png" behave the same.
        /// </summary>
        [Category("File Filter")]
        [Browsable(true)]
        public string ImageFileFilter { get; set; }

        /// <summary>
        /// Gap in pixels added after each box, both horizontally and between rows.
        /// </summary>
        [Category("Picture Distance")]
        [Browsable(true)]
        public int PictureDistance { get; set; } = 25;

        /// <summary>
        /// Set only in the resize handler and used as the right edge for row wrapping; while it is
        /// still 0, every box after the first starts a new row.
        /// </summary>
        private int CtrlWidth;
        private int CtrlHeight;
        /// <summary>
        /// Box size for the current redraw, copied from the active size mode at the start of
        /// RedrawGallery.
        /// </summary>
        private int PicWidth;
        private int PicHeight;
        /// <summary>
        /// Layout cursor for the next box; RedrawGallery resets it to (25,25) and each call to
        /// Get_Empty_SelectablePictureBox moves it forward.
        /// </summary>
        private int XLocation;
        private int YLocation;
        public bool EnableBaseLinkerFunctions;

        /// <summary>
        /// Keyed by the full file path in folder mode and by the exact string passed to LoadImages
        /// otherwise.
        /// </summary>
        private Dictionary<string, PictureGalleryImageInformation> _imagesInfo = new Dictionary<string, PictureGalleryImageInformation>();
        public Dictionary<string, PictureGalleryImageInformation> ImagesInfo
        {
            // Returns the live dictionary the control fills, so callers' changes show up at the
            // next redraw.
            get { return _imagesInfo; }
        }

        public Color SelectedColor { get; set; } = Color.DodgerBlue;

        private List<PictureGalleryImageInformation> _selectedImagesInformation;
        public List<PictureGalleryImageInformation> SelectedImagesInformation
        {
            get
            {
                return _selectedImagesInformation;
            }

            set
            {
                // A null assignment becomes an empty list, so Clear and Add calls on this property
                // elsewhere need no null check.
                if (value == null)
                    _selectedImagesInformation = new List<PictureGalleryImageInformation>();
                else
                    _selectedImagesInformation = value;
            }
        }

        public ContextMenuStrip GalleryContextmenuStrip
        {
            // This menu is assigned to each image box when it is drawn, so a replacement reaches
            // the boxes only after the next redraw.
            get
            {
                return ctsGalleryThumbMode;
            }
            set
            {
                ctsGalleryThumbMode = value;
            }
        }

        /// <summary>
        /// Each new box gets its own Bitmap copy of this image, so disposing a box's image never
        /// disposes this shared resource.
        /// </summary>
        private Image EmptyImage = Resources.round_no_photography_black_48dp;

        private ToolTip toolTip = new ToolTip();

        private string _Directory_Path;

        private int controlNameIndex = 0;

        public UcPictureGallery()
        {
            InitializeComponent();

            ThumbinailsMode = ThumbinailsMode.Medium;

            // The property has no initializer, so this default always applies unless a value is
            // assigned later.
            if (string.IsNullOrEmpty(ImageFileFilter))
            {
                ImageFileFilter = "*.jpg, *.jpeg, *.jpe, *.bmp, *.png, *.gif";
            }

            SelectedImagesInformation = new List<PictureGalleryImageInformation>();
        }

        /// <summary>
        /// Layout is suspended around the rebuild so removing and adding every box does not lay the
        /// control out once per box.
        /// </summary>
        private void UcPictureGallery_Resize(object sender, EventArgs e)
        {
            SuspendLayout();
            CtrlHeight = Height;
            CtrlWidth = Width;

            RedrawGallery();
            ResumeLayout();
        }

        public string Directorypath
        {
            get
            {
                return _Directory_Path;
            }
            set
            {
                // Any assignment triggers a full rebuild; a null or empty path switches
                // CreateGallery to drawing the ImagesInfo entries.
                _Directory_Path = value;
                RedrawGallery();
            }
        }

        /// <summary>
        /// Replaces both the image set and the selection, then rebuilds the grid in ImagesInfo
        /// mode, as long as Directorypath is empty.
        /// </summary>
        public void LoadImages(string [] images)
        {
            _imagesInfo.Clear();
            SelectedImagesInformation.Clear();

            foreach (string image in images)
            {
                PictureGalleryImageInformation imageInfo = new PictureGalleryImageInformation();
                var stringType = ImageHelpers.GetImageStringType(image);

                switch (stringType)
                {
                    case ImageStringType.Url:
                    case ImageStringType.BaseLinkerUrl:
                        imageInfo.Name = image;
                        // Remote images are fetched into a temporary file that becomes
                        // OriginalPath, so later drawing always reads from local disk.
                        imageInfo.OriginalPath = ImageHelpers.UrlToTempImageFile(image, "", "Origin");
                        imageInfo.TempPath = null;
                        break;

                    case ImageStringType.LocalFile:

                        // A file already under the system temp folder is used as its own temp
                        // copy; any other file is copied into a temp file.
                        if (image.Contains(Path.GetTempPath()))
                            imageInfo.TempPath = image;
                        else
                            imageInfo.TempPath = ImageHelpers.ToTempImageFile(image, "", "temp");

                        imageInfo.OriginalPath = image;
                        break;

                    case ImageStringType.NotRecognized:
                        // This leaves the whole method, not just this item: later strings are not
                        // added and RedrawGallery is not called.
                        return;
                }
               
                // Keyed by the raw input string, so passing the same string twice makes
                // Dictionary.Add throw.
                _imagesInfo.Add(image, imageInfo);
            }

            RedrawGallery();
        }

        public void RedrawGallery()
        {
            SuspendLayout();

            // Restarting the cursor here means every redraw lays out the grid from the top-left
            // corner.
            XLocation = 25;
            YLocation = 25;
            PicWidth = GetThumbWidth();
            PicHeight = GetThumbHeight();

            CreateGallery();
            ResumeLayout();
        }

        private int GetThumbWidth()
        {
            switch (ThumbinailsMode)
            {
                case ThumbinailsMode.Small:
                    return ThumbSizeSmallWidth;

                case ThumbinailsMode.Medium:
                    return ThumbSizeMediumWidth;

                case ThumbinailsMode.Large:
                    return ThumbSizeLargeWidth;

                default:
                    return ThumbSizeMediumWidth;
            }
        }

        private int GetThumbHeight()
        {
            switch (ThumbinailsMode)
            {
                case ThumbinailsMode.Small:
                    return ThumbSizeSmallHeight;

                case ThumbinailsMode.Medium:
                    return ThumbSizeMediumHeight;

                case ThumbinailsMode.Large:
                    return ThumbSizeLargeHeight;

                default:
                    return ThumbSizeMediumHeight;
            }
        }

        /// <summary>
        /// The index becomes the box's Index, and the box advances the shared layout cursor as it
        /// is created, so call order decides grid order.
        /// </summary>
        private void DrawSelectablePictureBox(PictureGalleryImageInformation imageInfo, int index)
        {
            SelectablePictureBox spb = Get_Empty_SelectablePictureBox(index);

            spb.ContextMenuStrip = ctsGalleryThumbMode;

            SelectablePictureBoxAttachEvents(spb);

            // The placeholder copy is disposed before the real image replaces it, so it is not
            // left undisposed.
            spb.Image.Dispose();
            if (GenerateThumbinails)
                spb.Image = Image.FromFile(imageInfo.ThumbinailPath);
            else
                spb.Image = Image.FromFile(imageInfo.OriginalPath);

            spb.Tag = imageInfo;

            Controls.Add(spb);
        }

        private void SelectablePictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            // A right-button release selects the box the same way a left click would, by going
            // through the click handler.
            if (e.Button == MouseButtons.Right && sender.GetType() == typeof(SelectablePictureBox))
                SelectablePictureBox_MouseClick(sender, e);

            // Raising the gallery's own MouseUp event here makes UcPictureGallery_MouseUp run too,
            // which refreshes SelectedImagesInformation.
            base.OnMouseUp(e);
        }

        private void SelectablePictureBoxAttachEvents(SelectablePictureBox spb)
        {
            spb.MouseClick += SelectablePictureBox_MouseClick;
            spb.MouseUp += SelectablePictureBox_MouseUp;
        }

        private void SelectablePictureBoxDetachEvents(SelectablePictureBox spb)
        {
            spb.MouseClick -= SelectablePictureBox_MouseClick;
            spb.MouseUp -= SelectablePictureBox_MouseUp;
        }

        /// <summary>
        /// Example with width 300, size 100 and distance 25: the first box goes at x=25, the cursor
        /// moves to 150, and 150+100&lt;300 places the second at 150. The cursor then moves to 275,
        /// 275+100&gt;=300 wraps it to (25,150), so two boxes fit per row.
        /// </summary>
        private SelectablePictureBox Get_Empty_SelectablePictureBox(int index)
        {
            SelectablePictureBox spb = new SelectablePictureBox()
            {
                Location = new Point(XLocation, YLocation),
            };

            XLocation = XLocation + PicWidth + PictureDistance;
            if (XLocation + PicWidth >= CtrlWidth)
            {
                XLocation = 25;
                YLocation = YLocation + PicHeight + PictureDistance;
            }

            spb.Name = "SelectablePictureBox" + controlNameIndex;
            spb.Index = index;
            spb.Size = new Size(PicWidth, PicHeight);
            spb.TabStop = false;
            spb.Image = new Bitmap(EmptyImage);
            spb.SizeMode = PictureBoxSizeMode.Zoom;

            // A null Tag marks a placeholder slot; SetSelectedImagesInformation skips such boxes.
            spb.Tag = null;

            return spb;
        }

        /// <summary>
        /// Every existing box is removed first, so each branch below builds the grid from nothing.
        /// </summary>
        private void CreateGallery()
        {
            RemoveControls();

            int ctrlIndex = 0;

            if (!string.IsNullOrEmpty(Directorypath))
            {
                DirectoryInfo Dir_Info = new DirectoryInfo(Directorypath);

                // The filter is a comma-separated list of patterns, and its spaces are removed
                // first. Each pattern is queried separately, so the files come out grouped by
                // pattern in filter order, each file once, since "*.jpe" also matches ".jpeg"
                // files on Windows.
                var imagesFilterArray = ImageFileFilter.Replace(" ", string.Empty).Split(',').ToList();

                var supportedFilesList = new List<FileInfo>();
                // A file is skipped if an earlier pattern already added it, so each file appears
                // once and keeps its first position.
                imagesFilterArray.ForEach(fileType => supportedFilesList.AddRange(Dir_Info.GetFiles(fileType).Where(f => !supportedFilesList.Any(s => s.FullName == f.FullName))));

                foreach (FileInfo item in supportedFilesList)
                {
                    PictureGalleryImageInformation imageInfo = new PictureGalleryImageInformation();
                    imageInfo.Name = item.Name;
                    imageInfo.OriginalPath = item.FullName;

                    // An entry already in ImagesInfo under this path is reused as is, so its
                    // thumbnail is not generated again.
                    if (!_imagesInfo.ContainsKey(item.FullName))
                    {
                        if (GenerateThumbinails)
                            ImageHelpers.GenerateThumb(imageInfo, GetThumbWidth(), GetThumbHeight());

                        _imagesInfo.Add(item.FullName, imageInfo);
                    }

                    DrawSelectablePictureBox(_imagesInfo[imageInfo.OriginalPath], ctrlIndex);
                    ctrlIndex++;
                }
            }
            else
            {
                // With nothing loaded, the method returns after RemoveControls, which leaves the
                // gallery empty.
                if (_imagesInfo == null || _imagesInfo?.Count <= 0)
                    return;

                // If any entry has no Index or has Index -2, positions are ignored and all entries
                // are drawn one after another in dictionary order.
                if (_imagesInfo.Values.ToArray().OrderBy(x => x.Index).Any(x => x.Index == null || x.Index == -2))
                {
                    foreach (var item in _imagesInfo.Values)
                    {
                        if (string.IsNullOrEmpty(item.ThumbinailPath) && GenerateThumbinails)
                            item.ThumbinailPath = ImageHelpers.GenerateThumb(item, GetThumbWidth(), GetThumbHeight());

                        DrawSelectablePictureBox(item, ctrlIndex);

                        ctrlIndex++;
                    }
                }
                else
                {
                    // Slots 0 through the larger of the highest Index and 15 are created, so at
                    // least 16 boxes appear. For example, a highest Index of 20 gives 21 slots and
                    // a highest Index of 3 gives 16.
                    int controlCounter = _imagesInfo.Values.Max(iInfo => iInfo.Index) > 15 ? _imagesInfo.Values.Max(iInfo => iInfo.Index).Value : 15;

                    for (int i = 0; i <= controlCounter; i++)
                    {
                        this.Controls.Add(Get_Empty_SelectablePictureBox(i));
                    }

                    foreach (var item in GetSelectablePictureBoxes())
                    {
                        SelectablePictureBox spb = item as SelectablePictureBox;

                        // A slot is filled only when exactly one entry has its Index. When two
                        // entries share an index, that slot stays a placeholder with no events or
                        // menu attached.
                        if (_imagesInfo.Values.Where(iInfo => iInfo.Index == spb.Index).Count() == 1)
                        {
                            var imageInfo = _imagesInfo.Values.Where(iInfo => iInfo.Index == spb.Index).Single();
                            
                            spb.Image.Dispose();
                           
                            // Only filled slots get click handlers and the context menu; empty
                            // slots stay inert placeholders.
                            SelectablePictureBoxAttachEvents(spb);

                            spb.ContextMenuStrip = ctsGalleryThumbMode;

                            if (string.IsNullOrEmpty(imageInfo.ThumbinailPath) && GenerateThumbinails)
                                imageInfo.ThumbinailPath = ImageHelpers.GenerateThumb(imageInfo, GetThumbWidth(), GetThumbHeight());

                            if (GenerateThumbinails)
                                spb.Image = String.IsNullOrEmpty(imageInfo.ThumbinailPath) ? Resources.round_no_photography_black_48dp : Image.FromFile(imageInfo.ThumbinailPath);
                            else
                                spb.Image = String.IsNullOrEmpty(imageInfo.OriginalPath) ? Resources.round_no_photography_black_48dp : Image.FromFile(imageInfo.OriginalPath);

                            spb.Tag = imageInfo;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ctrl+click adds this box to the current selection. A plain click clears the other boxes'
        /// flags first, so only this box is selected.
        /// </summary>
        private void SelectablePictureBox_MouseClick(object sender, MouseEventArgs e)
        {
            if (sender is SelectablePictureBox)
            {
                if (ModifierKeys.HasFlag(Keys.Control))
                {
                    (sender as SelectablePictureBox).Selected = true;
                }
                else
                {
                    SelectedImagesInformation.Clear();
                    SetSelectablePictureBoxSelectFalse();
                    (sender as SelectablePictureBox).Selected = true;
                }

                SetSelectedImagesInformation();
            }

            // This raises the gallery's own MouseClick event with the box's event data, so
            // UcPictureGallery_MouseClick also runs.
            base.OnMouseClick(e);
        }

        /// <summary>
        /// Lazily filters the child controls; callers that change Controls while enumerating would
        /// invalidate it.
        /// </summary>
        IEnumerable<object> GetSelectablePictureBoxes()
        {
            foreach (var ctrl in Controls)
                if (ctrl is SelectablePictureBox)
                    yield return ctrl;
        }

        private void SetSelectablePictureBoxSelectFalse()
        {
            foreach (Control ctrl in Controls)
            {
                if (ctrl is SelectablePictureBox)
                {
                    (ctrl as SelectablePictureBox).Selected = false;
                    (ctrl as SelectablePictureBox).Invalidate();
                }
            }
        }

        /// <summary>
        /// Box bounds and the drag rectangle are both in the gallery's client coordinates, so they
        /// compare directly. A drag always replaces the previous selection.
        /// </summary>
        private void SetSelectablePictureBoxSelectTrueForIntersectedControls()
        {
            SetSelectablePictureBoxSelectFalse();

            foreach (Control ctrl in Controls)
            {
                if (ctrl is SelectablePictureBox)
                {
                    Rectangle contorlRctangle = new Rectangle(ctrl.Left, ctrl.Top, ctrl.Width, ctrl.Height);

                    if (_endRectangle.IntersectsWith(contorlRctangle))
                    {
                        (ctrl as SelectablePictureBox).Selected = true;
                        (ctrl as SelectablePictureBox).Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilt from scratch from the boxes' Selected flags. Placeholder boxes and repeated
        /// entries are left out.
        /// </summary>
        public void SetSelectedImagesInformation()
        {
            SelectedImagesInformation.Clear();

            foreach (Control ctrl in GetSelectablePictureBoxes())
            {
                if ((ctrl as SelectablePictureBox).Selected)
                {
                    var imgInfo = (ctrl as SelectablePictureBox).Tag as PictureGalleryImageInformation;

                    if (imgInfo != null)
                        if (!SelectedImagesInformation.Contains(imgInfo))
                            SelectedImagesInformation.Add(imgInfo);
                }
            }
        }

        /// <summary>
        /// Before each box is disposed, its image is disposed and its handlers detached; passes
        /// repeat until no child controls remain.
        /// </summary>
        private void RemoveControls()
        {
            controlNameIndex = 0;

            while (true)
            {
                foreach (Control c in this.Controls)
                {
                    if (c is SelectablePictureBox)
                    {
                        if ((c as SelectablePictureBox).Image != null)
                            (c as SelectablePictureBox).Image.Dispose();

                        SelectablePictureBoxDetachEvents(c as SelectablePictureBox);

                        c.Dispose();
                        this.Controls.Remove(c);
                    }
                }

                if (this.Controls.Count <= 0)
                    break;
            }
        }

        /// <summary>
        /// Only the box size changes; thumbnails that were already generated are reused and scaled
        /// by the Zoom size mode.
        /// </summary>
        private void ChangeGalleryMode(ThumbinailsMode mode)
        {
            ThumbinailsMode = mode;
            RedrawGallery();
        }

        private void UcPictureGallery_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click on an empty area opens the size menu at the cursor position.
            if (sender.GetType() != typeof(SelectablePictureBox))
            {
                if (e.Button == MouseButtons.Right)
                {
                    ctsGalleryThumbMode.Show(MousePosition);
                }
            }
        }

        private void LargeThumbinailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeGalleryMode(ThumbinailsMode.Large);
        }

        private void MediumThumbinailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeGalleryMode(ThumbinailsMode.Medium);
        }

        private void SmallThumbinailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeGalleryMode(ThumbinailsMode.Small);
        }

        #region Zaznaczanie Rectangle Code

        private Point _startPos, _currentPos;
        private bool _drawing;
        private Rectangle _endRectangle;

        /// <summary>
        /// Normalises the two corners so dragging in any direction works. For example, start
        /// (100,80) and current (40,120) give x=40, y=80, width 60, height 40.
        /// </summary>
        private Rectangle GetRectangle()
        {
            return new Rectangle(Math.Min(_startPos.X, _currentPos.X), Math.Min(_startPos.Y, _currentPos.Y),
                Math.Abs(_startPos.X - _currentPos.X), Math.Abs(_startPos.Y - _currentPos.Y));
        }

        private void UcPictureGallery_MouseDown(object sender, MouseEventArgs e)
        {
            // Both corners start at the press point, so a click with no drag gives a zero-size
            // rectangle.
            _currentPos = _startPos = e.Location;
            _drawing = true;
        }

        private void UcPictureGallery_MouseMove(object sender, MouseEventArgs e)
        {
            _currentPos = e.Location;

            // Repaints only while a drag is in progress, so OnPaint can draw the rectangle as the
            // mouse moves.
            if (_drawing)
                Invalidate();
        }

        private void UcPictureGallery_MouseUp(object sender, MouseEventArgs e)
        {
            if (_drawing)
            {
                _drawing = false;
                // The final rectangle is stored so the intersection test uses the release
                // position.
                _endRectangle = GetRectangle();

                SetSelectablePictureBoxSelectTrueForIntersectedControls();

                Invalidate();
            }

            SetSelectedImagesInformation();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // A half-transparent fill (alpha 128) lets the grid stay visible under the drag
            // rectangle.
            SolidBrush SolidBrushAlfaBlueColor = new SolidBrush(Color.FromArgb(128, 137, 196, 244));

            if (_drawing)
                using (var region = new Region(GetRectangle()))
                    e.Graphics.FillRegion(SolidBrushAlfaBlueColor, region);
            SolidBrushAlfaBlueColor.Dispose();
        }

        #endregion

        #region Component Designer generated code

        private IContainer components = null;
        private ContextMenuStrip ctsGalleryThumbMode;
        private ToolStripMenuItem LargeThumbinailsToolStripMenuItem;
        private ToolStripMenuItem MediumThumbinailsToolStripMenuItem;
        private ToolStripMenuItem SmallThumbinailsToolStripMenuItem;

        /// <summary>
        /// The components container owns the context menu, so disposing it also disposes the menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three-entry size menu and connects the gallery's mouse and resize events to
        /// the handlers above; AutoScroll lets rows that run past the control's height be scrolled
        /// into view.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.ctsGalleryThumbMode = new ContextMenuStrip(this.components);
            this.LargeThumbinailsToolStripMenuItem = new ToolStripMenuItem();
            this.MediumThumbinailsToolStripMenuItem = new ToolStripMenuItem();
            this.SmallThumbinailsToolStripMenuItem = new ToolStripMenuItem();
            this.ctsGalleryThumbMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctsGalleryThumbMode
            // 
            this.ctsGalleryThumbMode.Items.AddRange(new ToolStripItem[] {
            this.LargeThumbinailsToolStripMenuItem,
            this.MediumThumbinailsToolStripMenuItem,
            this.SmallThumbinailsToolStripMenuItem});
            this.ctsGalleryThumbMode.Name = "ctsGalleryThumbMode";
            this.ctsGalleryThumbMode.Size = new Size(171, 70);
            // 
            // LargeThumbinailsToolStripMenuItem
            // 
            this.LargeThumbinailsToolStripMenuItem.Name = "LargeThumbinailsToolStripMenuItem";
            this.LargeThumbinailsToolStripMenuItem.Size = new Size(170, 22);
            this.LargeThumbinailsToolStripMenuItem.Text = "Duże Miniaturki";
            this.LargeThumbinailsToolStripMenuItem.Click += new EventHandler(this.LargeThumbinailsToolStripMenuItem_Click);
            // 
            // MediumThumbinailsToolStripMenuItem
            // 
            this.MediumThumbinailsToolStripMenuItem.Name = "MediumThumbinailsToolStripMenuItem";
            this.MediumThumbinailsToolStripMenuItem.Size = new Size(170, 22);
            this.MediumThumbinailsToolStripMenuItem.Text = "Średnie Miniaturki";
            this.MediumThumbinailsToolStripMenuItem.Click += new EventHandler(this.MediumThumbinailsToolStripMenuItem_Click);
            // 
            // SmallThumbinailsToolStripMenuItem
            // 
            this.SmallThumbinailsToolStripMenuItem.Name = "SmallThumbinailsToolStripMenuItem";
            this.SmallThumbinailsToolStripMenuItem.Size = new Size(170, 22);
            this.SmallThumbinailsToolStripMenuItem.Text = "Małe Miniaturki";
            this.SmallThumbinailsToolStripMenuItem.Click += new EventHandler(this.SmallThumbinailsToolStripMenuItem_Click);
            // 
            // UcPictureGallery
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = false;
            this.BackColor = SystemColors.HighlightText;
            this.Name = "UcPictureGallery";
            this.Size = new Size(300, 300);
            this.MouseClick += new MouseEventHandler(this.UcPictureGallery_MouseClick);
            this.MouseDown += new MouseEventHandler(this.UcPictureGallery_MouseDown);
            this.MouseMove += new MouseEventHandler(this.UcPictureGallery_MouseMove);
            this.MouseUp += new MouseEventHandler(this.UcPictureGallery_MouseUp);
            this.Resize += new EventHandler(this.UcPictureGallery_Resize);
            this.ctsGalleryThumbMode.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
