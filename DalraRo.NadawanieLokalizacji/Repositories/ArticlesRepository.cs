/*
 * Finds the SimpleArticleDto for a bar code by delegating to CLArtykul.ZwrocArtykul and returning
 * its result unchanged.
 */
using SelroTro.MotoDB.Dtos;
using SelroTro.ObiektyDanych;

namespace DalraRo.NadawanieLokalizacji.Repositories
{
    public class ArticlesRepository : IArticlesRepository
    {
        public SimpleArticleDto GetByBarCode(string barCode)
        {
            return CLArtykul.ZwrocArtykul(barCode);
        }
    }
}
