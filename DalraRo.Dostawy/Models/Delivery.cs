using SelroTro.Ogolne.Abstractions;
using DalraRo.Dostawy.Enums;
using DalraRo.Dostawy.Extensions;
using DalraRo.Dostawy.Providers;
using System;

namespace DalraRo.Dostawy.Models
{
    /// <summary>
    /// One route's delivery on a single weekday, at a time of day.
    /// </summary>
    public class Delivery
    {
        public Delivery(int deliveryId, string deliveryName, string routeSymbol, DeliveryDayEnum deliveryDay, TimeSpan deliveryTime, int routeId)
        {
            DeliveryId = deliveryId;
            Name = deliveryName;
            RouteSymbol = routeSymbol;
            Day = deliveryDay;
            Time = deliveryTime;
            RouteId = routeId;
        }

        public int DeliveryId { get; private set; }

        public int RouteId { get; private set; }

        public string Name { get; private set; }

        public string RouteSymbol { get; private set; }

        public DeliveryDayEnum Day { get; private set; }

        public TimeSpan Time { get; private set; }

        /// <summary>
        /// Same weekday: outdated once the current minute reaches Time, so a 10:00 delivery is
        /// outdated from 10:00:00. Other weekdays compare by enum value, which rises from Monday to
        /// Saturday. On Sunday the new week has not started yet, so nothing is outdated.
        /// </summary>
        public Boolean IsOutdated(ITimeProvider timeProvider)
        {
            var now = timeProvider.Now();
            var deliveryDayMapper = new DeliveryDayMapper();

            if (now.DayOfWeek == DayOfWeek.Sunday)
                return false;

            var dayNow = deliveryDayMapper.GetDay(now);

            if (Day == dayNow)
                return Time <= now.ToTime();

            return dayNow > Day;
        }
    }
}
