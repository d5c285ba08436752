namespace DalraRo.Sprzedaz.Definitions.GoodReceiptEntryLocks.Dto
{
    /// <summary>
    /// Pozycja dokumentu przyjęcia / PZ
    /// </summary>
    public class GoodReceiptEntryDto
    {
        /// <summary>
        /// Id pozycji dokumentu
        /// </summary>
        public int EntryId { get; set; }
        
        /// <summary>
        /// Dostępna ilość do rezerwacji
        /// </summary>
        public decimal AvailableQuantity { get; set; }
    }
}
