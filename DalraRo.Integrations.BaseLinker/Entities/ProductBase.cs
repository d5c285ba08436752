/*
 * Plain product record behind IProduct, with no logic of its own. Every member is a virtual
 * auto-property, so a subclass such as ProductJson can override each one to add serialization
 * attributes while the value stays stored here.
 */
using System.Collections.Generic;
using DalraRo.Integrations.BaseLinker.Interface;

namespace DalraRo.Integrations.BaseLinker.Entities
{
    public class ProductBase : IProduct
    {
        public virtual string Id { get; set; }
        public virtual string EAN { get; set; }
        public virtual string SKU { get; set; }
        public virtual string Name { get; set; }
        public virtual int Quantity { get; set; }
        public virtual float PriceBrutto { get; set; }
        public virtual float PriceWholesaleNetto { get; set; }
        public virtual int TaxRate { get; set; }
        public virtual float Weight { get; set; }
        public virtual string Description { get; set; }
        public virtual string DescriptionExtra1 { get; set; }
        public virtual string DescriptionExtra2 { get; set; }
        public virtual string DescriptionExtra3 { get; set; }
        public virtual string DescriptionExtra4 { get; set; }
        public virtual string ManufacturerName { get; set; }
        public virtual int CategoryId { get; set; }
        public virtual string[] Images { get; set; }
        /// <summary>
        /// Images and Features have no initializer, so they are null until assigned.
        /// </summary>
        public virtual List<Parameters.Feature> Features { get; set; }
    }
}
