/*
 * Fetches article stock rows from a SOAP web service, trying the main URL and then the backup URL.
 * The public method loops over both URLs and calls the private fetcher. The fetcher builds a
 * client, calls the service and passes the returned string array to the parser, which turns each
 * semicolon-separated row into a SelroTroArticleDBO.
 */
using SelroTro.MotoDB.WSMotoOfertaRef;
using DalraRo.Integrations.SelroTro.Infrastructure.Models;
using System;
using System.Collections.Generic;
using System.Reflection;
using Interface = DalraRo.Integrations.SelroTro.API.Interfaces;

namespace DalraRo.Integrations.SelroTro.API.Apis
{
    public class ArticleApi : Interface.IMotoProfilArticleApi
    {
        private WSMotoOferta _mpfWs;


        public List<SelroTroArticleDBO> GetMotoProfilArticles(string accountNumber, string motonetNumber, string mainUrl, string backupUrl)
        {
            // The main URL is tried first; the backup is tried only if the main one throws or
            // yields no articles.
            var urls = new string[] { mainUrl, backupUrl };
            var result = new List<SelroTroArticleDBO>();
            var exceptionMesages = new List<string>();
            foreach (var url in urls)
            {
                try
                {
                    var MPdata = GetMotoProfilArticles(accountNumber, motonetNumber, url);
                    // An empty list, such as a response holding only its first row, is not an
                    // error; the loop just moves on.
                    if (MPdata?.Count > 0)
                    {
                        result.AddRange(MPdata);
                        return result;
                    }
                }
                catch (Exception ex)
                {
                    // Errors are collected rather than rethrown so the backup URL still gets a
                    // chance.
                    exceptionMesages.Add("\n" + MethodBase.GetCurrentMethod().Name + " " + ex.Message);
                }
            }
            // Example: the main URL throws and the backup yields no rows, so one combined
            // exception is thrown; if neither threw but both were empty, null is returned.
            if (result.Count == 0 && exceptionMesages.Count > 0)
            {
                throw new Exception(string.Join("\n, ", exceptionMesages.ToArray()));
            }
            else if (result.Count == 0)
            {
                return null;
            }

            return result;

        }

        private List<SelroTroArticleDBO> GetMotoProfilArticles(string accountNumber, string motonetNumber, string url)
        {
            try
            {
                // The client is kept in a field so the catch block can abort it.
                _mpfWs = new WSMotoOferta()
                {
                    Url = url + "WSMotoOferta.asmx",
                    Timeout = Int32.MaxValue,
                };
                var motoProfilResposne = _mpfWs.ZwrocCennikDetalOfflinePelny(accountNumber, motonetNumber);
                // An empty response becomes an exception, so the caller records it and falls back.
                if (motoProfilResposne.Length == 0)
                {
                    throw new Exception("\n Metoda ZwrocCennikDetalOfflinePelny nie zwróciła żadnych danych");
                }

                return CreateMotoProfilArticleDBOObjects(motoProfilResposne);
            }
            catch (Exception ex)
            {
                if(_mpfWs != null)
                {
                    _mpfWs.Abort();
                }
                // Parse errors from below also reach the caller's catch this way.
                throw ex;
            }
        }

        private List<SelroTroArticleDBO> CreateMotoProfilArticleDBOObjects(string[] articlesData)
        {
            var result = new List<SelroTroArticleDBO>();

            // Starting at 1 skips the first row.
            for (int i = 1; i < articlesData.Length; i++)
            {
                // A row needs at least 14 fields or indexing throws; a non-numeric quantity makes
                // Convert.ToInt32 throw.
                var splitedArticleRecord = articlesData[i].Split(';');

                var prefix = ExtractStringFromMotoProfil(splitedArticleRecord[0]);
                var index = ExtractStringFromMotoProfil(splitedArticleRecord[1]);

                result.Add(new SelroTroArticleDBO()
                {
                    Prefix = prefix,
                    Index = index,
                    PrefixIndex = prefix + index,
                    Type = ExtractStringFromMotoProfil(splitedArticleRecord[2]),
                    StockChorzowQuantity = Convert.ToInt32(ExtractStringFromMotoProfil(splitedArticleRecord[3])),
                    StockWarszawaQuantity = Convert.ToInt32(ExtractStringFromMotoProfil(splitedArticleRecord[4])),
                    StockSwiebodzinQuantity = Convert.ToInt32(ExtractStringFromMotoProfil(splitedArticleRecord[5])),
                    MinimumOrderQuantity = Convert.ToInt32(ExtractStringFromMotoProfil(splitedArticleRecord[13]))
                });
            }
            return result;
        }

        private string ExtractStringFromMotoProfil(string word)
        {
            // Removes every double quote, so "\"AB12\"" becomes "AB12".
            return word.Replace("\"", string.Empty);
        }
    }
}
