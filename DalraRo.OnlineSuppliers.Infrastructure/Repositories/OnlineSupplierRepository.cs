/*
 * Reads supplier rows with one raw SQL query on a connection from SVDBManager, and Dapper maps
 * each joined row to an OnlineSupplier.
 */
using Dapper;
using SelroTro.MotoDB;
using DalraRo.OnlineSuppliers.Infrastructure.Interfaces;
using DalraRo.OnlineSuppliers.Infrastructure.Models;
using System.Linq;

namespace DalraRo.OnlineSuppliers.Infrastructure.Repositories
{
    public class OnlineSupplierRepository : ISelroTroOnlineSupplierRepository
    {
        public OnlineSupplier[] GetAllSelroTroOnlineSuppliers()
        {
            // The aliases must match OnlineSupplier property names for Dapper to fill them. The
            // comma join acts as an inner join, so a supplier row without a matching kontr_id is
            // dropped. Rows are kept only when AKTYWNY and mpf are both 'T'.
            string StatementText = @"SELECT d.k_fiks as AccountNumber, 
                                         d.k_motonet as MotonetNumber, 
                                         d.adres_ws1 as WCFUrlAddressMain, 
                                         d.adres_ws2 as WCFUrlAddressBackup  
                							FROM DOSTAWCA_ONLINE d, kontrahent k
                							WHERE d.kontr_id=k.kontr_id and d.AKTYWNY='T' and k.mpf = 'T'";
            using (var connection = new SVDBManager().GetConnectionPostG())
            {
                // ToArray runs inside the using block, so rows are in memory before the connection
                // is disposed; no matches give an empty array.
                return connection.Query<OnlineSupplier>(StatementText).ToArray();
            }
        }
    }
}
