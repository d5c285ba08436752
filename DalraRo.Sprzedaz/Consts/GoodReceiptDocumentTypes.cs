/*
 * Groups good-receipt document types into a regular set, a commission set and their union, which
 * sale-source assignment passes on to limit the kinds of delivery it may use.
 */
using System.Collections.Generic;
using System.Linq;
using SelroTro.Ogolne.Consts;

namespace DalraRo.Sprzedaz.Consts
{
    public class GoodReceiptDocumentTypes
    {
        public static readonly IEnumerable<DocumentType> RegularOnly = new List<DocumentType> {DocumentType.SupplierDelivery, DocumentType.Gin, DocumentType.Pgw, DocumentType.AdjustmentInventory};
        public static readonly IEnumerable<DocumentType> CommissionOnly = new List<DocumentType> {DocumentType.CommissionSaleDocument};
        /// <summary>
        /// Concat is deferred, so All re-reads both lists each time it is enumerated rather than
        /// holding a copy.
        /// </summary>
        public static readonly IEnumerable<DocumentType> All = RegularOnly.Concat(CommissionOnly);
    }
}
