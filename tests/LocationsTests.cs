/*
 * Checks assigning a depot location to articles found by barcode, each article wrapped in an
 * adapter that carries its status. The manager first marks every adapter against the target
 * location. SetLocation then reports through the proxy's callbacks and asks the proxy before
 * moving articles that sit elsewhere. The second test checks how an adapter is filled from an
 * article picked by hand.
 */
using System.Collections.Generic;
using System.Linq;
using DalraRo.NadawanieLokalizacji.Communication;
using DalraRo.NadawanieLokalizacji.Factories;
using DalraRo.NadawanieLokalizacji.Managers;
using DalraRo.NadawanieLokalizacji.Repositories;
using SelroTro.ObiektyDanych;
using Xunit;

namespace DalraRo.Tests
{
    public class LocationsTests
    {
        public LocationsTests()
        {
            // Article 11 sits on B-1 and article 12 on 'a-1', and article 12 has two barcodes.
            Db.Execute(@"TRUNCATE artykul_lokalizacja, artykul_kodkreskowy, artykul, magazyn CASCADE;
                INSERT INTO magazyn VALUES (1, 'Główny', 1, 'T', 'T', 'N');
                INSERT INTO artykul VALUES (10, 'Filtr', 'T', 'AB', '100', 'AB100'), (11, 'Klocki', 'T', 'AB', '200', 'AB200'), (12, 'Świeca', 'T', 'CD', '300', 'CD300');
                INSERT INTO artykul_kodkreskowy VALUES (10, '101', 'EAN'), (11, '202', 'EAN'), (12, '303', 'EAN'), (12, '304', 'EAN');
                INSERT INTO artykul_lokalizacja VALUES (11, 1, 'B-1'), (12, 1, 'a-1');");
        }

        [Fact]
        public void Assigning_a_location_skips_articles_already_there_and_moves_the_others_only_when_answered_yes()
        {
            var adapters = new ArticleAdapterManager();
            var repository = new ArticlesRepository();
            var manager = new ArticleLocationManagerFactory().Create(1);
            // Barcode 999 matches no article, so its adapter is the not-found one.
            var articles = new[] { "101", "202", "303", "999" }.Select(code => adapters.Process(repository.GetByBarCode(code), code)).ToList();
            var said = new List<string>();
            var answer = false;
            var proxy = new LocationAssignmentCommunicationProxy
            {
                ShouldReassignConflicts = () => answer,
                ThereAreErrors = () => said.Add("errors"),
                AssignmentCanceled = () => said.Add("canceled"),
                LocationAssigned = () => said.Add("assigned")
            };

            // Article 12 on 'a-1' counts as already on A-1, so location names are compared
            // ignoring case.
            manager.SetArticleLocationStatus("A-1", articles.ToArray());
            Assert.Equal("NotAssigned AssignedToDifferentLocation AlreadyAssigned ArticleNotFound", string.Join(" ", articles.Select(a => a.Status)));

            // A not-found article makes the call report errors and fail. With it removed, a
            // refused reassignment cancels the call and article 11 stays on B-1. Answering yes
            // moves 11 and assigns 10, while 12 is skipped and keeps its lowercase location.
            Assert.False(manager.SetLocation("A-1", proxy, articles.ToArray()));
            articles.RemoveAt(3);
            Assert.False(manager.SetLocation("A-1", proxy, articles.ToArray()));
            Assert.Equal("B-1", Db.Scalar<string>("SELECT lokalizacja FROM artykul_lokalizacja WHERE art_id = 11"));
            answer = true;
            Assert.True(manager.SetLocation("A-1", proxy, articles.ToArray()));

            Assert.Equal(new[] { "errors", "canceled", "assigned" }, said);
            Assert.Equal("10 A-1, 11 A-1, 12 a-1", Db.Scalar<string>("SELECT string_agg(art_id || ' ' || lokalizacja, ', ' ORDER BY art_id) FROM artykul_lokalizacja"));
        }

        [Fact]
        public void An_article_picked_by_hand_brings_its_first_barcode_and_keeps_the_scanned_one_only_without_barcodes()
        {
            var adapters = new ArticleAdapterManager();
            var notFound = adapters.Process(new ArticlesRepository().GetByBarCode("999"), "999");
            var withCodes = new CLArtykul { Art_id = 12, Nazwa = "Świeca", PrefiksIndeks = "CD300" };
            withCodes.WczytajListeKodowKreskowych();

            // This article object has no barcode list loaded, so the scanned 555 is kept.
            var noCodes = adapters.Process(new CLArtykul { Art_id = 10 }, "555");
            // Passing the existing adapter refills it from article 12: its id, the first of its
            // barcodes, and status Unknown.
            adapters.Process(withCodes, null, notFound);

            Assert.Equal("555", noCodes.BarCode);
            Assert.Equal("12 303 Unknown", $"{notFound.Id} {notFound.BarCode} {notFound.Status}");
        }
    }
}
