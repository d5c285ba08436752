// Stand-in for the Devart PostgreSQL provider: a command handing on to Npgsql, which binds the
// parts' :name parameters.
using System.Data;
using System.Data.Common;
using Npgsql;

namespace Devart.Data.PostgreSql
{
    public class PgSqlCommand : DbCommand
    {
        private readonly NpgsqlCommand _inner = new NpgsqlCommand();
        private PgSqlConnection _connection;
        private PgSqlTransaction _transaction;

        /// <summary>
        /// Only this constructor exists in this stub, while Devart's class also has a parameterless
        /// one and others.
        /// </summary>
        public PgSqlCommand(string commandText, PgSqlConnection connection)
        {
            _inner.CommandText = commandText ?? string.Empty;
            DbConnection = connection;
        }

        public override string CommandText { get => _inner.CommandText; set => _inner.CommandText = value; }
        public override int CommandTimeout { get => _inner.CommandTimeout; set => _inner.CommandTimeout = value; }
        public override CommandType CommandType { get => _inner.CommandType; set => _inner.CommandType = value; }
        public override bool DesignTimeVisible { get => _inner.DesignTimeVisible; set => _inner.DesignTimeVisible = value; }
        public override UpdateRowSource UpdatedRowSource { get => _inner.UpdatedRowSource; set => _inner.UpdatedRowSource = value; }
        /// <summary>
        /// Parameters is Npgsql's own collection of NpgsqlParameter objects in this stub, not
        /// Devart's PgSqlParameterCollection.
        /// </summary>
        protected override DbParameterCollection DbParameterCollection => _inner.Parameters;

        protected override DbConnection DbConnection
        {
            get => _connection;
            set
            {
                _connection = (PgSqlConnection)value;
                _inner.Connection = _connection?.Inner;
            }
        }

        protected override DbTransaction DbTransaction
        {
            get => _transaction;
            set
            {
                _transaction = (PgSqlTransaction)value;
                _inner.Transaction = _transaction?.Inner;
            }
        }

        public new PgSqlDataReader ExecuteReader() => new PgSqlDataReader(_inner.ExecuteReader());

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => new PgSqlDataReader(_inner.ExecuteReader(behavior));
        public override int ExecuteNonQuery() => _inner.ExecuteNonQuery();
        public override object ExecuteScalar() => _inner.ExecuteScalar();
        public override void Cancel() => _inner.Cancel();
        public override void Prepare() => _inner.Prepare();
        protected override DbParameter CreateDbParameter() => _inner.CreateParameter();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
