// Stand-in for the host program: a line's sales document lacks its discount or exchange rate.
using System;

namespace SelroTro.Ogolne.Exceptions.Sprzedaz.EntryRepository
{
    public class InvalidSalePriceParameterException : Exception
    {
        public InvalidSalePriceParameterException() : base("The sales document of the entry has no discount or exchange rate.")
        {
        }
    }
}
