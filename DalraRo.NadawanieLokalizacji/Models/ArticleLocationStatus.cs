/*
 * Result of comparing an article's stored location with the scanned one; ArticleAdapter starts at
 * Unknown.
 */
namespace DalraRo.NadawanieLokalizacji.Models
{
    public enum ArticleLocationStatus
    {
        NotAssigned,
        AlreadyAssigned,
        AssignedToDifferentLocation,
        ArticleNotFound,
        Unknown
    }
}
