using DalraRo.Integrations.SelroTro.Infrastructure.Models;
using DalraRo.Integrations.SelroTro.Domain.Models;
using System.Collections.Generic;
using System.Linq;

namespace DalraRo.Integrations.SelroTro.Domain.Interfaces
{
    /// <summary>
    /// Decides which articles from the API are new and which already exist in the database.
    /// </summary>
    public interface IArticleComparer
    {
        /// <param name="articlesFromApi">Articles from API (MotoProfil supplier)</param>
        /// <param name="articlesFromDb">Articles from ProfiBiznes database (MotoProfil supplier)</param>
        MotoProfilArticlesComparisonResult CompareArticlesBetweenMotoProfilAndProfiBiznes(IList<SelroTroArticleDBO> articlesFromApi, IList<SelroTroArticleDBO> articlesFromDb);
    }
}
