// Stand-in for the host program: price helpers of document entries.
namespace SelroTro.Ogolne.Pozycje
{
    public static class EntryCalculatorHelpers
    {
        /// <summary>The price less a discount given in percent.</summary>
        public static decimal ApplySkonto(decimal price, decimal discount) => price * (100 - discount) / 100;
    }
}
