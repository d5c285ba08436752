// Stand-in for the host program: kinds of a line's sales source.
namespace SelroTro.Ogolne.Abstractions.Sprzedaz.Enums
{
    public enum RodzajZrodlaSprzedazy
    {
        Nieokreslone,
        GospodarkaMagazynowa,
        SprzedazKomisowa
    }
}
