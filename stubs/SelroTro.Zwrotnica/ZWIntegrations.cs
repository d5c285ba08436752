// Stand-in for the host program: the integrations facade, handing on to the BaseLinker database
// commands (004).
using System.Collections.Generic;
using DalraRo.Integrations.BaseLinker.DB;
using DalraRo.Integrations.BaseLinker.DB.Cmd;
using DalraRo.Integrations.BaseLinker.DB.Entities;
using DalraRo.Integrations.BaseLinker.Entities;

namespace SelroTro.Zwrotnica
{
    public class ZWIntegrations
    {
        public List<Article_BaseLinker> GetArticle_BaseLinkerCommand() => new Article_BaseLinkerDBCommands().GetArticle_BaseLinkerCommand();

        public int DeleteArticle_BaseLinkerCommand(int artId) => new Article_BaseLinkerDBCommands().DeleteArticle_BaseLinkerCommand(artId);

        public int InsertOrUpdateArticle_BaseLinkerCommand(Article_BaseLinkerBase param, bool update)
            => new Article_BaseLinkerDBCommands().InsertOrUpdateArticle_BaseLinkerCommand(param, update);

        public Article_BaseLinkerBase GetSingleArticle_BaseLinkerCommand(int articleId) => new Article_BaseLinkerDBCommands().GetSingleArticle_BaseLinkerCommand(articleId);

        public int ClearArticle_BaseLinkerCommand(Article_BaseLinkerBase param) => new Article_BaseLinkerDBCommands().ClearArticle_BaseLinkerCommand(param);

        public ArticlePriceDetails GetPriceDetails(string nrMoToNet) => new ContractorPriceDBCommands().GetPriceDetails(nrMoToNet);

        public Dictionary<string, decimal> GetProductPrefixRate() => new ContractorPriceDBCommands().GetProductPrefixRate();

        public Product GetProductFromDB(int art_id) => new ProductDBCommands().GetProductFromDB(art_id);

        public List<Product> GetProductsFromDB(List<int> art_ids) => new ProductDBCommands().GetProductsFromDB(art_ids);
    }
}
