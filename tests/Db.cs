using System.Net;
using System.Net.Sockets;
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

    /// <summary>
    /// A port free on this machine's loopback, for the stand-in servers the tests host.
    /// </summary>
    public static class Loopback
    {
        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
