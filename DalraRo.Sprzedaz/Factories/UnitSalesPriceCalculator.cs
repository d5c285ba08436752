/*
 * Computes a unit net sale price from SalePriceParamsDto, either from the price and the warehouse
 * document's exchange rate alone, or, when sales-document data is complete, after applying the
 * discount and the sales document's exchange rate; both results are rounded last.
 */
using SelroTro.Ogolne.Dto.Dokument;
using SelroTro.Ogolne.Extensions;
using SelroTro.Ogolne.Pozycje;

namespace DalraRo.Sprzedaz.Factories
{
    public class UnitSalesPriceCalculator
    {        
        public decimal CalculateNetWorthWithoutDiscount(SalePriceParamsDto salePriceParams)
        {
            return salePriceParams.Price
                .ApplyExchangeRate(salePriceParams.ExchangeRateFromWarehouseDocument)
                .RoundAmount();
        }

        /// <summary>
        /// If any of status, discount or sales-document rate is missing, the whole discounted path
        /// is skipped and the warehouse-rate price without discount is returned.
        /// </summary>
        public decimal CalculateNetWorthWithDiscount(SalePriceParamsDto salePriceParams)
        {
            if (HasSalesDocument(salePriceParams))
            {
                var priceWithDiscount = EntryCalculatorHelpers.ApplySkonto(salePriceParams.Price, salePriceParams.Discount.Value);

                return priceWithDiscount
                    .ApplyExchangeRate(salePriceParams.ExchengeRateFromSalesDoc.Value)
                    .RoundAmount();
            }

            return CalculateNetWorthWithoutDiscount(salePriceParams);
        }

        private static bool HasSalesDocument(SalePriceParamsDto salePriceParams)
        {
            return salePriceParams.SalesDocumentStatus != null && salePriceParams.Discount.HasValue && salePriceParams.ExchengeRateFromSalesDoc.HasValue;
        }
    }
}
