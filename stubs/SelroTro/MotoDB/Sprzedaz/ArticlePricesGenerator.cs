// Stand-in for the host program: the generator of an article's prices for a contractor.
using System;
using Dapper;
using Devart.Data.PostgreSql;
using SelroTro.MotoDB.Sprzedaz.Contractor;
using SelroTro.MotoDB.Sprzedaz.Exchange;

namespace SelroTro.MotoDB.Sprzedaz.Prices.Generators
{
    public class ArticlePricesGenerator
    {
        /// <summary>
        /// The contractor's net price: the article's sales price less the contractor's discount for
        /// the article's discount group (table kontrahent_rabat, percent). A negative discount is a
        /// markup on the base price when the contractor ('T') and the article both work it out so.
        /// Then the prefix multiplier and the conversion into the contractor's currency.
        /// </summary>
        public ArticlePrice RecalculateArticlePrices(int kontrId, char wyliczanieUjemnegoRabatu, int nrWaluty, int nrMagazynu,
            PgSqlConnection polaczenie, ExchangeRates kursy, ArticleDataRowMapped artykul)
        {
            decimal rabat = polaczenie.ExecuteScalar<decimal?>(
                "SELECT rabat FROM kontrahent_rabat WHERE kontr_id = :kontrId AND nr_grupy_rabatowej = :grupa",
                new { kontrId, grupa = artykul.DiscountGroupId }) ?? 0m;

            decimal cena = rabat < 0 && wyliczanieUjemnegoRabatu == 'T' && artykul.NegDiscount
                ? artykul.BasePrice * (1 - rabat / 100)
                : artykul.BaseSalesPrice * (1 - Math.Max(rabat, 0m) / 100);

            cena *= kursy.PrefixRates.Przelicznik(artykul.Prefix);
            return new ArticlePrice { CustomerPrice = kursy.Przelicz(cena, artykul.BaseSalesCurrencyId, nrWaluty) };
        }
    }
}
