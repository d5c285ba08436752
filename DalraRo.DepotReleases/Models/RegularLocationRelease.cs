/*
 * Releases regular stock for one entry using values captured at creation: Release rejects entries
 * whose chosen delivery is of type Ko, caps the quantity at the available regular amount when a
 * source of sale is associated, sends that amount to the repository as a scanner release, and
 * returns the part left unreleased. All fields are readonly, so repeated Release calls on one
 * object reuse the same available amount.
 */
using System;
using SelroTro.Ogolne;
using SelroTro.Ogolne.Abstractions.Depot;
using SelroTro.Ogolne.Consts;
using SelroTro.Ogolne.Exceptions;

namespace DalraRo.DepotReleases.Models
{
    /// <summary>
    ///     Wydanie regularnego towaru
    /// </summary>
    public class RegularLocationRelease
    {
        private readonly IDepotReleaseRepository _depotReleaseRepository;
        private readonly int _entryId;
        private readonly decimal _availableQuantityToRelease;
        private readonly string _selectedDeliveryDocumentType;
        private readonly bool _hasAssociatedSourceOfSale;

        public RegularLocationRelease
        (
            IDepotReleaseRepository depotReleaseRepository,
            int entryId,
            decimal availableQuantityToRelease,
            string selectedDeliveryDocumentType,
            bool hasAssociatedSourceOfSale
        )
        {
            this._depotReleaseRepository = depotReleaseRepository;
            this._entryId = entryId;
            this._availableQuantityToRelease = availableQuantityToRelease;
            this._selectedDeliveryDocumentType = selectedDeliveryDocumentType;
            this._hasAssociatedSourceOfSale = hasAssociatedSourceOfSale;
        }

        /// <summary>
        ///     Wydanie regularnego towaru
        /// </summary>
        /// <param name="quantity">Pierwotna ilość do wydania</param>
        /// <param name="articleDepotId">Id artykułu w magazynie</param>
        /// <param name="locationId">Id lokalizacji</param>
        /// <returns>Ilość towaru nie wydana</returns>
        /// <exception cref="BusinessLogicException">Zablokowane regularne wydanie</exception>
        public decimal Release(decimal quantity, int articleDepotId, int locationId)
        {
            var quantityToRelease = quantity;

            // The null check comes first so that Is is only called on a selected type that exists;
            // an entry with no selected type skips this rejection.
            if
            (
                this._selectedDeliveryDocumentType != null &&
                this._selectedDeliveryDocumentType.Is(DocumentType.Ko)
            )
            {
                throw new BusinessLogicException
                (
                    "Dla pozycji została wybrana dostawa komis. Proszę wydać towar z lokalizacji Komis"
                );
            }

            if (_hasAssociatedSourceOfSale)
            {
                // With an associated source of sale, zero available means nothing may leave
                // regular locations, so the call throws rather than releasing zero.
                if (this._availableQuantityToRelease == decimal.Zero)
                {
                    throw new BusinessLogicException
                    (
                        "Pozycja ma już przypisane źródła sprzedaży które nie pochodzą ze zwykłych dostaw " +
                        "lub wydano już maksymalną ilość towaru ze zwykłych lokalizacji dla tej pozycji. " +
                        "Proszę wydać resztę towaru z lokalizacji Komis"
                    );
                }

                // Example: asking for 10 with 4 available releases 4 and returns 6; without an
                // associated source of sale the full quantity goes through uncapped.
                quantityToRelease = Math.Min(this._availableQuantityToRelease, quantityToRelease);
            }

            this._depotReleaseRepository.ReleaseUsingScanner
            (
                this._entryId,
                quantityToRelease,
                articleDepotId,
                locationId
            );

            // Returns zero whenever no cap was applied.
            return quantity - quantityToRelease;
        }
    }
}
