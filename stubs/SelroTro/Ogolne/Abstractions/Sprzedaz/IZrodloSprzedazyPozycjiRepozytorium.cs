// Stand-in for the host program: sales sources of document lines (the deliveries they draw from).
using System.Collections.Generic;
using SelroTro.Ogolne.Abstractions.Sprzedaz.Enums;
using SelroTro.Ogolne.Consts;

namespace SelroTro.Ogolne.Abstractions.Sprzedaz
{
    public interface IZrodloSprzedazyPozycjiRepozytorium
    {
        /// <summary>Null for an unknown line.</summary>
        ZrodloSprzedazyPozycjiDto ZwrocZrodloSprzedazyPozycji(int pozycjaId);

        RodzajZrodlaSprzedazy ZwrocRodzajZrodlaSprzedazy(int supplierDeliveryEntryId);

        void AnulujPowiazaniePozycjiZDostawa(int pozycjaId, decimal ilosc);

        void PowiazPozycjeZDostawa(int pozycjaId, decimal ilosc, int supplierDeliveryEntryId);

        void AssignSourceOfSale(int depotId, int articleId, int entryId, decimal quantity, int parentArticleId, int assignedDeliveryId,
            int regeneratedArticleId, int regeneratedArticleEntryId, decimal regeneratedArticleEntryQuantity, IEnumerable<DocumentType> documentTypes);
    }

    /// <summary>A line's sales source as stored: the delivery line it draws from (0 = none) and that delivery's document type.</summary>
    public class ZrodloSprzedazyPozycjiDto
    {
        public int art_id { get; set; }
        public decimal ilosc { get; set; }
        public int poz_id_pz { get; set; }
        public string dokument_dostawy_rodzaj { get; set; }
        public bool czy_wydana_terminalem { get; set; }
    }
}
