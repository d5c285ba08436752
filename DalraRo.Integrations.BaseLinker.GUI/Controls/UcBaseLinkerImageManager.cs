using DalraRo.Integrations.BaseLinker.Events;
using DalraRo.Integrations.BaseLinker.GUI.Forms;
using DalraRo.Integrations.BaseLinker.Helpers;
using DalraRo.Integrations.BaseLinker.GUI.Properties;
using DalraRo.Integrations.BaseLinker.Interface;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DalraRo.Integrations.BaseLinker.GUI.Controls
{
    /// <summary>
    /// User Control for Image managment in BaseLinker Integration, allows to browse files and folders and interact with BaseLinker
    /// </summary>
    public partial class UcBaseLinkerImageManager : UserControl
    {
        PictureGalleryImageInformation _mainImageInfo;
        string[] _baseLinkerProductImages;
        string[] _localSourceImages;
        IProduct _product;

        #region Propertes

        /// <summary>
        /// Main Image Information
        /// </summary>
        public PictureGalleryImageInformation MainImageInfo
        {
            get
            {
                return _mainImageInfo;
            }
            set
            {
                _mainImageInfo = value;

                // Listeners are notified only for a non-null, non-empty image. Clearing the main
                // image sends no notification.
                if (_mainImageInfo != null && !_mainImageInfo.IsEmpty())
                {
                    ProductMainImageInfoNotifier.NotifyUpdate(this, _mainImageInfo);
                }
            }
        }

        /// <summary>
        /// Images in BaseLinker gallery
        /// </summary>
        public string[] BaseLinkerProductImages
        {
            get
            {
                return _baseLinkerProductImages;
            }
            set
            {
                // A null array leaves the displayed gallery as it was.
                _baseLinkerProductImages = value; if (_baseLinkerProductImages != null)
                {
                    picGalBaseLinker.LoadImages(_baseLinkerProductImages);
                }
            }
        }

        /// <summary>
        /// Images in Local Gallery
        /// </summary>
        public string[] LocalSourceImages
        {
            get
            {
                return _localSourceImages;
            }
            set
            {
                _localSourceImages = value; if (_localSourceImages != null)
                {
                    picGalSource.LoadImages(_localSourceImages);
                }
            }
        }
        #endregion
        /// <summary>
        /// Set product to control
        /// </summary>
        /// <param name="product"></param>
        public void SetProduct(IProduct product)
        {
            _product = product;
        }

        #region Private Members
        [Category("File Filter")]
        [Browsable(true)]
        /// <summary>
        /// File filter for Source Image preview, default value *.jpg, *.jpeg, *.jpe, *.bmp, *.png, *.gif
        /// </summary>
        public string ImageFileFilter { get; set; } = "*.jpg, *.jpeg, *.jpe, *.bmp, *.png, *.gif";

        readonly string STR_MSG_PICK_UP_FILES_OR_FOLDER = "Wybierz pliki lub folder.";

        readonly string STR_MSG_IMAGE_LIMIT_CANOT_ADD = "Nie można dodać obrazów";

        readonly string STR_MSG_IMAGE_LIMIT_REACHED = "Łączna liczba obrazów ({0}),przekacza dozwolony limit (16)";

        readonly string STR_MSG_DELETE_IMAGES_TITLE = "Usuwanie obrazów";

        readonly string STR_MSG_DELETE_IMAGES = "Zamierzasz usunać {0} obrazów, tej operacji nie można cofnać , czy kontynuować ?";

        readonly string STR_MSG_MAIN_IMAGE_SET_TITLE = "Ustaw jako Główny";

        readonly string STR_MSG_MAIN_IMAGE_SET_WARNING = "Tylko jeden obraz może zostać oznaczony jako główny";

        readonly string STR_MSG_DELETE_IMAGE_TITLE = "Usuń obraz";

        Dictionary<int, ToolStripMenuItem> blImageGalleryMenuItems = new Dictionary<int, ToolStripMenuItem>();
        #endregion

        /// <summary>
        /// Standard constructor
        /// </summary>
        public UcBaseLinkerImageManager()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because picGalBaseLinker and its context menu
            // are created there.
            PreprareBaseLinkerGalleryAdditionalContextMenuItems();
        }
        /// <summary>
        /// Add Local Image contextmenstrip show
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddImage_Click(object sender, EventArgs e)
        {
            ctsAddImage.Show(Cursor.Position);
        }

        /// <summary>
        /// Add Image from file on Disk Handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddImageFromFileMenuStripItem_Click(object sender, EventArgs e)
        {
            using (System.Windows.Forms.OpenFileDialog fileDlg = new System.Windows.Forms.OpenFileDialog())
            {
                // With name and existence checks off, the user can confirm the placeholder file
                // name inside a folder. This lets the dialog pick a whole folder as well as files.
                fileDlg.ValidateNames = false;
                fileDlg.CheckFileExists = false;
                fileDlg.CheckPathExists = false;
                fileDlg.FileName = STR_MSG_PICK_UP_FILES_OR_FOLDER;
                fileDlg.Multiselect = true;
                fileDlg.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                // The dialog needs patterns separated by ';', so the commas in ImageFileFilter are
                // replaced.
                fileDlg.Filter = $@"Wszystkie pliki (*.*)|*.*; | Pliki Obrazów({this.ImageFileFilter}) | { this.ImageFileFilter.Replace(',', ';')}";
                // FilterIndex is 1-based, so 2 preselects the image filter.
                fileDlg.FilterIndex = 2;
                fileDlg.RestoreDirectory = true;

                if (fileDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // When the placeholder name is confirmed, FileName is the placeholder inside
                    // the chosen folder. Its directory is then the folder to load.
                    string lastPath = System.IO.Path.GetDirectoryName(fileDlg.FileName);
                    string[] loadedFiles = fileDlg.FileNames;
                    // Drops the placeholder entry. An empty result means a folder was picked
                    // rather than files.
                    loadedFiles = loadedFiles.Where(x => !x.Contains(STR_MSG_PICK_UP_FILES_OR_FOLDER)).ToArray();

                    //if no real filenames were gotten, a folder was selected
                    if (loadedFiles == null || loadedFiles.Length == 0)
                    {
                        if (Directory.Exists(lastPath))
                        {
                            loadedFiles = LoadImagesFromDirectory(lastPath);
                        }
                    }

                    // Assigning replaces the whole local gallery; it does not add to it.
                    LocalSourceImages = loadedFiles;
                    tbSourceCatalog.Text = lastPath;
                }
            }
        }

        /// <summary>
        /// Add Image from URL on Disk Handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddImageAsUrlMenuStripItem_Click(object sender, EventArgs e)
        {
            string url = string.Empty;

            using (AddUrlForm addUrlForm = new AddUrlForm())
            {
                if (addUrlForm.ShowDialog() == DialogResult.OK)
                {
                    url = addUrlForm.Url.Trim();
                }
            }

            // A cancelled dialog or a blank URL leaves the gallery unchanged.
            if (String.IsNullOrEmpty(url))
            {
                return;
            }

            // The setter reloads the whole local gallery. The URL is appended to a copy of the
            // array so that the setter runs.
            if (LocalSourceImages == null)
            {
                LocalSourceImages = new string[] { url };
            }
            else
            {
                string[] temp = new string[LocalSourceImages.Length + 1];

                for (int i = 0; i < LocalSourceImages.Length; i++)
                {
                    temp[i] = LocalSourceImages[i];
                }

                temp[LocalSourceImages.Length] = url;
                LocalSourceImages = temp;
            }

        }

        /// <summary>
        /// Load all images based on <see cref="ImageFileFilter"/>
        /// </summary>
        /// <param name="directoryPath">Dir to search in</param>
        /// <returns></returns>
        private string[] LoadImagesFromDirectory(string directoryPath)
        {
            DirectoryInfo diPath = new DirectoryInfo(directoryPath);

            // Spaces are removed and the filter is split on commas, so each pattern such as
            // "*.png" is searched separately. Results are concatenated in pattern order, each
            // file once, since "*.jpe" also matches ".jpeg" files on Windows.
            var fileFilters = this.ImageFileFilter.Replace(" ", string.Empty).Split(',').ToList();
            var supportedFilesList = new List<FileInfo>();

            fileFilters.ForEach
                (
                    fileType =>
                    {
                        supportedFilesList.AddRange(diPath.GetFiles(fileType).Where(f => !supportedFilesList.Any(s => s.FullName == f.FullName)));
                    }
                );

            List<string> fileNamesList = new List<string>(0);

            foreach (var loadedFile in supportedFilesList)
            {
                fileNamesList.Add(loadedFile.FullName);
            }

            return fileNamesList.ToArray();
        }

        /// <summary>
        /// Changed main image (user double clicked and chose in preview form)
        /// </summary>
        /// <param name="mainImageInfo"><see cref="PictureGalleryImageInformation"/></param>
        internal void ChangeMainImage(PictureGalleryImageInformation mainImageInfo)
        {
            MainImageInfo = mainImageInfo;

            // The preview on double click reads TempPath, so it falls back to the original file.
            if (string.IsNullOrEmpty(MainImageInfo.TempPath))
            {
                MainImageInfo.TempPath = MainImageInfo.OriginalPath;
            }

            using (pbMainImage.Image) pbMainImage.Image = Image.FromFile(MainImageInfo.OriginalPath);
            this.Invalidate();
        }

        /// <summary>
        /// Refresh Main Image with first image from <see cref="_baseLinkerProductImages"/>
        /// </summary>
        public void RefreshMainImage()
        {
            if (_baseLinkerProductImages != null && _baseLinkerProductImages.Count() > 0)
            {
                // Only a URL at position 0 refreshes the main image. Any other kind of string
                // leaves the current picture in place.
                if (ImageHelpers.GetImageStringType(_baseLinkerProductImages[0]) is ImageStringType.Url or ImageStringType.BaseLinkerUrl)
                {

                    MainImageInfo = new PictureGalleryImageInformation();
                    var url = _baseLinkerProductImages[0];
                    MainImageInfo.OriginalPath = ImageHelpers.UrlToTempImageFile(url, String.Empty, "Origin");
                    MainImageInfo.TempPath = MainImageInfo.OriginalPath;
                    MainImageInfo.Name = url;

                    // An empty temp path means no local copy was produced, so the placeholder icon
                    // is shown.
                    if (String.IsNullOrEmpty(MainImageInfo.TempPath))
                    {
                        pbMainImage.Image = Resources.round_no_photography_white_48dp;
                    }
                    else
                    {
                        using (pbMainImage.Image) pbMainImage.Image = Image.FromFile(MainImageInfo.TempPath);
                        // The setter saw the record still empty, so listeners learn of it here.
                        ProductMainImageInfoNotifier.NotifyUpdate(this, MainImageInfo);
                    }

                }
            }
            else
            {
                pbMainImage.Image = Resources.round_no_photography_white_48dp;
            }
        }

        /// <summary>
        /// Refresh BaseLinker Gallery and notify - used after images are added in BaseLinker
        /// </summary>
        /// <param name="product_id">ID of product to search in baseLinkerDatabase</param>
        public void RefreshProduct(string product_id)
        {

            // Single throws unless exactly one product comes back for the id.
            IProduct product = ProductHelper.GetProducts(new List<string> { product_id }).Single();

            RefreshBaseLinkerGallery(product.Images);
            ProductUpdateNotifier.NotifyUpdate(this, product);

        }

        /// <summary>
        /// Refresh BaseLinker Gallery based on array of Images
        /// </summary>
        /// <param name="images">Images (URLs) to bind to <see cref="BaseLinkerProductImages"/></param>
        public void RefreshBaseLinkerGallery(string[] images)
        {
            BaseLinkerProductImages = images;
        }

        /// <summary>
        /// Main Image preview on Double Click, uses <see cref="PicturePreviewForm"/>
        /// </summary>
        /// <param name="sender">object from whom event came</param>
        /// <param name="e">arguments</param>
        private void pbMainImage_DoubleClick(object sender, EventArgs e)
        {
            PicturePreviewForm pvForm = new PicturePreviewForm { PictureBox = { Image = Image.FromFile(this.MainImageInfo.TempPath) } };
            pvForm.AdjustLocation();
            pvForm.ShowDialog();
            pvForm.Dispose();
        }
        /// <summary>
        /// Right click on baselinker gallery, shows specified context menu
        /// </summary>
        /// <param name="sender">object from whom event came</param>
        /// <param name="e">arguments</param>
        private void picGalBaseLinker_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && sender is UcPictureGallery)
            {
                // Keys 0 and 1 are the two items added in
                // PreprareBaseLinkerGalleryAdditionalContextMenuItems. They follow the gallery's
                // EnableBaseLinkerFunctions flag on every right click.
                blImageGalleryMenuItems[0].Enabled = ((UcPictureGallery)sender).EnableBaseLinkerFunctions;
                blImageGalleryMenuItems[1].Enabled = ((UcPictureGallery)sender).EnableBaseLinkerFunctions;
                picGalBaseLinker.GalleryContextmenuStrip.Show(Cursor.Position);
            }
        }

        /// <summary>
        /// Creates context menu on Base Linker picture gallery
        /// </summary>
        private void PreprareBaseLinkerGalleryAdditionalContextMenuItems()
        {
            blImageGalleryMenuItems.Add(0, new ToolStripMenuItem(STR_MSG_MAIN_IMAGE_SET_TITLE, null, new EventHandler(setAsMainImageToolStripMenuItem_Click), "setAsMainImageToolStripMenuItem"));
            blImageGalleryMenuItems.Add(1, new ToolStripMenuItem(STR_MSG_DELETE_IMAGE_TITLE, null, new EventHandler(deleteImageFromBaseLinkerToolStripMenuItem_Click), "deleteImageFromBaseLinkerToolStripMenuItem"));

            // The items are inserted at the top, ahead of the gallery's own menu items, with a
            // separator at position 2 between them.
            picGalBaseLinker.GalleryContextmenuStrip.Items.Insert(0, blImageGalleryMenuItems[0]);
            picGalBaseLinker.GalleryContextmenuStrip.Items.Insert(1, blImageGalleryMenuItems[1]);
            picGalBaseLinker.GalleryContextmenuStrip.Items.Insert(2, new ToolStripSeparator());
        }
        /// <summary>
        /// Set As Main image Event - send all data to BaseLinker to replace single image (swap)
        /// </summary>
        /// <param name="sender">object from whom event came</param>
        /// <param name="e">arguments</param>
        private void setAsMainImageToolStripMenuItem_Click(object sender, EventArgs e)
        {

            picGalBaseLinker.SetSelectedImagesInformation();

            // Nothing selected returns silently. More than one selected warns before returning.
            if (picGalBaseLinker.SelectedImagesInformation.Count() != 1)
            {
                if (picGalBaseLinker.SelectedImagesInformation.Count() > 1)
                {
                    MessageBox.Show(STR_MSG_MAIN_IMAGE_SET_WARNING, STR_MSG_MAIN_IMAGE_SET_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                return;
            }

            SetWaitCursor();

            // The current main image is the gallery item with Index 0. First throws if no item has
            // that index.
            PictureGalleryImageInformation oldMainImage = picGalBaseLinker.ImagesInfo.Where(x => x.Value.Index == 0).Select(x => x.Value).First();

            MainImageInfo = picGalBaseLinker.SelectedImagesInformation.First();
            // The preview on double click reads TempPath, so it is pointed at the newly chosen
            // file.
            MainImageInfo.TempPath = MainImageInfo.OriginalPath;

            using (pbMainImage.Image) pbMainImage.Image = Image.FromFile(MainImageInfo.TempPath);

            var ImageArray = PrepareSwappedImagetoSend(picGalBaseLinker.ImagesInfo.Values.ToList(), MainImageInfo, oldMainImage);
            SendImagesAndRefreshProduct(ImageArray);

            SetDefaultCursor();
            GC.Collect();
        }
        /// <summary>
        /// Sending wrapper for <see cref="ProductHelper.SendImages(string[], string, string)"/> with notification
        /// </summary>
        /// <param name="ImageArray">Array of image and base codes</param>
        private void SendImagesAndRefreshProduct(string[] ImageArray)
        {
            string resultId = ProductHelper.SendImages(ImageArray, _product.Id, string.Empty);

            // SendImages returns the product id on success. Any other value is treated as an error
            // text and shown to the user, and the gallery is not refreshed.
            if (resultId != _product.Id)
            {
                MessageBox.Show(resultId, "Uwaga !", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                RefreshProduct(_product.Id);
            }

            GC.Collect();
        }

        /// <summary>
        /// Prepare images with swapped places of old and new main image
        /// </summary>
        /// <param name="imageInfos">Old galleray </param>
        /// <param name="newMainImageInfo">NEW main Image (index = 0)</param>
        /// <param name="oldMainImage">OLD main image (had index 0)</param>
        /// <returns></returns>
        private string[] PrepareSwappedImagetoSend(List<PictureGalleryImageInformation> imageInfos, PictureGalleryImageInformation newMainImageInfo, PictureGalleryImageInformation oldMainImage)
        {
            Dictionary<int, string> indexData = new Dictionary<int, string>();

            // Slot 0 is filled here, and the loop below takes only indexes above 0, so key 0 is
            // never added twice.
            indexData.Add(0, "data:" + ImageHelpers.ImageToBase64(newMainImageInfo.OriginalPath));
            foreach (PictureGalleryImageInformation pic in imageInfos.Where(x => x.Index > 0).OrderBy(x => x.Index))
            {
                indexData.Add(pic.Index.Value, "data:" + ImageHelpers.ImageToBase64(pic.OriginalPath));
            }

            // This finishes the swap. The slot that held the new main image now gets the old main
            // image. For example, choosing index 2 puts image 2 in slot 0 and the old slot-0 image
            // in slot 2.
            indexData[newMainImageInfo.Index.Value] = "data:" + ImageHelpers.ImageToBase64(oldMainImage.OriginalPath);

            // Array length is the highest gallery index plus one. Any index with no image becomes
            // an empty string, so positions stay aligned. For example, indexes 0, 1 and 3 give
            // four slots, and slot 2 is empty.
            string[] resultArray = new string[imageInfos.Max(x => x.Index).Value + 1];

            for (int i = 0; i < resultArray.Length; i++)
            {
                if (indexData.ContainsKey(i))
                {
                    resultArray[i] = indexData[i];
                }
                else
                {
                    resultArray[i] = string.Empty;
                }
            }

            return resultArray;
        }

        /// <summary>
        /// Selected image deletion event
        /// </summary>
        /// <param name="sender">object from whom event came</param>
        /// <param name="e">arguments</param>
        private void deleteImageFromBaseLinkerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            picGalBaseLinker.SetSelectedImagesInformation();

            if (picGalBaseLinker.SelectedImagesInformation.Count() == 0)
            {
                return;
            }
            SetWaitCursor();
            // The wait cursor is already set here, so it stays on while the confirmation box is
            // open.
            List<string> picturesToDelete = picGalBaseLinker.SelectedImagesInformation.Select(picinfo => picinfo.Name).ToList();

            if (MessageBox.Show(string.Format(STR_MSG_DELETE_IMAGES, picturesToDelete.Count()), STR_MSG_DELETE_IMAGES_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                // Images are matched for deletion by gallery key (the image Name). Everything not
                // selected is kept in its current order and sent as the full new gallery.
                var newImageBase = picGalBaseLinker.ImagesInfo.Where(kvp => !picturesToDelete.Contains(kvp.Key)).ToDictionary(kp => kp.Key, kp => kp.Value);
                // The BaseLinker gallery is reloaded with the remaining images before sending, so
                // it reflects the deletion even if the send then fails.
                BaseLinkerProductImages = newImageBase.Select(x => x.Key).ToArray();

                List<string> newImageCodes = new List<string>();

                foreach (var image in newImageBase)
                {
                    PictureGalleryImageInformation imgInfo = image.Value;
                    newImageCodes.Add("data:" + ImageHelpers.ImageToBase64(imgInfo.OriginalPath));
                }
                SendImagesAndRefreshProduct(newImageCodes.ToArray());
            }
            SetDefaultCursor();
            GC.Collect();
        }

        /// <summary>
        /// Add selected local gallery images to BaseLinker gallery, after the images already there
        /// </summary>
        /// <param name="sender">object from whom event came</param>
        /// <param name="e">arguments</param>
        private void AddImageToBaseLinker_Click(object sender, EventArgs e)
        {
            SetWaitCursor();
            List<string> imageCodes = new List<string>();

            // The send replaces the whole gallery, so the existing images are re-encoded first, in
            // their current order, to keep them in front of the new ones. Every key in
            // BaseLinkerProductImages must be present in picGalBaseLinker.ImagesInfo.
            foreach (string key in BaseLinkerProductImages)
            {
                PictureGalleryImageInformation imgInfo = picGalBaseLinker.ImagesInfo[key];
                imageCodes.Add("data:" + ImageHelpers.ImageToBase64(imgInfo.OriginalPath));
            }

            foreach (PictureGalleryImageInformation imgInfo in picGalSource.SelectedImagesInformation)
            {
                if (imgInfo != null)
                {
                    if (Config.NormalizeImagesBeforeUpload)
                    {
                        // Normalization replaces OriginalPath on the gallery item itself, so later
                        // uses of this item read the normalized file rather than the picked one.
                        imgInfo.OriginalPath = ImageHelpers.NormalizeImage(imgInfo.OriginalPath, String.Empty, 100, 2560, 2560);
                    }
                    imageCodes.Add("data:" + ImageHelpers.ImageToBase64(imgInfo.OriginalPath));
                }
            }


            // The limit covers the whole gallery after the upload: images already in BaseLinker
            // plus the selected local ones. For example, 12 existing and 5 selected gives 17, so
            // nothing is sent.
            if (imageCodes.Count > 16)
            {
                MessageBox.Show(string.Format(STR_MSG_IMAGE_LIMIT_REACHED, imageCodes.Count), STR_MSG_IMAGE_LIMIT_CANOT_ADD, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                SetDefaultCursor();
                return;
            }

            SendImagesAndRefreshProduct(imageCodes.ToArray());
            SetDefaultCursor();
            GC.Collect();
        }

        /// <summary>
        /// Set wait Cursor wrapper
        /// </summary>
        private void SetWaitCursor()
        {
            this.Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// Set default cursor wrapper
        /// </summary>
        private void SetDefaultCursor()
        {
            this.Cursor = Cursors.Default;

        }
    }
}
