namespace DalraRo.Sprzedaz.Definitions.GoodReceiptEntryLocks.Dto
{
    /// <summary>
    /// Rodzaj wydarzenia
    /// </summary>
    public enum GoodReceiptEntryLockEventType
    {
        /// <summary>
        /// Wybrano dostawę
        /// </summary>
        SelectedDelivery = 1,
        
        /// <summary>
        /// Odznaczono wybraną dostawę
        /// </summary>
        DeselectedDelivery = 2,

        /// <summary>
        /// Anulowano pozycję dokumentu / czyli cała ilość z blokady jest zwolniona
        /// </summary>
        EntryCancelled = 4,

        /// <summary>
        /// Rozpoczęcie inwentaryzacji skutkuje usunięciem wszystkich blokad qw. danej pozycji dokumentu.
        /// </summary>
        StockTakingStart = 8,

        /// <summary>
        /// Po zakończeniu inwentaryzacji blokady są ponownie odtwarzane.
        /// </summary>
        StockTakingEnd = 16,
        
        /// <summary>
        /// Dokument wysłany
        /// </summary>
        DocumentIssued = 32,

        /// <summary>
        /// Utworzono dokument towarzyszący.
        /// </summary>
        CreatedMinREntry = 64,

        /// <summary>
        /// Zmieniono ilość pozycji (w trakcie edycji/wystawiania dokumentu) 
        /// </summary>
        EntryQuantityChanged = 128,

        /// <summary>
        /// Zwolniono blokady pozycji przed ponownym przypisaniem źródła sprzedaży.
        /// </summary>
        Return = 256
    }
}
