/*
 * Holds helpers for product calls to the remote service. GetProducts fetches product data for a
 * list of string ids. SendImages uploads image file paths through an add-product request and
 * reduces the reply to an id or a message, using ResponseHelper to format errors and warnings.
 * Both calls create a new ProductsCmd, deserialize the response content with Json.NET and compare
 * Status with SUCCESS. GenerateTree turns a flat collection into lazy nested TreeItem nodes by
 * matching parent ids.
 */
using Newtonsoft.Json;
using DalraRo.Integrations.BaseLinker.Cmd;
using DalraRo.Integrations.BaseLinker.Entities.Response;
using DalraRo.Integrations.BaseLinker.Interface;
using DalraRo.Integrations.BaseLinker.Parameters.Products;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;

namespace DalraRo.Integrations.BaseLinker.Helpers
{
    /// <summary>
    /// Pomocnicza biblioteka dla Produktów
    /// </summary>
    public static class ProductHelper
    {
        /// <summary>
        /// Returns null when the reply can't be deserialized or its status isn't SUCCESS.
        /// </summary>
        public static IEnumerable<IProduct> GetProducts(List<string> productsIds)
        {
            GetProductsDataParams getProductsDataParams = new GetProductsDataParams();

            List<int> products_ids = new List<int>();

            foreach (var productId in productsIds)
            {
                // Ids that don't parse as int are silently dropped, so ["12", "abc", "7"] requests
                // only 12 and 7.
                if (int.TryParse(productId, out int result))
                {
                    products_ids.Add(result);
                }
            }

            getProductsDataParams.products_ids = products_ids.ToArray();

            ProductsCmd cmd = new ProductsCmd();

            var response = cmd.GetProductsData(getProductsDataParams);

            var products = JsonConvert.DeserializeObject<GetProductDataResponse>(response.Content);

            if (products?.Status == Status.SUCCESS)
            {
                return products.GetProducts();
            }
            return null;
        }
        /// <summary>
        /// Wysyla obrazy na serwer BaseLinker.
        /// </summary>
        /// <param name="images">tablica ścieżek do <b>PLIKU!</b></param>
        /// <param name="productId">Id produktu</param>
        /// <param name="storageId">Id Magazynu</param>
        /// <returns></returns>
        public static string SendImages(string[] images, string productId, string storageId = "")
        {
            // All image paths and the optional storage id go into a single add-product request for
            // the given product.
            AddProductParams addProductParams = new AddProductParams(productId, images, storageId);

            ProductsCmd cmd = new ProductsCmd();

            var response = cmd.AddProduct(addProductParams);

            AddProductResponse productResponse = JsonConvert.DeserializeObject<AddProductResponse>(response.Content);

            // A non-SUCCESS or unparsable reply yields error text, so the caller receives a
            // message string instead of an id.
            if (productResponse?.Status != Status.SUCCESS)
            {
                return ResponseHelper.HandleErrorResponse(response);
            }

            // Image warnings take precedence over the id; the id is returned only from a success
            // with no image warnings.
            if (productResponse?.warnings.Images.Count() != 0)
            {
                return ResponseHelper.HandleWarningResponse(productResponse.warnings);
            }

            return productResponse.product_id.ToString();
        }
    }

    /// <summary>
    /// Helper klasy wykorzystywanej do generowania drzew
    /// </summary>
    public static class BaseLinkerHelpers
    {

        /// <summary>
        /// Pozwala wygenerować Kaskadową liste drzewiastą
        /// https://stackoverflow.com/questions/30053923/linq-to-build-a-tree-of-objects-which-then-needs-to-be-serialized-in-json
        /// </summary>
        /// <typeparam name="T">typ danych kolekcji</typeparam>
        /// <typeparam name="K">typ pola powiązania pomiędzy kolekcjami</typeparam>
        /// <param name="collection">kolekcja danych</param>
        /// <param name="category_id">Pole id</param>
        /// <param name="parent_id">Pole parent_id będące w ścisłych relacjach z id pierwszej kolekcji</param>
        /// <param name="root_id">wartość id ostatniej kategorii nad którą wykonana zostanie operacja</param>
        /// <returns>kolekcja Obiektów <see cref="TreeItem{T}"/></returns>
        public static IEnumerable<TreeItem<T>> GenerateTree<T, K>(this IEnumerable<T> collection, Func<T, K> category_id, Func<T, K> parent_id, K root_id = default(K))
        {
            // Each level rescans the whole collection for items whose parent equals root_id and
            // recurses with the item's own id as the new root. Children are lazy, so every
            // enumeration repeats the scan. With the default root_id, the top-level items are
            // those whose parent id is default(K), e.g. 0 for int.
            foreach (var c in collection.Where(c => parent_id(c).Equals(root_id)))
            {
                yield return new TreeItem<T>
                {
                    Item = c,
                    Children = collection.GenerateTree(category_id, parent_id,category_id(c))
                };
            }
        }
    }

    /// <summary>
    /// Pomocnicza klasa reprezentująca węzeł drzewa
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class TreeItem<T>
    {
        public T Item { get; set; }
        public IEnumerable<TreeItem<T>> Children { get; set; }
    }

    public static class ResponseHelper
    {
        /// <summary>
        /// Builds one timestamped line: the service error code and message when the cast of the
        /// content yields a ResponseError, otherwise the transport exception type and message.
        /// </summary>
        public static string HandleErrorResponse(IRestResponse errorResponse)
        {
            ResponseError response = (ResponseError)errorResponse.Content;

            StringBuilder stringBuilder = new StringBuilder();

            if (response != null)
            {
                stringBuilder.Append($"{DateTime.Now} {response.error_code} : {response.error_message}");
            }
            else
            {
                stringBuilder.Append($"{DateTime.Now} Exception:{errorResponse.ErrorException.GetType().ToString()} , Message:{errorResponse.ErrorMessage}");
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// The header is appended without a line break, so the first "key : value" warning
        /// continues the header line and each later warning gets its own line.
        /// </summary>
        public static string HandleWarningResponse(Warnings warning)
        {
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.Append($"{DateTime.Now} Ostrzeżenie :");

            foreach (var warn in warning.Images)
            {
                stringBuilder.AppendLine($"{warn.Key} : {warn.Value}");
            }

            return stringBuilder.ToString();
        }
    }
}
