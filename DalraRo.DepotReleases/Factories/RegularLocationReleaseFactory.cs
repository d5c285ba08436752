/*
 * Builds a RegularLocationRelease for one entry: three repository queries capture the entry's
 * selected delivery document type, whether a source of sale is associated, and the regular
 * quantity still available, and these values plus the repository go into the release object.
 */
using SelroTro.Ogolne.Abstractions.Depot;
using DalraRo.DepotReleases.Models;

namespace DalraRo.DepotReleases.Factories
{
    public class RegularLocationReleaseFactory
    {
        private readonly IDepotReleaseRepository _depotReleaseRepository;

        public RegularLocationReleaseFactory(IDepotReleaseRepository depotReleaseRepository)
        {
            this._depotReleaseRepository = depotReleaseRepository;
        }

        public RegularLocationRelease Create(int entryId)
        {
            // The values are read once here, so the release works from them as they were at
            // creation.
            var selectedDeliveryDocumentType = this._depotReleaseRepository.QuerySelectedDeliveryDocumentType(entryId);
            var hasAssociatedSourceOfSale = this._depotReleaseRepository.HasAssociatedSourceOfSale(entryId);
            var availableQuantityToRelease = this._depotReleaseRepository.QueryAvailableRegularQuantityToRelease(entryId);

            return new RegularLocationRelease
            (
                this._depotReleaseRepository,
                entryId,
                availableQuantityToRelease,
                selectedDeliveryDocumentType,
                hasAssociatedSourceOfSale
            );
        }
    }
}
