/*
 * One warehouse document row returned by DocumentsWzByRouteQueryHandler. SalesDocumentNumber is
 * null when no matching sales document is joined.
 */
using System;

namespace DalraRo.Dostawy.DTO
{
    public struct DocumentsWzByRouteQueryResultItem
    {
        public int DocumentId { get; set; }

        public string WarehouseDocumentNumber { get; set; }

        public string RouteName { get; set; }

        public string ContractorShort { get; set; }

        public DateTime IssueDate { get; set; }

        public string SalesDocumentNumber { get; set; }
    }
}
