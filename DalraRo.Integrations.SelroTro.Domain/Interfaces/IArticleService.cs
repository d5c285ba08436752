/*
 * Contract for one call that synchronizes supplier articles with the database.
 */
namespace DalraRo.Integrations.SelroTro.Domain.Interfaces
{
    public interface IArticleService
    {
        void SynchronizeArticlesBetweenMotoProfilAndProfiBiznes();
    }
}
