/*
 * Contract for building an article location manager for one storage id.
 */
using DalraRo.NadawanieLokalizacji.Managers;

namespace DalraRo.NadawanieLokalizacji.Factories
{
    public interface IArticleLocationManagerFactory
    {
        IArticleLocationManager Create(int storageId);
    }
}
