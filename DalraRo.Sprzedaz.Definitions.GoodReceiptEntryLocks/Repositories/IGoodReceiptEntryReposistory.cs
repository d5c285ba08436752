using DalraRo.Sprzedaz.Definitions.GoodReceiptEntryLocks.Dto;

namespace DalraRo.Sprzedaz.Definitions.GoodReceiptEntryLocks.Repositories
{
    using System.Collections.Generic;

    /// <summary>
    /// Repozytorium do obsługi zapytań związanych z pozycjami dokumentu przyjęcia magazynowego.
    /// </summary>
    public interface IGoodReceiptEntryReposistory
    {
        /// <summary>
        /// Returns goods-receipt entries of one article in FIFO order, each with the quantity still
        /// available for reservation.
        /// </summary>
        IEnumerable<GoodReceiptEntryDto> QueryGoodReceiptEntriesByFifo(int articleId);
    }
}
