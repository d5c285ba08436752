// Stand-in for the host program: the purchase price of a document entry.
namespace SelroTro.Ogolne.Abstractions.Sprzedaz
{
    public interface IPurchasePriceRepository
    {
        decimal QueryEntryPurchasePrice(int entryId);
    }
}
