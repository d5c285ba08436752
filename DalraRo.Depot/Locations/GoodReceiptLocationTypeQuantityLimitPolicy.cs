/*
 * Mirrors the commission policy for non-commission locations. It caps an added quantity at the
 * article's available regular stock in the depot minus the total already held on all
 * non-commission locations.
 */
using System;
using System.Linq;
using DalraRo.Depot.Definitions.Dto;
using DalraRo.Depot.Definitions.Repositories;
using DalraRo.Depot.Dto;
using DalraRo.Depot.Exceptions;

namespace DalraRo.Depot.Locations
{
    public class GoodReceiptLocationTypeQuantityLimitPolicy : ILocationTypeQuantityLimitPolicy
    {
        private readonly IGoodReceiptStocksRepository _goodReceiptStocksRepository;

        public GoodReceiptLocationTypeQuantityLimitPolicy(IGoodReceiptStocksRepository goodReceiptStocksRepository)
        {
            _goodReceiptStocksRepository = goodReceiptStocksRepository;
        }

        public decimal AssureLocationsQuantityDoesNotExccedStockMaximum(ArticleWithLocationsDto articleLocations, DepotLocationDto location, decimal quantityToAdd)
        {
            var processedQuantity = quantityToAdd;

            // Commission locations and zero or negative quantities pass through untouched, with no
            // repository call.
            if (!location.IsCommission && quantityToAdd > decimal.Zero)
            {
                var goodReceiptStocks = _goodReceiptStocksRepository.QueryAvailableRegularStock(articleLocations.ArticleId, articleLocations.DepotId);
                var goodReceiptLocationsTotalQuantity = articleLocations.Locations.Where(x => !x.DepotLocation.IsCommission).Sum(x => x.Quantity);
                // Reaching or passing the limit throws with the full requested quantity rather
                // than returning zero.
                if (goodReceiptLocationsTotalQuantity >= goodReceiptStocks)
                {
                    throw new GoodReceiptStocksMaxiumExceededException(quantityToAdd);
                }
                // Example: stock 20, held 15, adding 8 gives 5; adding 3 stays 3.
                processedQuantity = Math.Min(goodReceiptStocks - goodReceiptLocationsTotalQuantity, quantityToAdd);
            }
            return processedQuantity;
        }
    }
}
