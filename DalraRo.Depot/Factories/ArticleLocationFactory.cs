/*
 * Builds an ArticleLocations object for one article-in-depot record. It loads the record's current
 * location assignments and the record itself, scopes a permission checker to the record's branch,
 * and picks the quantity limit policies. The returned object shares the location repository, so
 * later assignments are written back through it.
 */
using System;
using DalraRo.Depot.Definitions.Dto;
using DalraRo.Depot.Definitions.Repositories;
using DalraRo.Depot.Locations;
using SelroTro.Ogolne.Abstractions.Uprawnienia;

namespace DalraRo.Depot.Factories
{
    public class ArticleLocationFactory
    {
        private readonly IArticleLocationRepository _articleLocationRepository;
        private readonly ICommissionStocksRepository _commissionStocksRepository;
        private readonly IPermissionCheckerFactory _permissionsCheckerFactory;
        private readonly IArticleDepotRepository _articleDepotRepository;
        private readonly IGoodReceiptStocksRepository _goodReceiptStocksRepository;

        public ArticleLocationFactory(IArticleLocationRepository articleLocationRepository
            , ICommissionStocksRepository commissionStocksRepository
            , IPermissionCheckerFactory permissionsCheckerFactory
            , IArticleDepotRepository articleDepotRepository
            , IGoodReceiptStocksRepository goodReceiptStocksRepository)
        {
            _articleLocationRepository = articleLocationRepository;
            _commissionStocksRepository = commissionStocksRepository;
            _permissionsCheckerFactory = permissionsCheckerFactory;
            _articleDepotRepository = articleDepotRepository;
            _goodReceiptStocksRepository = goodReceiptStocksRepository;
        }

        /// <summary>
        ///     metoda służąca do pobrania obecnie przypisanych lokalizacji do artykułu
        /// </summary>
        public Locations.ArticleLocations Create(int articleDepotId, bool skipLocationQuantityLimitCheck = false)
        {
            // Locations are loaded before the record is checked; a null result is turned into an
            // empty set by the ArticleLocations constructor.
            ArticleDepotLocationDto[] locations = _articleLocationRepository.Query(articleDepotId);

            ArticleDepotDto articleDepot = _articleDepotRepository.Query(articleDepotId);
            // A missing record stops construction, because its ArticleId and BranchId are needed
            // below.
            if (articleDepot == null)
            {
                throw new InvalidOperationException($"ArticleDepot for id [{articleDepotId}] has not been found!");
            }

            // Permission checks, such as the right to assign a new location, are evaluated for the
            // record's branch.
            var permissionsChecker = _permissionsCheckerFactory.Create(articleDepot.BranchId);

            // With the skip flag the policy array is empty, so AssignLocation keeps the requested
            // quantity whole. Otherwise the commission policy and the regular-stock policy run in
            // this order, and each clamps only its own location type.
            var locationLimitPolicies = skipLocationQuantityLimitCheck
                                      ? new ILocationTypeQuantityLimitPolicy[] { }
                                      : new ILocationTypeQuantityLimitPolicy[] {
                                          new CommissionLocationTypeQuantityLimitPolicy(_commissionStocksRepository)
                                        , new GoodReceiptLocationTypeQuantityLimitPolicy(_goodReceiptStocksRepository)
                                    };

            return new Locations.ArticleLocations(articleDepot.ArticleId, articleDepotId, locations, _articleLocationRepository, permissionsChecker, locationLimitPolicies);
        }
    }
}
