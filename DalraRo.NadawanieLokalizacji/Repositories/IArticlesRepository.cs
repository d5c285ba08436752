/*
 * Contract for looking up a simple article by its bar code.
 */
using SelroTro.MotoDB.Dtos;

namespace DalraRo.NadawanieLokalizacji.Repositories
{
    public interface IArticlesRepository
    {
        SimpleArticleDto GetByBarCode(string barCode);
    }
}
