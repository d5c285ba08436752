using DalraRo.Integrations.BaseLinker.Parameters.Products;
using RestSharp;

namespace DalraRo.Integrations.BaseLinker.Cmd
{
    /// <summary>
    /// Product commands; each method sends its params under a fixed API method name and returns the
    /// raw response without checking it.
    /// </summary>
    public class ProductsCmd : CommandExecuter
    {
        /// <summary>
        /// Metoda pobiera pełny zestaw danych o produkcie. 
        /// </summary>
        /// <param name="param">Parametry, wykorzystuje <see cref="GetProductsDataParams"/></param>
        public IRestResponse GetProductsData(GetProductsDataParams param)
        {
            // The response is left undecoded; ProductHelper.GetProducts deserializes it as
            // GetProductDataResponse.
            return ExecuteRequest(param, "getProductsData");
        }

        /// <summary>
        /// Metoda pobiera listę produktów z magazynu.  
        /// </summary>
        /// <param name="param">Parametry, wykorzystuje <see cref="GetProductsListParams"/></param>
        public IRestResponse GetProductsList(GetProductsListParams param)
        {
            return ExecuteRequest(param, "getProductsList");
        }

        /// <summary>
        /// Metoda pozwala odpytać magazyn o stany magazynowe produktów.  
        /// </summary>
        /// <param name="param">Parametry, wykorzystuje <see cref="GetProductsQuantityParams"/></param>
        public IRestResponse GetProductsQuantity(GetProductsQuantityParams param)
        {
            return ExecuteRequest(param, "getProductsQuantity");
        }

        /// <summary>
        /// Metoda pobiera ceny produktów z danego magazynu. 
        /// </summary>
        /// <param name="param">Parametry, wykorzystuje <see cref="GetProductsPricesParams"/></param>
        public IRestResponse GetProductsPrices(GetProductsPricesParams param)
        {
            return ExecuteRequest(param, "getProductsPrices");
        }

        /// <summary>
        /// Tworzy lub podmienia produkt na magazynie.  
        /// </summary>
        /// <param name="param">Parametry, wykorzystuje <see cref="AddProductParams"/></param>
        public IRestResponse AddProduct(AddProductParams param)
        {
            // Also used by ProductHelper.SendImages to upload images for an existing product.
            return ExecuteRequest(param, "addProduct");
        }

        /// <summary>
        /// Tworzy lub podmienia wariant produktu na magazynie.  
        /// </summary>
        /// <param name="param">Parametry, wykorzystuje <see cref="AddProductVatiantParams"/></param>
        public IRestResponse AddProductVatiant(AddProductVatiantParams param)
        {
            // The C# name is spelled Vatiant, but the API method string is addProductVariant;
            // renaming the method does not change the request.
            return ExecuteRequest(param, "addProductVariant");
        }

        /// <summary>
        /// Metoda umożliwia aktualizację stanów produktów na magazynie. 
        /// </summary>
        /// <param name="param">Parametry, wykorzystuje <see cref="UpdateProductsQuantityParams"/></param>
        public IRestResponse UpdateProductsQuantity(UpdateProductsQuantityParams param)
        {
            return ExecuteRequest(param, "updateProductsQuantity");
        }

        /// <summary>
        /// Metoda umożliwia zmianę cen produktów na magazynie.
        /// </summary>
        /// <param name="param">Parametry, wykorzystuje <see cref="UpdateProductsPricesParams"/></param>
        public IRestResponse UpdateProductsPrices(UpdateProductsPricesParams param)
        {
            return ExecuteRequest(param, "updateProductsPrices");
        }
        /// <summary>
        /// Zalecane jest, aby zamiast usuwania produktów z magazynu zmieniać status produktu na „usunięty”, używając w tym celu metody <see cref="AddProduct(AddProductParams)"/>.  
        /// </summary>
        /// <param name="param">Parametry, wykorzystuje <see cref="DeleteProductParams"/></param>
        public IRestResponse DeleteProduct(DeleteProductParams param)
        {
            // This removes the product for good; the summary suggests marking it as deleted
            // through AddProduct instead.
            return ExecuteRequest(param, "deleteProduct");
        }

        /// <summary>
        /// Usuwa WARIANT produktu z magazynu.  
        /// </summary>
        /// <param name="param">Parametry, wykorzystuje <see cref="DeleteProductVariantParams"/></param>
        public IRestResponse DeleteProductVariant(DeleteProductVariantParams param)
        {
            return ExecuteRequest(param, "deleteProductVariant");
        }
    }
}
