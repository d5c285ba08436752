// Jobs of 006/012/017/018 (the supplier's articles).
using System;
using System.Linq;
using DalraRo.Integrations.SelroTro.Domain.Services;
using DalraRo.Integrations.SelroTro.Infrastructure.Repositories;

namespace DalraRo.Example
{
    public static class SupplierArticles
    {
        /// <summary>sync: every active supplier account's price list into the supplier's stock of the articles.</summary>
        public static void Synchronize(string[] args)
        {
            new ArticlesService().SynchronizeArticlesBetweenMotoProfilAndProfiBiznes();

            foreach (var article in new SelroTroArticleRepository().GetSelroTroArticles().OrderBy(a => a.ArticleId))
                Console.WriteLine($"{article.ArticleId}  {article.Prefix} {article.Index}  Chorzow {article.StockChorzowQuantity}  Warszawa {article.StockWarszawaQuantity}  Swiebodzin {article.StockSwiebodzinQuantity}  min. order {article.MinimumOrderQuantity}");
        }
    }
}
