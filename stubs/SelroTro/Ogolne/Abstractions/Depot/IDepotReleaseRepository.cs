// Stand-in for the host program: releases of document lines (entries) from depot locations. The
// delivery chosen for a line is its receipt line (pozycja.poz_id_pz), its sales sources are in
// pozycja_zrodlo_sprzedazy and the releases made with a scanner in pozycja_wydanie_skaner.
using Dapper;
using SelroTro.MotoDB;
using SelroTro.Ogolne.Consts;

namespace SelroTro.Ogolne.Abstractions.Depot
{
    public interface IDepotReleaseRepository
    {
        string QuerySelectedDeliveryDocumentType(int entryId);

        bool HasAssociatedSourceOfSale(int entryId);

        decimal QueryAvailableRegularQuantityToRelease(int entryId);

        void ReleaseUsingScanner(int entryId, decimal quantity, int articleDepotId, int locationId);
    }

    public class DepotReleaseRepository : IDepotReleaseRepository
    {
        public string QuerySelectedDeliveryDocumentType(int entryId)
        {
            using (var connection = SVDBManager.OpenConnection())
                return connection.ExecuteScalar<string>(
                    @"SELECT d.rodzaj FROM pozycja p
                      JOIN pozycja pd ON pd.poz_id = p.poz_id_pz
                      JOIN dokument_mag d ON d.dokmag_id = pd.dokmag_id
                      WHERE p.poz_id = :entryId",
                    new { entryId });
        }

        public bool HasAssociatedSourceOfSale(int entryId)
        {
            using (var connection = SVDBManager.OpenConnection())
                return connection.ExecuteScalar<bool>("SELECT EXISTS (SELECT 1 FROM pozycja_zrodlo_sprzedazy WHERE poz_id = :entryId)", new { entryId });
        }

        /// <summary>
        /// What the line's sources that draw on regular (non-consignment) deliveries only hold, less
        /// what has already been released with a scanner; never below zero.
        /// </summary>
        public decimal QueryAvailableRegularQuantityToRelease(int entryId)
        {
            using (var connection = SVDBManager.OpenConnection())
                return connection.ExecuteScalar<decimal>(
                    @"SELECT GREATEST(0,
                        (SELECT COALESCE(SUM(ilosc), 0) FROM pozycja_zrodlo_sprzedazy
                         WHERE poz_id = :entryId AND NOT :ko = ANY (string_to_array(rodzaje_dokumentow, ',')))
                      - (SELECT COALESCE(SUM(ilosc), 0) FROM pozycja_wydanie_skaner WHERE poz_id = :entryId))",
                    new { entryId, ko = DocumentType.Ko.ToDbString() });
        }

        public void ReleaseUsingScanner(int entryId, decimal quantity, int articleDepotId, int locationId)
        {
            using (var connection = SVDBManager.OpenConnection())
                connection.Execute(
                    "INSERT INTO pozycja_wydanie_skaner (poz_id, artmag_id, lok_id, ilosc) VALUES (:entryId, :articleDepotId, :locationId, :quantity)",
                    new { entryId, articleDepotId, locationId, quantity });
        }
    }
}
