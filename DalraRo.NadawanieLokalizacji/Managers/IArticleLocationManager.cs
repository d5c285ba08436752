/*
 * Contract for checking articles against a location in one storage and then assigning it;
 * SetArticleLocationStatus is expected before SetLocation.
 */
using DalraRo.NadawanieLokalizacji.Communication;
using DalraRo.NadawanieLokalizacji.Models;

namespace DalraRo.NadawanieLokalizacji.Managers
{
    public interface IArticleLocationManager
    {
        void SetArticleLocationStatus(string location, params ArticleAdapter[] articles);
        bool SetLocation(string locationBarCode, LocationAssignmentCommunicationProxy communicationProxy, params ArticleAdapter[] articles);
    }
}
