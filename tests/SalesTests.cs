/*
 * Tests for the sales code: margin and mark-up figures, sales-source links and assignments, and
 * receipt locks. Each test runs against a database reset by the constructor and reads results back
 * as space-joined strings so a single assertion can check them. Locks are taken through
 * LockAcquireService and released through LockReleaseService. ZrodloSprzedazyPozycjiFactory gets
 * its own release service, so linking a delivery can also undo locks.
 */
using DalraRo.Sprzedaz.Definitions.GoodReceiptEntryLocks.Dto;
using DalraRo.Sprzedaz.Exceptions.ZrodlaSprzedazy;
using DalraRo.Sprzedaz.Factories;
using DalraRo.Sprzedaz.GoodReceiptEntryLocks.Services;
using SelroTro.MotoDB.Sprzedaz;
using SelroTro.Ogolne.Exceptions.Sprzedaz.EntryRepository;
using SelroTro.Ogolne.Pozycje;
using SelroTro.Zwrotnica;
using Xunit;

namespace DalraRo.Tests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so the constructor's TRUNCATE ... CASCADE and
    /// inserts give every test the same starting rows.
    /// </summary>
    public class SalesTests
    {
        private const GoodReceiptEntryLockEventType Changed = GoodReceiptEntryLockEventType.EntryQuantityChanged;

        public SalesTests()
        {
            // Receipts of article 7: PZ 4 (Nov 1), PZ 8 (Nov 5), KO 5 (Nov 6); lines 1-5 on WZ 10.
            Db.Execute(@"TRUNCATE blokada_dostawy_zdarzenie, pozycja_zrodlo_sprzedazy, pozycja, dokument_sp, dokument_mag, kontrahent CASCADE;
                INSERT INTO kontrahent VALUES (1, 'ACME');
                INSERT INTO dokument_sp (doksp_id, numer, rodzaj, status, skonto, kurs) VALUES (1, 'FV/1', 'F', 'W', 10, 1), (2, 'FV/2', 'F', 'N', NULL, 1);
                INSERT INTO dokument_mag (dokmag_id, numer, kontr_id, rodzaj, status, data_wystawienia) VALUES
                    (10, 'WZ/1', 1, 'W', 'Z', '2026-12-10'), (20, 'PZ/1', 1, 'PZ', 'Z', '2026-11-01'),
                    (21, 'PZ/2', 1, 'PZ', 'Z', '2026-11-05'), (22, 'KO/1', 1, 'KO', 'Z', '2026-11-06');
                INSERT INTO pozycja (poz_id, dokmag_id, art_id, ilosc) VALUES (201, 20, 7, 4), (211, 21, 7, 8), (221, 22, 7, 5);
                INSERT INTO pozycja (poz_id, dokmag_id, doksp_id, art_id, ilosc, cena, cena_zakupu, marza, narzut, poz_id_pz, wydana_terminalem) VALUES
                    (1, 10, 1, 7, 3, 100, 80, NULL, NULL, NULL, 'N'), (2, 10, 2, 7, 3, 100, 80, NULL, NULL, NULL, 'N'),
                    (3, 10, NULL, 7, 3, 0, 80, 5, 7, NULL, 'N'), (4, 10, NULL, 7, 3, 100, 0, 5, 7, NULL, 'N'),
                    (5, 10, NULL, 7, 3, 100, 80, NULL, NULL, 201, 'T');");
        }

        /// <summary>
        /// The same EntryRepository instance is passed for both repository parameters.
        /// </summary>
        private static EntryMarginFactory MarginFactory()
        {
            var entries = new EntryRepository();
            return new EntryMarginFactory(entries, entries, new MarginCalculator());
        }

        private static LockReleaseService ReleaseService()
            => new LockReleaseService(new GoodReceiptEntryLockEventRepository(), new GoodReceiptEntryLockRepository());

        private static ZrodloSprzedazyPozycjiFactory SourceFactory()
            => new ZrodloSprzedazyPozycjiFactory(new ZrodloSprzedazyPozycjiRepozytorium(), ReleaseService());

        private static void Lock(int entryId, decimal quantity)
            => new LockAcquireService(new GoodReceiptEntryLockEventRepository(), new GoodReceiptEntryRepository())
                .AcquireLock(new LockSourceEntryDto { EntryId = entryId, ArticleId = 7, Quantity = quantity }, Changed);

        /// <summary>
        /// Returns each lock event of an entry as receipt line, quantity and event type, oldest
        /// event first; the float8 cast prints whole quantities without decimal places, e.g. 4
        /// rather than 4.000.
        /// </summary>
        private static string Events(int entryId)
            => Db.Scalar<string>("SELECT string_agg(poz_id_pz || ':' || ilosc::float8 || ':' || rodzaj, ' ' ORDER BY id) FROM blokada_dostawy_zdarzenie WHERE poz_id = :entryId", new { entryId });

        /// <summary>
        /// Rounds to two places, so an expected value looks like "11.11 12.50".
        /// </summary>
        private static string Figures(int entryId)
            => Db.Scalar<string>("SELECT round(marza, 2) || ' ' || round(narzut, 2) FROM pozycja WHERE poz_id = :entryId", new { entryId });

        [Fact]
        public void Margin_and_mark_up_are_stored_from_the_discounted_sale_price()
        {
            // Document 1 carries discount 10 on price 100, so the sale price is 90: margin
            // (90-80)/90 = 11.11 and mark-up (90-80)/80 = 12.50.
            MarginFactory().Create(1).RecalculateAndUpdateMargin();

            Assert.Equal("11.11 12.50", Figures(1));
        }

        [Fact]
        public void Sales_document_not_issued_without_discount_throws()
        {
            Assert.Throws<InvalidSalePriceParameterException>(() => MarginFactory().Create(2));
        }

        [Fact]
        public void Zero_sale_or_purchase_price_leaves_that_figure_unchanged()
        {
            MarginFactory().Create(3).RecalculateAndUpdateMargin();
            MarginFactory().Create(4).RecalculateAndUpdateMargin();

            Assert.Equal("5.00 -100.00", Figures(3));
            Assert.Equal("100.00 7.00", Figures(4));
        }

        [Fact]
        public void Sales_source_links_a_delivery_and_records_assignments_after_releasing_locks()
        {
            // Three units are locked on the oldest receipt line, 201.
            Lock(1, 3);

            SourceFactory().Create(1).UpdateSupplierDeliveryAssociatedWithEntry(211);
            var line = SourceFactory().Create(1);
            line.Assign(2, 0, 0, 0);
            line.AssignCompositeComponent(2, 9, 2);

            Assert.Equal("GospodarkaMagazynowa", line.RodzajZrodlaSprzedazy.ToString());
            Assert.Equal("201:3:128 201:-3:256", Events(1));
            Assert.Equal("7 3 0 211 PZ,PW,PGW,INW,KO | 9 6 7 0 PZ,PW,PGW,INW,KO", Db.Scalar<string>(
                "SELECT string_agg(concat_ws(' ', art_id, ilosc, art_id_nadrzedny, poz_id_pz, rodzaje_dokumentow), ' | ' ORDER BY id) FROM pozycja_zrodlo_sprzedazy WHERE poz_id = 1 AND nr_magazynu = 2"));
        }

        [Fact]
        public void Terminal_dispatched_line_may_not_drop_or_change_its_source_type()
        {
            var line = SourceFactory().Create(5);

            Assert.Throws<CannotRemoveSupplySourceOfAlreadyDispatchedItemException>(() => line.UpdateSupplierDeliveryAssociatedWithEntry(null));
            Assert.Throws<CannotChangeTypeOfSupplySourceOfAlreadyDispatchedItemException>(() => line.UpdateSupplierDeliveryAssociatedWithEntry(221));
            line.UpdateSupplierDeliveryAssociatedWithEntry(211);
            Assert.Equal(211, Db.Scalar<int>("SELECT poz_id_pz FROM pozycja WHERE poz_id = 5"));
        }

        [Fact]
        public void Locks_are_taken_oldest_receipt_first_and_partly_when_stock_runs_out()
        {
            Lock(1, 10);
            Lock(2, 20);

            // Receipt 201 holds 4 and 211 holds 8, so a request for 10 takes all 4 from the oldest
            // and 6 from the next.
            Assert.Equal("201:4:128 211:6:128", Events(1));
            // Only 2 remain on 211 and 5 on 221, so the request for 20 locks just 7 and raises no
            // error.
            Assert.Equal("211:2:128 221:5:128", Events(2));
        }

        [Fact]
        public void Release_takes_newest_receipt_first_up_to_the_quantity_or_all_of_an_event_type()
        {
            Lock(1, 10);

            ReleaseService().ReleaseLock(1, 8, Changed);
            // Releasing 8 undoes the newest receipt first: all 6 on 211, then 2 of the 4 on 201.
            Assert.Equal("201:4:128 211:6:128 211:-6:128 201:-2:128", Events(1));

            ReleaseService().ReleaseLock(1, Changed, GoodReceiptEntryLockEventType.StockTakingStart);
            // Releasing by type undoes the remaining 2 on 201, recorded under the second event
            // type given.
            Assert.Equal("201:4:128 211:6:128 211:-6:128 201:-2:128 201:-2:8", Events(1));
            Assert.Empty(new GoodReceiptEntryLockRepository().QueryActiveLocks(1));
        }
    }
}
