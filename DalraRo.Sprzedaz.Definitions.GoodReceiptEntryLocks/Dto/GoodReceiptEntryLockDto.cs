using System;

namespace DalraRo.Sprzedaz.Definitions.GoodReceiptEntryLocks.Dto
{
    /// <summary>
    /// Rezerwacja RW
    /// </summary>
    public class GoodReceiptEntryLockDto
    {
        /// <summary>
        /// Id pozycji dokumentu RW
        /// </summary>
        public int LockSourceEntryId { get; set; }
        
        /// <summary>
        /// Id pozycji dokumentu przyjęcia / RW
        /// </summary>
        public int LockedGoodReceiptEntryId { get; set; }

        /// <summary>
        /// Data wystawienia dokumentu przyjęcia / RW
        /// </summary>
        public DateTime LockedGoodReceiptIssueDate { get; set; }

        /// <summary>
        /// Zarezerwowana ilość
        /// </summary>
        public decimal LockedQuantity { get; set; }

    }
}
