/*
 * Represents one sales item's supply source and enforces the rules for rebinding it to a delivery
 * and for reassigning it from stock. Each assignment path first releases the item's existing
 * locks, and the regenerated entry's locks when one is given, and then asks the repository to
 * assign a source. The document types it may use depend on the path and on whether the item was
 * dispatched by terminal without a delivery.
 */
using System;
using System.Collections.Generic;
using SelroTro.Ogolne.Abstractions.Sprzedaz;
using SelroTro.Ogolne.Abstractions.Sprzedaz.Enums;
using SelroTro.Ogolne.Consts;
using DalraRo.Sprzedaz.Definitions.GoodReceiptEntryLocks.Dto;
using DalraRo.Sprzedaz.Exceptions.ZrodlaSprzedazy;
using DalraRo.Sprzedaz.GoodReceiptEntryLocks.Services;
using DalraRo.Sprzedaz.Properties;

namespace DalraRo.Sprzedaz.Models
{
    public class ZrodloSprzedazyPozycji
    {
        private readonly IZrodloSprzedazyPozycjiRepozytorium _zrodloSprzedazyPozycjiRepozytorium;
        private readonly ILockReleaseService _lockReleaseService;

        public int PozycjaId { get; }
        public bool CzyZostalaWydanaTerminalem { get; }
        public RodzajZrodlaSprzedazy RodzajZrodlaSprzedazy { get; }
        public decimal Ilosc { get; internal set; }

        internal int AssignedDeliveryId { get; set; }
        internal int ArticleId { get; set; }

        public ZrodloSprzedazyPozycji(int pozycjaId, RodzajZrodlaSprzedazy rodzajZrodlaSprzedazy, bool czyZostalaWydanaTerminalem, IZrodloSprzedazyPozycjiRepozytorium zrodloSprzedazyPozycjiRepozytorium, ILockReleaseService lockReleaseService)
        {
            PozycjaId = pozycjaId;
            RodzajZrodlaSprzedazy = rodzajZrodlaSprzedazy;
            CzyZostalaWydanaTerminalem = czyZostalaWydanaTerminalem;
            _zrodloSprzedazyPozycjiRepozytorium = zrodloSprzedazyPozycjiRepozytorium;
            _lockReleaseService = lockReleaseService;

            // A terminal-dispatched item must have a known source kind; otherwise the
            // ArgumentException leaves no object to work with.
            if (CzyZostalaWydanaTerminalem && rodzajZrodlaSprzedazy == RodzajZrodlaSprzedazy.Nieokreslone)
            {
                throw new ArgumentException(Resources.Message_Error_InvalidSourceOfSaleType);
            }
        }

        /// <summary>
        /// Terminal-dispatched items may switch to another delivery only of the same source kind
        /// and may not lose their delivery; other items may be rebound or unbound freely.
        /// </summary>
        public void UpdateSupplierDeliveryAssociatedWithEntry(int? supplierDeliveryEntryId)
        {
            if (CzyZostalaWydanaTerminalem)
            {
                if (!supplierDeliveryEntryId.HasValue)
                {
                    throw new CannotRemoveSupplySourceOfAlreadyDispatchedItemException(RodzajZrodlaSprzedazy);
                }

                if (_zrodloSprzedazyPozycjiRepozytorium.ZwrocRodzajZrodlaSprzedazy(supplierDeliveryEntryId.Value) != RodzajZrodlaSprzedazy)
                {
                    throw new CannotChangeTypeOfSupplySourceOfAlreadyDispatchedItemException(RodzajZrodlaSprzedazy);
                }
            }

            // The current binding is cancelled for the item's quantity before any new one, so the
            // item is never bound twice; passing null ends here with no binding.
            _zrodloSprzedazyPozycjiRepozytorium.AnulujPowiazaniePozycjiZDostawa(PozycjaId, Ilosc);

            if (supplierDeliveryEntryId.HasValue)
            {
                _zrodloSprzedazyPozycjiRepozytorium.PowiazPozycjeZDostawa(PozycjaId, Ilosc, supplierDeliveryEntryId.Value);
            }
        }

        /// <summary>
        /// Restricts the new source to regular good receipts, after releasing existing locks.
        /// </summary>
        public void AssignNonCommission(int depotId, int regeneratedArticleId, int regeneratedArticleEntryId, decimal regeneratedArticleEntryQuantity)
        {
            ReleaseLock(regeneratedArticleEntryId, regeneratedArticleEntryQuantity);
            Assign(depotId, regeneratedArticleId, regeneratedArticleEntryId, regeneratedArticleEntryQuantity, Consts.GoodReceiptDocumentTypes.RegularOnly);
        }

        /// <summary>
        /// Restricts the new source to commission sale documents, after releasing existing locks.
        /// </summary>
        public void AssignOnlyCommission(int depotId, int regeneratedArticleId, int regeneratedArticleEntryId, decimal regeneratedArticleEntryQuantity)
        {
            ReleaseLock(regeneratedArticleEntryId, regeneratedArticleEntryQuantity);
            Assign(depotId, regeneratedArticleId, regeneratedArticleEntryId, regeneratedArticleEntryQuantity, Consts.GoodReceiptDocumentTypes.CommissionOnly);
        }

        public void Assign(int depotId, int regeneratedArticleId, int regeneratedArticleEntryId, decimal regeneratedArticleEntryQuantity)
        {
            IEnumerable<DocumentType> goodReceiptDocumentTypes = Consts.GoodReceiptDocumentTypes.All;

            // For example, a terminal-dispatched item with AssignedDeliveryId 0 gets RegularOnly;
            // any other item may use all good-receipt types.
            if (HasBeenReleasedFromARegularDepotLocation)
            {
                goodReceiptDocumentTypes = Consts.GoodReceiptDocumentTypes.RegularOnly;
            }

            ReleaseLock(regeneratedArticleEntryId, regeneratedArticleEntryQuantity);
            Assign(depotId, regeneratedArticleId, regeneratedArticleEntryId, regeneratedArticleEntryQuantity, goodReceiptDocumentTypes);
        }

        private bool HasBeenReleasedFromARegularDepotLocation => CzyZostalaWydanaTerminalem && AssignedDeliveryId == 0;

        /// <summary>
        /// Passes the item's own article, id and quantity, 0 in the fifth position and the current
        /// AssignedDeliveryId, plus the regenerated-article data and the allowed types.
        /// </summary>
        private void Assign(int depotId, int regeneratedArticleId, int regeneratedArticleEntryId, decimal regeneratedArticleEntryQuantity, IEnumerable<DocumentType> goodReceiptDocumentTypes)
        {
            _zrodloSprzedazyPozycjiRepozytorium.AssignSourceOfSale(depotId, ArticleId, PozycjaId, Ilosc,
                0, AssignedDeliveryId, regeneratedArticleId, regeneratedArticleEntryId, regeneratedArticleEntryQuantity, goodReceiptDocumentTypes);
        }

        public void AssignCompositeComponent(int depotId, int componentArticleId, decimal componentQuantity)
        {
            // Assigns a source for a component article, scaling quantity by the component ratio,
            // e.g. 3 items × 2 per item gives 6; ArticleId moves to the fifth position and the
            // delivery and regenerated values are zero. No locks are released on this path.
            _zrodloSprzedazyPozycjiRepozytorium.AssignSourceOfSale(depotId, componentArticleId, PozycjaId, Ilosc*componentQuantity, ArticleId, 0, 0, 0, 0, Consts.GoodReceiptDocumentTypes.All);
        }

        private void ReleaseLock(int regeneratedArticleEntryId, decimal regeneratedArticleEntryQuantity)
        {
            // Releases all locks held by this item up to its full quantity, tagged as Return
            // events.
            _lockReleaseService.ReleaseLock(PozycjaId, Ilosc, GoodReceiptEntryLockEventType.Return);

            // Entry ids of zero or less mean no regenerated entry, so its locks are left alone.
            if (regeneratedArticleEntryId > 0)
            {
                _lockReleaseService.ReleaseLock(regeneratedArticleEntryId, regeneratedArticleEntryQuantity, GoodReceiptEntryLockEventType.Return);
            }
        }
    }
}
