// Stand-in for the host program: warehouses (table magazyn).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SelroTro.MotoDB;

namespace SelroTro.ObiektyDanych
{
    public class CLMagazyn
    {
        public const string ZapytanieMagazynow =
            "SELECT nr_magazynu, nazwa, filia_id, aktywny, glowny_dla_filii, obsluga_terminali FROM magazyn";

        public CLMagazyn(DataRow wiersz)
        {
            NrMagazynu = Convert.ToInt32(wiersz["nr_magazynu"]);
            Nazwa = Convert.ToString(wiersz["nazwa"]);
            FiliaId = Convert.ToInt32(wiersz["filia_id"]);
            Aktywny = Convert.ToString(wiersz["aktywny"]) == "T";
            GlownyDlaFilii = Convert.ToString(wiersz["glowny_dla_filii"]);
            ObslugaTerminali = Convert.ToString(wiersz["obsluga_terminali"]) == "T";
        }

        public int NrMagazynu { get; }
        public string Nazwa { get; }
        public int FiliaId { get; }
        public bool Aktywny { get; }
        /// <summary>"T" for the branch's main warehouse, "N" otherwise.</summary>
        public string GlownyDlaFilii { get; }
        public bool ObslugaTerminali { get; }
    }

    public static class Magazyny
    {
        public static Dictionary<int, CLMagazyn> ZwrocMagazyny()
            => SVDBManager.ZwrocTabele(CLMagazyn.ZapytanieMagazynow).Rows.Cast<DataRow>()
                .Select(w => new CLMagazyn(w))
                .ToDictionary(m => m.NrMagazynu);
    }

    public static class MagazynyDostepne
    {
        /// <summary>Least right to a warehouse that a list asks for.</summary>
        public enum UprawnienieMagazyn
        {
            Brak
        }

        public static Dictionary<int, string> ZwrocMagazynyWszystkieNazwa()
            => Magazyny.ZwrocMagazyny().Values.ToDictionary(m => m.NrMagazynu, m => m.Nazwa);
    }
}
