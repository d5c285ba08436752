/*
 * Raised when the non-commission locations already hold all available purchased stock. The message
 * asks the user to return the given quantity to a commission location.
 */
using SelroTro.Ogolne.Exceptions;

namespace DalraRo.Depot.Exceptions
{
    public class GoodReceiptStocksMaxiumExceededException : BusinessLogicException
    {
        public GoodReceiptStocksMaxiumExceededException(decimal quantityExceedingMaximumStocks) :
            base($"Towar kupiony (nie-komisowy) został już rozłożony. Zwróć [{quantityExceedingMaximumStocks}] na lokalizację komis!")
        {
        }
    }
}
