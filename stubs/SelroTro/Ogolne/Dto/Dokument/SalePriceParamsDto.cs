// Stand-in for the host program: what a line's net sale price is worked out from.
namespace SelroTro.Ogolne.Dto.Dokument
{
    public class SalePriceParamsDto
    {
        /// <summary>Net unit price in the document's currency.</summary>
        public decimal Price { get; set; }
        public decimal ExchangeRateFromWarehouseDocument { get; set; }

        /// <summary>Null when the line is on no sales document.</summary>
        public string SalesDocumentStatus { get; set; }
        public decimal? Discount { get; set; }
        public decimal? ExchengeRateFromSalesDoc { get; set; }
    }
}
