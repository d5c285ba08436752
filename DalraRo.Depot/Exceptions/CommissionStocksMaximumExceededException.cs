/*
 * Raised when the commission locations already hold all available commission stock. The message
 * asks the user to return the given quantity to a regular location.
 */
using SelroTro.Ogolne.Exceptions;

namespace DalraRo.Depot.Exceptions
{
    public class CommissionStocksMaximumExceededException : BusinessLogicException
    {
        public CommissionStocksMaximumExceededException(decimal quantityExceedingMaximumStocks) :
            base($"Towar komisowy został już rozłożony. Zwróć [{quantityExceedingMaximumStocks}] na zwykłą lokalizację!")
        {
        }
    }
}
