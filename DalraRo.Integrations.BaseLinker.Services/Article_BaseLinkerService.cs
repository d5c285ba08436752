/*
 * Forwards article command calls to a new ZWIntegrations instance on each call. The class holds no
 * state, so calls need no set order. Only the collection overload of the clear command adds logic:
 * it loops over the single-item overload and adds up the results.
 */
using SelroTro.Zwrotnica;
using System.Collections.Generic;
using DalraRo.Integrations.BaseLinker.DB.Entities;

namespace DalraRo.Integrations.BaseLinker.Services
{
    public class Article_BaseLinkerService
    {
        public List<Article_BaseLinker> GetArticle_BaseLinkerCommand()
        {
            var zw = new ZWIntegrations();
            return zw.GetArticle_BaseLinkerCommand();
        }
        public int DeleteArticle_BaseLinkerCommand(int artId)
        {
            var zw = new ZWIntegrations();
            return zw.DeleteArticle_BaseLinkerCommand(artId);
        }

        /// <summary>
        /// update defaults to true and is passed through unchanged; how it is interpreted is left
        /// to ZWIntegrations.
        /// </summary>
        public int InsertOrUpdateArticle_BaseLinkerCommand(Article_BaseLinkerBase param, bool update = true)
        {
            var zw = new ZWIntegrations();
            return zw.InsertOrUpdateArticle_BaseLinkerCommand(param, update);
        }

        public Article_BaseLinkerBase GetSingleArticle_BaseLinkerCommand(int articleId)
        {
            var zw = new ZWIntegrations();
            return zw.GetSingleArticle_BaseLinkerCommand(articleId);
        }

        public int ClearArticle_BaseLinkerCommand(Article_BaseLinkerBase param)
        {
            var zw = new ZWIntegrations();
            return zw.ClearArticle_BaseLinkerCommand(param);
        }

        /// <summary>
        /// Items are cleared one by one in enumeration order, each through its own ZWIntegrations
        /// call. A null collection throws when the foreach starts.
        /// </summary>
        public int ClearArticle_BaseLinkerCommand(IEnumerable<Article_BaseLinkerBase> paramCollection)
        {
            // The result is the sum of the single-item results, so an empty collection gives 0,
            // and three items returning 1, 1 and 0 give 2.
            int count = 0;
            foreach (var item in paramCollection)
            {
                count += ClearArticle_BaseLinkerCommand(item);
            }
            return count;
        }
    }
}
