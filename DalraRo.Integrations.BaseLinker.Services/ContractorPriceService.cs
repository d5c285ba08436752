/*
 * Computes one article's prices for a given contractor. It loads the article's price details by
 * its prefix index and builds exchange rates from product prefix rates, export rates, retail rates
 * and the default currency. It then finds the main warehouse of the contractor's branch and passes
 * all of these, with a PostgreSQL connection, to ArticlePricesGenerator. The two helper methods
 * each forward to a new ZWIntegrations.
 */
using Devart.Data.PostgreSql;
using SelroTro.MotoDB;
using SelroTro.MotoDB.Sprzedaz.Contractor;
using SelroTro.MotoDB.Sprzedaz.Exchange;
using SelroTro.MotoDB.Sprzedaz.Exchange.Rates;
using SelroTro.MotoDB.Sprzedaz.Prices.Generators;
using SelroTro.Zwrotnica;
using DalraRo.Integrations.BaseLinker.DB.Entities;
using DalraRo.Integrations.BaseLinker.Entities;
using System.Collections.Generic;
using SelroTro.ObiektyDanych;

namespace DalraRo.Integrations.BaseLinker.Services
{
    public class ContractorPriceService
    {
        public ArticlePrice GetPrices(Product article, CLKontrahent contractor)
        {
            // The using block disposes the connection once RecalculateArticlePrices returns, so
            // the generator must finish all its database work inside that call.
            using (PgSqlConnection connection = new SVDBManager().GetConnectionPostG())
            {
                var articlePricesGenerator = new ArticlePricesGenerator();

                var exchangeRates = new ExchangeRates(
                    new ProductPrefixRates(GetProductPrefixRate()),
                    new ExportExchangeRates(KursExportowy.ZwrocKursyExportowe()),
                    new RetailExchangeRates(KursDetaliczny.ZwrocKursyDetaliczne()),
                    new ZWSlowniki().ZwrocWaluteDomyslna()
                );

                var indexDefaultMagazine = new ZWMagazyn().ZwrocGlownyMagazynFilii(contractor.Filia_id);
                // The cast in the call below needs this result to be an ArticleDataRowMapped at
                // runtime; any other type throws InvalidCastException, while null passes through
                // as null.
                var articlePriceDetails = GetPriceDetails(article.PrefixIndex);

                return articlePricesGenerator.RecalculateArticlePrices
                    (
                        contractor.Kontr_id,
                        contractor.Wyliczanie_ujemnego_rabatu[0],
                        contractor.Nr_waluty,
                        indexDefaultMagazine,
                        connection,
                        exchangeRates,
                        (ArticleDataRowMapped)articlePriceDetails
                    );
            }
        }

        public ArticlePriceDetails GetPriceDetails(string nrMoToNet)
        {
            var zwInteg = new ZWIntegrations();
            return zwInteg.GetPriceDetails(nrMoToNet);
        }

        public Dictionary<string, decimal> GetProductPrefixRate()
        {
            var zwInteg = new ZWIntegrations();
            return zwInteg.GetProductPrefixRate();
        }
    }
}
