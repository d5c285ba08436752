/*
 * Holds one delivery-route row for a contractor, as read by DeliveryRepository.
 * DeliverySchedulerFactory expands each row into Delivery objects and uses only the hour and
 * minute of DeliveryDate. DeliverySchedulerValue is the packed weekday value.
 */
using System;

namespace DalraRo.Dostawy.DTO
{
    public class DeliveryRouteDTO
    {
        public DeliveryRouteDTO(int deliveryId, int routeId, string deliveryName, DateTime deliveryDate, int deliverySchedulerValue, string routeSymbol)
        {
            DeliveryId = deliveryId;
            RouteId = routeId;
            DeliveryName = deliveryName;
            DeliveryDate = deliveryDate;
            DeliverySchedulerValue = deliverySchedulerValue;
            RouteSymbol = routeSymbol;
        }

        public string DeliveryName { get; private set; }

        public DateTime DeliveryDate { get; private set; }

        public string RouteSymbol { get; private set; }

        public int DeliverySchedulerValue { get; private set; }

        public int DeliveryId { get; private set; }

        public int RouteId { get; private set; }

    }
}
