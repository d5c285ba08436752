using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BaseLinkerApi;
using DalraRo.Example;
using DalraRo.Integrations.BaseLinker;
using DalraRo.Integrations.BaseLinker.Cmd;
using DalraRo.Integrations.BaseLinker.Entities;
using DalraRo.Integrations.BaseLinker.Entities.Response;
using DalraRo.Integrations.BaseLinker.ExtensionMethods;
using DalraRo.Integrations.BaseLinker.GUI.Forms;
using DalraRo.Integrations.BaseLinker.Parameters.Categories;
using DalraRo.Integrations.BaseLinker.Parameters.Products;
using DalraRo.Integrations.BaseLinker.Parameters.Products.Update;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SelroTro.Komponenty.TreeList;
using SelroTro.MotoDB;
using Xunit;

namespace DalraRo.Tests
{
    /// <summary>
    /// The BaseLinker API stand-in hosted in the tests on a free port, the settings pointing at it
    /// (methods not yet discovered), and access to the windows' own members.
    /// </summary>
    internal static class BaseLinkerStandIn
    {
        /// <summary>
        /// Configure copies this into Config.Token and the settings test expects it in the saved
        /// file, so requests carry the token the server was started with.
        /// </summary>
        public const string Token = "test-token";
        /// <summary>
        /// Static readonly: Start runs once, and the one server it returns serves every test of
        /// both test classes.
        /// </summary>
        public static readonly BaseLinkerApiServer Server = Start();

        private static BaseLinkerApiServer Start()
        {
            // FreePort picks the port at start; Server.Address is what Configure and the tests use
            // to reach the server.
            var server = new BaseLinkerApiServer(Loopback.FreePort(), Token);
            server.Start();
            BaseLinkerModule.RouteImageHost();
            return server;
        }

        /// <summary>Three articles offered to BaseLinker, their VAT, prefixes and rates, and contractor 1 with 10% off group 10.</summary>
        public static void ArrangeArticles()
        {
            // TRUNCATE with CASCADE also empties every table that references these ones, so each
            // test starts from exactly this data. Article 2 is priced 20 EUR, with prefix BOS
            // (1.10) and VAT 8%. Articles 1 and 3 are in PLN with VAT 23%. Only article 1 has a
            // barcode. All three are offered with no product linked yet, and all belong to
            // discount group 10, which contractor 1 gets 10% off.
            Db.Execute(@"TRUNCATE artykul_baselinker, kontrahent_rabat, artykul_kodkreskowy, artykul, kontrahent, s_waluta, s_stawka_vat, s_prefiks, magazyn CASCADE;
                INSERT INTO s_waluta (nr_waluty, symbol, domyslna, kurs_exportowy, kurs_detaliczny) VALUES (1, 'PLN', 'T', 1, 1), (2, 'EUR', 'N', 4.25, 4.30);
                INSERT INTO s_stawka_vat VALUES (1, '23', 23), (2, '8', 8), (3, 'zw', 0);
                INSERT INTO s_prefiks VALUES ('BOS', 1.10, 'T'), ('FIL', 1, 'T');
                INSERT INTO magazyn (nr_magazynu, nazwa, filia_id, glowny_dla_filii) VALUES (1, 'Główny', 1, 'T');
                INSERT INTO kontrahent (kontr_id, skrot, nazwa, filia_id, nr_waluty) VALUES (1, 'ACME', 'ACME Sp. z o.o.', 1, 1);
                INSERT INTO kontrahent_rabat VALUES (1, 10, 10);
                INSERT INTO artykul (art_id, nazwa, prefiks, indeks, prefiks_indeks, producent, opis, waga, nr_stawki_vat, nr_motonet,
                    podstawowa_cena_zbytu, nr_waluty_zbytu, cena_bazowa, nr_waluty_bazowej, nr_grupy_rabatowej, narzut_cena_bazowa) VALUES
                    (1, 'Filtr oleju', 'FIL', '0001', 'FIL0001', 'Filtron', 'Filtr oleju silnikowego', 0.3, 1, 'FIL0001', 100, 1, 60, 1, 10, 'N'),
                    (2, 'Świeca zapłonowa', 'BOS', '0002', 'BOS0002', 'Bosch', 'Świeca', 0.05, 2, 'BOS0002', 20, 2, 12, 1, 10, 'N'),
                    (3, 'Klocki hamulcowe', 'FIL', '0003', 'FIL0003', 'Filtron', 'Klocki', 1.2, 1, 'FIL0003', 150, 1, 90, 1, 10, 'N');
                INSERT INTO artykul_kodkreskowy VALUES (1, '5900000000011', 'EAN');
                INSERT INTO artykul_baselinker (art_id) VALUES (1), (2), (3);");
        }

        public static void Configure()
        {
            // CleanConfig runs first, so nothing a previous test set carries over, such as
            // ContractorId -1 or a BaseUrl with no server behind it. Methods stay undiscovered
            // until a test calls GetStorageList or shows a BaseLinkerForm.
            ConfigLoader.CleanConfig();
            Config.Token = Token;
            Config.BaseUrl = Server.Address;
            Config.DefaultStorageId = BaseLinkerApiServer.StorageId;
            Config.ContractorId = 1;
            Config.Loaded = true;
            // A Windows Forms synchronization context on the test thread makes work posted to it
            // run through this thread's message queue, which WaitFor and modal message boxes pump.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        /// <summary>
        /// Looks up a non-public instance field on the owner's runtime type. Private fields
        /// declared in a base class are not found this way, and GetValue on the null result then
        /// throws. A wrong T fails the cast.
        /// </summary>
        public static T Member<T>(object owner, string name)
            => (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        /// <summary>
        /// Invokes a non-public instance method, here always an event handler given (sender,
        /// EventArgs); an exception thrown inside it comes out wrapped in
        /// TargetInvocationException.
        /// </summary>
        public static void Call(object owner, string method, params object[] args)
            => owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);

        /// <summary>Answers Yes to every message box shown while the action runs, and gives their texts to shown.</summary>
        public static void AnsweringYes(Action action, List<string> shown = null)
        {
            // A Windows Forms timer ticks only while this thread's message loop runs. That loop is
            // provided by a modal box's own loop or by WaitFor's DoEvents, so boxes opened during
            // the action are answered within about 100 ms. Disposing the timer stops the answering
            // once the action returns.
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The open forms are copied to a list because closing a box changes OpenForms.
                    // Each box's text is read from its private msgbox_text field before
                    // DialogResult is set to Yes, which closes a modal form.
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        shown?.Add(Member<string>(box, "msgbox_text"));
                        box.DialogResult = DialogResult.Yes;
                    }
                };
                timer.Start();
                action();
            }
        }

        public static void WaitFor(Func<bool> done)
        {
            // Pumps messages every 20 ms until done is true or 30 seconds pass, then asserts done
            // once more, so a timeout fails the test instead of hanging it.
            var until = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        /// <summary>
        /// Reads one product back by id. When the products object has no entry for the id, the
        /// JObject indexer gives null and so does the cast, which the deletion tests assert on. An
        /// id that is not a number makes int.Parse throw.
        /// </summary>
        public static JObject Product(string productId)
            => (JObject)JObject.Parse(new ProductsCmd().GetProductsData(new GetProductsDataParams { products_ids = new[] { int.Parse(productId) } }).Content)["products"][productId];

        /// <summary>
        /// Returns the new category's id; parentId 0 adds it at the top level. While addCategory is
        /// undiscovered, AddCategory returns null and .Content would throw. It is therefore used
        /// only after GetStorageList, or after a BaseLinkerForm has been shown.
        /// </summary>
        public static int AddCategory(string name, int parentId = 0)
            => JsonConvert.DeserializeObject<AddCategoryResponse>(new CategoriesCmd().AddCategory(new AddCategoryParams(Config.DefaultStorageId, name, null, parentId)).Content).category_id;
    }

    public class BaseLinkerTests
    {
        /// <summary>
        /// Unlike the image tests, GetStorageList is not called here, so each test starts with no
        /// methods discovered and decides when discovery happens.
        /// </summary>
        public BaseLinkerTests()
        {
            BaseLinkerStandIn.ArrangeArticles();
            BaseLinkerStandIn.Configure();
        }

        [Fact]
        public void Window_sends_the_chosen_articles_priced_for_the_contractor_to_the_chosen_category()
        {
            using (var form = new BaseLinkerForm(null))
            {
                form.Show();
                Assert.Contains("getCategories", Config.AvaiableMethods);
                // Showing the form has discovered the methods, so the category can be added now;
                // Refresh(true) comes before the tree is searched for it.
                int category = BaseLinkerStandIn.AddCategory("Oleje");
                form.Refresh(true);
                var articles = BaseLinkerStandIn.Member<ContainerListView>(form, "clvArticlesAvaiableForBaseLinker");
                // All three offered articles are listed, in art_id order.
                Assert.Equal(new[] { "FIL0001", "BOS0002", "FIL0003" }, Enumerable.Range(0, articles.Items.Count).Select(i => articles.Items[i].Text));

                var tree = (TreeView)BaseLinkerStandIn.Member<UcBaseLinkerCategories>(form, "blCategories").Controls[0];
                // The category is looked up among the children of the first root node. The first
                // two articles are selected before the context menu handler runs and the Add item
                // is clicked, and sending lasts until the form is enabled again.
                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Oleje");
                articles.Items[0].Selected = articles.Items[1].Selected = true;
                BaseLinkerStandIn.Call(form, "clvArticlesAvaiableForBaseLinker_PopItemContextMenu", articles, new ContainerListViewEventArgs(MouseButtons.Right));
                BaseLinkerStandIn.Member<ToolStripMenuItem>(form, "AddArticleToolStripMenuItem").PerformClick();
                BaseLinkerStandIn.WaitFor(() => form.Enabled);

                // Only linked rows (non-empty product_id) are joined as art:product:category in
                // art_id order. With none linked, string_agg yields null and Split throws, failing
                // the test there.
                var links = Db.Scalar<string>("SELECT string_agg(art_id || ':' || product_id || ':' || category_id, ' ' ORDER BY art_id) FROM artykul_baselinker WHERE product_id <> ''").Split(' ');
                Assert.Equal(new[] { "1", "2" }, links.Select(l => l.Split(':')[0]));
                Assert.All(links, l => Assert.Equal(category.ToString(), l.Split(':')[2]));
                var filter = BaseLinkerStandIn.Product(links[0].Split(':')[1]);
                var plug = BaseLinkerStandIn.Product(links[1].Split(':')[1]);
                // 100 less 10% at 23%; 20 EUR less 10%, prefix 1.10, at 4.30 and 8%
                Assert.Equal((110.70m, 90.00m, "5900000000011"), ((decimal)filter["price_brutto"], (decimal)filter["price_wholesale_netto"], (string)filter["ean"]));
                // For the plug, 20 less 10% is 18 EUR, and times 1.10 that is 19.80. At 4.30 this
                // gives 85.14 net, and times 1.08 it is 91.9512, so 91.95 gross. The plug's sku is
                // BOS0002.
                Assert.Equal((91.95m, 85.14m, "BOS0002"), ((decimal)plug["price_brutto"], (decimal)plug["price_wholesale_netto"], (string)plug["sku"]));

                var products = BaseLinkerStandIn.Member<ContainerListView>(form, "clvBaseLinkerProducts");
                // Sorting the "name category" texts makes the check independent of list order. The
                // two sent articles leave the offered list, so only article 3 remains.
                Assert.Equal(new[] { "Filtr oleju Oleje", "Świeca zapłonowa Oleje" },
                    Enumerable.Range(0, products.Items.Count).Select(i => products.Items[i].SubItems[0].Text + " " + products.Items[i].SubItems[1].Text).OrderBy(t => t));
                Assert.Equal(1, articles.Items.Count);
            }
        }

        [Fact]
        public void Window_without_a_contractor_reports_the_failed_sending()
        {
            // ContractorId -1, with the static _contractor field of BaseLinkerForm set to null,
            // leaves the form with no contractor. That includes one kept in the static field by an
            // earlier test.
            Config.ContractorId = -1;
            typeof(BaseLinkerForm).GetField("_contractor", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            using (var form = new BaseLinkerForm(null))
            {
                form.Show();
                BaseLinkerStandIn.AddCategory("Zapłon");
                form.Refresh(true);
                var articles = BaseLinkerStandIn.Member<ContainerListView>(form, "clvArticlesAvaiableForBaseLinker");
                var tree = (TreeView)BaseLinkerStandIn.Member<UcBaseLinkerCategories>(form, "blCategories").Controls[0];
                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Zapłon");
                articles.Items[0].Selected = true;
                BaseLinkerStandIn.Call(form, "clvArticlesAvaiableForBaseLinker_PopItemContextMenu", articles, new ContainerListViewEventArgs(MouseButtons.Right));
                var shown = new List<string>();
                // The click and the wait both run inside AnsweringYes, so the box shown during
                // sending is answered and its text recorded. The failure must be reported with
                // exception text, and all three articles must stay offered.
                BaseLinkerStandIn.AnsweringYes(() =>
                {
                    BaseLinkerStandIn.Member<ToolStripMenuItem>(form, "AddArticleToolStripMenuItem").PerformClick();
                    BaseLinkerStandIn.WaitFor(() => form.Enabled);
                }, shown);

                Assert.Contains(shown, text => text.Contains("Exception:"));
                Assert.Equal(3, articles.Items.Count);
            }
        }

        [Fact]
        public void Window_deletes_the_chosen_product_and_clears_its_link()
        {
            // No form is shown before these calls, so GetStorageList is called first to discover
            // the methods they need.
            new CategoriesCmd().GetStorageList();
            int category = BaseLinkerStandIn.AddCategory("Hamulce");
            var added = JsonConvert.DeserializeObject<AddProductResponse>(new ProductsCmd().AddProduct(
                new AddProductParams(Config.DefaultStorageId, "Klocki hamulcowe", category)).Content);
            // Article 3 is linked by hand to the new product, so the form lists it among the
            // BaseLinker products.
            Db.Execute("UPDATE artykul_baselinker SET product_id = :p, category_id = :c WHERE art_id = 3", new { p = added.product_id.ToString(), c = category.ToString() });
            using (var form = new BaseLinkerForm(null))
            {
                form.Show();
                var products = BaseLinkerStandIn.Member<ContainerListView>(form, "clvBaseLinkerProducts");
                products.Items[0].Selected = true;
                BaseLinkerStandIn.Call(form, "clvBaseLinkerProducts_PopItemContextMenu", products, new ContainerListViewEventArgs(MouseButtons.Right));

                // With the service down the reply is empty: the error is reported and the link stays
                Config.BaseUrl = $"http://127.0.0.1:{Loopback.FreePort()}/";
                var shown = new List<string>();
                BaseLinkerStandIn.AnsweringYes(() => BaseLinkerStandIn.Member<ToolStripMenuItem>(form, "DeleteProductToolStripMenuItem").PerformClick(), shown);
                // A failed delete must leave the link row unchanged.
                Assert.Contains(shown, text => text.Contains("Exception:"));
                Assert.Equal(added.product_id.ToString(), Db.Scalar<string>("SELECT product_id FROM artykul_baselinker WHERE art_id = 3"));

                Config.BaseUrl = BaseLinkerStandIn.Server.Address;
                // With the address restored, the list is refreshed and the product selected again
                // before the delete is repeated.
                form.Refresh(true);
                products.Items[0].Selected = true;
                BaseLinkerStandIn.Call(form, "clvBaseLinkerProducts_PopItemContextMenu", products, new ContainerListViewEventArgs(MouseButtons.Right));
                BaseLinkerStandIn.AnsweringYes(() => BaseLinkerStandIn.Member<ToolStripMenuItem>(form, "DeleteProductToolStripMenuItem").PerformClick());

                Assert.Equal("", Db.Scalar<string>("SELECT product_id || category_id FROM artykul_baselinker WHERE art_id = 3"));
                Assert.Null(BaseLinkerStandIn.Product(added.product_id.ToString()));
                Assert.Equal(0, products.Items.Count);
                Assert.Equal(3, BaseLinkerStandIn.Member<ContainerListView>(form, "clvArticlesAvaiableForBaseLinker").Items.Count);
            }
        }

        [Fact]
        public void Settings_form_saves_the_settings_to_the_file()
        {
            ConfigLoader.SaveToJsonFile();
            using (var form = new BaseLinkerConfigForm())
            {
                form.Show();
                BaseLinkerStandIn.Member<TextBox>(form, "tbMainCategoryName").Text = "Sklep";
                BaseLinkerStandIn.Member<CheckBox>(form, "cbNormalizeImagesBeforeUpload").Checked = true;
                BaseLinkerStandIn.Member<Button>(form, "btnSave").PerformClick();
            }
            var saved = JObject.Parse(File.ReadAllText(ConfigLoader.ConfigFilePath));
            Assert.Equal((BaseLinkerStandIn.Token, BaseLinkerStandIn.Server.Address, "Sklep", true),
                ((string)saved["Token"], (string)saved["BaseUrl"], (string)saved["MainCategoryname"], (bool)saved["NormalizeImagesBeforeUpload"]));
        }

        [Fact]
        public void No_settings_file_gives_the_error_reply_and_writes_the_default_file()
        {
            // With the file deleted before loading, the storage list request gives a ResponseError
            // object as its Content. A default file, whose BaseUrl is the public API address, is
            // written in its place.
            File.Delete(ConfigLoader.ConfigFilePath);
            ConfigLoader.Config_FromJson();

            var reply = (ResponseError)new CategoriesCmd().GetStorageList().Content;

            Assert.Equal(("ERROR", "NO_CONFIG_FILE"), (reply.status, reply.error_code));
            Assert.Equal("https://api.baselinker.com/connector.php", (string)JObject.Parse(File.ReadAllText(ConfigLoader.ConfigFilePath))["BaseUrl"]);
        }

        [Fact]
        public void A_method_not_yet_discovered_is_not_sent()
        {
            Assert.Null(new CategoriesCmd().AddCategory(new AddCategoryParams(Config.DefaultStorageId, "Nie wysłana")));

            new CategoriesCmd().GetStorageList();

            Assert.Contains("addCategory", Config.AvaiableMethods);
            var categories = JsonConvert.DeserializeObject<GetCategoriesResponse>(new CategoriesCmd().GetCategories(new GetCategoriesParams(Config.DefaultStorageId)).Content);
            Assert.DoesNotContain(categories.categories, c => c.name == "Nie wysłana");
        }

        [Theory]
        [InlineData(12.125, 0, 12.13, 12.13)]
        [InlineData(8.13, 23, 10.00, 8.13)]
        public void Gross_price_is_the_net_price_with_tax_rounded_half_away_from_zero(decimal net, int taxRate, float gross, float wholesale)
        {
            // 12.125 at 0% gives 12.13, where rounding half to even would give 12.12. 8.13 at 23%
            // is 9.9999, which rounds to 10.00 gross, while the wholesale net price stays 8.13.
            var product = new Product { TaxRate = taxRate };
            product.SetPrices(new ArticlePrice { CustomerPrice = net });
            Assert.Equal((gross, wholesale), (product.PriceBrutto, product.PriceWholesaleNetto));
        }

        [Fact]
        public void Client_adds_lists_and_deletes_categories()
        {
            // GetStorageList comes first so addCategory is discovered. The child must be listed
            // with its parent's id, and must be gone after DeleteCategory.
            new CategoriesCmd().GetStorageList();
            int parent = BaseLinkerStandIn.AddCategory("Filtry");
            int child = BaseLinkerStandIn.AddCategory("Powietrza", parent);

            Func<Category[]> categories = () => JsonConvert.DeserializeObject<GetCategoriesResponse>(
                new CategoriesCmd().GetCategories(new GetCategoriesParams(Config.DefaultStorageId)).Content).categories;
            Assert.Contains(categories(), c => c.category_id == child && c.parent_id == parent && c.name == "Powietrza");

            new CategoriesCmd().DeleteCategory(new DeleteCategoryParams(Config.DefaultStorageId, child));
            Assert.DoesNotContain(categories(), c => c.category_id == child);
        }

        [Fact]
        public void Client_adds_lists_and_deletes_products_and_variants()
        {
            new CategoriesCmd().GetStorageList();
            int category = BaseLinkerStandIn.AddCategory("Akumulatory");
            var cmd = new ProductsCmd();
            // The product is added with SKU and gross price, and a variant is then added to it.
            // Listing with a category_id filter must return this product alone.
            string id = JsonConvert.DeserializeObject<AddProductResponse>(cmd.AddProduct(
                new AddProductParams(Config.DefaultStorageId, "Akumulator 60Ah", category) { SKU = "AKU60", PriceBrutto = 400 }).Content).product_id.ToString();
            string variant = (string)JObject.Parse(cmd.AddProductVatiant(new AddProductVatiantParams
                { StorageId = Config.DefaultStorageId, product_id = id, name = "Lewy plus", quantity = 2, price_brutto = 410 }).Content)["variant_id"];

            var list = JsonConvert.DeserializeObject<GetProductListResponse>(cmd.GetProductsList(new GetProductsListParams(Config.DefaultStorageId, null,
                new DalraRo.Integrations.BaseLinker.Parameters.Filters.Filters { category_id = category.ToString() })).Content);
            Assert.Equal(new[] { "Akumulator 60Ah" }, list.GetProducts().Select(p => p.Name));
            Assert.Equal(("AKU60", 400f, "Lewy plus"), ((string)BaseLinkerStandIn.Product(id)["sku"], (float)BaseLinkerStandIn.Product(id)["price_brutto"], (string)BaseLinkerStandIn.Product(id)["variants"][0]["name"]));

            // Deleting the variant leaves an empty variants array, and deleting the product makes
            // Product return null.
            cmd.DeleteProductVariant(new DeleteProductVariantParams(Config.DefaultStorageId, id, variant));
            Assert.Empty(BaseLinkerStandIn.Product(id)["variants"]);
            cmd.DeleteProduct(new DeleteProductParams(Config.DefaultStorageId, id));
            Assert.Null(BaseLinkerStandIn.Product(id));
        }

        [Fact]
        public void Client_updates_and_reads_quantities_and_prices()
        {
            new CategoriesCmd().GetStorageList();
            var cmd = new ProductsCmd();
            int id = JsonConvert.DeserializeObject<AddProductResponse>(cmd.AddProduct(new AddProductParams(Config.DefaultStorageId, "Żarówka H7", 0)).Content).product_id;

            // The last three ProductUpdatePrice arguments must come back as price_brutto 24.6,
            // price_wholesale_netto 20 and tax_rate 23.
            cmd.UpdateProductsQuantity(new UpdateProductsQuantityParams(new List<ProductUpdateQuantity> { new ProductUpdateQuantity(id.ToString(), 0, 7) }) { StorageId = Config.DefaultStorageId });
            cmd.UpdateProductsPrices(new UpdateProductsPricesParams { StorageId = Config.DefaultStorageId, products = new[] { new ProductUpdatePrice(id, null, 24.6f, 20f, 23) } });

            // Each listing covers all products, and Single requires exactly one entry for this id
            // in each.
            var quantity = JObject.Parse(cmd.GetProductsQuantity(new GetProductsQuantityParams(Config.DefaultStorageId, null)).Content)["products"].Single(p => (int)p["product_id"] == id);
            var prices = JObject.Parse(cmd.GetProductsPrices(new GetProductsPricesParams(Config.DefaultStorageId, null)).Content)["products"].Single(p => (int)p["product_id"] == id);
            Assert.Equal((7, 24.6m, 20m, 23), ((int)quantity["quantity"], (decimal)prices["price_brutto"], (decimal)prices["price_wholesale_netto"], (int)prices["tax_rate"]));
        }
    }
}
