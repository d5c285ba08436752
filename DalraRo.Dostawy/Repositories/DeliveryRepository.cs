/*
 * Reads a contractor's delivery-route links with Dapper and turns each row into a
 * DeliveryRouteDTO. The query starts from the contractor link table and inner-joins the delivery
 * and route tables, so links missing either row are dropped. A contractor without links gives an
 * empty list.
 */
using Dapper;
using DalraRo.Dostawy.DTO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DalraRo.Dostawy.Repositories
{
    public class DeliveryRepository : IDeliveryRepository
    {
        private readonly IDbConnection _connection;
        
        public DeliveryRepository(IDbConnection connection)
        {
            _connection = connection;
        }

        public List<DeliveryRouteDTO> GetRouteDeliveriesByContractorId(int kontrahentId)
        {
	        const string SqlSelect =
	                           @"SELECT t.symbol, d.godzina, d.nazwa, d.dzien, d.dost_id, t.tr_id
                        FROM kontr_dostawy kd

                        INNER JOIN s_dostawa d on d.dost_id = kd.dost_id
                        INNER JOIN s_trasa t on t.tr_id = kd.tr_id

                        WHERE kd.kontr_id = :kontrahentId";

            // The :kontrahentId placeholder is filled by name from the anonymous object. godzina
            // becomes DeliveryDate, and dzien becomes the packed schedule value.
            return _connection
                .Query<TrasyDostawyDTO>
                (SqlSelect, new { kontrahentId })
                .Select(x => new DeliveryRouteDTO(x.dost_id, x.tr_id, x.nazwa, x.godzina, x.dzien, x.symbol))
                .ToList();
        }

        /// <summary>
        /// Dapper fills these properties by matching them to the selected column names.
        /// </summary>
        public class TrasyDostawyDTO
        {
            public string nazwa { get; set; }
            public DateTime godzina { get; set; }
            public int dzien { get; set; }
            public string symbol { get; set; }

            public int dost_id { get; set; }

            public int tr_id { get; set; }
        }
    }
}
