/*
 * Declares the query contract for the lock records held by a single source document entry.
 */
using System.Collections.Generic;
using DalraRo.Sprzedaz.Definitions.GoodReceiptEntryLocks.Dto;

namespace DalraRo.Sprzedaz.Definitions.GoodReceiptEntryLocks.Repositories
{
    /// <summary>
    /// Repozytorium do obsługi zapytań związanych z blokadami.
    /// </summary>
    public interface IGoodReceiptEntryLockRepository
    {
        /// <summary>
        /// The eventTypes argument defaults to null, so callers may pass only the source entry id.
        /// </summary>
        IEnumerable<GoodReceiptEntryLockDto> QueryActiveLocks(
            int lockSourceEntryId,
            IEnumerable<GoodReceiptEntryLockEventType> eventTypes = null);
    }
}
