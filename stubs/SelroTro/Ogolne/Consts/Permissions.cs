// Stand-in for the host program: codes of user rights (table uzytkownik_prawo, column prawo).
namespace SelroTro.Ogolne.Consts
{
    public static class Permissions
    {
        /// <summary>Assigning an article to a location it has not had yet.</summary>
        public const string ArticleAssignNewLocation = "LOK_NOWA";
    }
}
