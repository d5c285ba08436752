using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using DalraRo.Integrations.BaseLinker;
using DalraRo.Integrations.BaseLinker.Cmd;
using DalraRo.Integrations.BaseLinker.Entities;
using DalraRo.Integrations.BaseLinker.Entities.Response;
using DalraRo.Integrations.BaseLinker.GUI.Controls;
using DalraRo.Integrations.BaseLinker.GUI.Forms;
using DalraRo.Integrations.BaseLinker.Helpers;
using DalraRo.Integrations.BaseLinker.Parameters.Products;
using Newtonsoft.Json;
using Xunit;

namespace DalraRo.Tests
{
    public class BaseLinkerImagesTests
    {
        public BaseLinkerImagesTests()
        {
            BaseLinkerStandIn.ArrangeArticles();
            BaseLinkerStandIn.Configure();
            new CategoriesCmd().GetStorageList();
        }

        /// <summary>A product in the stand-in with images of the given colours (one letter each, R/G/B).</summary>
        private static string AddProduct(string colours)
        {
            // Each letter becomes "data:" plus the base64 of its PNG, so "RGB" gives three images
            // in that order and "" gives a product with none. The product goes to category 0 with
            // tax rate 23. Its id is returned as a string because Product, Colours and OpenImages
            // take string ids.
            var images = colours.Select(c => "data:" + Convert.ToBase64String(File.ReadAllBytes(ImageFile(c)))).ToArray();
            return JsonConvert.DeserializeObject<AddProductResponse>(new ProductsCmd().AddProduct(
                new AddProductParams(Config.DefaultStorageId, "Żarówka", 0) { Images = images, TaxRate = 23 }).Content).product_id.ToString();
        }

        private static string ImageFile(char colour)
        {
            // The path depends only on the letter, so repeated calls rewrite one 40 x 30 file per
            // colour instead of adding new files.
            string path = Path.Combine(Path.GetTempPath(), $"dalraro-{colour}.png");
            using (var bitmap = new Bitmap(40, 30))
            {
                // Any letter other than R and G gives blue. Lime is used rather than Color.Green
                // because Green has a green channel of exactly 128, which the > 128 test in
                // Colours would read as B.
                using (var g = Graphics.FromImage(bitmap))
                    g.Clear(colour == 'R' ? Color.Red : colour == 'G' ? Color.Lime : Color.Blue);
                bitmap.Save(path, ImageFormat.Png);
            }
            return path;
        }

        /// <summary>The colours of the product's images as the stand-in serves them, in order.</summary>
        private static string Colours(string productId)
            => string.Concat(BaseLinkerStandIn.Product(productId)["images"].Select(url =>
            {
                // Every image is downloaded from its served URL and decoded. The images are
                // single-colour, so pixel (1, 1) stands for the whole picture.
                using (var bitmap = new Bitmap(new MemoryStream(new WebClient().DownloadData((string)url))))
                {
                    Color c = bitmap.GetPixel(1, 1);
                    // Red is tested before green. A red pixel (255, 0, 0) gives R, and lime (0,
                    // 255, 0) gives G. Anything with neither channel above 128, such as blue (0,
                    // 0, 255), gives B.
                    return c.R > 128 ? 'R' : c.G > 128 ? 'G' : 'B';
                }
            }));

        /// <summary>The product's edit form on its image tab.</summary>
        private static BaseLinkerEditDetailsProductForm OpenImages(string productId)
        {
            // GetProducts must return exactly one product for the single id, or Single throws. The
            // form is shown before its private tabControl is switched to the tpImages page. It is
            // returned undisposed, so the caller's using block owns it.
            var form = new BaseLinkerEditDetailsProductForm(ProductHelper.GetProducts(new[] { productId }.ToList()).Single());
            form.Show();
            var tabs = BaseLinkerStandIn.Member<TabControl>(form, "tabControl");
            tabs.SelectedTab = tabs.TabPages["tpImages"];
            return form;
        }

        /// <summary>Sends the local images of the given colours from the image tab.</summary>
        private static void Send(UcBaseLinkerImageManager manager, string colours)
        {
            // The source gallery is filled from LocalSourceImages, so that assignment has to come
            // first. Every entry of ImagesInfo is then copied into the selection, and the private
            // AddImageToBaseLinker button is clicked to send them.
            manager.LocalSourceImages = colours.Select(ImageFile).ToArray();
            var source = BaseLinkerStandIn.Member<UcPictureGallery>(manager, "picGalSource");
            source.SelectedImagesInformation.AddRange(source.ImagesInfo.Values);
            BaseLinkerStandIn.Member<Button>(manager, "AddImageToBaseLinker").PerformClick();
        }

        private static void Select(UcBaseLinkerImageManager manager, int index)
        {
            // Finds the one picture box in the BaseLinker gallery whose Tag is a
            // PictureGalleryImageInformation with the given index; Single throws if none or
            // several match. Indexes start at 0, as the first test shows for a product with one
            // image.
            var box = BaseLinkerStandIn.Member<UcPictureGallery>(manager, "picGalBaseLinker").Controls.Cast<Control>()
                .Single(c => (c.Tag as PictureGalleryImageInformation)?.Index == index);
            // Selected is a public instance field of the box, which GetField without binding flags
            // finds; it is set directly, with no click.
            box.GetType().GetField("Selected").SetValue(box, true);
        }

        [Fact]
        public void Edit_form_shows_an_article_priced_for_the_contractor_and_a_product_with_its_images()
        {
            using (new BaseLinkerForm(null)) { }
            var categories = new UcBaseLinkerCategories();
            categories.LoadCategoriesTree();
            using (var form = new BaseLinkerEditDetailsProductForm(1, categories.SelectedCategory) { Categories = categories.Categories })
            {
                var article = BaseLinkerStandIn.Member<UcBaseLinkerProductEditDetails>(form, "ucProductDetailsTab").Article;
                // Article 1 costs 100 PLN. Less the contractor's 10% group discount that is 90
                // net, and times 1.23 it gives the 110.70 gross expected here.
                Assert.Equal(("Filtr oleju", "FIL0001", 110.70f, 0), (article.Name, article.SKU, article.PriceBrutto, article.CategoryId));
            }

            // The product has one green image. The gallery must show a single entry at index 0
            // whose original file exists, and both the details tab and the image tab must have a
            // temp file for the main image.
            string productId = AddProduct("G");
            using (var form = OpenImages(productId))
            {
                var manager = BaseLinkerStandIn.Member<UcBaseLinkerImageManager>(form, "ucImageManagerTab");
                var details = BaseLinkerStandIn.Member<UcBaseLinkerProductEditDetails>(form, "ucProductDetailsTab");
                Assert.Equal("Żarówka", details.Article.Name);
                var shown = BaseLinkerStandIn.Member<UcPictureGallery>(manager, "picGalBaseLinker").ImagesInfo.Values.Single();
                Assert.Equal((0, true), (shown.Index, File.Exists(shown.OriginalPath)));
                Assert.True(File.Exists(details.MainImageInfo.TempPath));
                Assert.True(File.Exists(manager.MainImageInfo.TempPath));
            }
        }

        [Fact]
        public void Sending_local_images_gives_the_product_them_and_keeps_them_after_a_tab_switch()
        {
            // The product starts with no images, so the sent ones are the only images it has.
            string productId = AddProduct("");
            using (var form = OpenImages(productId))
            {
                var manager = BaseLinkerStandIn.Member<UcBaseLinkerImageManager>(form, "ucImageManagerTab");
                Send(manager, "RG");

                Assert.Equal("RG", Colours(productId));
                Assert.Equal(BaseLinkerStandIn.Product(productId)["images"].Select(u => (string)u), manager.BaseLinkerProductImages);

                var tabs = BaseLinkerStandIn.Member<TabControl>(form, "tabControl");
                // Leaving the image tab and coming back must not lose the two sent images: sending
                // B afterwards has to append to them, giving RGB.
                tabs.SelectedTab = tabs.TabPages["tpGeneral"];
                tabs.SelectedTab = tabs.TabPages["tpImages"];
                Send(manager, "B");
                Assert.Equal("RGB", Colours(productId));
            }
        }

        [Fact]
        public void Update_sends_the_category_changed_on_the_details_tab_and_keeps_the_images()
        {
            // The new category is added before the categories tree is loaded, so the combo on the
            // details tab offers it.
            int lighting = BaseLinkerStandIn.AddCategory("Oświetlenie");
            string productId = AddProduct("G");
            var categories = new UcBaseLinkerCategories();
            categories.LoadCategoriesTree();
            using (var form = new BaseLinkerEditDetailsProductForm(ProductHelper.GetProducts(new[] { productId }.ToList()).Single()) { Categories = categories.Categories })
            {
                var details = BaseLinkerStandIn.Member<UcBaseLinkerProductEditDetails>(form, "ucProductDetailsTab");
                var combo = BaseLinkerStandIn.Member<ComboBox>(details, "cbCategory");
                // The article held before the change is kept, to check afterwards that the update
                // replaced it with another object.
                var sent = details.Article;
                combo.SelectedItem = combo.Items.Cast<Category>().Single(c => c.category_id == lighting);
                BaseLinkerStandIn.Call(details, "btnChangeCategory_Click", null, EventArgs.Empty);
                BaseLinkerStandIn.Call(form, "btnUpdate_Click", null, EventArgs.Empty);

                var product = BaseLinkerStandIn.Product(productId);
                Assert.Equal((lighting, "Żarówka", 23), ((int)product["category_id"], (string)product["name"], (int)product["tax_rate"]));
                Assert.Equal("G", Colours(productId));
                Assert.NotSame(sent, details.Article);
            }
        }

        [Fact]
        public void Setting_the_main_image_and_deleting_one_re_send_the_right_images()
        {
            string productId = AddProduct("RGB");
            using (var form = OpenImages(productId))
            {
                var manager = BaseLinkerStandIn.Member<UcBaseLinkerImageManager>(form, "ucImageManagerTab");
                // Index 2 of RGB is the blue image. Setting it as main moves it to the front while
                // the others keep their order, giving BGR.
                Select(manager, 2);
                BaseLinkerStandIn.Call(manager, "setAsMainImageToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal("BGR", Colours(productId));

                // After the reorder, index 1 is green. Deleting it asks for confirmation, which
                // AnsweringYes gives, and leaves BR.
                Select(manager, 1);
                BaseLinkerStandIn.AnsweringYes(() => BaseLinkerStandIn.Call(manager, "deleteImageFromBaseLinkerToolStripMenuItem_Click", null, EventArgs.Empty));
                Assert.Equal("BR", Colours(productId));
            }
        }

        [Fact]
        public void Image_strings_are_told_apart_and_give_their_index()
        {
            // Only the BaseLinker upload host counts as BaseLinkerUrl, while another http address
            // is a plain Url. A file that exists on disk is LocalFile, and a bare word matches
            // nothing.
            Assert.Equal(ImageStringType.BaseLinkerUrl, ImageHelpers.GetImageStringType("https://upload.cdn.baselinker.com/bl_1/7_3.jpg"));
            Assert.Equal(ImageStringType.Url, ImageHelpers.GetImageStringType("http://example.com/7_3.jpg"));
            Assert.Equal(ImageStringType.LocalFile, ImageHelpers.GetImageStringType(ImageFile('R')));
            Assert.Equal(ImageStringType.NotRecognized, ImageHelpers.GetImageStringType("brak"));

            // 7_3 gives 3 and 7 with no suffix gives 0. Both 7_16 and a bare file name that is not
            // a BaseLinker URL give -1.
            Assert.Equal(new[] { 3, 0, -1, -1 }, new[] { "https://upload.cdn.baselinker.com/bl_1/7_3.jpg", "https://upload.cdn.baselinker.com/bl_1/7.jpg",
                "https://upload.cdn.baselinker.com/bl_1/7_16.jpg", "7_3.jpg" }.Select(ImageHelpers.GetBaseLinkerImageIndex));
        }

        [Fact]
        public void Normalising_shrinks_a_large_image_to_a_jpeg_within_the_limits_and_keeps_the_original()
        {
            string original = Path.Combine(Path.GetTempPath(), "dalraro-large.png");
            // A blank 3000 x 1000 PNG, wider than the 2560 the result is checked against.
            new Bitmap(3000, 1000).Save(original, ImageFormat.Png);

            // The normalised copy goes to the second path. Width 3000 shrinks to 2560, a factor of
            // about 0.8533, so height 1000 becomes 853. The copy must be a JPEG, while the
            // original file keeps its 3000 width.
            string normalised = ImageHelpers.NormalizeImage(original, original + ".temp");

            using (var image = Image.FromFile(normalised))
                Assert.Equal((2560, 853, ImageFormat.Jpeg.Guid), (image.Width, image.Height, image.RawFormat.Guid));
            using (var image = Image.FromFile(original))
                Assert.Equal(3000, image.Width);
        }
    }
}
