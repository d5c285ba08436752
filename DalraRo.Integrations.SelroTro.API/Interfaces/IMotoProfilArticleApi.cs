/*
 * Contract for fetching articles given account data plus a main and a backup service URL.
 */
using DalraRo.Integrations.SelroTro.Infrastructure.Models;
using System.Collections.Generic;

namespace DalraRo.Integrations.SelroTro.API.Interfaces
{
    public interface IMotoProfilArticleApi
    {
        List<SelroTroArticleDBO> GetMotoProfilArticles(string accountNumber, string motonetNumber, string mainUrl, string backupUrl);
    }
}
