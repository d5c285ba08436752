// Stand-in for the host program: sales sources of document lines. A line draws from one receipt
// line (pozycja.poz_id_pz); the assignments asked for are kept in pozycja_zrodlo_sprzedazy.
using System.Collections.Generic;
using System.Linq;
using Dapper;
using SelroTro.Ogolne;
using SelroTro.Ogolne.Abstractions.Sprzedaz;
using SelroTro.Ogolne.Abstractions.Sprzedaz.Enums;
using SelroTro.Ogolne.Consts;

namespace SelroTro.MotoDB.Sprzedaz
{
    public class ZrodloSprzedazyPozycjiRepozytorium : IZrodloSprzedazyPozycjiRepozytorium
    {
        public ZrodloSprzedazyPozycjiDto ZwrocZrodloSprzedazyPozycji(int pozycjaId)
        {
            using (var polaczenie = SVDBManager.OpenConnection())
            {
                return polaczenie.QueryFirstOrDefault<ZrodloSprzedazyPozycjiDto>(
                    @"SELECT COALESCE(p.art_id, 0) art_id, p.ilosc, COALESCE(p.poz_id_pz, 0) poz_id_pz,
                             dd.rodzaj dokument_dostawy_rodzaj, p.wydana_terminalem = 'T' czy_wydana_terminalem
                      FROM pozycja p
                      LEFT JOIN pozycja pd ON pd.poz_id = p.poz_id_pz
                      LEFT JOIN dokument_mag dd ON dd.dokmag_id = pd.dokmag_id
                      WHERE p.poz_id = :pozycjaId",
                    new { pozycjaId });
            }
        }

        public RodzajZrodlaSprzedazy ZwrocRodzajZrodlaSprzedazy(int supplierDeliveryEntryId)
        {
            string rodzaj;
            using (var polaczenie = SVDBManager.OpenConnection())
            {
                rodzaj = polaczenie.QueryFirstOrDefault<string>(
                    "SELECT d.rodzaj FROM pozycja p JOIN dokument_mag d ON d.dokmag_id = p.dokmag_id WHERE p.poz_id = :supplierDeliveryEntryId",
                    new { supplierDeliveryEntryId });
            }

            if (rodzaj.Is(DocumentType.CommissionSaleDocument))
                return RodzajZrodlaSprzedazy.SprzedazKomisowa;
            if (rodzaj.IsOneOf(DocumentType.SupplierDelivery, DocumentType.Gin, DocumentType.Pgw))
                return RodzajZrodlaSprzedazy.GospodarkaMagazynowa;
            return RodzajZrodlaSprzedazy.Nieokreslone;
        }

        /// <summary>The link covers the whole line, so its quantity goes with it.</summary>
        public void AnulujPowiazaniePozycjiZDostawa(int pozycjaId, decimal ilosc)
        {
            using (var polaczenie = SVDBManager.OpenConnection())
                polaczenie.Execute("UPDATE pozycja SET poz_id_pz = NULL WHERE poz_id = :pozycjaId", new { pozycjaId });
        }

        public void PowiazPozycjeZDostawa(int pozycjaId, decimal ilosc, int supplierDeliveryEntryId)
        {
            using (var polaczenie = SVDBManager.OpenConnection())
            {
                polaczenie.Execute("UPDATE pozycja SET poz_id_pz = :supplierDeliveryEntryId WHERE poz_id = :pozycjaId",
                    new { pozycjaId, supplierDeliveryEntryId });
            }
        }

        public void AssignSourceOfSale(int depotId, int articleId, int entryId, decimal quantity, int parentArticleId, int assignedDeliveryId,
            int regeneratedArticleId, int regeneratedArticleEntryId, decimal regeneratedArticleEntryQuantity, IEnumerable<DocumentType> documentTypes)
        {
            using (var polaczenie = SVDBManager.OpenConnection())
            {
                polaczenie.Execute(
                    @"INSERT INTO pozycja_zrodlo_sprzedazy (poz_id, nr_magazynu, art_id, ilosc, art_id_nadrzedny, poz_id_pz,
                          art_id_regenerowany, poz_id_regenerowana, ilosc_regenerowana, rodzaje_dokumentow)
                      VALUES (:entryId, :depotId, :articleId, :quantity, :parentArticleId, :assignedDeliveryId,
                          :regeneratedArticleId, :regeneratedArticleEntryId, :regeneratedArticleEntryQuantity, :rodzaje)",
                    new
                    {
                        entryId, depotId, articleId, quantity, parentArticleId, assignedDeliveryId,
                        regeneratedArticleId, regeneratedArticleEntryId, regeneratedArticleEntryQuantity,
                        rodzaje = string.Join(",", documentTypes.Select(t => t.ToDbString()))
                    });
            }
        }
    }
}
