/*
 * A step ArticleLocations chains: returns the allowed part of a requested quantity, or throws.
 */
using DalraRo.Depot.Definitions.Dto;
using DalraRo.Depot.Dto;

namespace DalraRo.Depot.Locations
{
    public interface ILocationTypeQuantityLimitPolicy
    {
        decimal AssureLocationsQuantityDoesNotExccedStockMaximum(ArticleWithLocationsDto articleLocations, DepotLocationDto locationDto, decimal quantityToAdd);
    }
}
