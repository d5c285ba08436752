/*
 * Carries one scheduled delivery out of the contractor schedule query, copied field by field from
 * a Delivery. The parameterless constructor leaves every field at its default.
 */
using DalraRo.Dostawy.Enums;
using System;

namespace DalraRo.Dostawy.DTO
{
    public class DeliveryDTO
    {
        public DeliveryDTO()
        { }

        public DeliveryDTO(int deliveryId, string deliveryName, string routeSymbol, DeliveryDayEnum deliveryDay, TimeSpan deliveryTime, int routeId)
        {
            DeliveryId = deliveryId;
            DeliveryName = deliveryName;
            RouteSymbol = routeSymbol;
            DeliveryDay = deliveryDay;
            DeliveryTime = deliveryTime;
            RouteId = routeId;
        }

        public int DeliveryId { get; private set; }

        public string DeliveryName { get; private set; }

        public string RouteSymbol { get; private set; }

        public DeliveryDayEnum DeliveryDay { get; private set; }

        public TimeSpan DeliveryTime { get; private set; }

        public int RouteId { get; private set; }

        /// <summary>
        /// Exposes DeliveryTime as text. The getter uses TimeSpan.ToString, so 10:30 reads as
        /// "10:30:00". The setter uses TimeSpan.Parse, which throws on text it cannot parse.
        /// </summary>
        public string MyTimeout {

            get {

                return this.DeliveryTime.ToString();
            }

            set{

                this.DeliveryTime = TimeSpan.Parse(value);
            }
        }

    }
}
