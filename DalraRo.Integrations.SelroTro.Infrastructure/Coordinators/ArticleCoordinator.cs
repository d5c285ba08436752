/*
 * Coordinates article work on a PostgreSQL database by forwarding each data call to a write
 * repository or a read repository, and separately opening connections and transactions. The
 * article methods get no connection or transaction from this class. A caller begins a transaction
 * under a Guid, does its work, then commits or rolls back with that same Guid. StartConnection
 * swaps in a fresh connection without a transaction. Every transaction shares the single
 * connection field, so a new BeginTransaction or StartConnection closes the connection that
 * earlier transactions were started on.
 */
using Devart.Data.PostgreSql;
using SelroTro.MotoDB;
using DalraRo.Integrations.SelroTro.Infrastructure.Interfaces;
using DalraRo.Integrations.SelroTro.Infrastructure.Models;
using DalraRo.Integrations.SelroTro.Infrastructure.Repositories;
using System;
using System.Collections.Generic;
using System.Data;

namespace DalraRo.Integrations.SelroTro.Infrastructure.Coordinators
{
    /// <summary>
    /// Holds at most one open connection, replaced on each BeginTransaction or StartConnection,
    /// plus the transactions keyed by caller Guid.
    /// </summary>
    public class ArticleCoordinator : ISelroTroArticleCoordinator
    {
        /// <summary>
        /// Entries stay here until committed or rolled back, even after their connection has been
        /// closed and replaced.
        /// </summary>
        private readonly Dictionary<Guid, PgSqlTransaction> _transactions;
        private PgSqlConnection _connection;
        private readonly ISelroTroWriteArticleRepository _selroTroArticleRepo;
        private readonly ISelroTroReadArticleRepository _selroTroReadArticleRepo;

        public ArticleCoordinator()
        {
            _transactions = new Dictionary<Guid, PgSqlTransaction>();
            // Reads and writes go through two separate repository instances.
            _selroTroArticleRepo = new SelroTroArticleRepository();
            _selroTroReadArticleRepo = new SelroTroArticleRepository();
        }

        public void AddSelroTroArticles()
        {
            _selroTroArticleRepo.AddSelroTroArticles();
        }

        public void UpdateSelroTroArticles()
        {
            _selroTroArticleRepo.UpdateSelroTroArticles();
        }

        public void CreateTempArtykulSelrotroTable()
        {
            _selroTroArticleRepo.CreateTempArtykulSelrotroTable();
        }

        public void InsertIntoTempArtykulSelrotroTable(List<SelroTroArticleDBO> articlesMP)
        {
            _selroTroArticleRepo.InsertIntoTempArtykulSelrotroTable(articlesMP);
        }

        public void DropTempArtykulSelrotroTable()
        {
            _selroTroArticleRepo.DropTempArtykulSelrotroTable();
        }

        /// <summary>
        /// This and the next insert take no arguments, so their rows come from the repository
        /// rather than from the caller.
        /// </summary>
        public void CreateSecondTempArtykulSelrotroTable()
        {
            _selroTroArticleRepo.CreateSecondTempArtykulSelrotroTable();
        }

        public void InsertIntoSecondTempArtykulSelrotroTable()
        {
            _selroTroArticleRepo.InsertIntoSecondTempArtykulSelrotroTable();
        }

        public void DropSecondTempArtykulSelrotroTable()
        {
            _selroTroArticleRepo.DropSecondTempArtykulSelrotroTable();
        }

        public List<PrimaryArticleDataDBO> GetAllArticles()
        {
            return _selroTroReadArticleRepo.GetAllArticles();
        }

        /// <summary>
        /// Throws KeyNotFoundException for an unknown guid. The transaction is removed from the
        /// dictionary and the connection is closed.
        /// </summary>
        public void CommitTransaction(Guid guid)
        {
            var trans = _transactions[guid];
            // This tests the current connection, which may not be the one the transaction began
            // on. When that connection is not open, the commit is skipped without error.
            if (_connection.State == ConnectionState.Open)
            {
                trans.Commit();
                _connection.Close();
            }
            // The entry is removed whether or not the commit ran, so a retry with this Guid throws
            // KeyNotFoundException.
            _transactions.Remove(guid);
        }

        public void RollbackTransaction(Guid guid)
        {
            var trans = _transactions[guid];
            // Rollback happens only on an open connection. Otherwise the call does nothing
            // quietly.
            if (_connection.State == ConnectionState.Open)
            {
                trans.Rollback();
                _connection.Close();
            }
            // As in commit, the entry is removed even when the rollback was skipped.
            _transactions.Remove(guid);
        }

        /// <summary>
        /// Closes the previous connection and replaces it. Adding the same guid twice throws
        /// ArgumentException.
        /// </summary>
        public void BeginTransaction(Guid guid)
        {
            _connection?.Close();
            this._connection = new SVDBManager().GetConnectionPostG();
            // The transaction is tied to the new connection just opened.
            PgSqlTransaction trans = _connection.BeginTransaction();

            _transactions.Add(guid, trans);
        }

        public void StartConnection()
        {
            _connection?.Close();
            // The transaction dictionary is left untouched, so any open entries now point at a
            // closed connection.
            this._connection = new SVDBManager().GetConnectionPostG();
        }
    }
}
