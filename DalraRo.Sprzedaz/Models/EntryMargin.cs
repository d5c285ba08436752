/*
 * Holds one entry's purchase and unit sale price and, on request, computes margin and markup
 * through the injected calculator and stores them through the entry repository.
 */
using SelroTro.Ogolne.Abstractions.Dokumenty;
using SelroTro.Ogolne.Abstractions.Sprzedaz;

namespace DalraRo.Sprzedaz.Models
{
    public class EntryMargin
    {
        private readonly IEntryRepository _entryRepository;
        private readonly IMarginCalculator _marginCalculator;

        public int EntryId { get; protected set; }
        public decimal PurchasePrice { get; protected set; }
        public decimal SalePrice { get; protected set; }
        public decimal? Margin { get; protected set; }
        public decimal? MarkUp { get; protected set; }

        public EntryMargin(int entryId, decimal purchasePrice, decimal salePrice, IEntryRepository entryRepository, IMarginCalculator marginCalculator)
        {
            EntryId = entryId;
            PurchasePrice = purchasePrice;
            _entryRepository = entryRepository;
            SalePrice = salePrice;
            _marginCalculator = marginCalculator;
        }

        /// <summary>
        /// A zero sale price skips margin and a zero purchase price skips markup, leaving those
        /// values null (or as last computed) while they are still written back.
        /// </summary>
        public void RecalculateAndUpdateMargin()
        {
            if (SalePrice != 0)
            {
                Margin = _marginCalculator.CalculateMargin(PurchasePrice, SalePrice);
            }

            if (PurchasePrice != 0)
            {
                MarkUp = _marginCalculator.CalculateMarkUp(PurchasePrice, SalePrice);
            }

            _entryRepository.UpdateMarginAndMarkUp(EntryId, Margin, MarkUp);
        }
    }
}
