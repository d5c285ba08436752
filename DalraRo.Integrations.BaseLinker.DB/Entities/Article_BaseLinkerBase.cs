/*
 * Maps one artykul_baselinker row, with ArtId as the key and ProductId and CategoryId kept as
 * strings. The empty constructor lets Dapper build instances from query results.
 */
using Dapper;

namespace DalraRo.Integrations.BaseLinker.DB.Entities
{
    public class Article_BaseLinkerBase
    {
        public int ArtId { get; set; }
        public string ProductId { get; set; }
        public string CategoryId { get; set; }

        public Article_BaseLinkerBase()
        {
        }
        public Article_BaseLinkerBase(int artId, string productId, string categoryId)
        {
            ArtId = artId;
            ProductId = productId;
            CategoryId = categoryId;
        }
    }
}
