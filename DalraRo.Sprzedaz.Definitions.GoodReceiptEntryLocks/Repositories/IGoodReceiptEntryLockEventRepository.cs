using DalraRo.Sprzedaz.Definitions.GoodReceiptEntryLocks.Dto;

namespace DalraRo.Sprzedaz.Definitions.GoodReceiptEntryLocks.Repositories
{
    /// <summary>
    /// Repozytorium do obsługi zapytań związanych z rejestrowaniem zdarzeń dotyczących blokad.
    /// </summary>
    public interface IGoodReceiptEntryLockEventRepository
    {
        /// <summary>
        /// Rejestracja wydarzenia dotyczące edycji blokady zasobów(dostaw) dokumentu wz.
        /// </summary>
        /// <param name="event"></param>
        void Add(GoodReceiptEntryLockEventDto @event);
    }
}
