// Stand-in for the host program: connections to the ERP database. The one connection setting is
// the environment variable DALRARO_DB (an Npgsql connection string).
using System;
using System.Data;
using Dapper;
using Devart.Data.PostgreSql;

namespace SelroTro.MotoDB
{
    public class SVDBManager
    {
        public const string DomyslneParametryPolaczenia = "Host=localhost;Username=dalraro;Password=dalraro;Database=dalraro";

        public static string ParametryPolaczenia
            => Environment.GetEnvironmentVariable("DALRARO_DB") ?? DomyslneParametryPolaczenia;

        /// <summary>
        /// An open connection; the caller disposes it.
        /// </summary>
        public static IDbConnection OpenConnection() => new SVDBManager().GetConnectionPostG();

        /// <summary>
        /// An open connection; the caller disposes it.
        /// </summary>
        public PgSqlConnection GetConnectionPostG()
        {
            var connection = new PgSqlConnection(ParametryPolaczenia);
            connection.Open();
            return connection;
        }

        /// <summary>
        /// The rows a query reads, as a table.
        /// </summary>
        public static DataTable ZwrocTabele(string sql, object parametry = null)
        {
            using (var polaczenie = OpenConnection())
            {
                var tabela = new DataTable();
                tabela.Load(polaczenie.ExecuteReader(sql, parametry));
                return tabela;
            }
        }
    }
}
