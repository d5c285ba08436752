/*
 * Splits articles fetched from the supplier API into those with no database match and those with
 * one, returning both lists in a MotoProfilArticlesComparisonResult. Only API objects land in
 * either list; database rows are never returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalraRo.Integrations.SelroTro.Domain.Interfaces;
using DalraRo.Integrations.SelroTro.Infrastructure.Models;
using DalraRo.Integrations.SelroTro.Domain.Models;

namespace DalraRo.Integrations.SelroTro.Domain.BusinessLogic
{
    public class ArticleComparer : IArticleComparer
    {
        public MotoProfilArticlesComparisonResult CompareArticlesBetweenMotoProfilAndProfiBiznes(IList<SelroTroArticleDBO> articlesFromApi, IList<SelroTroArticleDBO> articlesFromDb)
        {
            var articlesToAdd = new List<SelroTroArticleDBO>();
            var articlesToUpdate = new List<SelroTroArticleDBO>();

            foreach (var articleFromApi in articlesFromApi)
            {
                // Matching relies on SelroTroArticleDBO.Equals and scans the whole database list
                // for each API article, so duplicates in the API list are each added again.
                var matchingArticle = articlesFromDb.FirstOrDefault(p => p.Equals(articleFromApi));

                if (matchingArticle == null) articlesToAdd.Add(articleFromApi);
                else
                {
                    articlesToUpdate.Add(articleFromApi);
                }
            }

            return new MotoProfilArticlesComparisonResult 
            {
                ArticlesToAdd = articlesToAdd,
                ArticlesToUpdate = articlesToUpdate
            };
        }
    }
}
