/*
 * Loads an item's sale-source record from the repository, classifies its delivery document kind
 * into a sale-source kind, and builds the ZrodloSprzedazyPozycji model with the repository and
 * lock-release service it later calls.
 */
using SelroTro.Ogolne.Abstractions.Sprzedaz;
using SelroTro.Ogolne.Abstractions.Sprzedaz.Enums;
using SelroTro.Ogolne.Consts;
using SelroTro.Ogolne.Exceptions;
using DalraRo.Sprzedaz.Models;
using DalraRo.Sprzedaz.GoodReceiptEntryLocks.Services;
using SelroTro.Ogolne;

namespace DalraRo.Sprzedaz.Factories
{
    public class ZrodloSprzedazyPozycjiFactory
    {
        private readonly IZrodloSprzedazyPozycjiRepozytorium _zrodloSprzedazyPozycjiRepozytorium;
        private readonly ILockReleaseService _lockReleaseService;

        public ZrodloSprzedazyPozycjiFactory(IZrodloSprzedazyPozycjiRepozytorium zrodloSprzedazyPozycjiRepozytorium, ILockReleaseService lockReleaseService)
        {
            _zrodloSprzedazyPozycjiRepozytorium = zrodloSprzedazyPozycjiRepozytorium;
            _lockReleaseService = lockReleaseService;
        }

        public ZrodloSprzedazyPozycji Create(int pozycjaId)
        {
            var zrodloSprzedazy = _zrodloSprzedazyPozycjiRepozytorium.ZwrocZrodloSprzedazyPozycji(pozycjaId);

            // A missing record becomes ItemNotFoundException for the requested item id instead of
            // a null result.
            if (zrodloSprzedazy == null)
            {
                throw new ItemNotFoundException(pozycjaId);
            }
            // Anything not matched below stays Nieokreslone; with the terminal flag set, the model
            // constructor then throws, e.g. an AdjustmentInventory delivery dispatched by
            // terminal.
            var rodzajZrodlaSprzedazy = RodzajZrodlaSprzedazy.Nieokreslone;

            if (!string.IsNullOrEmpty(zrodloSprzedazy.dokument_dostawy_rodzaj) && zrodloSprzedazy.dokument_dostawy_rodzaj.Is(DocumentType.CommissionSaleDocument))
            {
                rodzajZrodlaSprzedazy = RodzajZrodlaSprzedazy.SprzedazKomisowa;
            }
            // Also covers an empty document kind on a terminal-dispatched item, giving
            // GospodarkaMagazynowa; an empty kind without the flag stays Nieokreslone. The
            // commission test above cannot be overwritten here because the kinds do not overlap.
            if (!string.IsNullOrEmpty(zrodloSprzedazy.dokument_dostawy_rodzaj) && zrodloSprzedazy.dokument_dostawy_rodzaj.IsOneOf(DocumentType.SupplierDelivery, DocumentType.Gin, DocumentType.Pgw)
                || string.IsNullOrEmpty(zrodloSprzedazy.dokument_dostawy_rodzaj) && zrodloSprzedazy.czy_wydana_terminalem)
            {
                rodzajZrodlaSprzedazy = RodzajZrodlaSprzedazy.GospodarkaMagazynowa;
            }

            // The initializer sets quantity, assigned delivery id and article id only after the
            // constructor has run its kind check.
            return new ZrodloSprzedazyPozycji(pozycjaId, rodzajZrodlaSprzedazy, zrodloSprzedazy.czy_wydana_terminalem, _zrodloSprzedazyPozycjiRepozytorium, _lockReleaseService)
            {
                Ilosc = zrodloSprzedazy.ilosc,
                AssignedDeliveryId = zrodloSprzedazy.poz_id_pz,
                ArticleId = zrodloSprzedazy.art_id
            };
        }
    }
}
