/*
 * Builds an EntryMargin for one entry by reading its purchase price and sale-price parameters,
 * turning the parameters into a discounted unit net sale price, and handing both prices to the
 * model. The model receives the same entry repository and margin calculator, so a later
 * RecalculateAndUpdateMargin call writes back through them.
 */
using SelroTro.Ogolne.Abstractions.Dokumenty;
using SelroTro.Ogolne.Abstractions.Sprzedaz;
using SelroTro.Ogolne.Consts;
using SelroTro.Ogolne.Exceptions.Sprzedaz.EntryRepository;
using SelroTro.Ogolne.Extensions;
using DalraRo.Sprzedaz.Models;

namespace DalraRo.Sprzedaz.Factories
{
    public class EntryMarginFactory
    {
        private readonly IPurchasePriceRepository _purchasePriceRepository;
        private readonly IEntryRepository _entryRepository;
        private readonly IMarginCalculator _marginCalculator;
        private readonly UnitSalesPriceCalculator _unitSalesPriceCalculator;

        public EntryMarginFactory(IPurchasePriceRepository purchasePriceRepository, IEntryRepository entryRepository, IMarginCalculator marginCalculator)
        {
            _purchasePriceRepository = purchasePriceRepository;
            _entryRepository = entryRepository;
            _marginCalculator = marginCalculator;
            _unitSalesPriceCalculator = new UnitSalesPriceCalculator();
        }

        public EntryMargin Create(int entryId)
        {
            decimal entryPurchasePrice = _purchasePriceRepository.QueryEntryPurchasePrice(entryId);
            var salePriceParams = _entryRepository.QuerySalePriceParameters(entryId);

            // Incomplete parameters are rejected only when a sales document status exists and is
            // not Issued; with a null or Issued status they pass on, and the calculator then takes
            // its undiscounted path if any sales-document value is missing.
            if (IsSalesDocument_NotInPreparation(salePriceParams.SalesDocumentStatus) && !IsDataInitializedProperly(salePriceParams))
            {
                throw new InvalidSalePriceParameterException();
            }

            decimal sellingPriceWithDiscount = _unitSalesPriceCalculator.CalculateNetWorthWithDiscount(salePriceParams);

            return new EntryMargin(entryId, entryPurchasePrice, sellingPriceWithDiscount, _entryRepository, _marginCalculator);
        }

        /// <summary>
        /// Compares against the database string of Issued; a null status yields false, so it never
        /// triggers the exception.
        /// </summary>
        private static bool IsSalesDocument_NotInPreparation(string status)
        {
            return status != null && !status.Equals(DocumentStatus.Issued.ToDbString());
        }

        private static bool IsDataInitializedProperly(SelroTro.Ogolne.Dto.Dokument.SalePriceParamsDto salePriceParamsDto)
        {
            // The same three-part test the calculator uses to choose its discounted path: status,
            // discount and sales-document exchange rate must all be present.
            return salePriceParamsDto.SalesDocumentStatus != null && salePriceParamsDto.Discount.HasValue && salePriceParamsDto.ExchengeRateFromSalesDoc.HasValue;
        }
    }
}
