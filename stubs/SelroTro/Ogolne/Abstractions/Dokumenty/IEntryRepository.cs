// Stand-in for the host program: document entries (lines) as the sales parts read and update them.
using SelroTro.Ogolne.Dto.Dokument;

namespace SelroTro.Ogolne.Abstractions.Dokumenty
{
    public interface IEntryRepository
    {
        SalePriceParamsDto QuerySalePriceParameters(int entryId);

        /// <summary>A null leaves that stored figure as it is.</summary>
        void UpdateMarginAndMarkUp(int entryId, decimal? margin, decimal? markUp);
    }
}
