// Jobs of 007 (location assignment).
using System;
using System.Windows.Forms;
using DalraRo.NadawanieLokalizacji;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;

namespace DalraRo.Example
{
    public static class Locations
    {
        /// <summary>location-window &lt;userId&gt; &lt;branchId&gt;: logs the user in to the branch and opens the location assignment window.</summary>
        public static void Open(string[] args)
        {
            CLUzytkownik.Uzytkownik = CLUzytkownik.Zaladuj(int.Parse(args[0]));
            CLOgolne.AktualnieWybranaFilia = int.Parse(args[1]);
            Console.WriteLine($"User {CLUzytkownik.Uzytkownik.Nazwa}, branch {CLOgolne.AktualnieWybranaFilia}: opening the location assignment window");

            Application.Run(new FmNadawanieLokalizacji(new object()));
        }
    }
}
