namespace DalraRo.Sprzedaz.Definitions.GoodReceiptEntryLocks.Dto
{
    /// <summary>
    /// Wydarzenie dotyczące blokady dostawy (PZ)
    /// </summary>
    public class GoodReceiptEntryLockEventDto
    {
        /// <summary>
        /// Id pozycji dokumentu
        /// </summary>
        public int LockSourceEntryId { get; set; }

        /// <summary>
        /// Id pozycji blokowanej dostawy
        /// </summary>
        public int LockedGoodReceiptEntryId { get; set; }
        
        /// <summary>
        /// Różnica ilości zablokowanej
        /// </summary>
        public decimal LockedQuantityDiff { get; set; }

        /// <summary>
        /// Rodzaj wydarzenia
        /// </summary>
        public GoodReceiptEntryLockEventType EventType { get; set; }
    }
}
