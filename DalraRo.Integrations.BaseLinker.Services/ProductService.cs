/*
 * Fetches products through a new ZWIntegrations on each call, either a single product by article
 * id (0 when none is given) or a list for several ids.
 */
using SelroTro.Zwrotnica;
using DalraRo.Integrations.BaseLinker.Entities;
using System.Collections.Generic;

namespace DalraRo.Integrations.BaseLinker.Services
{
    public class ProductService
    {
        public Product GetProductFromDB(int art_id = 0)
        {
            var zw = new ZWIntegrations();
            return zw.GetProductFromDB(art_id);
        }

        public List<Product> GetProductsFromDB(List<int> art_ids)
        {
            var zw = new ZWIntegrations();
            return zw.GetProductsFromDB(art_ids);
        }
    }
}
