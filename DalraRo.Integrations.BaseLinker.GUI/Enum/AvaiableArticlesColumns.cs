/*
 * Lists two column choices: PrefiksIndeks, set explicitly to 0, and Nazwa, which follows as 1.
 */
namespace DalraRo.Integrations.BaseLinker.GUI.Enum
{
    public enum AvaiableArticlesColumns
    {
        PrefiksIndeks = 0, Nazwa
    }
}
