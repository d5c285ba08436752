// Stand-in for the host program: money helpers.
using System;

namespace SelroTro.Ogolne.Extensions
{
    public static class AmountExtensions
    {
        /// <summary>An amount in the document's currency converted to the home currency.</summary>
        public static decimal ApplyExchangeRate(this decimal amount, decimal rate) => amount * rate;

        public static decimal RoundAmount(this decimal amount) => Math.Round(amount, 2, MidpointRounding.AwayFromZero);
    }
}
