/*
 * Business-logic error for an already dispatched item whose new supply source is of a different
 * kind; the current kind is formatted into the resource message.
 */
using SelroTro.Ogolne.Abstractions.Sprzedaz.Enums;
using SelroTro.Ogolne.Exceptions;
using DalraRo.Sprzedaz.Properties;

namespace DalraRo.Sprzedaz.Exceptions.ZrodlaSprzedazy
{
    public class CannotChangeTypeOfSupplySourceOfAlreadyDispatchedItemException : BusinessLogicException
    {
        public CannotChangeTypeOfSupplySourceOfAlreadyDispatchedItemException(RodzajZrodlaSprzedazy rodzajZrodlaSprzedazy)
            : base(string.Format(Resources.Message_Error_CannotChangeTypeOfSupplySourceOfAlreadyDispatchedItem, rodzajZrodlaSprzedazy))
        {
        }
    }
}
