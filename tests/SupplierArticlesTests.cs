/*
 * Tests for supplier article synchronization. A local PriceListServer serves two temporary
 * semicolon-separated price files under account keys F1 and F2. _live points at it and _dead at a
 * port with nothing listening. Each supplier account has two addresses, which lets the tests drive
 * success on either address, failure on both, and the comparison that sorts fetched articles into
 * rows to add and rows to update.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DalraRo.Integrations.SelroTro.API.Apis;
using DalraRo.Integrations.SelroTro.Domain.BusinessLogic;
using DalraRo.Integrations.SelroTro.Domain.Services;
using DalraRo.Integrations.SelroTro.Infrastructure.Models;
using SupplierPriceList;
using Xunit;

namespace DalraRo.Tests
{
    public class SupplierArticlesTests : IDisposable
    {
        private readonly string _first = Path.GetTempFileName(), _second = Path.GetTempFileName();
        private readonly PriceListServer _server;
        /// <summary>
        /// _dead takes a second free port that no server is bound to, so requests to it fail.
        /// </summary>
        private readonly string _live, _dead;

        public SupplierArticlesTests()
        {
            const string header = "\"prefiks\";\"indeks\";\"rodzaj\";\"ch\";\"wa\";\"sw\";\"6\";\"7\";\"8\";\"9\";\"10\";\"11\";\"12\";\"min\"\n";
            File.WriteAllText(_first, header + Row("AB", "100", 5, 6, 7, 2) + Row("AB", "200", 1, 0, 3, 1));
            File.WriteAllText(_second, header + Row("ZZ", "999", 9, 9, 9, 9));
            var port = Loopback.FreePort();
            _server = new PriceListServer(port, new Dictionary<string, string> { ["F1"] = _first, ["F2"] = _second });
            _live = $"http://127.0.0.1:{port}/";
            _dead = $"http://127.0.0.1:{Loopback.FreePort()}/";

            // Only articles AB100 and AB200 exist, and only article 1 already has a synced row, so
            // a fetched AB200 must be added and ZZ999 has no article to match.
            Db.Execute(@"TRUNCATE artykul_selrotro, dostawca_online, artykul, kontrahent CASCADE;
                INSERT INTO kontrahent (kontr_id, skrot, mpf) VALUES (1, 'DOSTAWCA', 'T');
                INSERT INTO artykul (art_id, nazwa, prefiks, indeks, prefiks_indeks) VALUES (1, 'A', 'AB', '100', 'AB100'), (2, 'B', 'AB', '200', 'AB200');
                INSERT INTO artykul_selrotro VALUES (1, 'T', 0, 0, 0, 1);");
        }

        /// <summary>
        /// The eight semicolons after the third stock value leave the seven numbered columns empty,
        /// so the minimum lands in the last header column.
        /// </summary>
        private static string Row(string prefix, string index, int chorzow, int warszawa, int swiebodzin, int minimum)
            => $"\"{prefix}\";\"{index}\";\"T\";\"{chorzow}\";\"{warszawa}\";\"{swiebodzin}\"{new string(';', 8)}\"{minimum}\"\n";

        /// <summary>
        /// Runs after every test, shutting the server down and removing both temporary files.
        /// </summary>
        public void Dispose()
        {
            _server.Dispose();
            File.Delete(_first);
            File.Delete(_second);
        }

        [Fact]
        public void Synchronization_updates_known_rows_adds_new_ones_ignores_unknown_articles_and_reports_failed_accounts()
        {
            // F1 lists the dead address first and F2 lists it second, so both still reach the
            // server through one address; F3 has no working address.
            Db.Execute("INSERT INTO dostawca_online VALUES (1, 'F1', 'M1', :dead, :live, 'T'), (1, 'F2', 'M2', :live, :dead, 'T'), (1, 'F3', 'M3', :dead, :dead, 'T')",
                new { dead = _dead, live = _live });

            var error = Assert.Throws<Exception>(() => new ArticlesService().SynchronizeArticlesBetweenMotoProfilAndProfiBiznes());

            // The exception comes from F3's failed fetch, yet the rows from F1 and F2 are still
            // saved, as the next assertion shows.
            Assert.Contains("GetMotoProfilArticles", error.Message);

            // Article 1 is updated with the values from the file, article 2 gets a new row, and
            // ZZ999 from F2 leaves no row.
            Assert.Equal("1 5 6 7 2, 2 1 0 3 1", Db.Scalar<string>(@"SELECT string_agg(concat_ws(' ', art_id, stan_magazyn_chorzow, stan_magazyn_warszawa,
                stan_magazyn_swiebodzin, minimalna_ilosc_zamowienia), ', ' ORDER BY art_id) FROM artykul_selrotro"));
        }

        [Fact]
        public void Both_addresses_failing_report_both_messages()
        {
            // F9 is not among the server's files, so the live address answers but returns no data,
            // and the dead address fails outright.
            var error = Assert.Throws<Exception>(() => new ArticleApi().GetMotoProfilArticles("F9", "M9", _dead, _live));

            // The two failure messages are joined by a newline followed by ", ", so splitting on
            // that gives one entry per address.
            var messages = error.Message.Split(new[] { "\n, " }, StringSplitOptions.None);
            Assert.Equal(2, messages.Length);
            Assert.Contains("nie zwróciła żadnych danych", messages[1]);
        }

        [Fact]
        public void Comparer_splits_articles_into_new_and_known_by_prefix_and_index()
        {
            var fromApi = new List<SelroTroArticleDBO> { new SelroTroArticleDBO { Prefix = "AB", Index = "100" }, new SelroTroArticleDBO { Prefix = "AB", Index = "200" } };
            // The stored row's type "U" differs from anything in the fetched data; matching is by
            // prefix and index only.
            var fromDb = new List<SelroTroArticleDBO> { new SelroTroArticleDBO { ArticleId = 1, Prefix = "AB", Index = "100", Type = "U" } };

            var result = new ArticleComparer().CompareArticlesBetweenMotoProfilAndProfiBiznes(fromApi, fromDb);

            Assert.Equal(new[] { "200" }, result.ArticlesToAdd.Select(a => a.Index));
            Assert.Equal(new[] { "100" }, result.ArticlesToUpdate.Select(a => a.Index));
        }
    }
}
