// Stand-in for the host program: currencies (table s_waluta).
using System.Collections.Generic;
using System.Linq;
using Dapper;
using SelroTro.MotoDB;

namespace SelroTro.ObiektyDanych
{
    public class CLWaluta
    {
        public int NrWaluty { get; set; }
        public string Symbol { get; set; }
        public bool Aktywna { get; set; }
        public bool Domyslna { get; set; }
    }

    public static class Waluty
    {
        public static Dictionary<int, CLWaluta> ZwrocWaluty()
        {
            using (var polaczenie = SVDBManager.OpenConnection())
            {
                return polaczenie.Query<CLWaluta>(
                        "SELECT nr_waluty NrWaluty, symbol Symbol, aktywna = 'T' Aktywna, domyslna = 'T' Domyslna FROM s_waluta")
                    .ToDictionary(w => w.NrWaluty);
            }
        }
    }
}
