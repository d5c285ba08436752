/*
 * Quantity change for one product; there are no attributes, so each property is written under its
 * own C# name.
 */
namespace DalraRo.Integrations.BaseLinker.Parameters.Products.Update
{
    public class ProductUpdateQuantity
    {

        public string product_id { get; set; }
        /// <summary>
        /// The property is spelled variand_id, so that is the JSON key Json.NET produces for it.
        /// </summary>
        public int variand_id { get; set; }
        public int quantity { get; set; }

        public ProductUpdateQuantity(string product_id, int variant_id, int quantity)
        {
            this.product_id = product_id;
            this.variand_id = variant_id;
            this.quantity = quantity;
        }
    }
}
