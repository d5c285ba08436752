// Stand-in for the host program: an article found by barcode.
namespace SelroTro.MotoDB.Dtos
{
    public class SimpleArticleDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string PrefixIndex { get; set; }
    }
}
