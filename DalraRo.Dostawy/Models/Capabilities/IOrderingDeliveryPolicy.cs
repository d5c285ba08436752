/*
 * Strategy that returns the scheduler's deliveries in a new order.
 */
using System.Collections.Generic;

namespace DalraRo.Dostawy.Models.Capabilities
{
    public interface IOrderingDeliveryPolicy { List<Delivery> Sort(DeliveryScheduler scheduler); }
}
