// Stand-in for the host program: an id that names no row.
using System;

namespace SelroTro.Ogolne.Exceptions
{
    public class ItemNotFoundException : Exception
    {
        public ItemNotFoundException(int id) : base($"Item {id} not found.")
        {
        }
    }
}
