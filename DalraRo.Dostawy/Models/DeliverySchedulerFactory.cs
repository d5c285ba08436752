/*
 * Builds a DeliveryScheduler from a contractor's route rows. The provider expands each row's
 * packed schedule value into day flags. One Delivery is created for each day flagged true, and all
 * of them share the row's id, name, route symbol, route id and time of day. Rows whose value flags
 * no day add nothing.
 */
using DalraRo.Dostawy.Abstracts;
using DalraRo.Dostawy.Extensions;
using DalraRo.Dostawy.DTO;
using System.Collections.Generic;
using System.Linq;

namespace DalraRo.Dostawy.Models
{
    public class DeliverySchedulerFactory
    {
        private readonly IDeliveryScheluderProvider _scheluderProvider;

        public DeliverySchedulerFactory(IDeliveryScheluderProvider scheluderProvider)
        {
            _scheluderProvider = scheluderProvider;
        }

        public DeliveryScheduler Design(IEnumerable<DeliveryRouteDTO> routeDeliveries)
        {
            var deliveryScheduler = new DeliveryScheduler();

            foreach (var deliveryRoute in routeDeliveries)
            {
                // Days flagged false are filtered out, so a value marking two days yields exactly
                // two Delivery entries for that row.
                var deliveryScheduleDays = _scheluderProvider
                       .GetScheduler(deliveryRoute.DeliverySchedulerValue)
                       .Where(hasDelivery => hasDelivery.Value);

                foreach (var deliveryScheduleDay in deliveryScheduleDays)
                    deliveryScheduler.Add(
                       new Delivery(deliveryRoute.DeliveryId, deliveryRoute.DeliveryName, deliveryRoute.RouteSymbol,
                        deliveryScheduleDay.Key, deliveryRoute.DeliveryDate.ToTime(), deliveryRoute.RouteId)
                    );
            }

            return deliveryScheduler;
        }
    }
}
