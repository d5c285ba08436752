/*
 * True for a commission location that is not temporary commission; goods on temporary commission
 * count as own stock.
 */
using DalraRo.Depot.Definitions.Dto;

namespace DalraRo.Depot.Extensions
{
    public static class DepotLocationExtensions
    {
        public static bool IsCommissionOnly(this DepotLocationDto location)
        {
            return location.IsCommission && !location.IsTemporaryCommission;
        }
    }
}
