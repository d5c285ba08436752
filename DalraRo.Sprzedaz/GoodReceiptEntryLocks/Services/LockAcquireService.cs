/*
 * Locks stock for one source entry by walking that article's good-receipt entries in the
 * repository's FIFO order and recording a positive lock event per entry until the requested
 * quantity is covered. Nothing is returned; the lock state is the sum of recorded events.
 */
using System;
using DalraRo.Sprzedaz.Definitions.GoodReceiptEntryLocks.Dto;
using DalraRo.Sprzedaz.Definitions.GoodReceiptEntryLocks.Repositories;

namespace DalraRo.Sprzedaz.GoodReceiptEntryLocks.Services
{
    public class LockAcquireService : ILockAcquireService
    {
        private readonly IGoodReceiptEntryLockEventRepository _eventRepository;
        private readonly IGoodReceiptEntryReposistory _goodReceiptEntryRepository;

        public LockAcquireService(IGoodReceiptEntryLockEventRepository eventRepository, IGoodReceiptEntryReposistory goodReceiptEntryRepository)
        {
            _eventRepository = eventRepository;
            _goodReceiptEntryRepository = goodReceiptEntryRepository;
        }

        public void AcquireLock(LockSourceEntryDto lockSourceEntry, GoodReceiptEntryLockEventType eventType)
        {
            var goodReceiptEntries = _goodReceiptEntryRepository.QueryGoodReceiptEntriesByFifo(lockSourceEntry.ArticleId);
            var quantityRest = lockSourceEntry.Quantity;

            foreach (var goodReceiptEntry in goodReceiptEntries)
            {
                // Each entry contributes at most its available quantity. For example, a request of
                // 10 against entries with 4, 6 and 5 available records 4 and 6, then stops.
                decimal quantityDiff = Math.Min(goodReceiptEntry.AvailableQuantity, quantityRest);

                _eventRepository.Add(new GoodReceiptEntryLockEventDto
                {
                    LockedGoodReceiptEntryId = goodReceiptEntry.EntryId,
                    LockedQuantityDiff = quantityDiff,
                    LockSourceEntryId = lockSourceEntry.EntryId,
                    EventType = eventType
                });

                quantityRest -= quantityDiff;

                // If the entries run out first, the loop just ends with part of the quantity
                // unlocked and no error.
                if (quantityRest <= 0)
                {
                    break;
                }
            }
        }
    }
}
