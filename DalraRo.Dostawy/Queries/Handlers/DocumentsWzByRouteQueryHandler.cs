/*
 * Answers DocumentsWzByRoutesQuery by running one SQL query through Dapper on the injected
 * connection and projecting the rows into DocumentsWzByRouteQueryResultItem. It selects warehouse
 * documents of kind 'W' whose status is not 'S', that belong to the given delivery and were issued
 * within the date range. Results are ordered by route symbol, then document id.
 */
using DalraRo.Dostawy.Queries.Queries;
using DalraRo.Dostawy.DTO;
using System.Data;
using System.Linq;
using Dapper;
using DalraRo.Dostawy.CQRS;
using System;

namespace DalraRo.Dostawy.Queries.Handlers
{
    public class DocumentsWzByRouteQueryHandler : IHandleQuery<DocumentsWzByRoutesQuery, DocumentsWzByRouteQueryResultItem[]>
    {
        private readonly IDbConnection _connection;

        public DocumentsWzByRouteQueryHandler(IDbConnection connection) 
        {
            _connection = connection;
        }

        public DocumentsWzByRouteQueryResultItem[] Handle(DocumentsWzByRoutesQuery query)
        {
            // DISTINCT collapses the one-row-per-item output of the join to pozycja. A document
            // still repeats once per distinct linked sales document number. Sales documents join
            // only when their kind is F or G and their status is W; otherwise their number comes
            // back null. The :name placeholders are filled from the anonymous object's properties
            // of the same name.
            const string Sql = @"SELECT distinct
    dok.dokmag_id as dokument_wz_id
, dok.numer as dokument_wz_numer
, s_t.symbol as trasa_nazwa
, k.skrot as kontrahent_skrot
, dok.data_wystawienia
, ds.numer as dokument_sprzedazy_numer
  FROM dokument_mag dok
  join dokument_mag_dostawy dok_dost on dok.dokmag_id = dok_dost.dokmag_id
  join s_trasa s_t on dok_dost.tr_id = s_t.tr_id
  join kontrahent k on dok.kontr_id = k.kontr_id
  join pozycja p on dok.dokmag_id = p.dokmag_id
  left outer join dokument_sp ds on P.DOKSP_ID=DS.DOKSP_ID and DS.RODZAJ in ('F','G') and ds.status ='W'
  where dok_dost.dost_id = :dost_id
  	and (:tr_id = 0 or dok_dost.tr_id = :tr_id)
  	and dok.rodzaj = 'W'
  	and dok.status <> 'S'
  	and dok.data_wystawienia between :data_wystawienia_od and :data_wystawienia_do
order by s_t.symbol, dok.dokmag_id";


            // DateFrom is cut to midnight and DateTo moved to the last instant before the next
            // midnight. So DateTo 2024-03-05 08:00 still matches documents issued late that day. RouteId 0 returns
            // every route of the delivery.
            return _connection.Query<DocumentWzByRouteDb>
                (Sql,
                new { dost_id = query.DeliveryId, tr_id = query.RouteId, data_wystawienia_od = query.DateFrom.Date, data_wystawienia_do = query.DateTo.Date.AddDays(1).AddTicks(-1) })
                .Select(x => new DocumentsWzByRouteQueryResultItem
                {
                    WarehouseDocumentNumber = x.dokument_wz_numer,
                    SalesDocumentNumber = x.dokument_sprzedazy_numer,
                    IssueDate = x.data_wystawienia,
                    DocumentId = x.dokument_wz_id,
                    ContractorShort = x.kontrahent_skrot,
                    RouteName = x.trasa_nazwa
                }).ToArray();
        }

        /// <summary>
        /// Dapper maps columns by name, so the SQL aliases must match these property names. A
        /// renamed alias leaves the property at its default.
        /// </summary>
        public class DocumentWzByRouteDb
        {
            public int dokument_wz_id { get; set; }

            public string dokument_wz_numer { get; set; }

            public string trasa_nazwa { get; set; }

            public string kontrahent_skrot { get; set; }

            public DateTime data_wystawienia { get; set; }

            public string dokument_sprzedazy_numer { get; set; }
        }
    }
}
