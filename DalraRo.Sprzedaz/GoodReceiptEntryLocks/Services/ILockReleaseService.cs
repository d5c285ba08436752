/*
 * Contract for unlocking a quantity previously locked for a source entry, tagging the recorded
 * events with the given type.
 */
using DalraRo.Sprzedaz.Definitions.GoodReceiptEntryLocks.Dto;

namespace DalraRo.Sprzedaz.GoodReceiptEntryLocks.Services
{
    public interface ILockReleaseService
    {
        void ReleaseLock(int lockSourceEntryId, decimal lockedQuantityToRelease, GoodReceiptEntryLockEventType eventType);
    }
}
