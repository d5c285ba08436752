/*
 * Business-logic error for an already dispatched item whose supply source would be cleared; the
 * current source kind is formatted into the resource message.
 */
using SelroTro.Ogolne.Abstractions.Sprzedaz.Enums;
using SelroTro.Ogolne.Exceptions;
using DalraRo.Sprzedaz.Properties;

namespace DalraRo.Sprzedaz.Exceptions.ZrodlaSprzedazy
{
    public class CannotRemoveSupplySourceOfAlreadyDispatchedItemException : BusinessLogicException
    {
        public CannotRemoveSupplySourceOfAlreadyDispatchedItemException(RodzajZrodlaSprzedazy rodzajZrodlaSprzedazy)
            : base(string.Format(Resources.Message_Error_CannotRemoveSupplySourceOfAlreadyDispatchedItem, rodzajZrodlaSprzedazy))
        {
        }
    }
}
