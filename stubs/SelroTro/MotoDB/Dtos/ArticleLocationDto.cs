// Stand-in for the host program: an article's location code in one warehouse.
namespace SelroTro.MotoDB.Dtos
{
    public class ArticleLocationDto
    {
        public int ArticleId { get; set; }
        public string Location { get; set; }
    }
}
