/*
 * Wraps the changed product for a product-change event and exposes its Id directly, reading it
 * from that product on every access.
 */
using DalraRo.Integrations.BaseLinker.Interface;
using System;

namespace DalraRo.Integrations.BaseLinker.Events
{
    /// <summary>
    /// Klasa argumenów, wspomagająca ewent <see cref="BaseLinkerApi.ProductChanged"/>
    /// </summary>
    public class ProductChangedEventArgs : EventArgs
    {
        public IProduct Product { get; set; }
        public string Id
        {
            get
            {
                // Product must be set before Id is read.
                return Product.Id;
            }
        }
        public ProductChangedEventArgs(IProduct product)
        {
            Product = product;
        }
    }


}
