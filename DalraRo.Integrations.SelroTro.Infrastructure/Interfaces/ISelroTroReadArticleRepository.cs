/*
 * Declares the read side: stocked articles with their codes, and every article's id, prefix and
 * index.
 */
using DalraRo.Integrations.SelroTro.Infrastructure.Models;
using System.Collections.Generic;

namespace DalraRo.Integrations.SelroTro.Infrastructure.Interfaces
{
    public interface ISelroTroReadArticleRepository
    {
        List<SelroTroArticleDBO> GetSelroTroArticles();
        List<PrimaryArticleDataDBO> GetAllArticles();
    }
}
