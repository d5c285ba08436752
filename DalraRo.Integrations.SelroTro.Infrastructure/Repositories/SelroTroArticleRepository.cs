/*
 * Moves a batch of article stock data from memory into PostgreSQL through two staging tables, then
 * merges it into artykul_selrotro. Each method gets its own connection from SVDBManager and
 * disposes it, so the tables are the only state shared between calls. The queries need this order:
 * create the first staging table and fill it by prefiks_indeks; create the second table and fill
 * it with art_id values resolved through artykul; add new articles and update existing ones; then
 * drop both tables. Dapper maps result columns to properties by alias, and it runs a statement
 * once per element when it is given a list.
 */
using Dapper;
using Devart.Data.PostgreSql;
using SelroTro.MotoDB;
using DalraRo.Integrations.SelroTro.Infrastructure.Interfaces;
using DalraRo.Integrations.SelroTro.Infrastructure.Models;
using System;
using System.Collections.Generic;
using System.Linq;


namespace DalraRo.Integrations.SelroTro.Infrastructure.Repositories
{
    public class SelroTroArticleRepository : ISelroTroReadArticleRepository, ISelroTroWriteArticleRepository
    {
        public SelroTroArticleRepository()
        {

        }
        /// <summary>
        /// Only articles that have a row in artykul_selrotro are returned, because the join to
        /// artykul is an inner join.
        /// </summary>
        public List<SelroTroArticleDBO> GetSelroTroArticles()
        {
            // PrefixIndex is not selected, so it stays null on the returned objects.
            string sql = @"SELECT am.art_id as ArticleId,
                                     a.prefiks as Prefix, 
                                     a.indeks as Index, 
                                     am.art_rodzaj as Type, 
                                     am.stan_magazyn_chorzow as StockChorzowQuantity, 
                                     am.stan_magazyn_warszawa as StockWarszawaQuantity, 
                                     am.stan_magazyn_swiebodzin as StockSwiebodzinQuantity, 
                                     am.minimalna_ilosc_zamowienia as MinimumOrderQuantity 
                			FROM artykul_selrotro am 
                            JOIN artykul a ON am.art_id = a.art_id";

            using (PgSqlConnection connection = new SVDBManager().GetConnectionPostG())
            {
                return connection.Query<SelroTroArticleDBO>(sql).ToList();
            }
        }


        public void CreateTempArtykulSelrotroTable()
        {

            using (PgSqlConnection connection = new SVDBManager().GetConnectionPostG())
            {
                string sqlCheck = @"SELECT EXISTS (SELECT 1 FROM information_schema.tables WHERE table_schema = 'mbiz' AND table_name = 'artykul_selrotro_temp');";

                // EXISTS returns exactly one row. FirstOrDefault would give false only if no row
                // came back.
                var exists = connection.Query<bool>(sqlCheck).FirstOrDefault();

                // A table left from an earlier run is dropped first. Without this, CREATE TABLE
                // fails because the name is taken.
                if (exists)
                {
                    DropTempArtykulSelrotroTable();
                }

                // The table has no key, so duplicate prefiks_indeks values are accepted. A code
                // longer than 40 characters fails the insert.
                string sql = $@"CREATE TABLE mbiz.artykul_selrotro_temp 
                (prefiks_indeks varchar(40) NOT NULL,
                stan_magazyn_chorzow int4 NOT NULL,
                stan_magazyn_warszawa int4 NOT NULL,
                stan_magazyn_swiebodzin int4 NOT NULL,
                minimalna_ilosc_zamowienia int4 NOT NULL,
                do_aktualizacji bool
                );";

                connection.Execute(sql);
            }

        }

        public void CreateSecondTempArtykulSelrotroTable()
        {

            using (PgSqlConnection connection = new SVDBManager().GetConnectionPostG())
            {
                string sqlCheck = @"SELECT EXISTS (SELECT 1 FROM information_schema.tables WHERE table_schema = 'mbiz' AND table_name = 'artykul_selrotro_temp_with_ids');";

                var exists = connection.Query<bool>(sqlCheck).FirstOrDefault();

                if (exists)
                {
                    DropSecondTempArtykulSelrotroTable();
                }

                // do_aktualizacji starts null for every row.
                // InsertIntoSecondTempArtykulSelrotroTable later sets it true only for articles
                // already in artykul_selrotro.
                string sql = $@"CREATE TABLE mbiz.artykul_selrotro_temp_with_ids 
                (art_id int4 not null,
                art_rodzaj varchar(1) not null,
                stan_magazyn_chorzow int4 NOT NULL,
                stan_magazyn_warszawa int4 NOT NULL,
                stan_magazyn_swiebodzin int4 NOT NULL,
                minimalna_ilosc_zamowienia int4 NOT NULL,
                do_aktualizacji bool
                );";

                connection.Execute(sql);
            }
        }


        public void InsertIntoTempArtykulSelrotroTable(List<SelroTroArticleDBO> articlesMP)
        {

            using (PgSqlConnection connection = new SVDBManager().GetConnectionPostG())
            {
                // Runs once per list element, binding each :Name to the property of the same name,
                // so an empty list inserts nothing. The caller must set PrefixIndex, because a
                // null value breaks the NOT NULL column. The table name has no schema, so it
                // resolves through the connection's search path.
                string sql = $@"INSERT INTO artykul_selrotro_temp (prefiks_indeks, stan_magazyn_chorzow, stan_magazyn_warszawa, 
                                                              stan_magazyn_swiebodzin, minimalna_ilosc_zamowienia) 
                                     VALUES (:PrefixIndex, :StockChorzowQuantity, :StockWarszawaQuantity, 
                                             :StockSwiebodzinQuantity, :MinimumOrderQuantity)";
                connection.Execute(sql, articlesMP);
            }
        }

        /// <summary>
        /// Needs both staging tables and must run before AddSelroTroArticles. That method relies on
        /// the do_aktualizacji flag set here.
        /// </summary>
        public void InsertIntoSecondTempArtykulSelrotroTable()
        {
            using (PgSqlConnection connection = new SVDBManager().GetConnectionPostG())
            {
                // The SELECT gives six values for seven columns, so do_aktualizacji takes its
                // default, null. The inner join drops staged codes that have no article. A code
                // that matches several rows yields one row per pair: two staged rows with code X
                // and one article X give two rows with the same art_id.
                string sql = @"insert into mbiz.artykul_selrotro_temp_with_ids select a.art_id,
				a.rodzaj,
                am.stan_magazyn_chorzow, 
                am.stan_magazyn_warszawa, 
                am.stan_magazyn_swiebodzin,
                am.minimalna_ilosc_zamowienia
                from artykul a join artykul_selrotro_temp am on a.prefiks_indeks = am.prefiks_indeks";
                connection.Execute(sql);

                // Marks staged articles that already exist in artykul_selrotro. Every row left
                // null is a new article.
                sql = @"update artykul_selrotro_temp_with_ids set do_aktualizacji = true where art_id in (select a.art_id from artykul a join artykul_selrotro_temp am on a.prefiks_indeks = am.prefiks_indeks where a.art_id in (select art_id from artykul_selrotro))";
                connection.Execute(sql);
            }

        }

        public void DropTempArtykulSelrotroTable()
        {
            using (PgSqlConnection connection = new SVDBManager().GetConnectionPostG())
            {
                // There is no IF EXISTS, so this fails when the table is absent.
                string sql = $@"DROP TABLE mbiz.artykul_selrotro_temp";
                connection.Execute(sql);
            }
        }

        public void DropSecondTempArtykulSelrotroTable()
        {
            using (PgSqlConnection connection = new SVDBManager().GetConnectionPostG())
            {
                string sql = $@"DROP TABLE mbiz.artykul_selrotro_temp_with_ids";
                connection.Execute(sql);
            }
        }

        public void AddSelroTroArticles()
        {
            using (PgSqlConnection connection = new SVDBManager().GetConnectionPostG())
            {
                // Only rows whose flag is still null are inserted, so this must follow
                // InsertIntoSecondTempArtykulSelrotroTable. Columns are matched by position, so
                // this select list must follow artykul_selrotro's column order. ON CONFLICT DO
                // NOTHING skips any row that would break a unique constraint or index on
                // artykul_selrotro, and the rest of the insert still goes through.
                string sql = $@"insert into mbiz.artykul_selrotro select art_id, art_rodzaj, stan_magazyn_chorzow, stan_magazyn_warszawa, stan_magazyn_swiebodzin,
                    minimalna_ilosc_zamowienia from artykul_selrotro_temp_with_ids amt where do_aktualizacji is null on conflict do nothing";
                connection.Execute(sql);
            }

        }

        public void UpdateSelroTroArticles()
        {
            List<SelroTroArticleDBO> result = new List<SelroTroArticleDBO>();

            using (PgSqlConnection connection = new SVDBManager().GetConnectionPostG())
            {
                // Reads straight from the first staging table, so it does not depend on the second
                // one. Only articles already in artykul_selrotro are picked up.
                string sql2 = @"select a.art_id as ArticleId,
                a.rodzaj as Type,
                am.prefiks_indeks as PrefixIndex,
                am.stan_magazyn_chorzow as StockChorzowQuantity, 
                am.stan_magazyn_warszawa as StockWarszawaQuantity, 
                am.stan_magazyn_swiebodzin as StockSwiebodzinQuantity,
                am.minimalna_ilosc_zamowienia as MinimumOrderQuantity
                from artykul a join artykul_selrotro_temp am on a.prefiks_indeks = am.prefiks_indeks where a.art_id in (select art_id from artykul_selrotro)";
                // ToList reads every row into memory, so the list outlives this connection and can
                // feed the update on the next one.
                result = connection.Query<SelroTroArticleDBO>(sql2).ToList();
            }

            using (PgSqlConnection connection = new SVDBManager().GetConnectionPostG())
            {
                // Type and PrefixIndex are read but not bound. Only the four quantities are
                // written, matched by art_id.
                string sql = @"UPDATE artykul_selrotro am 
                              SET stan_magazyn_chorzow = :StockChorzowQuantity, 
                                  stan_magazyn_warszawa = :StockWarszawaQuantity, 
                                  stan_magazyn_swiebodzin = :StockSwiebodzinQuantity, 
                                  minimalna_ilosc_zamowienia = :MinimumOrderQuantity 
                              WHERE am.art_id = :ArticleId";

                // Runs once per element of result, so an empty result updates nothing. If one
                // art_id appears in several staged rows, the update that runs last wins: rows for
                // article 5 with Chorzow 3 and then 7 leave 7.
                connection.Execute(sql, result);
            }

        }

        public List<PrimaryArticleDataDBO> GetAllArticles()
        {
            // Type and PrefixIndex stay null here. Equals compares only Prefix and Index, so those
            // two fields are enough for comparisons.
            string sql = @"SELECT a.art_id as ArticleId,
                                     a.prefiks as Prefix, 
                                     a.indeks as Index
                                    FROM artykul a";
            using (PgSqlConnection connection = new SVDBManager().GetConnectionPostG())
            {
                return connection.Query<PrimaryArticleDataDBO>(sql).ToList();
            }
        }
    }
}
