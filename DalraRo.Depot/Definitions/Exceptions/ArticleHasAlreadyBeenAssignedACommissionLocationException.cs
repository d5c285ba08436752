/*
 * Business-logic error for a depot article that already has a commission location. The Polish
 * message names the article id, the article-depot id and the location name.
 */
using SelroTro.Ogolne.Exceptions;

namespace DalraRo.Depot.Definitions.Exceptions
{
    public class ArticleHasAlreadyBeenAssignedACommissionLocationException : BusinessLogicException
    {
        public ArticleHasAlreadyBeenAssignedACommissionLocationException(int articleId, int articleDepotId, string locationName) :
            base($"Artykuł [{articleId}] (artykuł w magazynie [{articleDepotId}]) ma już przypisaną lokalizację komisową [{locationName}]!")
        {
        }
    }
}
