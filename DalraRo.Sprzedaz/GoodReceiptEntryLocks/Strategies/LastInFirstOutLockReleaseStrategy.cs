/*
 * Orders active locks newest good receipt issue date first; because OrderByDescending is stable,
 * locks with equal dates keep their incoming order.
 */
using System.Collections.Generic;
using System.Linq;
using DalraRo.Sprzedaz.Definitions.GoodReceiptEntryLocks.Dto;

namespace DalraRo.Sprzedaz.GoodReceiptEntryLocks.Strategies
{
    public class LastInFirstOutLockReleaseStrategy : ILockReleaseStrategy
    {
        public IEnumerable<GoodReceiptEntryLockDto> Order(IEnumerable<GoodReceiptEntryLockDto> activeLocks)
        {
            return activeLocks.OrderByDescending(x => x.LockedGoodReceiptIssueDate);
        }
    }
}
