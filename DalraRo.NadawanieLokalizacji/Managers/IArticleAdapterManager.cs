/*
 * Contract for wrapping an article object and a bar code in an ArticleAdapter.
 */
using DalraRo.NadawanieLokalizacji.Models;

namespace DalraRo.NadawanieLokalizacji.Managers
{
    public interface IArticleAdapterManager
    {
        ArticleAdapter Process<T>(T article, string barCode, ArticleAdapter adapter = null);
    }
}
