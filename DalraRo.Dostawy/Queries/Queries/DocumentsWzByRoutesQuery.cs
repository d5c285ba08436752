/*
 * Input for DocumentsWzByRouteQueryHandler: a delivery, a route (0 for all routes) and an issue
 * date range.
 */
using DalraRo.Dostawy.CQRS;
using DalraRo.Dostawy.DTO;
using System;

namespace DalraRo.Dostawy.Queries.Queries
{
    public class DocumentsWzByRoutesQuery : IQuery<DocumentsWzByRouteQueryResultItem[]>
    {
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }

        public int DeliveryId { get; set; }
        public int RouteId { get; set; }
    }
}
