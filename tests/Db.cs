using Dapper;
using SelroTro.MotoDB;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DalraRo.Tests
{
    /// <summary>
    /// The tests' access to the database that db/schema.sql makes; each test arranges its own rows.
    /// </summary>
    public static class Db
    {
        public static void Execute(string sql, object param = null)
        {
            using (var connection = SVDBManager.OpenConnection())
                connection.Execute(sql, param);
        }

        public static T Scalar<T>(string sql, object param = null)
        {
            using (var connection = SVDBManager.OpenConnection())
                return connection.ExecuteScalar<T>(sql, param);
        }
    }
}
