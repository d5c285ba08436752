/*
 * Product contract implemented by ProductBase and returned by GetProductDataResponse.GetProducts.
 * It covers identifiers, stock quantity, two prices, tax rate, weight, a main description and four
 * extra ones, manufacturer, category, image strings and features.
 */
using DalraRo.Integrations.BaseLinker.Parameters;
using System.Collections.Generic;

namespace DalraRo.Integrations.BaseLinker.Interface
{
    public interface IProduct
    {
        string Id { get; set; }
        string EAN { get; set; }
        string SKU { get; set; }
        string Name { get; set; }
        int Quantity { get; set; }
        float PriceBrutto { get; set; }
        float PriceWholesaleNetto { get; set; }
        /// <summary>
        /// TaxRate here is a plain int, not the TaxRate class.
        /// </summary>
        int TaxRate { get; set; }
        float Weight { get; set; }
        string Description { get; set; }
        string DescriptionExtra1 { get; set; }
        string DescriptionExtra2 { get; set; }
        string DescriptionExtra3 { get; set; }
        string DescriptionExtra4 { get; set; }
        string ManufacturerName { get; set; }
        int CategoryId { get; set; }
        string[] Images { get; set; }
        List<Feature> Features { get; set; }
    }
}
