/*
 * Builds the parameters for a product quantity update. The given ProductUpdateQuantity items are
 * copied into an array, and ToJson sends each item as a bare list of its values, next to the
 * storage_id held by the base class.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DalraRo.Integrations.BaseLinker.Entities;
using DalraRo.Integrations.BaseLinker.Parameters.Filters;
using DalraRo.Integrations.BaseLinker.Parameters.Products.Update;
using System.Collections.Generic;
using System.Linq;

namespace DalraRo.Integrations.BaseLinker.Parameters.Products
{
    public class UpdateProductsQuantityParams : BaseLinkerRequestParams
    {
        [JsonProperty(PropertyName = "products")]
        public Update.ProductUpdateQuantity[] products { get; set; }

        public UpdateProductsQuantityParams(ICollection<ProductUpdateQuantity> products)
        {
            // A null collection throws here on Count.
            this.products = new Update.ProductUpdateQuantity[products.Count];
            this.products = products.ToArray();
        }

        /// <summary>
        /// Each product is reduced to its values alone, in declaration order, e.g. ["12",0,5], so
        /// the key names are dropped.
        /// </summary>
        public override string ToJson()
        {


            List<List<JToken>> finalArray = JArray.FromObject(products).Select(x => x.Values().ToList()).ToList();
        // The output holds only the products list and storage_id; no other fields are sent.
        return  JsonConvert.SerializeObject(new JObject() { 
                     { "products",JToken.FromObject(finalArray)}, 
                     {"storage_id",StorageId }});
                    
        

        }
    }
}
