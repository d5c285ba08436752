/*
 * Builds the add-product request body. Every product property is stored on an inner ProductJson
 * object, and this class only forwards to it. ToJson serialises that inner object instead of this
 * class and adds the storage id as the first key, under the JSON name read from the base StorageId
 * attribute. The constructors cover three cases: an empty object, a new product with storage, name
 * and category, and an existing product id with images, where an empty storage id falls back to
 * Config.DefaultStorageId.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DalraRo.Integrations.BaseLinker.Entities;
using DalraRo.Integrations.BaseLinker.Interface;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalraRo.Integrations.BaseLinker.Parameters.Products
{
    /// <summary>
    ///  Prarmetry wymagane do wysywania cyklicznego requesta  do add_product
    /// </summary>
    public class AddProductParams : BaseLinkerRequestParams, IProduct
    {
        /// <summary>
        /// Each constructor creates this before setting any property, because every property below
        /// reads and writes through it.
        /// </summary>
        private ProductJson  _productJson;
        /// <summary>
        /// These properties hold no state of their own; the values live only in _productJson, which
        /// is what ToJson sends.
        /// </summary>
        public string Id { get { return _productJson.Id; } set { _productJson.Id = value; } }
        public string EAN { get { return _productJson.EAN; } set { _productJson.EAN = value; } }
        public string SKU { get { return _productJson.SKU; } set { _productJson.SKU = value; } }
        public string Name { get { return _productJson.Name; } set { _productJson.Name = value; } }
        public int Quantity { get { return _productJson.Quantity; } set { _productJson.Quantity = value; } }
        public float PriceBrutto { get { return _productJson.PriceBrutto; } set { _productJson.PriceBrutto = value; } }
        public float PriceWholesaleNetto { get { return _productJson.PriceWholesaleNetto; } set { _productJson.PriceWholesaleNetto = value; } }
        public int TaxRate { get { return _productJson.TaxRate; } set { _productJson.TaxRate = value; } }
        public float Weight { get { return _productJson.Weight; } set { _productJson.Weight = value; } }
        public string Description { get { return _productJson.Description; } set { _productJson.Description = value; } }
        public string DescriptionExtra1 { get { return _productJson.DescriptionExtra1; } set { _productJson.DescriptionExtra1 = value; } }
        public string DescriptionExtra2 { get { return _productJson.DescriptionExtra2; } set { _productJson.DescriptionExtra2 = value; } }
        public string DescriptionExtra3 { get { return _productJson.DescriptionExtra3; } set { _productJson.DescriptionExtra3 = value; } }
        public string DescriptionExtra4 { get { return _productJson.DescriptionExtra4; } set { _productJson.DescriptionExtra4 = value; } }
        public string ManufacturerName { get { return _productJson.ManufacturerName; } set { _productJson.ManufacturerName = value; } }
        public int CategoryId { get { return _productJson.CategoryId; } set { _productJson.CategoryId = value; } }
        public string[] Images { get { return _productJson.Images; } set { _productJson.Images = value; } }
        public List<Feature> Features { get { return _productJson.Features; } set { _productJson.Features = value; } }
        public AddProductParams()
        {
            _productJson = new ProductJson();
        }
        public AddProductParams(string storageId, string name,int categoryId)
        {
            _productJson = new ProductJson();
            // StorageId is held on the base class, not in _productJson, and is only joined to the
            // product fields in ToJson.
            StorageId = storageId;
            Name = name;
            CategoryId = categoryId;
        }

        public AddProductParams(string productId,string[] images, string storageId = "")
        {
            _productJson = new ProductJson();
            this.Id = productId;
            this.Images = images;

            // Only an exactly empty string selects the default. A null argument stays null and,
            // because this ToJson does not use the base serialisation, it is sent as a JSON null.
            if ( storageId == string.Empty )
            {
                StorageId = Config.DefaultStorageId;
            }
            else
            {
                StorageId = storageId;
            }
        }

        public override string ToJson()
        {
            /// Depends how the based class has been parsed to json ( string property storage id is first because of BaseLinkerRequestParams )

            var storageIdProperty = typeof(BaseLinkerRequestParams).GetProperty("StorageId");
            // Reads the PropertyName of the base StorageId attribute, so renaming the key there
            // also renames it here. Single throws if that attribute is absent.
            var attr = storageIdProperty.GetCustomAttributes(typeof(JsonPropertyAttribute), false).Where(x => x is JsonPropertyAttribute).Select(x => ((JsonPropertyAttribute)x).PropertyName).Single();

            // Adsding -- StorageId
            var productObject = JObject.Parse(JsonConvert.SerializeObject(this._productJson));
            // AddFirst places the storage key ahead of the product fields, so the object starts
            // with "storage_id": <value> followed by everything ProductJson produced.
            productObject.AddFirst(new JProperty(attr, this.StorageId));

            // JObject.ToString gives indented JSON, which is sent unchanged as the parameters
            // field.
            return productObject.ToString();
        }




    }
}
