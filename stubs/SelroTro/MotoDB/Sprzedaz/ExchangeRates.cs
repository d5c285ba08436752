// Stand-in for the host program: the rates a sales price is worked out with (prefix multipliers
// and the currencies' export and retail rates, each in the default currency per unit).
using System.Collections.Generic;
using SelroTro.MotoDB.Sprzedaz.Exchange.Rates;
using SelroTro.ObiektyDanych;

namespace SelroTro.MotoDB.Sprzedaz.Exchange.Rates
{
    public class ProductPrefixRates
    {
        private readonly Dictionary<string, decimal> _przeliczniki;
        public ProductPrefixRates(Dictionary<string, decimal> przeliczniki) => _przeliczniki = przeliczniki;

        /// <summary>The prefix's multiplier; a prefix not listed multiplies by 1.</summary>
        public decimal Przelicznik(string prefiks) => prefiks != null && _przeliczniki.TryGetValue(prefiks, out var p) ? p : 1m;
    }

    public class ExportExchangeRates
    {
        public ExportExchangeRates(Dictionary<int, decimal> kursy) => Kursy = kursy;
        public Dictionary<int, decimal> Kursy { get; }
    }

    public class RetailExchangeRates
    {
        public RetailExchangeRates(Dictionary<int, decimal> kursy) => Kursy = kursy;
        public Dictionary<int, decimal> Kursy { get; }
    }
}

namespace SelroTro.MotoDB.Sprzedaz.Exchange
{
    public class ExchangeRates
    {
        public ExchangeRates(ProductPrefixRates prefixRates, ExportExchangeRates exportRates, RetailExchangeRates retailRates, CLWaluta defaultCurrency)
        {
            PrefixRates = prefixRates;
            ExportRates = exportRates;
            RetailRates = retailRates;
            DefaultCurrency = defaultCurrency;
        }

        public ProductPrefixRates PrefixRates { get; }
        public ExportExchangeRates ExportRates { get; }
        public RetailExchangeRates RetailRates { get; }
        public CLWaluta DefaultCurrency { get; }

        /// <summary>
        /// A price from one currency into another: into the default currency at the retail rate, out
        /// of it at the export rate.
        /// </summary>
        public decimal Przelicz(decimal cena, int zWaluty, int naWalute)
        {
            if (zWaluty == naWalute)
                return cena;
            if (zWaluty != DefaultCurrency.NrWaluty)
                cena *= RetailRates.Kursy[zWaluty];
            if (naWalute != DefaultCurrency.NrWaluty)
                cena /= ExportRates.Kursy[naWalute];
            return cena;
        }
    }
}
