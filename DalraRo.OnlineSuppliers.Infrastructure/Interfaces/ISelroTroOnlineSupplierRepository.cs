/*
 * Contract for fetching every matching supplier record at once, as an array.
 */
using DalraRo.OnlineSuppliers.Infrastructure.Models;

namespace DalraRo.OnlineSuppliers.Infrastructure.Interfaces
{
    public interface ISelroTroOnlineSupplierRepository
    {
        OnlineSupplier[] GetAllSelroTroOnlineSuppliers();
    }
}
