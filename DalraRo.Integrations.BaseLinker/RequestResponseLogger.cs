/*
 * Logs one BaseLinker call per row in baselinker_log: local time, method name, request parameters
 * as JSON and the raw reply body. Each entry uses a connection that is opened for it and closed
 * afterwards.
 */
using System;
using System.Linq;
using Dapper;
using Newtonsoft.Json;
using RestSharp;
using SelroTro.MotoDB;

namespace DalraRo.Integrations.BaseLinker
{
    public static partial class RequestResponseLogger
    {
        /// <summary>
        /// Zapisuje request i odpowiedź do tabeli baselinker_log (bez tokena).
        /// </summary>
        public static void WriteLogEntryToDB(IRestRequest request, IRestResponse response, String methodName)
        {
            using (var connection = SVDBManager.OpenConnection())
            {
                connection.Execute(
                    "INSERT INTO baselinker_log (data, metoda, zapytanie, odpowiedz) VALUES (:data, :metoda, :zapytanie, :odpowiedz)",
                    new
                    {
                        data = DateTime.Now,
                        metoda = methodName,
                        zapytanie = JsonConvert.SerializeObject(request.Parameters.Where(p => p.Name != "token")),
                        odpowiedz = response.Content
                    });
            }
        }
    }
}
