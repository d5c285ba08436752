// Stand-in for the host program: margin and mark-up in percent.
using SelroTro.Ogolne.Abstractions.Sprzedaz;

namespace SelroTro.Ogolne.Pozycje
{
    public class MarginCalculator : IMarginCalculator
    {
        public decimal CalculateMargin(decimal purchasePrice, decimal salePrice) => (salePrice - purchasePrice) / salePrice * 100;

        public decimal CalculateMarkUp(decimal purchasePrice, decimal salePrice) => (salePrice - purchasePrice) / purchasePrice * 100;
    }
}
