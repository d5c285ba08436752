/*
 * Requests the delivery schedule of one contractor, answered with DeliveryDTO items by
 * SchedulerOfContractorDeliveriesQueryHandler.
 */
using DalraRo.Dostawy.CQRS;
using DalraRo.Dostawy.DTO;
using System.Collections.Generic;

namespace DalraRo.Dostawy.Queries.Queries
{
    public class ScheduleOfContractorDeliveriesQuery : IQuery<List<DeliveryDTO>>
    {
        public ScheduleOfContractorDeliveriesQuery(int contractorId)
        {
            ContractorId = contractorId;
        }

        public int ContractorId { get; private set; }
    }
}
