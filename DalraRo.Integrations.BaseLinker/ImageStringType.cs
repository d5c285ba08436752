/*
 * Image string kinds; the values are explicit, so declaration order differs from numeric order.
 */
namespace DalraRo.Integrations.BaseLinker
{
    public enum ImageStringType
    {
        NotRecognized = 0,
        Url = 1,
        BaseLinkerUrl = 4,
        LocalFile = 3,
    }
}
