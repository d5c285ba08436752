/*
 * Link row extended with the article name and prefix index from artykul.
 */
namespace DalraRo.Integrations.BaseLinker.DB.Entities
{
    public class Article_BaseLinker : Article_BaseLinkerBase
    {
        public string Name { get; set; }
        public string PrefixIndex { get; set; }
    }
}
