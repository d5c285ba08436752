/*
 * Builds a contractor's weekly delivery schedule. It loads route rows from the repository, expands
 * them into Delivery objects through DeliverySchedulerFactory, reorders them with the injected
 * policy and maps each one to DeliveryDTO. The factory is created here from the schedule provider
 * rather than injected. A new scheduler is built on every Handle call, so nothing carries over
 * between queries.
 */
using DalraRo.Dostawy.Models;
using DalraRo.Dostawy.Models.Capabilities;
using DalraRo.Dostawy.Repositories;
using DalraRo.Dostawy.Queries.Queries;
using DalraRo.Dostawy.DTO;
using System.Collections.Generic;
using DalraRo.Dostawy.CQRS;
using System.Collections.ObjectModel;
using DalraRo.Dostawy.Abstracts;

namespace DalraRo.Dostawy.Queries.Handlers
{
    public class SchedulerOfContractorDeliveriesQueryHandler : IHandleQuery<ScheduleOfContractorDeliveriesQuery, List<DeliveryDTO>>
    {
        private readonly IDeliveryRepository _deliveryRepository;
        private readonly IOrderingDeliveryPolicy _orderingDeliveryPolicy;
        private readonly DeliverySchedulerFactory _schedulerFactory;

        public SchedulerOfContractorDeliveriesQueryHandler(IDeliveryScheluderProvider scheluderProvider, IDeliveryRepository deliveryRepository, IOrderingDeliveryPolicy orderingDeliveryPolicy)
        {
            _deliveryRepository = deliveryRepository;
            _orderingDeliveryPolicy = orderingDeliveryPolicy;
            _schedulerFactory = new DeliverySchedulerFactory(scheluderProvider);
        }

        public List<DeliveryDTO> Handle(ScheduleOfContractorDeliveriesQuery query)
        {
            var routeDeliveries = _deliveryRepository.GetRouteDeliveriesByContractorId(query.ContractorId);

            var scheduler = _schedulerFactory.Design(routeDeliveries);

            // Must run after Design. The final order is whatever the policy returns; with the
            // forthcoming policy, upcoming deliveries come first.
            scheduler.OrderBy(_orderingDeliveryPolicy);

            return Map(scheduler.Deliveries);
        }

        /// <summary>
        /// Copies each Delivery field by field and keeps the order. An empty scheduler yields an
        /// empty list.
        /// </summary>
        private List<DeliveryDTO> Map(ReadOnlyCollection<Delivery> deliveries)
        {
            var result = new List<DeliveryDTO>();

            foreach (var delivery in deliveries)
                result.Add(new DeliveryDTO(delivery.DeliveryId, delivery.Name, delivery.RouteSymbol, delivery.Day, delivery.Time, delivery.RouteId));

            return result;
        }
    }
}
