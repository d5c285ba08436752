/*
 * Maps a product to the API's JSON field names by overriding each ProductBase property only to
 * attach a JsonProperty attribute, while the values stay stored in the base. Strings, the image
 * array and the feature list are left out when null. Numbers are left out when they equal zero, so
 * a quantity, price, tax rate, weight or category of 0 is not written by ToJson. The same
 * attributes map incoming keys when replies are deserialized into this type, and ToJson serializes
 * the whole object, so these attributes alone decide what is sent.
 */
using Newtonsoft.Json;
using DalraRo.Integrations.BaseLinker.Interface;
using System.Collections.Generic;

namespace DalraRo.Integrations.BaseLinker.Entities
{
    public class ProductJson : ProductBase, IToJson
    {
        /// <summary>
        /// Id maps to product_id in both directions, so a product_id in a reply lands in Id when
        /// GetProductListResponse or GetProductDataResponse deserializes into this type.
        /// </summary>
        [JsonProperty(PropertyName = "product_id", NullValueHandling = NullValueHandling.Ignore)]
        public override string Id { get => base.Id; set => base.Id = value; }

        [JsonProperty(PropertyName = "ean", NullValueHandling = NullValueHandling.Ignore)]
        public override string EAN { get => base.EAN; set => base.EAN = value; }

        [JsonProperty(PropertyName = "sku", NullValueHandling = NullValueHandling.Ignore)]
        public override string SKU { get => base.SKU; set => base.SKU = value; }

        [JsonProperty(PropertyName = "name", NullValueHandling = NullValueHandling.Ignore)]
        public override string Name { get => base.Name; set => base.Name = value; }
        /// <summary>
        /// DefaultValueHandling.Ignore compares with the type default: Quantity 0 is omitted, while
        /// Quantity 5 is written as "quantity":5. The same holds for the other numeric fields
        /// below.
        /// </summary>
        [JsonProperty(PropertyName = "quantity", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public override int Quantity { get => base.Quantity; set => base.Quantity = value; }

        /// <summary>
        /// Floats are compared with 0.0, so a price of 0 is dropped while 0.01 is kept.
        /// </summary>
        [JsonProperty(PropertyName = "price_brutto", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public override float PriceBrutto { get => base.PriceBrutto; set => base.PriceBrutto = value; }

        [JsonProperty(PropertyName = "price_wholesale_netto", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public override float PriceWholesaleNetto { get => base.PriceWholesaleNetto; set => base.PriceWholesaleNetto = value; }

        [JsonProperty(PropertyName = "tax_rate", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public override int TaxRate { get => base.TaxRate; set => base.TaxRate = value; }
        [JsonProperty(PropertyName = "weight", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public override float Weight { get => base.Weight; set => base.Weight = value; }

        [JsonProperty(PropertyName = "description", NullValueHandling = NullValueHandling.Ignore)]
        public override string Description { get => base.Description; set => base.Description = value; }

        [JsonProperty(PropertyName = "description_extra1", NullValueHandling = NullValueHandling.Ignore)]
        public override string DescriptionExtra1 { get => base.DescriptionExtra1; set => base.DescriptionExtra1 = value; }

        [JsonProperty(PropertyName = "description_extra2", NullValueHandling = NullValueHandling.Ignore)]
        public override string DescriptionExtra2 { get => base.DescriptionExtra2; set => base.DescriptionExtra2 = value; }

        [JsonProperty(PropertyName = "description_extra3", NullValueHandling = NullValueHandling.Ignore)]
        public override string DescriptionExtra3 { get => base.DescriptionExtra3; set => base.DescriptionExtra3 = value; }

        [JsonProperty(PropertyName = "description_extra4", NullValueHandling = NullValueHandling.Ignore)]
        public override string DescriptionExtra4 { get => base.DescriptionExtra4; set => base.DescriptionExtra4 = value; }

        [JsonProperty(PropertyName = "man_name", NullValueHandling = NullValueHandling.Ignore)]
        public override string ManufacturerName { get => base.ManufacturerName; set => base.ManufacturerName = value; }

        [JsonProperty(PropertyName = "category_id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public override int CategoryId { get => base.CategoryId; set => base.CategoryId = value; }

        /// <summary>
        /// An empty array is not null, so it is still written as []; only a null array is omitted.
        /// </summary>
        [JsonProperty(PropertyName = "images", NullValueHandling = NullValueHandling.Ignore)]
        public override string[] Images { get => base.Images; set => base.Images = value; }

        [JsonProperty(PropertyName = "features", NullValueHandling = NullValueHandling.Ignore)]
        public override List<Parameters.Feature> Features { get => base.Features; set => base.Features = value; }

        /// <summary>
        /// No serializer settings are passed, so the output is compact and the property attributes
        /// are the only control. For example, a product with only Name set to A and Quantity 3
        /// yields just the name and quantity keys.
        /// </summary>
        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }
    }

}
