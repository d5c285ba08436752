/*
 * Creates an ArticleLocationManager bound to the given storage id, so callers can depend on the
 * factory interface.
 */
using DalraRo.NadawanieLokalizacji.Managers;

namespace DalraRo.NadawanieLokalizacji.Factories
{
    public class ArticleLocationManagerFactory : IArticleLocationManagerFactory
    {
        public IArticleLocationManager Create(int storageId)
        {
            return new ArticleLocationManager(storageId);
        }
    }
}
