// Stand-in for the host program: margin and mark-up formulas.
namespace SelroTro.Ogolne.Abstractions.Sprzedaz
{
    public interface IMarginCalculator
    {
        decimal CalculateMargin(decimal purchasePrice, decimal salePrice);

        decimal CalculateMarkUp(decimal purchasePrice, decimal salePrice);
    }
}
