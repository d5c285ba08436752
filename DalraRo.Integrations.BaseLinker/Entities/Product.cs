using DalraRo.Integrations.BaseLinker.Interface;

namespace DalraRo.Integrations.BaseLinker.Entities
{
    /// <summary>
    /// Produkt
    /// </summary>
    public class Product : ProductBase
    {
        /// <summary>
        /// Unikalny indeks produktu.
        /// </summary>
        public string PrefixIndex { get; set; }

        /// <summary>
        /// Not declared in IProduct, so it is reached only through this concrete type.
        /// </summary>
        public int ArticleId { get; set; }
    }

   
}
