/*
 * Caps a quantity added to any commission location, temporary ones included. The cap is the
 * article's available commission stock in the depot minus what all its commission locations
 * already hold.
 */
using System;
using System.Linq;
using DalraRo.Depot.Definitions.Dto;
using DalraRo.Depot.Definitions.Repositories;
using DalraRo.Depot.Dto;
using DalraRo.Depot.Exceptions;

namespace DalraRo.Depot.Locations
{
    public class CommissionLocationTypeQuantityLimitPolicy : ILocationTypeQuantityLimitPolicy
    {
        private readonly ICommissionStocksRepository _commissionStocksRepository;

        public CommissionLocationTypeQuantityLimitPolicy(ICommissionStocksRepository commissionStocksRepository)
        {
            _commissionStocksRepository = commissionStocksRepository;
        }

        public decimal AssureLocationsQuantityDoesNotExccedStockMaximum(ArticleWithLocationsDto articleLocations, DepotLocationDto location, decimal quantityToAdd)
        {
            var processedQuantity = quantityToAdd;

            // Non-commission locations and zero or negative quantities return unchanged without
            // querying stock.
            if (location.IsCommission && quantityToAdd > decimal.Zero)
            {
                var commissionStocks = _commissionStocksRepository.QueryAvailableCommissionStock(articleLocations.ArticleId, articleLocations.DepotId);
                var commissionLocationsTotalQuantity = articleLocations.Locations.Where(x => x.DepotLocation.IsCommission).Sum(x => x.Quantity);
                // Once the held total reaches the stock, the whole request fails and reports the
                // full quantity; a request that fits partly is clamped instead.
                if (commissionLocationsTotalQuantity >= commissionStocks)
                {
                    throw new CommissionStocksMaximumExceededException(quantityToAdd);
                }
                // Example: stock 10, commission locations holding 7, adding 5 gives 3; adding 2
                // stays 2.
                processedQuantity = Math.Min(commissionStocks - commissionLocationsTotalQuantity, quantityToAdd);
            }
            return processedQuantity;
        }
    }
}
