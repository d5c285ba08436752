// Stand-in for the Devart PostgreSQL provider: a connection handing on to Npgsql.
using System.Data;
using System.Data.Common;
using Npgsql;

namespace Devart.Data.PostgreSql
{
    public class PgSqlConnection : DbConnection
    {
        internal readonly NpgsqlConnection Inner;

        /// <summary>
        /// The string goes to Npgsql unchanged, so it must use Npgsql's keywords; a keyword that
        /// only Devart accepts is rejected here.
        /// </summary>
        public PgSqlConnection(string connectionString)
        {
            Inner = new NpgsqlConnection(connectionString);
        }

        public override string ConnectionString { get => Inner.ConnectionString; set => Inner.ConnectionString = value; }
        public override string Database => Inner.Database;
        public override string DataSource => Inner.DataSource;
        public override string ServerVersion => Inner.ServerVersion;
        public override ConnectionState State => Inner.State;

        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);
        public override void Open() => Inner.Open();
        public override void Close() => Inner.Close();

        public new PgSqlTransaction BeginTransaction() => new PgSqlTransaction(this, Inner.BeginTransaction());

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
            => new PgSqlTransaction(this, Inner.BeginTransaction(isolationLevel));

        protected override DbCommand CreateDbCommand() => new PgSqlCommand(null, this);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
