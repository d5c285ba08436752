/*
 * Reads storage data: a single storage is taken by indexing what Magazyny.ZwrocMagazyny returns.
 * The list comes from ZWMagazyn rows for the current user and CLOgolne.AktualnieWybranaFilia,
 * mapped from storage number to name.
 */
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;
using System.Collections.Generic;
using System.Linq;

namespace DalraRo.NadawanieLokalizacji.Providers
{
    public class StorageProvider : IStorageProvider
    {
        public CLMagazyn Get(int id)
        {
            return Magazyny.ZwrocMagazyny()?[id];
        }

        public Dictionary<int, string> Get()
        {
            Dictionary<int, string> result = new Dictionary<int, string>();

            foreach (var row in new ZWMagazyn().ZwrocDaneMagazynow(CLUzytkownik.Uzytkownik.UzytIdLubAdmin, CLOgolne.AktualnieWybranaFilia, false, MagazynyDostepne.UprawnienieMagazyn.Brak.ToString()).Rows.Cast<System.Data.DataRow>())
            {
                CLMagazyn storage = new CLMagazyn(row);

                // A storage is kept only when it is active and not ObslugaTerminali, and then only
                // if the PMG check fails, GlownyDlaFilii is not "N", or the user is Admin; a
                // repeated NrMagazynu overwrites the earlier name.
                if (storage.Aktywny && !storage.ObslugaTerminali && (!CLAkcja.SprawdzPrawo("PMG") || storage.GlownyDlaFilii != "N" || CLUzytkownik.Uzytkownik.Admin))
                {
                    result[storage.NrMagazynu] = storage.Nazwa;
                }
            }
            return result;
        }
    }
}
