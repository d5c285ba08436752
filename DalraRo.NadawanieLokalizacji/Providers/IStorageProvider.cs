/*
 * Looks up one storage by id, or lists selectable storages as number-to-name pairs.
 */
using SelroTro.ObiektyDanych;
using System.Collections.Generic;

namespace DalraRo.NadawanieLokalizacji.Providers
{
    public interface IStorageProvider
    {
        CLMagazyn Get(int id);

        Dictionary<int, string> Get();
    }
}
