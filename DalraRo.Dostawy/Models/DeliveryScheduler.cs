/*
 * Holds a mutable list of Delivery objects that the factory fills and an ordering policy
 * rearranges. Deliveries gives a read-only view. OrderBy and SortByDate replace the list with a
 * newly built one instead of sorting in place.
 */
using SelroTro.Ogolne.Abstractions;
using DalraRo.Dostawy.Enums;
using DalraRo.Dostawy.Models.Capabilities;
using DalraRo.Dostawy.Providers;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;

namespace DalraRo.Dostawy.Models
{
	public class DeliveryScheduler
	{
        private List<Delivery> _deliveries;

        public DeliveryScheduler()
            => _deliveries = new List<Delivery>();

        public ReadOnlyCollection<Delivery> Deliveries => _deliveries.AsReadOnly();

        public void Add(Delivery delivery)
            => _deliveries.Add(delivery);

        public void OrderBy(IOrderingDeliveryPolicy orderingPolicy)
        {
            // The policy reads Deliveries and may call SortByDate on this same instance before its
            // returned list replaces the current one.
            _deliveries = orderingPolicy.Sort(this);
        }

        public void SortByDate()
        {
            _deliveries = _deliveries
                .OrderBy(x => x.Day)
                .ThenBy(x => x.Time)
                .ToList();
        }
    }
}
