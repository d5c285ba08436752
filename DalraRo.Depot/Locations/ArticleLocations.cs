/*
 * Keeps an article's location assignments within one depot in memory and changes them one location
 * at a time. AssignLocation first rejects a second commission-only location, then passes the
 * quantity through each limit policy in turn, then writes the clamped amount to the repository
 * with a history entry. The dictionary is updated in place, so later calls on the same instance
 * see earlier assignments and totals.
 */
using System.Collections.Generic;
using System.Linq;
using DalraRo.Depot.Definitions.Dto;
using DalraRo.Depot.Definitions.Exceptions;
using DalraRo.Depot.Definitions.Repositories;
using DalraRo.Depot.Dto;
using DalraRo.Depot.Extensions;
using SelroTro.Ogolne.Abstractions.Uprawnienia;
using SelroTro.Ogolne.Consts;
using SelroTro.Ogolne.Exceptions;

namespace DalraRo.Depot.Locations
{
    public class ArticleLocations
    {
        private readonly IArticleLocationRepository _articleLocationRepository;
        private readonly IPermissionsChecker _permissionsChecker;

        /// <summary>
        /// Keyed by depot location id; ToDictionary throws if two entries share a location id.
        /// </summary>
        private readonly Dictionary<int, ArticleDepotLocationDto> _articleDepotLocations;
        private readonly ILocationTypeQuantityLimitPolicy[] _locationQuantityLimitPolicies; 

        public ArticleLocations( int articleId
                               , int articleDepotId
                               , IEnumerable<ArticleDepotLocationDto> articleDepotLocations
                               , IArticleLocationRepository articleLocationRepository
                               , IPermissionsChecker permissionsChecker
                               , ILocationTypeQuantityLimitPolicy[] locationQuantityLimitPolicies)
        {
            ArticleId = articleId;
            ArticleDepotId = articleDepotId;
            _articleDepotLocations = (articleDepotLocations ?? new ArticleDepotLocationDto[0])
                .ToDictionary(x => x.DepotLocation.Id, x => x);

            _articleLocationRepository = articleLocationRepository;
            _permissionsChecker = permissionsChecker;
            _locationQuantityLimitPolicies = locationQuantityLimitPolicies;
        }

        public int ArticleId { get; }
        public int ArticleDepotId { get; }

        private IEnumerable<DepotLocationDto> Locations
        {
            get { return _articleDepotLocations.Values.Select(x => x.DepotLocation); }
        }

        /// <summary>
        /// Filia przypisała jakiś artykul do jakiejś lokalizacji
        /// </summary>
        public bool HasAnyLocation
        {
            get { return _articleDepotLocations.Any(); }
        }

        /// <summary>
        /// Same test as the IsCommissionOnly extension.
        /// </summary>
        public bool IsCommissionLocation(DepotLocationDto location)
        {
            // towar na lok-comm-tempo to towar wlasny
            return location.IsCommission && !location.IsTemporaryCommission;
        }

        // zwraca ilosc, ktorej nie udalo sie przypisac do lokalizacji
        public decimal AssignLocation(DepotLocationDto location, decimal quantity, int userId, int? sourceLocationId = null)
        {
            // The commission check may throw before any quantity is limited or saved; nothing is
            // written when either check throws.
            AssureSingleCommisionLocationAssigned(location);
            var processedQuanitty = AssureCommisionStockCorrespondsToCommissionDocuments(location, quantity);

            SaveLocations(location, processedQuanitty, userId, sourceLocationId);

            // The return value is the part the policies cut off: asking for 10 with 6 allowed
            // saves 6 and returns 4. With no policies it returns 0.
            return quantity - processedQuanitty;
        }

        /// <summary>
        /// Towar na lokalizacji komisowej można przypisać tylko do jednej lokalizacji komisowej
        /// </summary>
        private void AssureSingleCommisionLocationAssigned(DepotLocationDto location)
        {
            // Looks only at commission-only locations other than the target, so adding more to the
            // commission location already assigned is allowed; temporary-commission locations
            // never trigger this.
            var assignedCommissionLocation = Locations.FirstOrDefault(x => x.IsCommissionOnly() && x.Id != location.Id);
            // Mamy aktualnie other comm lok jako przypisana, a aktualnie nadajemy acutal comm lok
            if (HasAnyLocation && location.IsCommissionOnly() && assignedCommissionLocation != null)
            {
                throw new ArticleHasAlreadyBeenAssignedACommissionLocationException(ArticleId
                    , ArticleDepotId
                    , assignedCommissionLocation.Name);
            }
        }

        /// <summary>
        /// Ograniczenie ilości przypisywanej do lokalizacji do dostępnych stanów danego typu lokalizacji
        /// </summary>
        private decimal AssureCommisionStockCorrespondsToCommissionDocuments(DepotLocationDto location, decimal quantity)
        {
            var processedQuantity = quantity;

            // DepotId is taken from the target location, and the totals the policies sum do not
            // yet include the quantity being added.
            var articleWithLocations = new ArticleWithLocationsDto(ArticleId, location.DepotId, _articleDepotLocations.Values);
            foreach (var locationTypeQuantityLimitPolicy in _locationQuantityLimitPolicies)
            {
                // Each policy receives the previous one's output. The commission and regular
                // policies act on disjoint location types (IsCommission versus not), so for a
                // given location at most one of them clamps. Non-positive quantities pass through
                // both unchanged.
                processedQuantity = locationTypeQuantityLimitPolicy.AssureLocationsQuantityDoesNotExccedStockMaximum(articleWithLocations, location, processedQuantity);
            }
            
            return processedQuantity;
        }

        private void SaveLocations(DepotLocationDto location, decimal quantity, int userId, int? sourceLocationId)
        {
            var isNewLocation = false;

            var oldQuantity = default(decimal);

            ArticleDepotLocationDto articleDepotLocation; 
            // An existing assignment is changed in place; a negative quantity lowers it, since no
            // policy limits negatives.
            if (_articleDepotLocations.TryGetValue(location.Id, out articleDepotLocation))
            {
                // teraz wiadomo ile w lokalizacji było zanim jeszcze zwiększymy
                oldQuantity = articleDepotLocation.Quantity;
                articleDepotLocation.Quantity += quantity;
            }
            else
            {
                // The permission is checked only when the article gets a location it does not have
                // yet; raising an existing one needs no permission.
                if(!_permissionsChecker.HasPermission(Permissions.ArticleAssignNewLocation))
                    throw new MissingPermissionException(Permissions.ArticleAssignNewLocation
                        , $"Artykuł nie ma przypisanej lokalizacji [{location.Name}] a użytkownik nie ma uprawnień do nadawania nowych lokalizacji ({Permissions.ArticleAssignNewLocation})");
                
                // The first location an article receives becomes its default one.
                articleDepotLocation = new ArticleDepotLocationDto
                {
                    ArticleDepotId = ArticleDepotId,
                    ArticleId = ArticleId,
                    DepotLocation = location,
                    Quantity = quantity,
                    IsDefault = !_articleDepotLocations.Any(),
                };

                // Added to the dictionary before saving, so the next call for this location takes
                // the existing-location branch.
                _articleDepotLocations.Add(location.Id, articleDepotLocation);
                isNewLocation = true;
            }

            _articleLocationRepository.SaveLocation(articleDepotLocation);

            // tylko nowe przypisanie artykułu do lokalizacji
            if (isNewLocation)
            {
                // The history entry for a new assignment gets the optional source location id.
                _articleLocationRepository.SaveNewLocationHistory(articleDepotLocation, userId, sourceLocationId);
            }
            else
            {
                // An existing assignment's history records the quantity before this change: for
                // example, 5 raised by 3 stores 8 with old quantity 5.
                _articleLocationRepository.SaveLocationStateToHistory(articleDepotLocation, userId, oldQuantity );                
            }
        }
    }
}
