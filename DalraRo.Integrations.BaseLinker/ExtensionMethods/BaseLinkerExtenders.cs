/*
 * Sets a product's gross retail price and wholesale net price from an article's customer price.
 * Both are rounded to two decimals, away from zero, before being stored as floats.
 */
using System;
using SelroTro.MotoDB;
using DalraRo.Integrations.BaseLinker.Entities;

namespace DalraRo.Integrations.BaseLinker.ExtensionMethods
{
    /// <summary>
    /// Rozszerzenia Bazowe.
    /// </summary>
    public static class BaseLinkerExtenders
    {
        /// <summary>
        /// Przypisuje ceny do artykułu
        /// </summary>
        /// <param name="article">Odwołanie do artykułu</param>
        /// <param name="articlePrices">Ceny artykułu.</param>
        public static void SetPrices(this Product article, ArticlePrice articlePrices)
        {
            // Gross = net × (1 + TaxRate/100): a net of 10.005 at 23% gives 12.30615, which rounds
            // to 12.31.
            var tmpPriceBrutto = articlePrices.CustomerPrice.Value * (decimal.One + ((decimal)article.TaxRate / 100));
            article.PriceBrutto = Convert.ToSingle(decimal.Round(tmpPriceBrutto, 2, MidpointRounding.AwayFromZero));
            article.PriceWholesaleNetto = Convert.ToSingle(decimal.Round(articlePrices.CustomerPrice.Value, 2, MidpointRounding.AwayFromZero));
        }
    }
}
