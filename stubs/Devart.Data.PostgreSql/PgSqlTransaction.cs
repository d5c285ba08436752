// Stand-in for the Devart PostgreSQL provider: a transaction handing on to Npgsql.
using System.Data;
using System.Data.Common;
using Npgsql;

namespace Devart.Data.PostgreSql
{
    public class PgSqlTransaction : DbTransaction
    {
        private readonly PgSqlConnection _connection;
        internal readonly NpgsqlTransaction Inner;

        internal PgSqlTransaction(PgSqlConnection connection, NpgsqlTransaction inner)
        {
            _connection = connection;
            Inner = inner;
        }

        public override IsolationLevel IsolationLevel => Inner.IsolationLevel;
        protected override DbConnection DbConnection => _connection;

        public override void Commit() => Inner.Commit();
        public override void Rollback() => Inner.Rollback();
    }
}
