/*
 * Holds the comparer's output: API articles lacking a database match and API articles that have
 * one.
 */
using DalraRo.Integrations.SelroTro.Infrastructure.Models;
using System.Collections.Generic;

namespace DalraRo.Integrations.SelroTro.Domain.Models
{
    public class MotoProfilArticlesComparisonResult
    {
        public List<SelroTroArticleDBO> ArticlesToAdd { get; set; }
        public List<SelroTroArticleDBO> ArticlesToUpdate { get; set; }
    }
}
