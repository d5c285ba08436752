/*
 * Checks the weekly delivery schedule of a contractor end to end. A scheduler value is turned into
 * weekdays, a repository reads the contractor's deliveries from the database, and a sorting policy
 * driven by a fixed clock puts the deliveries still to come first. It also checks the query for
 * warehouse release documents of a delivery, filtered by route and by date range. The constructor
 * reseeds the shared tables before every test, since xUnit builds a new instance for each test.
 * The fixed Wednesday-noon clock keeps the expected order independent of when the tests run.
 */
using System;
using System.Linq;
using DalraRo.Dostawy.Enums;
using DalraRo.Dostawy.Models;
using DalraRo.Dostawy.Models.Capabilities;
using DalraRo.Dostawy.Providers;
using DalraRo.Dostawy.Queries.Handlers;
using DalraRo.Dostawy.Queries.Queries;
using DalraRo.Dostawy.Repositories;
using SelroTro.MotoDB;
using SelroTro.Ogolne.Abstractions;
using Xunit;

namespace DalraRo.Tests
{
    public class DeliveriesTests
    {
        /// <summary>
        /// Fixed clock injected into the sorting policy; Now always returns the time given to the
        /// constructor.
        /// </summary>
        private class Clock : ITimeProvider
        {
            private readonly DateTime _now;
            public Clock(DateTime now) => _now = now;
            public DateTime Now() => _now;
        }

        // Wednesday 2026-12-16, 12:00
        private static readonly DateTime Wednesday = new DateTime(2026, 12, 16, 12, 0, 0);

        public DeliveriesTests()
        {
            // The script empties every table the tests touch and seeds contractor 1 with two
            // deliveries: delivery 1 at 08:00 with value 5 on route 1, and delivery 2 at 10:30
            // with value 16 on route 2.
            Db.Execute(@"TRUNCATE kontr_dostawy, dokument_mag_dostawy, pozycja, dokument_sp, dokument_mag, s_dostawa, s_trasa, kontrahent CASCADE;
                INSERT INTO kontrahent VALUES (1, 'ACME');
                INSERT INTO s_trasa VALUES (1, 'T1'), (2, 'T2');
                INSERT INTO s_dostawa VALUES (1, 'Poranna', '2000-01-01 08:00', 5), (2, 'Piątkowa', '2000-01-01 10:30', 16);
                INSERT INTO kontr_dostawy VALUES (1, 1, 1), (1, 2, 2);");
        }

        [Fact]
        public void Schedule_of_a_contractor_lists_forthcoming_deliveries_first()
        {
            using (var connection = SVDBManager.OpenConnection())
            {
                var handler = new SchedulerOfContractorDeliveriesQueryHandler(
                    new WeeklyDeliveryScheluderProvider(new DeliveryDayProvider()),
                    new DeliveryRepository(connection),
                    new OrganizerForthcomingDeliveriesPolicy(new Clock(Wednesday)));

                // Value 5 gives Monday and Wednesday, and 16 gives Friday. At Wednesday noon the
                // Wednesday 08:00 slot has already passed, so Friday comes first, then Monday, and
                // Wednesday 08:00 falls to the end as next week's.
                var schedule = handler.Handle(new ScheduleOfContractorDeliveriesQuery(1));

                Assert.Equal(new[] { "Friday 10:30 T2", "Monday 08:00 T1", "Wednesday 08:00 T1" },
                    schedule.Select(d => $"{d.DeliveryDay} {d.DeliveryTime:hh\\:mm} {d.RouteSymbol}"));
            }
        }

        [Theory]
        [InlineData(21, "Monday Wednesday Friday")]
        [InlineData(32, "Saturday")]
        [InlineData(0, "")]
        public void Scheduler_value_gives_its_weekdays(int value, string days)
        {
            // Each weekday takes one bit, Monday the lowest: 21 = 1 + 4 + 16 is Monday, Wednesday
            // and Friday, 32 is Saturday, and 0 sets none.
            var scheduler = new WeeklyDeliveryScheluderProvider(new DeliveryDayProvider()).GetScheduler(value);

            // The map always holds six entries, Monday to Saturday, with the flag false for days
            // not in the value.
            Assert.Equal(6, scheduler.Count);
            Assert.Equal(days, string.Join(" ", scheduler.Where(d => d.Value).Select(d => d.Key)));
        }

        [Fact]
        public void A_delivery_of_today_is_outdated_from_its_minute()
        {
            var scheduler = new DeliveryScheduler();
            scheduler.Add(new Delivery(1, "A", "T1", DeliveryDayEnum.Wednesday, new TimeSpan(12, 0, 0), 1));
            scheduler.Add(new Delivery(2, "B", "T1", DeliveryDayEnum.Wednesday, new TimeSpan(12, 1, 0), 1));
            scheduler.Add(new Delivery(3, "C", "T1", DeliveryDayEnum.Tuesday, new TimeSpan(18, 0, 0), 1));

            // Against Wednesday 12:00, A at exactly 12:00 counts as past and moves to next week, B
            // at 12:01 is still ahead, and C on Tuesday falls between them.
            var sorted = new OrganizerForthcomingDeliveriesPolicy(new Clock(Wednesday)).Sort(scheduler);

            Assert.Equal(new[] { "B", "C", "A" }, sorted.Select(d => d.Name));

            // Sunday 12:00: the new week's Monday delivery at 08:00 comes first
            var sunday = new DeliveryScheduler();
            sunday.Add(new Delivery(1, "A", "T1", DeliveryDayEnum.Monday, new TimeSpan(8, 0, 0), 1));
            sunday.Add(new Delivery(2, "B", "T1", DeliveryDayEnum.Tuesday, new TimeSpan(8, 0, 0), 1));
            // Four days after the Wednesday is Sunday noon, so the coming Monday precedes Tuesday.
            Assert.Equal(new[] { "A", "B" }, new OrganizerForthcomingDeliveriesPolicy(new Clock(Wednesday.AddDays(4))).Sort(sunday).Select(d => d.Name));
        }

        [Fact]
        public void Wz_documents_of_a_delivery_by_route_and_whole_last_day()
        {
            // WZ/3 has status 'S' and WZ/4 sits at midnight after the last day, so both are left
            // out. WZ/2, on route 2, links to FV/2, whose status is 'S'.
            Db.Execute(@"INSERT INTO dokument_sp VALUES (1, 'FV/1', 'F', 'W'), (2, 'FV/2', 'F', 'S');
                INSERT INTO dokument_mag VALUES
                    (10, 'WZ/1', 1, 'W', 'Z', '2026-12-10 09:00'),
                    (11, 'WZ/2', 1, 'W', 'Z', '2026-12-11 23:10'),
                    (12, 'WZ/3', 1, 'W', 'S', '2026-12-11 10:00'),
                    (13, 'WZ/4', 1, 'W', 'Z', '2026-12-12 00:00');
                INSERT INTO dokument_mag_dostawy VALUES (10, 1, 1), (11, 1, 2), (12, 1, 1), (13, 1, 1);
                INSERT INTO pozycja VALUES (1, 10, 1), (2, 11, 2), (3, 12, NULL), (4, 13, NULL);");

            using (var connection = SVDBManager.OpenConnection())
            {
                var handler = new DocumentsWzByRouteQueryHandler(connection);
                // RouteId 0 takes every route. DateTo is 08:00 on the 11th, yet WZ/2 at 23:10 that
                // day is returned, so the whole last day counts.
                var query = new DocumentsWzByRoutesQuery { DeliveryId = 1, RouteId = 0, DateFrom = new DateTime(2026, 12, 1), DateTo = new DateTime(2026, 12, 11, 8, 0, 0) };

                var all = handler.Handle(query);
                // The same query object is reused with only the route changed.
                query.RouteId = 2;
                var second = handler.Handle(query);

                // WZ/2 comes back with an empty sales document number; its linked invoice FV/2 has
                // status 'S', unlike FV/1.
                Assert.Equal(new[] { "WZ/1 T1 FV/1", "WZ/2 T2 " }, all.Select(d => $"{d.WarehouseDocumentNumber} {d.RouteName} {d.SalesDocumentNumber}"));
                Assert.Equal(new[] { 11 }, second.Select(d => d.DocumentId));
            }
        }
    }
}
