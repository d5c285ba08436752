// Jobs of 016 (locations of articles in a depot) and 013 (releases from regular locations).
using System;
using System.Globalization;
using Dapper;
using DalraRo.Depot.Factories;
using DalraRo.DepotReleases.Factories;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne.Abstractions.Depot;
using SelroTro.Ogolne.Abstractions.Uprawnienia;
using SelroTro.Zwrotnica;

namespace DalraRo.Example
{
    public static class Depot
    {
        /// <summary>locate &lt;userId&gt; &lt;articleDepotId&gt; &lt;locationId&gt; &lt;quantity&gt; [sourceLocationId]: the user places the quantity at the location.</summary>
        public static void Locate(string[] args)
        {
            // Loads the user from args[0] and makes it the static current user before anything
            // else. Its UzytId is also passed below as the user recorded for the assignment.
            CLUzytkownik.Uzytkownik = CLUzytkownik.Zaladuj(int.Parse(args[0]));
            var articleDepotId = int.Parse(args[1]);
            var locationRepository = new ArticleLocationRepository();
            var stocks = new DepotStocksRepository();
            // The same DepotStocksRepository instance fills two constructor parameters, and the
            // locations are built for the article-in-depot given in args[1].
            var locations = new ArticleLocationFactory(locationRepository, stocks, new PermissionCheckerFactory(), new ArticleDepotRepository(), stocks)
                .Create(articleDepotId);

            // The target location is read by the id in args[2]. The quantity uses the invariant
            // culture, so decimals take a dot. args[4], when present, is the source location;
            // otherwise it is null. The returned amount is printed as what could not be placed.
            var unplaced = locations.AssignLocation(locationRepository.QueryDepotLocation(int.Parse(args[2])),
                decimal.Parse(args[3], CultureInfo.InvariantCulture), CLUzytkownik.Uzytkownik.UzytId,
                args.Length > 4 ? int.Parse(args[4]) : (int?)null);

            Console.WriteLine($"unplaced: {unplaced}");
            // Re-reads the stored rows after the assignment, so the listing shows the saved state,
            // with the default location marked.
            foreach (var location in locationRepository.Query(articleDepotId))
                Console.WriteLine($"location {location.DepotLocation.Name}: {location.Quantity}{(location.IsDefault ? " (default)" : "")}");
        }

        /// <summary>release &lt;entryId&gt; &lt;quantity&gt; &lt;articleDepotId&gt; &lt;locationId&gt;: releases the line's goods from a regular location.</summary>
        public static void Release(string[] args)
        {
            var entryId = int.Parse(args[0]);
            // The release is built for the entry in args[0]. Release takes quantity, article-depot
            // id and location id in that order, and returns the quantity not released.
            var notReleased = new RegularLocationReleaseFactory(new DepotReleaseRepository()).Create(entryId)
                .Release(decimal.Parse(args[1], CultureInfo.InvariantCulture), int.Parse(args[2]), int.Parse(args[3]));

            Console.WriteLine($"not released: {notReleased}");
            // Lists the scanner release rows written for the entry, ordered by wyd_id. Dapper
            // binds :entryId from the anonymous object's property of the same name.
            using (var connection = SVDBManager.OpenConnection())
                foreach (var release in connection.Query("SELECT lok_id, artmag_id, ilosc FROM pozycja_wydanie_skaner WHERE poz_id = :entryId ORDER BY wyd_id", new { entryId }))
                    Console.WriteLine($"released {release.ilosc} from location {release.lok_id} (article depot {release.artmag_id})");
        }
    }
}
