/*
 * Exercises placing an article's stock on depot locations and releasing a sales position through
 * the scanner, against a database seeded before each test. Each Assign call builds a fresh
 * ArticleLocations from the repositories, so every step sees what the previous one saved.
 * Placement returns the quantity it could not place and throws once a regular or commission limit
 * leaves no room at all. Opening a location the article does not yet have needs a permission held
 * by the current user. Releases depend on the delivery kind behind a position and are capped by
 * what its sales sources allow.
 */
using System.Linq;
using DalraRo.Depot.Definitions.Exceptions;
using DalraRo.Depot.Exceptions;
using DalraRo.Depot.Factories;
using DalraRo.Depot.Locations;
using DalraRo.DepotReleases.Factories;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne.Abstractions.Depot;
using SelroTro.Ogolne.Abstractions.Uprawnienia;
using SelroTro.Ogolne.Consts;
using SelroTro.Ogolne.Exceptions;
using SelroTro.Zwrotnica;
using Xunit;

namespace DalraRo.Tests
{
    public class DepotTests
    {
        /// <summary>
        /// Shared by Create and the assertions so both read the same locations.
        /// </summary>
        private readonly ArticleLocationRepository _locations = new ArticleLocationRepository();

        // Article depot 1: regular stock 5, consignment stock 10, 6 already on KOMIS-1 (default).
        // Line 1 has 3 from a regular delivery and 4 from a consignment one.
        public DepotTests()
        {
            // KOMIS-1 and KOMIS-2 carry 'T' in the column where A-01 has 'N'. Position 2 descends
            // from a KO/1 position and position 3 from a PZ/1 position; only position 1 has sales
            // source rows.
            Db.Execute(@"TRUNCATE artykul_magazyn_lokalizacja_historia, artykul_magazyn_lokalizacja, artykul_magazyn, magazyn_lokalizacja,
                    pozycja_wydanie_skaner, pozycja_zrodlo_sprzedazy, pozycja, dokument_mag, kontrahent, uzytkownik_prawo, uzytkownik, artykul, magazyn CASCADE;
                INSERT INTO uzytkownik VALUES (1, 'magazynier', 'N');
                INSERT INTO magazyn (nr_magazynu, nazwa, filia_id) VALUES (1, 'Główny', 10);
                INSERT INTO artykul (art_id, nazwa, prefiks, indeks, prefiks_indeks) VALUES (1, 'Filtr', 'F', '1', 'F1');
                INSERT INTO magazyn_lokalizacja VALUES (1, 1, 'A-01', 'N', 'N'), (2, 1, 'KOMIS-1', 'T', 'N'), (3, 1, 'KOMIS-2', 'T', 'N');
                INSERT INTO artykul_magazyn VALUES (1, 1, 1, 5, 10);
                INSERT INTO artykul_magazyn_lokalizacja VALUES (1, 2, 6, 'T');
                INSERT INTO kontrahent (kontr_id, skrot) VALUES (1, 'Dostawca');
                INSERT INTO dokument_mag (dokmag_id, numer, kontr_id, rodzaj, status, data_wystawienia) VALUES (1, 'PZ/1', 1, 'PZ', 'Z', now()), (2, 'KO/1', 1, 'KO', 'Z', now());
                INSERT INTO pozycja (poz_id, dokmag_id) VALUES (11, 1), (12, 2);
                INSERT INTO pozycja (poz_id, poz_id_pz) VALUES (1, NULL), (2, 12), (3, 11);
                INSERT INTO pozycja_zrodlo_sprzedazy (poz_id, nr_magazynu, art_id, ilosc, art_id_nadrzedny, poz_id_pz, art_id_regenerowany, poz_id_regenerowana, ilosc_regenerowana, rodzaje_dokumentow)
                    VALUES (1, 1, 1, 3, 0, 0, 0, 0, 0, 'PZ,PW,PGW,INW'), (1, 1, 1, 4, 0, 0, 0, 0, 0, 'KO');");
            // Makes user 1 the current user; the permission rows the tests add are for this user
            // and branch 10, the depot's filia_id.
            CLUzytkownik.Uzytkownik = CLUzytkownik.Zaladuj(1);
        }

        private ArticleLocations Create()
        {
            var stocks = new DepotStocksRepository();
            // The depot stocks repository is passed for two constructor parameters.
            return new ArticleLocationFactory(_locations, stocks, new PermissionCheckerFactory(), new ArticleDepotRepository(), stocks).Create(1);
        }

        /// <summary>
        /// Returns the quantity left unplaced.
        /// </summary>
        private decimal Assign(int locationId, decimal quantity) => Create().AssignLocation(_locations.QueryDepotLocation(locationId), quantity, 1);

        [Fact]
        public void Assigning_to_a_commission_location_places_what_commission_stock_allows()
        {
            // Commission stock 10 with 6 already on KOMIS-1 leaves room for 4. Of the 8 asked, 4
            // are placed and 4 come back, and the history row records 6 before and 10 after.
            Assert.Equal(4, Assign(2, 8));

            Assert.Equal(10, _locations.Query(1).Single().Quantity);
            Assert.Equal("6 10", Db.Scalar<string>("SELECT ilosc_przed || ' ' || ilosc FROM artykul_magazyn_lokalizacja_historia"));
        }

        [Fact]
        public void Commission_and_regular_limits_cap_or_refuse()
        {
            // Grants the permission for a new location, needed because A-01 is not yet one of the
            // article's locations.
            Db.Execute("INSERT INTO uzytkownik_prawo VALUES (1, 10, :p)", new { p = Permissions.ArticleAssignNewLocation });

            // Regular stock 5 caps 8 at 5 placed, returning 3, and the next unit on A-01 has no
            // room and throws. KOMIS-1 then takes its remaining 4 exactly, and one more unit
            // throws.
            Assert.Equal(3, Assign(1, 8));
            Assert.Throws<GoodReceiptStocksMaxiumExceededException>(() => Assign(1, 1));
            Assert.Equal(0, Assign(2, 4));
            Assert.Throws<CommissionStocksMaximumExceededException>(() => Assign(2, 1));
        }

        [Fact]
        public void A_second_commission_location_is_refused()
        {
            Db.Execute("INSERT INTO uzytkownik_prawo VALUES (1, 10, :p)", new { p = Permissions.ArticleAssignNewLocation });

            // KOMIS-2 is refused even with the permission, because the article already stands on
            // KOMIS-1.
            Assert.Throws<ArticleHasAlreadyBeenAssignedACommissionLocationException>(() => Assign(3, 1));
        }

        [Fact]
        public void A_new_location_needs_the_permission_and_the_first_becomes_default()
        {
            // Without the permission, A-01, new to the article, throws, while KOMIS-1, already
            // held, takes one unit.
            Assert.Throws<MissingPermissionException>(() => Assign(1, 1));
            Assert.Equal(0, Assign(2, 1));

            // With all the article's locations removed and the permission granted, both
            // assignments open new locations. The first one opened becomes the default, and each
            // new one writes a history row with a null previous quantity.
            Db.Execute("DELETE FROM artykul_magazyn_lokalizacja; INSERT INTO uzytkownik_prawo VALUES (1, 10, :p)", new { p = Permissions.ArticleAssignNewLocation });
            Assign(1, 2);
            Assign(2, 2);

            Assert.Equal(new[] { "A-01 True", "KOMIS-1 False" }, _locations.Query(1).Select(l => $"{l.DepotLocation.Name} {l.IsDefault}"));
            Assert.Equal(2, Db.Scalar<int>("SELECT count(*) FROM artykul_magazyn_lokalizacja_historia WHERE ilosc_przed IS NULL"));
        }

        [Fact]
        public void A_regular_release_is_capped_at_the_available_quantity()
        {
            var factory = new RegularLocationReleaseFactory(new DepotReleaseRepository());

            // Position 1's regular source allows 3, so 3 of the 5 are written as scanner rows and
            // 2 come back. A further release has nothing left and throws.
            Assert.Equal(2, factory.Create(1).Release(5, 1, 1));

            Assert.Equal(3, Db.Scalar<decimal>("SELECT sum(ilosc) FROM pozycja_wydanie_skaner WHERE poz_id = 1"));
            Assert.Throws<BusinessLogicException>(() => factory.Create(1).Release(1, 1, 1));
        }

        [Fact]
        public void A_consignment_delivery_refuses_a_regular_release_and_a_line_without_sources_releases_all()
        {
            var factory = new RegularLocationReleaseFactory(new DepotReleaseRepository());

            // Position 2 descends from a KO/1 position, so the regular release refuses it.
            // Position 3 has no sales source rows, so all 5 are released and 0 come back.
            Assert.Throws<BusinessLogicException>(() => factory.Create(2).Release(1, 1, 1));
            Assert.Equal(0, factory.Create(3).Release(5, 1, 1));
            Assert.Equal(5, Db.Scalar<decimal>("SELECT sum(ilosc) FROM pozycja_wydanie_skaner WHERE poz_id = 3"));
        }
    }
}
