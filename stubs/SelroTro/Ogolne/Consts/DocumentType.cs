// Stand-in for the host program: document types (their database codes in DocumentTypeExtensions).
namespace SelroTro.Ogolne.Consts
{
    public enum DocumentType
    {
        SupplierDelivery,
        Gin,
        Pgw,
        AdjustmentInventory,
        CommissionSaleDocument,
        Ko = CommissionSaleDocument
    }
}
