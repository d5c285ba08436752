/*
 * Contract for ordering a source entry's active locks into the sequence in which they are
 * released.
 */
using System.Collections.Generic;
using DalraRo.Sprzedaz.Definitions.GoodReceiptEntryLocks.Dto;

namespace DalraRo.Sprzedaz.GoodReceiptEntryLocks.Strategies
{
    public interface ILockReleaseStrategy
    {
        IEnumerable<GoodReceiptEntryLockDto> Order(IEnumerable<GoodReceiptEntryLockDto> activeLocks);
    }
}
