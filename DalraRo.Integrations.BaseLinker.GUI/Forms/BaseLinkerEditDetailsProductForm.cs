/*
 * Shows one item for viewing or editing in one of two modes, chosen by the constructor: an article
 * given by id and category, with Update and the image tab disabled, or a BaseLinker product. The
 * mode lives in the details control's ViewMode and must be set before SetText, which picks the
 * title and the Update button state. While open, the form listens to two static notifiers. Product
 * changes replace the held product, and main-image changes are passed between the details tab and
 * the image tab. Update sends the edited fields and, on success, reloads the product. Closing
 * detaches the handlers and calls ImageHelpers.DeleteTempFiles.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DalraRo.Integrations.BaseLinker.Cmd;
using DalraRo.Integrations.BaseLinker.Entities;
using DalraRo.Integrations.BaseLinker.Entities.Response;
using DalraRo.Integrations.BaseLinker.Events;
using DalraRo.Integrations.BaseLinker.GUI.Controls;
using DalraRo.Integrations.BaseLinker.GUI.Enum;
using DalraRo.Integrations.BaseLinker.Helpers;
using DalraRo.Integrations.BaseLinker.Interface;
using DalraRo.Integrations.BaseLinker.Parameters.Products;
using Newtonsoft.Json;

namespace DalraRo.Integrations.BaseLinker.GUI.Forms
{
    public partial class BaseLinkerEditDetailsProductForm : Form
    {
        #region data

        static string STR_FORM_TITLE_EDIT_ARTICLE = @"Podgląd/Edycja Artykułu przeznaczonego dla integracji";
        static string STR_FORM_TITLE_EDIT_PRODUCT = @"Podgląd/Edycja Produktu BaseLinker";

        //private data
        private int _art_id;
        private Category _category;
        private  IProduct _product; 

        #endregion

        /// <summary>
        /// Write-only. A null array is ignored; otherwise the categories go to the details tab and
        /// its category list is rebuilt.
        /// </summary>
        public Category[] Categories
        {
            set
            {
                if (ucProductDetailsTab != null)
                {
                    if (value != null)
                    {
                        ucProductDetailsTab.Categories = value.ToList();
                        ucProductDetailsTab.PrepareCategoryList();
                    }
                }

            }
        }

        private ViewMode ViewMode
        {
            get => ucProductDetailsTab.ViewMode;
            set => ucProductDetailsTab.ViewMode = value;
        }
        /// <summary>
        /// The last main-image info received from either tab. A notification whose ImageInfo is
        /// null keeps the previous value, and that value is passed on again.
        /// </summary>
        private PictureGalleryImageInformation MainImageInfo { get; set; }
        public string ImageFileFilter => @"*.jpg, *.jpeg, *.jpe, *.bmp, *.png, *.gif";

        /// <summary>
        /// Leaves ViewMode at the designer's Default, so SetText changes neither the title nor the
        /// Update button, and no notifier handlers are attached.
        /// </summary>
        public BaseLinkerEditDetailsProductForm()
        {
            InitializeComponent();
            SetText();
        }

        //constructors


        public BaseLinkerEditDetailsProductForm(int art_id, Category category)
        {
            InitializeComponent();
            // Must be set before SetText, which reads the mode back from the details control.
            ViewMode = ViewMode.EditArticle;
            _art_id = art_id;
            _category = category;
            ucProductDetailsTab.Load(_art_id, _category);
            ucImageManagerTab.Enabled = false;
            SetText();
            PrepareToShow();
            Subscribe();
        }
        
        public BaseLinkerEditDetailsProductForm(IProduct p)
        {
            InitializeComponent();
            ViewMode = ViewMode.EditProduct;
            _product = p;
            ucProductDetailsTab.Load(_product);
            SetText();
            PrepareToShow();
            Subscribe();

        }
        
        private void SetText()
        {
            if (ViewMode == ViewMode.EditArticle)
            {
                Text = STR_FORM_TITLE_EDIT_ARTICLE;
                btnUpdate.Enabled = false;

            }
            else if (ViewMode == ViewMode.EditProduct)
            {
                Text = STR_FORM_TITLE_EDIT_PRODUCT;
                btnUpdate.Enabled = true;
            }
        }

        private void Subscribe()
        {
            //registration
            ProductUpdateNotifier.Product_Changed += Product_Changed;
            ProductMainImageInfoNotifier.MainImageInfo_Changed += MainImageInfo_Changed;

        }

        private void UnSubscribe()
        {
            //and unregistration
            ProductUpdateNotifier.Product_Changed -= Product_Changed;
            ProductMainImageInfoNotifier.MainImageInfo_Changed -= MainImageInfo_Changed;
        }

        //public methods
        public void PrepareToShow()
        {
            // Centres the form on the screen under the mouse pointer. For example, a screen at
            // Left 1920 with Width 1920 and a form 830 wide gives Left = 1920 + 960 - 415 = 2465.
            Screen scr = Screen.FromPoint(Cursor.Position);
            StartPosition = FormStartPosition.Manual;
            Left = scr.Bounds.Left + scr.Bounds.Width / 2 - Width / 2;
            Top = scr.Bounds.Top + scr.Bounds.Height / 2 - Height / 2;
        }


        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender.GetType() != typeof(TabControl)) return;
            this.SuspendLayout();
            this.Cursor = Cursors.WaitCursor;

            // Only the image tab needs work. Switching to the general tab just toggles the wait
            // cursor.
            if (((TabControl) sender).SelectedTab == tabControl.TabPages["tpImages"])
            {
                switch (ViewMode)
                {
                    case GUI.Enum.ViewMode.Default:
                        break;
                    case GUI.Enum.ViewMode.EditArticle:
                        // The images tab stays selected after the message, and its control remains
                        // disabled in this mode.
                        MessageBox.Show(@"Ta zakładka nie jest obsługiwana w tym widou", @"Nie obsługiwana zakładka",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case GUI.Enum.ViewMode.EditProduct:
                        // Images and product are passed again on every tab switch, so the image
                        // tab always shows the current product, with the images sent last.
                        ucImageManagerTab.BaseLinkerProductImages = _product.Images;
                        ucImageManagerTab.SetProduct(_product);
                        ucImageManagerTab.RefreshMainImage();
                        break;
                }
            }

            this.ResumeLayout();
            this.Cursor = Cursors.Default;

        }

        private void BaseLinkerEditDetailsProductForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The notifiers are static, so without this they would keep a reference to the closed
            // form and keep calling its handlers.
            UnSubscribe();
            ImageHelpers.DeleteTempFiles();
        }

        private void MainImageInfo_Changed(object sender, MainImageInfoEventArgs e)
        {
            if (e.ImageInfo != null) MainImageInfo = e.ImageInfo;
            // Handlers are detached while the image is passed on, so any notification raised by
            // ChangeMainImage does not re-enter this method. They are attached again at the end.
            UnSubscribe();

            // Whichever tab raised the change, the other tab is updated. A sender of any other
            // type only updates MainImageInfo.
            if (sender.GetType() == ucImageManagerTab.GetType())
            {
                ucProductDetailsTab.ChangeMainImage(MainImageInfo);
            }

            if (sender.GetType() == ucProductDetailsTab.GetType())
            {
                ucImageManagerTab.ChangeMainImage(MainImageInfo);
            }


            Subscribe();
        }

        private void Product_Changed(object sender, ProductChangedEventArgs e)
        {
            // Notifications without an Id are ignored. Otherwise the event's product becomes the
            // one that RefreshProduct and the image tab use next.
            if (string.IsNullOrEmpty(e.Id)) return;
            _product = e.Product;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // In Default mode the button does nothing.
            if (ViewMode == ViewMode.EditArticle) RefreshArticle();
            else if (ViewMode == ViewMode.EditProduct) RefreshProduct();
        }

        private void RefreshProduct()
        {
            this.SuspendLayout();
            // With no product for this id, or no reply, the product shown last stays.
            _product = ProductHelper.GetProducts(new System.Collections.Generic.List<string>() { _product.Id })?.FirstOrDefault() ?? _product;
            ucProductDetailsTab.Load(_product);
            ucProductDetailsTab.Invalidate();
            this.ResumeLayout();
        }

        private void RefreshArticle()
        {
            this.SuspendLayout();
            // Reloads the details tab from the id and category stored by the article constructor.
            ucProductDetailsTab.Load(_art_id, _category);
            ucProductDetailsTab.Invalidate();
            this.ResumeLayout();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (ViewMode == ViewMode.EditArticle)
            {
                //this buton do not have anny usage for edit Article View mode
                return;
            }

            // The product as the details tab holds it; its images are left as they are on BaseLinker.
            IProduct article = ucProductDetailsTab.Article;
            // The fields, including the product's own Id, are copied one by one from the details
            // tab's product into a call on a fresh ProductsCmd.
            var response = new ProductsCmd().AddProduct(new AddProductParams(article.Id, null)
            {
                EAN = article.EAN, SKU = article.SKU, Name = article.Name, Quantity = article.Quantity,
                PriceBrutto = article.PriceBrutto, PriceWholesaleNetto = article.PriceWholesaleNetto, TaxRate = article.TaxRate, Weight = article.Weight,
                Description = article.Description, DescriptionExtra1 = article.DescriptionExtra1, DescriptionExtra2 = article.DescriptionExtra2,
                DescriptionExtra3 = article.DescriptionExtra3, DescriptionExtra4 = article.DescriptionExtra4,
                ManufacturerName = article.ManufacturerName, CategoryId = article.CategoryId, Features = article.Features
            });

            // A reply that deserializes to null, or has any status other than SUCCESS, shows the
            // error text with the form title as caption and skips the reload. On success the
            // product is fetched again, so the form shows what BaseLinker now returns.
            if (JsonConvert.DeserializeObject<AddProductResponse>(response.Content)?.Status != Status.SUCCESS)
            {
                MessageBox.Show(ResponseHelper.HandleErrorResponse(response), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            RefreshProduct();
        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing still raises FormClosed, so the handlers are detached. Nothing is sent to
            // BaseLinker here.
            Close();
        }
    }
}
