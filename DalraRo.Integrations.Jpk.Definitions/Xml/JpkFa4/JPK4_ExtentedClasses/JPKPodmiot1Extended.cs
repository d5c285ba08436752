/*
 * Extension methods read the street or post code from a JPKPodmiot1 by testing its Item first as
 * TAdresPolski1, then as TAdresZagraniczny.
 */
namespace DalraRo.Integrations.Jpk.Definitions.Xml.JpkFa4.JPK4_ExtentedClasses;

public static class JPKPodmiot1Extended
{
    /// <summary>
    /// Returns Ulica from whichever address type Item holds, or null if Item is null or of another
    /// type; a null receiver throws at the Item access.
    /// </summary>
    public static string? GetStreet(this JPKPodmiot1 jPKPodmiot1)
    {
        var polishAdress = jPKPodmiot1.Item as TAdresPolski1;
        if (polishAdress is not null)
        {
            return polishAdress.Ulica;
        }

        var zagranicznyAdress = jPKPodmiot1.Item as TAdresZagraniczny;
        if (zagranicznyAdress is not null)
        {
            return zagranicznyAdress.Ulica;
        }

        return null;
    }

    /// <summary>
    /// Uses the same type checks as GetStreet but returns KodPocztowy.
    /// </summary>
    public static string? GetPostCode(this JPKPodmiot1 jPKPodmiot1)
    {
        var polishAdress = jPKPodmiot1.Item as TAdresPolski1;
        if (polishAdress is not null)
        {
            return polishAdress.KodPocztowy;
        }

        var zagranicznyAdress = jPKPodmiot1.Item as TAdresZagraniczny;
        if (zagranicznyAdress is not null)
        {
            return zagranicznyAdress.KodPocztowy;
        }

        return null;
    }
}
