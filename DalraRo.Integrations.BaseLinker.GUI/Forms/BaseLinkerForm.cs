/*
 * A window for sending local articles to BaseLinker as products and for removing them again. It
 * shows two lists: articles with no BaseLinker product id, and the BaseLinker products whose ids
 * are stored on linked articles. Both lists are built from one cached article list, which Refresh
 * reloads together with the category tree. A right-click copies the selected rows into a selection
 * list that the add and delete actions then read. Sending runs on a progress-bar worker that
 * prices each product for the static contractor, and every action gathers failures in one error
 * list shown at its end.
 */
using SelroTro.Komponenty.TreeList;
using SelroTro.MotoDB;
using SelroTro.Kontrahenci;
using SelroTro.ModulBazowy;
using SelroTro.ObiektyDanych;
using DalraRo.Integrations.BaseLinker.Cmd;
using DalraRo.Integrations.BaseLinker.DB.Entities;
using DalraRo.Integrations.BaseLinker.Entities;
using DalraRo.Integrations.BaseLinker.Entities.Response;
using DalraRo.Integrations.BaseLinker.ExtensionMethods;
using DalraRo.Integrations.BaseLinker.Helpers;
using DalraRo.Integrations.BaseLinker.Interface;
using DalraRo.Integrations.BaseLinker.Parameters.Products;
using DalraRo.Integrations.BaseLinker.Services;

using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using DalraRo.Integrations.BaseLinker.Events;
using DalraRo.Integrations.BaseLinker.GUI.Enum;
using System.Collections.Generic;
using System.Linq;
using RestSharp;
using System.Text;
using System.ComponentModel;

namespace DalraRo.Integrations.BaseLinker.GUI.Forms
{

    public partial class BaseLinkerForm : FmModulBazowy
    {
        #region  ############### Public Properties######### __#
        /// <summary>
        /// Cached article-to-product links, filled by GetArticles_BaseLinker. An entry with an
        /// empty or null ProductId counts as available, and one with an id counts as linked. It is
        /// reloaded when a refresh is forced or when the cache is null or empty.
        /// </summary>
        private IEnumerable<Article_BaseLinker> _articles_baselinker { get; set; }
        private IEnumerable<IProduct> _products { get; set; }
        /// <summary>
        /// Read from the category control on every access, so edit forms get the tree as it is now.
        /// </summary>
        private Entities.Category[] _categories
        {
            get
            {
                return blCategories.Categories;
            }
        } 
        /// <summary>
        /// Static, so one selected contractor is shared by all instances. It is set by the
        /// contractor button or by LoadContractor, and the send worker uses it for prices.
        /// </summary>
        public static CLKontrahent Contractor
        {
            get
            {
                return _contractor;
            }
        }
        #endregion
        #region ############### Private Fields ############_ __#
        /// <summary>
        /// Filled only by the right-click handler of the available list. The send action and its
        /// worker read this list, not the current selection.
        /// </summary>
        private List<Article_BaseLinker> _selectedArticles = new List<Article_BaseLinker>();
        private List<IProduct> _selectedProducts = new List<IProduct>();
        /// <summary>
        /// Collects messages across a whole add or delete run; ShowErrorRaport shows them and
        /// empties the list.
        /// </summary>
        private List<string> errorMessages = new List<string>();
        private FloatingProgressBar _progressBar;
        /// <summary>
        /// The worker writes the current article name here before ReportProgress, and
        /// UpdateProgressBar reads it; the progress argument itself carries no name.
        /// </summary>
        private string UpdateProcessBarText = "";
        private static CLKontrahent _contractor;
        internal BaseLinkerEditDetailsProductForm blEditForm;
        #endregion
        #region ############# Private Methods #####________#
        /// <summary>
        /// Sets only the module description and does not create the controls.
        /// </summary>
        public BaseLinkerForm()
        {
            KonstruktorModulu();
        } 

        /// <summary>
        /// InitializeComponent must run before LoadConfig, because LoadConfig may open the config
        /// form, whose OK path calls Refresh on the category control and lists. LoadContractor then
        /// writes to the contractor label.
        /// </summary>
        public BaseLinkerForm(object o)
        {
            KonstruktorModulu();
            InitializeComponent();
            LoadConfig();
            LoadContractor();
        }
        private void KonstruktorModulu()
        {
            Nazwa = "BaseLinker";
            Opis = "BaseLinker";
            Wersja = "1.0";
            Instalacja = true;
            TypModulu = "Menu";
            // The icon is looked up by Nazwa, so Nazwa must be set first.
            Ikona = ListaIkon[Nazwa];
        }
        private void BaseLinkerForm_Load(object sender, EventArgs e)
        {
            // Subscribes to the product-change event; BaseLinkerForm_FormClosed removes this
            // subscription.
            ProductUpdateNotifier.Product_Changed += Product_Changed;
            // Not forced, so an article cache that is already filled is reused.
            Refresh(forceRefresh:false);
        }
        private void GetArticles_BaseLinker()
        {
            var command = new Article_BaseLinkerService();
            _articles_baselinker= command.GetArticle_BaseLinkerCommand();
        }    
        private void LoadAvaiableArticles(bool refresh = false)
        {
            // The cache is fetched again on a forced refresh or when it is null or empty;
            // otherwise the cached data is reused.
            if (refresh || _articles_baselinker == null || _articles_baselinker.Count() == 0)
            {
                GetArticles_BaseLinker();
            }

            clvArticlesAvaiableForBaseLinker.BeginUpdate();
            clvArticlesAvaiableForBaseLinker.Items.Clear();

            // Only unlinked articles are listed; an empty string and null both mean no product id.
            var q = _articles_baselinker.Where(p => p.ProductId == null || p.ProductId == "");

            foreach (var item in q)
            {
                ContainerListViewItem clvi = clvArticlesAvaiableForBaseLinker.Items.Add("");
                clvi.Tag = item;
                // Subitem positions come from the AvaiableArticlesColumns enum and must match the
                // column order set in the designer.
                clvi.SubItems[(int)AvaiableArticlesColumns.PrefiksIndeks].Text = item.PrefixIndex;
                clvi.SubItems[(int)AvaiableArticlesColumns.Nazwa].Text = item.Name;      
            }

            clvArticlesAvaiableForBaseLinker.EndUpdate();
            clvArticlesAvaiableForBaseLinker.Refresh();   
        }    
        /// <summary>
        /// Builds the product list from the ids of linked articles. If ProductHelper.GetProducts
        /// returns null, the list is left empty.
        /// </summary>
        private void LoadAvaiableBaseLinkerProducts(bool refresh = false)
        {
            if (refresh || _articles_baselinker == null || _articles_baselinker.Count() == 0)
            {
                GetArticles_BaseLinker();
            }

            List<string> productIds = _articles_baselinker.Where(p => p.ProductId != null && p.ProductId != "").Select(x => x.ProductId).ToList();
            _products = ProductHelper.GetProducts(productIds);

            clvBaseLinkerProducts.BeginUpdate();
            clvBaseLinkerProducts.Items.Clear();

            if (_products != null)
            {
                foreach (var product in _products)
                {
                    ContainerListViewItem clvi = clvBaseLinkerProducts.Items.Add(product.Name);
                    clvi.Tag = product;
                    clvi.SubItems[0].Text = product.Name;
                    // The category name comes from blCategories, so the category tree must already
                    // be loaded; Refresh loads it first.
                    clvi.SubItems[1].Text = blCategories.GetCategoryName(product.CategoryId);
                }
            }
             
            clvBaseLinkerProducts.EndUpdate();
            clvBaseLinkerProducts.Refresh();
        }    
        private void AddAvaiableArticlesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The bar's maximum is the number of articles picked at the last right-click, and each
            // reported step adds one.
            _progressBar = new FloatingProgressBar(_selectedArticles.Count(), true);

            // These handlers are attached on each click and removed again in
            // ProgressBarWorker_RunWorkerCompleted, so a later click does not run them twice.
            _progressBar.Worker.DoWork += new DoWorkEventHandler(ProgressBarWorker_DoWork);
            _progressBar.Worker.ProgressChanged += new ProgressChangedEventHandler(ProgressBarWorker_ProgressChanged);
            _progressBar.Worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ProgressBarWorker_RunWorkerCompleted);

            _progressBar.Show();

            // The form stays disabled until the completion handler enables it again.
            this.Enabled = false;
            _progressBar.RunWorker();
            
        }
        private void clvArticlesAvaiableForBaseLinker_PopItemContextMenu(object sender, ContainerListViewEventArgs e)
        {
            // Only a right click rebuilds the selection and opens the menu.
            if (e.MouseButton != MouseButtons.Right)
                return;

            ContainerListViewSelectedItemCollection selectedItem = clvArticlesAvaiableForBaseLinker.SelectedItems;

            if (selectedItem == null || selectedItem.Count == 0)
                return;

            _selectedArticles.Clear();

            foreach (ContainerListViewItem item in selectedItem)
            {
                // Each row's Tag holds the Article_BaseLinker that LoadAvaiableArticles stored on
                // it.
                _selectedArticles.Add((Article_BaseLinker)item.Tag);
            }

            if (_selectedArticles == null || _selectedArticles.Count == 0)
            {
                AddArticleToolStripMenuItem.Enabled = false;
            }
            else
            {
                AddArticleToolStripMenuItem.Enabled = true;
            }

            ctsArticlesAvaiable.Show(Cursor.Position);

        }
        private void ShowErrorRaport()
        {
            if (errorMessages == null || errorMessages.Count == 0)  return;

            StringBuilder sb = new StringBuilder();
            foreach (var m in errorMessages)
            {
                // Messages are appended with nothing between them, so any line breaks must come
                // from the messages themselves.
                sb.Append(m);
            }

            MessageBox.Show(sb.ToString());
            errorMessages.Clear();
        }
        private void HandleErrorResponse(IRestResponse errorResponse)
        {
              // Turns a failed response into a message and adds it to the list shown by
              // ShowErrorRaport.
              errorMessages.Add(ResponseHelper.HandleErrorResponse(errorResponse));
             
        }
        private void clvBaseLinkerProducts_PopItemContextMenu(object sender, ContainerListViewEventArgs e)
        {
            if (e.MouseButton != MouseButtons.Right)
                return;

            ContainerListViewSelectedItemCollection selectedItem = clvBaseLinkerProducts.SelectedItems;
            if (selectedItem == null || selectedItem.Count == 0)
                return;

            _selectedProducts.Clear();

            foreach (ContainerListViewItem item in selectedItem)
            {
                // Rows in this list carry the IProduct set by LoadAvaiableBaseLinkerProducts.
                _selectedProducts.Add((IProduct)item.Tag);
            }

            if (_selectedProducts == null || _selectedProducts.Count == 0)
            {
                DeleteProductToolStripMenuItem.Enabled = false;
            }
            else
            {
                DeleteProductToolStripMenuItem.Enabled = true;
            }

            ctsBaseLinkerProducts.Show(Cursor.Position);
        }
        private void clvArticlesAvaiableForBaseLinker_DoubleClick(object sender, EventArgs e)
        {
            // Acts only when exactly one row is selected.
            if (clvArticlesAvaiableForBaseLinker.SelectedItems.Count != 1) return;

            Article_BaseLinker article_BaseLinker = (Article_BaseLinker)clvArticlesAvaiableForBaseLinker.SelectedItems[0].Tag;
            // Opens the edit form for the article id and the category that is selected now, so the
            // form is told which category to use up front.
            blEditForm = new BaseLinkerEditDetailsProductForm(article_BaseLinker.ArtId, blCategories.SelectedCategory);
            blEditForm.Categories = _categories; 
            blEditForm.ShowDialog();
           
        }
        private void clvBaseLinkerProducts_DoubleClick(object sender, EventArgs e)
        {
            if (clvBaseLinkerProducts.SelectedItems.Count != 1) return;

            IProduct product = (IProduct)clvBaseLinkerProducts.SelectedItems[0].Tag;
            blEditForm = new BaseLinkerEditDetailsProductForm(product);
            blEditForm.Categories = _categories;
            blEditForm.ShowDialog();
        }
        /// <summary>
        /// The JSON config is read only while Config.Loaded is false. An empty token opens the
        /// config form so the user can enter one.
        /// </summary>
        private void LoadConfig()
        {
            if (!Config.Loaded)
            {
                ConfigLoader.Config_FromJson();

                if (Config.Token == String.Empty)
                {
                    ShowConfigForm();
                }
            }
        }       
        private void btnContractor_Click(object sender, EventArgs e)
        {
            FmWyborKontr fmKtr = new FmWyborKontr(0);

            if (fmKtr.ShowDialog() == DialogResult.OK)
            {
                // The contractor and its saved id change only when the dialog returns OK.
                _contractor = fmKtr.ZwrocWybranegoKontrahentaCalosc();
                lblSelectedContractor.Text = _contractor.Skrot + " " + _contractor.Nazwa;
                lblSelectedContractor.Tag = _contractor.Kontr_id;
                Config.ContractorId = _contractor.Kontr_id;
            }
            // The config is saved even when the dialog is cancelled.
            ConfigLoader.SaveToJsonFile();
        }        
        private void LoadContractor()
        {
            // Loads the contractor only if no instance has loaded one yet and a saved id exists;
            // -1 means none was saved.
            if (_contractor == null && Config.ContractorId != -1)
            {
                _contractor = CLKontrahent.ZaladujKontrahenta(Config.ContractorId);
                lblSelectedContractor.Text = _contractor.Skrot + " " + _contractor.Nazwa;
                lblSelectedContractor.Tag = _contractor.Kontr_id;
            }
        }
        /// <summary>
        /// Each selected product gets its own delete request. Only products whose request succeeded
        /// are passed on to have their local links cleared.
        /// </summary>
        private void DeleteProductToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_selectedProducts == null || _selectedProducts.Count == 0)
            {
                return;
            }

            DialogResult result = MessageBox.Show(STR_MSG_WARNING_DELETE_PRODUCT, STR_MSG_WARNING_DELETE_PRODUCT_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);  
            if (result == DialogResult.Yes)
            {
              ProductsCmd productsCmd = new ProductsCmd();
                    var deletedLinks = new List<Article_BaseLinkerBase>();

                foreach (var item in _selectedProducts)
                {
                    var deleteParams = new DeleteProductParams(Config.DefaultStorageId, item.Id);
                    IRestResponse RestResponse = productsCmd.DeleteProduct(deleteParams);

                    // The response body is read only through its status field. Failures, an empty
                    // body included, are passed on whole to the error handler.
                    var resp = JsonConvert.DeserializeObject<ResponseBase>(RestResponse.Content);
                    if (resp?.Status == Status.SUCCESS)
                    {
                        deletedLinks.Add(new Article_BaseLinkerBase()
                        { 
                                CategoryId = item.CategoryId.ToString(),
                                ProductId = item.Id,
                        });
         
                    }
                    else
                    {
                        HandleErrorResponse(RestResponse);                  
                    }            
                }

                // The number of cleared links is compared with the number of selected products.
                // For example, with three products selected and a returned count of two, the
                // mismatch message joins the error report and the success box is not shown.
                int count = new Article_BaseLinkerService().ClearArticle_BaseLinkerCommand(deletedLinks);                
                if (count != _selectedProducts.Count)   errorMessages.Add(STR_MSG_ERROR_DELETE_COUNTER_MISMATCH);    
                else MessageBox.Show(String.Format(STR_MSG_AFTER_DELETE, count), STR_MGS_AFTER_DELETE_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);    
                ShowErrorRaport();
                // Forced, so the removed products' articles show up again in the available list.
                Refresh(forceRefresh: true);
            }        
        }      
        /// <summary>
        /// Reloads the category tree before both lists, because the product list looks up category
        /// names from it.
        /// </summary>
        public void Refresh(bool forceRefresh)
        {
            blCategories.LoadCategoriesTree();
            LoadAvaiableArticles(forceRefresh);
            LoadAvaiableBaseLinkerProducts(forceRefresh);
        }
        private void ShowConfigForm()
        {

            // The using block disposes the dialog after it closes. The warning and refresh follow
            // only an OK result.
            using (BaseLinkerConfigForm blConfigForm = new BaseLinkerConfigForm())
            {
                if (blConfigForm.ShowDialog() == DialogResult.OK)
                {
                    if (Config.ContractorId == -1)
                    {
                        MessageBox.Show(STR_MSG_AFTER_CONFIG, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    Refresh(forceRefresh: true);
                }
            }
            
        }       
        private void btnConfig_Click(object sender, EventArgs e)
        {
            ShowConfigForm();
        }
        /// <summary>
        /// Swaps the stored product on every row with a matching id, so a later double-click opens
        /// the updated data. The row text is not changed here.
        /// </summary>
        private void Product_Changed(object sender, ProductChangedEventArgs e)
        {
            if (String.IsNullOrEmpty(e.Id)) return;

           
            for (int i = 0; i < clvBaseLinkerProducts.Items.Count; i++)
            {
                if (((IProduct)clvBaseLinkerProducts.Items[i].Tag).Id == e.Id)
                {
                    clvBaseLinkerProducts.Items[i].Tag = e.Product;
                }
            }
        }
        private void BaseLinkerForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removes the handler added on load from the event on ProductUpdateNotifier; otherwise
            // it would keep referring to this closed form.
            ProductUpdateNotifier.Product_Changed -= Product_Changed;
        }
        private void UpdateProgressBar()
        {
            if (_progressBar == null)
                return;

            // Names longer than 50 characters are cut. A 60-character name shows its first 50
            // characters followed by "...", and a 50-character name is shown whole.
            string name = UpdateProcessBarText.Length > 50 ? UpdateProcessBarText.Substring(0, 50) + "..." : UpdateProcessBarText;

            // Adds one step per report; the text then reads, for example, 2 of 5.
            _progressBar.ProgressBar.Value++;
            _progressBar.ProgressText = $"Wysyłam {name} {_progressBar.ProgressBar.Value} z {_progressBar.ProgressBar.Maximum}";
            _progressBar.ProgressBar.Refresh();
        }
        /// <summary>
        /// Returns the Cancel flag of the progress window, or false when there is no window.
        /// </summary>
        private bool AbortProductAdding()
        {
            if (_progressBar == null) return false;
            return _progressBar.Cancel;
        }
        #region ############### Progress Bar #############_ _#

        private void ProgressBarWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker. With nothing selected, or no category or a category with id 0,
            // it returns without sending and the completion handler still runs.
            if (_selectedArticles == null || _selectedArticles.Count == 0) return;

            Entities.Category category = blCategories?.SelectedCategory;
            if (category == null || category.category_id == 0)
            {
                MessageBox.Show("Wybierz kategorie opisującą produkt");
                return;
            }


           // The product data for all selected articles is fetched in one database call before the
           // loop.
           var products= new ProductService().GetProductsFromDB(_selectedArticles.Select(art => art.ArtId).ToList());

            foreach (Article_BaseLinker article in _selectedArticles)
            {
                // First throws if no product matches the article; the worker then stops, and the
                // exception arrives as e.Error in the completion handler.
                Product product = products.Where(a => a.ArticleId == article.ArtId).First();
                
                // The prices depend on the static contractor chosen on this form.
                ArticlePrice articlePrice = new ContractorPriceService().GetPrices(product,_contractor);

                product.SetPrices(articlePrice);

                AddProductParams addProductParams = new AddProductParams(Config.DefaultStorageId, article.Name, category.category_id)
                {
                    Description = product.Description,
                    DescriptionExtra1 = string.Empty,
                    DescriptionExtra2 = string.Empty,
                    DescriptionExtra3 = string.Empty,
                    DescriptionExtra4 = string.Empty,
                    EAN = product.EAN,

                    Features = null,
                    Images = null,
                    ManufacturerName = product.ManufacturerName,
                    PriceBrutto = product.PriceBrutto,
                    PriceWholesaleNetto = product.PriceWholesaleNetto,
                    Quantity = product.Quantity,
                    SKU = product.SKU == String.Empty ? product.PrefixIndex : product.SKU,
                    TaxRate = product.TaxRate,
                    Weight = product.Weight
                };

                UpdateProcessBarText = article.Name;
                // The progress step is reported before the request, so the bar shows the article
                // being sent.
                _progressBar.Worker.ReportProgress(100);

                IRestResponse RestResponse = new ProductsCmd().AddProduct(addProductParams);

                AddProductResponse productResponse = JsonConvert.DeserializeObject<AddProductResponse>(RestResponse.Content);

                // The send counts as a success only when the status is SUCCESS and the storage id
                // in the reply equals the default storage id. Only then is the new product id
                // stored on the article and saved as a link.
                if (productResponse?.Status == Status.SUCCESS && productResponse.StorageId == Config.DefaultStorageId)
                {
                    article.ProductId = productResponse.product_id.ToString();
                    article.CategoryId = addProductParams.CategoryId.ToString();
                    Article_BaseLinkerBase a = new Article_BaseLinkerBase(article.ArtId, article.ProductId, article.CategoryId);
                    new Article_BaseLinkerService().InsertOrUpdateArticle_BaseLinkerCommand(a, true);
                }
                else
                {
                    HandleErrorResponse(RestResponse);
                }

                // Cancel is checked only after an article is done, so the current request always
                // finishes.
                if (AbortProductAdding()) break;

                // Pauses between articles before sending the next one.
                System.Threading.Thread.Sleep(666);
            }
        }       
        private void ProgressBarWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The percentage passed by the worker is ignored; each report adds one step to the
            // bar.
            UpdateProgressBar();
        }        
        private void ProgressBarWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Removes the same three handlers that AddAvaiableArticlesToolStripMenuItem_Click
            // attached.
            _progressBar.Worker.DoWork -= new DoWorkEventHandler(ProgressBarWorker_DoWork);
            _progressBar.Worker.ProgressChanged -= new ProgressChangedEventHandler(ProgressBarWorker_ProgressChanged);
            _progressBar.Worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(ProgressBarWorker_RunWorkerCompleted);
            _progressBar.Close();
            _progressBar.Dispose();

            // Re-enables the form, shows the collected errors, the worker's own failure included,
            // and then reloads both lists from the database so that sent articles move to the
            // products list.
            this.Enabled = true;
            if (e.Error != null) errorMessages.Add($"{DateTime.Now} Exception:{e.Error.GetType()} , Message:{e.Error.Message}");
            ShowErrorRaport();
            Refresh(forceRefresh: true);
        }
        #endregion
        #endregion

        #region ############ Private Components ##___#
        /// <summary>
        /// Created and placed in InitializeComponent; Refresh, the edit forms and the send worker
        /// use it for the category tree and the selected category.
        /// </summary>
        private UcBaseLinkerCategories blCategories;
        #endregion


        private static string STR_MSG_WARNING_DELETE_PRODUCT = "Zamierzasz usunąć Produkty z BaseLinker-a, tej operacji nie mozna cofnąć.\n Czy chcesz kontynuować ?";
        private static string STR_MSG_WARNING_DELETE_PRODUCT_TITLE = "Usuwanie Produktu z magazynu BaseLinker";

        private static string STR_MSG_ERROR_DELETE_COUNTER_MISMATCH = "Usuwanie produktów nie powidoło się zweryfikuj istnienie swoich produktów i artykułów";
        private static string STR_MSG_AFTER_DELETE = "Usunięto {0} produktów";
        private static string STR_MGS_AFTER_DELETE_TITLE = "Usuwanie produktów";


        private static string STR_MSG_AFTER_CONFIG = "Brak wybranego kontrahenta !";

    }



}
