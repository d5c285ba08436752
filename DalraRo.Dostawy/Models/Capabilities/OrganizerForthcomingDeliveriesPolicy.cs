/*
 * Orders deliveries so upcoming ones come first and those already past this week move to the end.
 * The scheduler is first sorted by day and time. The leading run of outdated entries is then cut
 * off and appended after the rest.
 */
using SelroTro.Ogolne.Abstractions;
using DalraRo.Dostawy.Enums;
using System.Collections.Generic;
using System.Linq;

namespace DalraRo.Dostawy.Models.Capabilities
{
    /// <summary>
    /// Sortuje dostawy na przyszlosc
    /// </summary>
    public class OrganizerForthcomingDeliveriesPolicy : IOrderingDeliveryPolicy
    {
        private readonly ITimeProvider _timeProvider;
        public OrganizerForthcomingDeliveriesPolicy(ITimeProvider timeProvider)
        {
            _timeProvider = timeProvider;
        }

        public List<Delivery> Sort(DeliveryScheduler scheduler)
        {
            scheduler.SortByDate();

            // TakeWhile is enough only because the list is sorted, so outdated deliveries form a
            // prefix. On a Sunday nothing is outdated and the order stays as sorted.
            var outdatedDeliveries = scheduler.Deliveries.TakeWhile(delivery => delivery.IsOutdated(_timeProvider)).ToList();

            var forthcomingDeliveries = scheduler.Deliveries.Except(outdatedDeliveries).ToList();

            forthcomingDeliveries.AddRange(outdatedDeliveries);

            return forthcomingDeliveries;
        }
    }
}
