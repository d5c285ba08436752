// Stand-in for the host program: a document line's prices and margin (table pozycja with its
// warehouse and sales documents).
using Dapper;
using SelroTro.Ogolne.Abstractions.Dokumenty;
using SelroTro.Ogolne.Abstractions.Sprzedaz;
using SelroTro.Ogolne.Dto.Dokument;

namespace SelroTro.MotoDB.Sprzedaz
{
    public class EntryRepository : IEntryRepository, IPurchasePriceRepository
    {
        public decimal QueryEntryPurchasePrice(int entryId)
        {
            using (var polaczenie = SVDBManager.OpenConnection())
                return polaczenie.QuerySingle<decimal>("SELECT cena_zakupu FROM pozycja WHERE poz_id = :entryId", new { entryId });
        }

        public SalePriceParamsDto QuerySalePriceParameters(int entryId)
        {
            using (var polaczenie = SVDBManager.OpenConnection())
            {
                return polaczenie.QuerySingle<SalePriceParamsDto>(
                    @"SELECT p.cena Price, COALESCE(dm.kurs, 1) ExchangeRateFromWarehouseDocument,
                             ds.status SalesDocumentStatus, ds.skonto Discount, ds.kurs ExchengeRateFromSalesDoc
                      FROM pozycja p
                      LEFT JOIN dokument_mag dm ON dm.dokmag_id = p.dokmag_id
                      LEFT JOIN dokument_sp ds ON ds.doksp_id = p.doksp_id
                      WHERE p.poz_id = :entryId",
                    new { entryId });
            }
        }

        public void UpdateMarginAndMarkUp(int entryId, decimal? margin, decimal? markUp)
        {
            using (var polaczenie = SVDBManager.OpenConnection())
            {
                polaczenie.Execute(
                    "UPDATE pozycja SET marza = COALESCE(:margin, marza), narzut = COALESCE(:markUp, narzut) WHERE poz_id = :entryId",
                    new { entryId, margin, markUp });
            }
        }
    }
}
