// Stand-in for the host program: database codes of document types.
using System;
using System.Linq;
using SelroTro.Ogolne.Consts;

namespace SelroTro.Ogolne
{
    public static class DocumentTypeExtensions
    {
        public static string ToDbString(this DocumentType type)
        {
            switch (type)
            {
                case DocumentType.SupplierDelivery: return "PZ";
                case DocumentType.Gin: return "PW";
                case DocumentType.Pgw: return "PGW";
                case DocumentType.AdjustmentInventory: return "INW";
                case DocumentType.CommissionSaleDocument: return "KO";
                default: throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }

        /// <summary>
        /// Whether a database code denotes the given type.
        /// </summary>
        public static bool Is(this string dbValue, DocumentType type)
            => string.Equals(dbValue?.Trim(), type.ToDbString(), StringComparison.OrdinalIgnoreCase);

        public static bool IsOneOf(this string dbValue, params DocumentType[] types)
            => types.Any(type => dbValue.Is(type));
    }
}
