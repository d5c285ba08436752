/*
 * Reply shapes for adding a category, adding a product and fetching product data, each inheriting
 * the status field from ResponseBase; the product replies also read storage_id through
 * ProductResponseBase.
 */
using Newtonsoft.Json;
using DalraRo.Integrations.BaseLinker.Interface;
using System.Collections.Generic;
using System.Linq;

namespace DalraRo.Integrations.BaseLinker.Entities.Response
{
    public class AddCategoryResponse : CategoriesResponseBase
    {
        [JsonProperty(PropertyName = "category_id")]
        public int category_id { get; set; }
    }

    public class AddProductResponse : ProductResponseBase
    {
        [JsonProperty(PropertyName = "product_id")]
        public int product_id { get; set; }

        [JsonProperty(PropertyName = "warnings")]
        public Warnings warnings { get; set; }
    }

    public class GetProductDataResponse : ProductResponseBase
    {
        [JsonProperty(PropertyName = "products")]
        public Dictionary<string, ProductJson> Products { get; set; }

        public IEnumerable<IProduct> GetProducts()
        {
            // Only the dictionary values are returned, so the keys are lost. Each ProductJson is
            // exposed as IProduct, and a null Products makes the call throw.
            return Products.Select(x => x.Value).AsEnumerable();
        }
    }

    /// <summary>
    /// POst GetProductDta
    /// </summary>
    public class ProductResponseBase : ResponseBase
    {
        [JsonProperty(PropertyName = "storage_id")]
        public virtual string StorageId { get; set; }
    }
}
