// Jobs of 008/009 (sales): margin of an entry, sales source of a line, goods-receipt locks.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Dapper;
using DalraRo.Sprzedaz.Definitions.GoodReceiptEntryLocks.Dto;
using DalraRo.Sprzedaz.Factories;
using DalraRo.Sprzedaz.GoodReceiptEntryLocks.Services;
using SelroTro.MotoDB;
using SelroTro.MotoDB.Sprzedaz;
using SelroTro.Ogolne.Pozycje;
using SelroTro.Zwrotnica;

namespace DalraRo.Example
{
    public static class Sales
    {
        /// <summary>margin &lt;entryId&gt;: recalculates and stores the entry's margin and mark-up.</summary>
        public static void Margin(string[] args)
        {
            // One EntryRepository instance fills two parameters of the factory.
            var entryRepository = new EntryRepository();
            var entryId = int.Parse(args[0]);
            var entryMargin = new EntryMarginFactory(entryRepository, entryRepository, new MarginCalculator()).Create(entryId);
            // Recalculates and stores in one call. The prices printed next come from the in-memory
            // object, and the row read after them shows what was saved.
            entryMargin.RecalculateAndUpdateMargin();
            Console.WriteLine($"entry {entryId}: purchase price {entryMargin.PurchasePrice}, net sale price after discount {entryMargin.SalePrice}");
            Print("SELECT poz_id, cena_zakupu, cena, marza, narzut FROM pozycja WHERE poz_id = :entryId", new { entryId });
        }

        /// <summary>
        /// source &lt;lineId&gt; delivery &lt;receiptLineId|none&gt; | assign|noncommission|commission &lt;depotId&gt; [&lt;regeneratedArticleId&gt; &lt;regeneratedEntryId&gt; &lt;regeneratedQuantity&gt;]
        /// | component &lt;depotId&gt; &lt;componentArticleId&gt; &lt;componentQuantity&gt;: changes the line's sales source.
        /// </summary>
        public static void Source(string[] args)
        {
            var lineId = int.Parse(args[0]);
            // The factory gets a lock-release service built the same way as the one Unlock uses,
            // with the same repository types.
            var factory = new ZrodloSprzedazyPozycjiFactory(new ZrodloSprzedazyPozycjiRepozytorium(), NewLockReleaseService());
            var line = factory.Create(lineId);
            // A missing argument counts as 0 instead of throwing, so the optional
            // regenerated-article values can be left out, but a present non-numeric one still
            // throws. For example, commission 5 gives depotId 5 and 0, 0, 0 for the rest.
            int Int(int i) => args.Length > i ? int.Parse(args[i]) : 0;
            decimal Dec(int i) => args.Length > i ? decimal.Parse(args[i], CultureInfo.InvariantCulture) : 0;

            // Action names are matched exactly and case-sensitively; anything else throws
            // ArgumentException before any change is made.
            switch (args[1])
            {
                // The word none clears the associated delivery by passing null; otherwise args[2]
                // is the receipt line id.
                case "delivery": line.UpdateSupplierDeliveryAssociatedWithEntry(args[2] == "none" ? (int?)null : int.Parse(args[2])); break;
                case "assign": line.Assign(Int(2), Int(3), Int(4), Dec(5)); break;
                case "noncommission": line.AssignNonCommission(Int(2), Int(3), Int(4), Dec(5)); break;
                case "commission": line.AssignOnlyCommission(Int(2), Int(3), Int(4), Dec(5)); break;
                case "component": line.AssignCompositeComponent(Int(2), Int(3), Dec(4)); break;
                default: throw new ArgumentException("unknown action " + args[1]);
            }

            // Reloads the line from the database, so the printout shows the stored state rather
            // than the object that was changed.
            line = factory.Create(lineId);
            Console.WriteLine($"line {lineId}: {line.RodzajZrodlaSprzedazy}, quantity {line.Ilosc}, dispatched by terminal: {line.CzyZostalaWydanaTerminalem}");
            Print("SELECT poz_id, art_id, ilosc, poz_id_pz FROM pozycja WHERE poz_id = :lineId", new { lineId });
            Print("SELECT * FROM pozycja_zrodlo_sprzedazy WHERE poz_id = :lineId ORDER BY id", new { lineId });
            Print("SELECT * FROM blokada_dostawy_zdarzenie WHERE poz_id = :lineId ORDER BY id", new { lineId });
        }

        /// <summary>lock &lt;entryId&gt; &lt;articleId&gt; &lt;quantity&gt; &lt;eventType&gt;: locks the quantity on the article's receipts, oldest first.</summary>
        public static void Lock(string[] args)
        {
            // Locks the quantity in args[2] of the article in args[1] for the entry in args[0],
            // using the given event type. The quantity uses the invariant culture, so decimals
            // take a dot.
            new LockAcquireService(new GoodReceiptEntryLockEventRepository(), new GoodReceiptEntryRepository()).AcquireLock(
                new LockSourceEntryDto { EntryId = int.Parse(args[0]), ArticleId = int.Parse(args[1]), Quantity = decimal.Parse(args[2], CultureInfo.InvariantCulture) },
                EventType(args[3]));
            PrintLocks(int.Parse(args[0]));
        }

        /// <summary>
        /// unlock &lt;entryId&gt; &lt;quantity&gt; &lt;eventType&gt;: releases the quantity, newest receipt first;
        /// unlock &lt;entryId&gt; all &lt;eventTypeToRelease&gt; &lt;eventType&gt;: releases in full the locks of both types.
        /// </summary>
        public static void Unlock(string[] args)
        {
            var service = NewLockReleaseService();
            // The literal all picks the overload that releases whole locks of two types; any other
            // second argument is read as the quantity.
            if (args[1] == "all")
                service.ReleaseLock(int.Parse(args[0]), EventType(args[2]), EventType(args[3]));
            else
                service.ReleaseLock(int.Parse(args[0]), decimal.Parse(args[1], CultureInfo.InvariantCulture), EventType(args[2]));
            PrintLocks(int.Parse(args[0]));
        }

        private static LockReleaseService NewLockReleaseService()
            => new LockReleaseService(new GoodReceiptEntryLockEventRepository(), new GoodReceiptEntryLockRepository());

        /// <summary>
        /// Matching ignores letter case, and an unknown name throws ArgumentException. A numeric
        /// string is also accepted, even for a value the enum does not define.
        /// </summary>
        private static GoodReceiptEntryLockEventType EventType(string name)
            => (GoodReceiptEntryLockEventType)Enum.Parse(typeof(GoodReceiptEntryLockEventType), name, true);

        private static void PrintLocks(int entryId)
        {
            // Prints the full event history for the entry first, then the locks still active on
            // each receipt line with that receipt's issue date.
            Print("SELECT * FROM blokada_dostawy_zdarzenie WHERE poz_id = :entryId ORDER BY id", new { entryId });
            foreach (var active in new GoodReceiptEntryLockRepository().QueryActiveLocks(entryId))
                Console.WriteLine($"active lock on receipt line {active.LockedGoodReceiptEntryId} ({active.LockedGoodReceiptIssueDate:yyyy-MM-dd}): {active.LockedQuantity}");
        }

        /// <summary>Prints the rows the query reads, one line each.</summary>
        private static void Print(string sql, object param)
        {
            // A fresh connection is opened for each call. Each dynamic Dapper row can be read as a
            // dictionary of column name to value, and database nulls print as a dash.
            using (var connection = SVDBManager.OpenConnection())
                foreach (IDictionary<string, object> row in connection.Query(sql, param))
                    Console.WriteLine(string.Join(", ", row.Select(c => $"{c.Key} {c.Value ?? "-"}")));
        }
    }
}
