// Stand-in for the host program: general helpers.
using System.Collections.Generic;

namespace SelroTro.Ogolne
{
    public static class CLOgolne
    {
        /// <summary>The branch the user works in; the host sets it at login.</summary>
        public static int AktualnieWybranaFilia { get; set; }

        /// <summary>
        /// Digits of value in the given base, most significant first, zero-padded to digits.
        /// </summary>
        public static IEnumerable<int> DecimalToBase(int value, int toBase, int digits)
        {
            var result = new int[digits];
            for (int i = digits - 1; i >= 0; i--)
            {
                result[i] = value % toBase;
                value /= toBase;
            }
            return result;
        }
    }
}
