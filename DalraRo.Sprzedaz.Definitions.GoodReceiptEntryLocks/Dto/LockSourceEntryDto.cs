namespace DalraRo.Sprzedaz.Definitions.GoodReceiptEntryLocks.Dto
{
    /// <summary>
    /// Pozycja dokumentu WZ
    /// </summary>
    public class LockSourceEntryDto
    {
        /// <summary>
        /// Id pozycji dokfumentu
        /// </summary>
        public int EntryId { get; set; }

        /// <summary>
        /// Id towaru
        /// </summary>
        public int ArticleId { get; set; }

        /// <summary>
        /// Ilość
        /// </summary>
        public decimal Quantity { get; set; }
    }
}
