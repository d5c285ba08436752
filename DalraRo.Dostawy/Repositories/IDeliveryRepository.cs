/*
 * Source of delivery-route rows for one contractor, used by the schedule query handler.
 */
using DalraRo.Dostawy.DTO;
using System.Collections.Generic;

namespace DalraRo.Dostawy.Repositories
{
    public interface IDeliveryRepository
    {
        List<DeliveryRouteDTO> GetRouteDeliveriesByContractorId(int kontrahentId);
    }
}
