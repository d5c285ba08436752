/*
 * Unlocks stock held for a source entry by recording negative lock events, either for a given
 * quantity spread over active locks in LIFO order, or in full for every active lock of two event
 * types.
 */
using System;
using System.Linq;
using DalraRo.Sprzedaz.Definitions.GoodReceiptEntryLocks.Dto;
using DalraRo.Sprzedaz.Definitions.GoodReceiptEntryLocks.Repositories;
using DalraRo.Sprzedaz.GoodReceiptEntryLocks.Strategies;

namespace DalraRo.Sprzedaz.GoodReceiptEntryLocks.Services
{
    public class LockReleaseService : ILockReleaseService
    {
        private readonly IGoodReceiptEntryLockEventRepository _eventRepository;
        private readonly IGoodReceiptEntryLockRepository _entryLockRepository;
        private readonly ILockReleaseStrategy _lockReleaseStrategy;

        public LockReleaseService(IGoodReceiptEntryLockEventRepository eventRepository, IGoodReceiptEntryLockRepository entryLockRepository)
        {
            _eventRepository = eventRepository;
            _entryLockRepository = entryLockRepository;
            // The release order is fixed here rather than injected, so every caller gets LIFO.
            _lockReleaseStrategy = new LastInFirstOutLockReleaseStrategy();
        }

        public void ReleaseLock(int lockSourceEntryId, decimal lockedQuantityToRelease, GoodReceiptEntryLockEventType eventType)
        {
            var activeLocks = _entryLockRepository.QueryActiveLocks(lockSourceEntryId);
            // Most recently issued good receipts are released first, reversing the FIFO order used
            // when locking.
            var entryLocksToRelease = _lockReleaseStrategy.Order(activeLocks);
            decimal quantityRest = lockedQuantityToRelease;

            foreach (var entryLockToRelease in entryLocksToRelease)
            {
                // Each lock gives up at most what it holds. For example, releasing 5 against locks
                // of 3 and 4 records -3 and -2; a request above the total simply releases
                // everything.
                decimal quantityDiff = Math.Min(entryLockToRelease.LockedQuantity, quantityRest);

                _eventRepository.Add(new GoodReceiptEntryLockEventDto
                {
                    LockSourceEntryId = lockSourceEntryId,
                    LockedGoodReceiptEntryId = entryLockToRelease.LockedGoodReceiptEntryId,
                    LockedQuantityDiff = -quantityDiff,
                    EventType = eventType
                });

                quantityRest -= quantityDiff;

                if (quantityRest <= 0)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Releases every active lock found for either event type in full, ignoring quantity and
        /// order; each release event is tagged with eventType, not eventTypeToRelease.
        /// </summary>
        public void ReleaseLock(int lockSourceEntryId, GoodReceiptEntryLockEventType eventTypeToRelease, GoodReceiptEntryLockEventType eventType)
        {
            var entriesToRelease = _entryLockRepository.QueryActiveLocks(lockSourceEntryId, new []{eventTypeToRelease, eventType});

            foreach (var entryToRelease in entriesToRelease)
            {
                _eventRepository.Add(new GoodReceiptEntryLockEventDto
                {
                    LockSourceEntryId = lockSourceEntryId,
                    LockedGoodReceiptEntryId = entryToRelease.LockedGoodReceiptEntryId,
                    LockedQuantityDiff = -entryToRelease.LockedQuantity,
                    EventType = eventType
                });
            }
        }
    }
}
