// Stand-in for the host program: its implementations of the goods-receipt lock repositories that
// DalraRo.Sprzedaz.Definitions.GoodReceiptEntryLocks declares, over the lock events
// (blokada_dostawy_zdarzenie); an active lock is the positive sum of one line's events per receipt line.
using System.Collections.Generic;
using System.Linq;
using Dapper;
using DalraRo.Sprzedaz.Consts;
using DalraRo.Sprzedaz.Definitions.GoodReceiptEntryLocks.Dto;
using DalraRo.Sprzedaz.Definitions.GoodReceiptEntryLocks.Repositories;
using SelroTro.MotoDB;
using SelroTro.Ogolne;

namespace SelroTro.Zwrotnica
{
    public class GoodReceiptEntryLockEventRepository : IGoodReceiptEntryLockEventRepository
    {
        public void Add(GoodReceiptEntryLockEventDto @event)
        {
            using (var polaczenie = SVDBManager.OpenConnection())
            {
                polaczenie.Execute(
                    "INSERT INTO blokada_dostawy_zdarzenie (poz_id, poz_id_pz, ilosc, rodzaj) VALUES (:LockSourceEntryId, :LockedGoodReceiptEntryId, :LockedQuantityDiff, :rodzaj)",
                    new { @event.LockSourceEntryId, @event.LockedGoodReceiptEntryId, @event.LockedQuantityDiff, rodzaj = (int)@event.EventType });
            }
        }
    }

    public class GoodReceiptEntryLockRepository : IGoodReceiptEntryLockRepository
    {
        public IEnumerable<GoodReceiptEntryLockDto> QueryActiveLocks(int lockSourceEntryId, IEnumerable<GoodReceiptEntryLockEventType> eventTypes = null)
        {
            using (var polaczenie = SVDBManager.OpenConnection())
            {
                return polaczenie.Query<GoodReceiptEntryLockDto>(
                    @"SELECT z.poz_id LockSourceEntryId, z.poz_id_pz LockedGoodReceiptEntryId,
                             d.data_wystawienia LockedGoodReceiptIssueDate, SUM(z.ilosc) LockedQuantity
                      FROM blokada_dostawy_zdarzenie z
                      JOIN pozycja p ON p.poz_id = z.poz_id_pz
                      JOIN dokument_mag d ON d.dokmag_id = p.dokmag_id
                      WHERE z.poz_id = :lockSourceEntryId" + (eventTypes == null ? "" : " AND z.rodzaj IN :rodzaje") + @"
                      GROUP BY z.poz_id, z.poz_id_pz, d.data_wystawienia
                      HAVING SUM(z.ilosc) > 0
                      ORDER BY z.poz_id_pz",
                    new { lockSourceEntryId, rodzaje = eventTypes?.Select(t => (int)t).ToArray() }).ToList();
            }
        }
    }

    public class GoodReceiptEntryRepository : IGoodReceiptEntryReposistory
    {
        /// <summary>The article's lines on goods receipts, oldest receipt first, less what is locked on them.</summary>
        public IEnumerable<GoodReceiptEntryDto> QueryGoodReceiptEntriesByFifo(int articleId)
        {
            using (var polaczenie = SVDBManager.OpenConnection())
            {
                return polaczenie.Query<GoodReceiptEntryDto>(
                    @"SELECT p.poz_id EntryId, p.ilosc - COALESCE(SUM(z.ilosc), 0) AvailableQuantity
                      FROM pozycja p
                      JOIN dokument_mag d ON d.dokmag_id = p.dokmag_id
                      LEFT JOIN blokada_dostawy_zdarzenie z ON z.poz_id_pz = p.poz_id
                      WHERE p.art_id = :articleId AND d.rodzaj IN :rodzaje
                      GROUP BY p.poz_id, p.ilosc, d.data_wystawienia
                      HAVING p.ilosc - COALESCE(SUM(z.ilosc), 0) > 0
                      ORDER BY d.data_wystawienia, p.poz_id",
                    new { articleId, rodzaje = GoodReceiptDocumentTypes.All.Select(t => t.ToDbString()).ToArray() }).ToList();
            }
        }
    }
}
