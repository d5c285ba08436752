/*
 * Contract for locking good-receipt stock on behalf of a source entry, tagging the recorded events
 * with the given type.
 */
using DalraRo.Sprzedaz.Definitions.GoodReceiptEntryLocks.Dto;

namespace DalraRo.Sprzedaz.GoodReceiptEntryLocks.Services
{
    public interface ILockAcquireService
    {
        void AcquireLock(LockSourceEntryDto lockSourceEntry, GoodReceiptEntryLockEventType eventType);
    }
}
