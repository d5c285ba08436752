// Jobs of 001 (deliveries).
using System;
using System.Globalization;
using DalraRo.Dostawy.Models.Capabilities;
using DalraRo.Dostawy.Providers;
using DalraRo.Dostawy.Queries.Handlers;
using DalraRo.Dostawy.Queries.Queries;
using DalraRo.Dostawy.Repositories;
using SelroTro.MotoDB;
using SelroTro.Ogolne.Abstractions;

namespace DalraRo.Example
{
    public static class Deliveries
    {
        /// <summary>schedule &lt;contractorId&gt;: the contractor's deliveries, forthcoming first.</summary>
        public static void Schedule(string[] args)
        {
            // The repository gets this connection, so the query runs and every row is printed
            // inside the using block, before the connection is closed.
            using (var connection = SVDBManager.OpenConnection())
            {
                // The forthcoming-deliveries policy is given the system time provider, so which
                // deliveries come first depends on the clock at run time.
                var handler = new SchedulerOfContractorDeliveriesQueryHandler(
                    new WeeklyDeliveryScheluderProvider(new DeliveryDayProvider()),
                    new DeliveryRepository(connection),
                    new OrganizerForthcomingDeliveriesPolicy(new SystemTimeProvider()));

                // args[0] must be an integer; a missing or non-numeric argument throws before
                // anything is read.
                foreach (var delivery in handler.Handle(new ScheduleOfContractorDeliveriesQuery(int.Parse(args[0]))))
                    Console.WriteLine($"{delivery.DeliveryDay,-9} {delivery.DeliveryTime:hh\\:mm}  {delivery.DeliveryName}  route {delivery.RouteSymbol}");
            }
        }

        /// <summary>wz &lt;deliveryId&gt; &lt;routeId, 0 = all&gt; &lt;from yyyy-MM-dd&gt; &lt;to yyyy-MM-dd&gt;: WZ documents of the delivery.</summary>
        public static void WzByRoute(string[] args)
        {
            using (var connection = SVDBManager.OpenConnection())
            {
                // Dates are parsed with the invariant culture, so the yyyy-MM-dd form reads the
                // same on any machine. DateTime.Parse also accepts a time of day after the date.
                var query = new DocumentsWzByRoutesQuery
                {
                    DeliveryId = int.Parse(args[0]),
                    RouteId = int.Parse(args[1]),
                    DateFrom = DateTime.Parse(args[2], CultureInfo.InvariantCulture),
                    DateTo = DateTime.Parse(args[3], CultureInfo.InvariantCulture)
                };

                foreach (var item in new DocumentsWzByRouteQueryHandler(connection).Handle(query))
                    Console.WriteLine($"{item.DocumentId}  {item.WarehouseDocumentNumber}  {item.IssueDate:yyyy-MM-dd HH:mm}  route {item.RouteName}  {item.ContractorShort}  {item.SalesDocumentNumber}");
            }
        }
    }
}
