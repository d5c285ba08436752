/*
 * Shows one product in editable controls: name, EAN, SKU, manufacturer, description, quantity,
 * prices, weight, tax rate, main image and category. The constructor builds only the tax-rate
 * list; a later Load call copies a product into the controls, either one passed in or one read
 * from the database by id with contractor prices applied, and then hides or disables groups
 * according to ViewMode. The loaded product is kept in _article, and the features, category button
 * and image properties all read it. Categories must be assigned before PrepareCategoryList, which
 * selects the product's category. The category button writes the chosen category id back to the
 * product.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelroTro.MotoDB;
using DalraRo.Integrations.BaseLinker.Entities;
using DalraRo.Integrations.BaseLinker.ExtensionMethods;
using DalraRo.Integrations.BaseLinker.Events;
using DalraRo.Integrations.BaseLinker.GUI.Properties;
using DalraRo.Integrations.BaseLinker.Helpers;
using DalraRo.Integrations.BaseLinker.GUI.Enum;
using DalraRo.Integrations.BaseLinker.Interface;
using DalraRo.Integrations.BaseLinker.GUI.Forms;
using DalraRo.Integrations.BaseLinker.Parameters;
using DalraRo.Integrations.BaseLinker.Services;

namespace DalraRo.Integrations.BaseLinker.GUI.Controls
{
    public partial class UcBaseLinkerProductEditDetails : UserControl
    {
        #region  Private Fields

        /// <summary>
        /// The product being edited. It is null until a Load call and is replaced by each later
        /// Load.
        /// </summary>
        private IProduct _article;
        private PictureGalleryImageInformation _mainImageInfo;
        private List<Category> _categories;
        /// <summary>
        /// Tax rates ordered by value, highest first, plus the placeholder with value -1 at index
        /// 0, because it shares one list with the combo's data source.
        /// </summary>
        private List<TaxRate> _taxRates { get; set; }
        private ViewMode _viewMode;
        /// <summary>
        /// Reads the features from the loaded product, so it is null before any Load.
        /// </summary>
        private List<Feature> _features
        {
            get
            {
                if (_article == null)
                    return null;
                return _article.Features;
            }
        }

        #endregion

        #region  Public Properties

        public IProduct Article => _article;
        /// <summary>
        /// Reads the images of the current product, so a product must be loaded first.
        /// </summary>
        public string[] ArticleImages => _article.Images;
        public PictureGalleryImageInformation MainImageInfo
        {
            get => _mainImageInfo;
            // Notifies ProductMainImageInfoNotifier only for a non-null value that is not empty;
            // null and empty values are stored silently.
            set
            {
                _mainImageInfo = value;
                if (_mainImageInfo != null && !_mainImageInfo.IsEmpty())
                    ProductMainImageInfoNotifier.NotifyUpdate(this, _mainImageInfo);
            }
        }

        /// <summary>
        /// Write-only; PrepareCategoryList is its only reader.
        /// </summary>
        public List<Category> Categories
        {
            set => _categories = value;
        }

        public ViewMode ViewMode { get => _viewMode; set => _viewMode = value; }

        #endregion

        #region Constructors

        /// <summary>
        /// InitializeComponent must run first so the fill call has a tax-rate combo to bind; with
        /// no product, the fill only builds that list.
        /// </summary>
        public UcBaseLinkerProductEditDetails()
        {
            InitializeComponent();
            FillBaseLinkerProductEditDetails();
            _viewMode = ViewMode.Default;
            MainImageInfo = new PictureGalleryImageInformation();
        }

        #endregion

        #region Public Methods

        public void Load(IProduct article)
        {
            FillBaseLinkerProductEditDetails(article);
            CheckViewMode();
        }

        /// <summary>
        /// Reads the product, gets prices for the contractor held by BaseLinkerForm, applies them
        /// and fills the controls. Only an empty SKU, not a null one, is replaced by PrefixIndex,
        /// and tbSKU is updated by hand because the fill has already run.
        /// </summary>
        public void Load(int article_id, Category category)
        {
            var service = new ProductService();
            var priceService = new ContractorPriceService();
            Product product = service.GetProductFromDB(article_id);
            ArticlePrice prices = priceService.GetPrices(product, Forms.BaseLinkerForm.Contractor);
            product.SetPrices(prices);
            FillBaseLinkerProductEditDetails(product);
            if (_article.SKU == string.Empty)
            {
                _article.SKU = product.PrefixIndex;
                tbSKU.Text = _article.SKU;
            }
            CheckViewMode();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Default changes nothing. Any other mode hides the features group, and EditArticle also
        /// disables the category group. Neither branch re-enables controls, so setting Default
        /// after a Load leaves them hidden.
        /// </summary>
        private void CheckViewMode()
        {

            if (_viewMode != ViewMode.Default)
            {
                gbFeatures.Enabled = false;
                gbFeatures.Visible = false;
            }

            if (_viewMode == ViewMode.EditArticle)
            {
                gbCategory.Enabled = false;
            }
        }   

        /// <summary>
        /// Without a product, only the tax-rate combo is rebuilt and all other controls keep their
        /// contents.
        /// </summary>
        private void FillBaseLinkerProductEditDetails(IProduct article = null)
        {
            if (article == null)
            {
                PrepareTaxRatesAndFillCombo();
                return;
            }
            _article = article;

            if (MainImageInfo == null)
            {
                MainImageInfo = new PictureGalleryImageInformation();
            }

            tbName.Text = _article.Name;
            tbEAN.Text = _article.EAN;
            tbSKU.Text = _article.SKU;
            tbManName.Text = _article.ManufacturerName;      
            rtbDescription.Text = _article.Description;
            tbQuantity.Text = _article.Quantity.ToString();
            tbPriceBrutto.Text = _article.PriceBrutto.ToString("0.00");
            tbPriceWholeSale.Text = _article.PriceWholesaleNetto.ToString("0.00");
            tbWeight.Text = _article.Weight.ToString();
            PrepareTaxRatesAndFillCombo();
            // Single requires exactly one list entry whose value equals the product's TaxRate. A
            // rate that appears twice or not at all throws, and a rate of -1 selects the
            // placeholder.
            cbTaxRate.SelectedItem = _taxRates.Where(x => x.Value == _article.TaxRate).Single();


            // Only the first image is shown. A first image of any type other than Url,
            // BaseLinkerUrl or LocalFile leaves the previous picture in place.
            if (_article.Images != null && _article.Images.Count() > 0)
            {
                ImageStringType type = Helpers.ImageHelpers.GetImageStringType(_article.Images[0]);
                
                if (type == ImageStringType.Url || type == ImageStringType.BaseLinkerUrl || type == ImageStringType.LocalFile)
                {
                    MainImageInfo.OriginalPath = _article.Images[0];
                    MainImageInfo.TempPath = Helpers.ImageHelpers.UrlToTempImageFile(_article.Images[0], "", "Origin");
                    MainImageInfo.Name = _article.Images[0];
                    if (String.IsNullOrEmpty(MainImageInfo.TempPath))
                    {
                        pbMainImage.Image = Resources.round_no_photography_white_48dp;
                    }
                    else
                    {
                        // The using statement captures the old image before the assignment, so the
                        // previous picture is disposed once the new one is set.
                        using (pbMainImage.Image) pbMainImage.Image = System.Drawing.Image.FromFile(MainImageInfo.TempPath);
                    }

                }
            }
            else
            {
                pbMainImage.Image = Resources.round_no_photography_white_48dp;
            }

            this.Refresh();
        }

        /// <summary>
        /// Sets the image through the property, so the notifier fires. An empty TempPath falls back
        /// to OriginalPath, and the picture itself is always loaded from OriginalPath.
        /// </summary>
        internal void ChangeMainImage(PictureGalleryImageInformation mainImageInfo)
        {
            MainImageInfo = mainImageInfo;
            if (String.IsNullOrEmpty(MainImageInfo.TempPath))
            {
                MainImageInfo.TempPath = MainImageInfo.OriginalPath;
            }
            using (pbMainImage.Image) pbMainImage.Image = Image.FromFile(MainImageInfo.OriginalPath);
            this.Invalidate();
        }

        /// <summary>
        /// Pairs each VAT designation with the value stored under the same key, so every key must
        /// exist in both dictionaries. The "zw" designation is skipped, and Decimal.ToInt32
        /// truncates: 5.9 becomes 5.
        /// </summary>
        private void PrepareTaxRatesAndFillCombo()
        {
            List<TaxRate> taxRates = new List<TaxRate>();

            Dictionary<Int32, String> stawkiVAT_oznaczenia = SelroTro.ObiektyDanych.StawkiVat.ZwrocOznaczeniaVat();
            Dictionary<Int32, Decimal> stawkiVAT_wartosci = SelroTro.ObiektyDanych.StawkiVat.ZwrocWartoscVat();

            foreach (KeyValuePair<Int32, String> vat in stawkiVAT_oznaczenia)
            {
                if (vat.Value != "zw")
                {
                    taxRates.Add(new TaxRate(vat.Value, Decimal.ToInt32(stawkiVAT_wartosci[vat.Key])));
                }
            }


            _taxRates = taxRates = taxRates.OrderByDescending(v => v.Value).ToList();

            this.cbTaxRate.SelectedItem = null;

            TaxRate undefinedTaxRate = new TaxRate("Stawka VAT", -1);
            this.cbTaxRate.SelectedText = undefinedTaxRate.Name;

            // The insert also changes _taxRates, because both names refer to the same list at this
            // point.
            taxRates.Insert(0, undefinedTaxRate);


            this.cbTaxRate.DisplayMember = "Name";
            this.cbTaxRate.ValueMember = "Value";
            // DisplayMember and ValueMember are set before the binding, and index 0 then selects
            // the placeholder.
            this.cbTaxRate.DataSource = taxRates;
            this.cbTaxRate.SelectedIndex = 0;

        }

        /// <summary>
        /// Rebuilds the items only when Categories has been set. Single throws unless the product's
        /// CategoryId matches exactly one category.
        /// </summary>
        public void PrepareCategoryList()
        {
            if (_categories != null)
            {
                cbCategory.Items.Clear();
                foreach (Category category in _categories)
                {
                    cbCategory.Items.Add(category);
                }   
            }

            if (_article != null && _categories != null)
            {
                Category articleCategory = _categories.Where(c => c.category_id == _article.CategoryId).Single();
                cbCategory.SelectedIndex = cbCategory.Items.IndexOf(articleCategory);
            }
        }

        /// <summary>
        /// Changes only the product's CategoryId; no other control or service is told about the
        /// change.
        /// </summary>
        private void btnChangeCategory_Click(object sender, EventArgs e)
        {
            if(cbCategory.SelectedItem == null)
            {
                return;
            }
            Category category  = (Category)cbCategory.SelectedItem;
            if (_article.CategoryId != category.category_id)
            {
                _article.CategoryId = category.category_id;
            }
        }

        /// <summary>
        /// Does nothing unless a TempPath exists. The preview is modal and is disposed after it
        /// closes.
        /// </summary>
        private void pbImage_DoubleClick(object sender, EventArgs e)
        {
            if (MainImageInfo == null || String.IsNullOrEmpty(MainImageInfo.TempPath))
            {
                return;
            }
            PicturePreviewForm form = new PicturePreviewForm();
            form.PictureBox.Image = Image.FromFile(MainImageInfo.TempPath);
            form.AdjustLocation();
            form.ShowDialog();
            form.Dispose();
        }
        #endregion

    }
}
