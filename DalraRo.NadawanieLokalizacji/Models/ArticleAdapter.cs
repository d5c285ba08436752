/*
 * Gives both article types one shape: id, name, prefix index, bar code and a mutable location
 * status. Both constructors delegate to Assign. Assign resets Status to Unknown for a real article
 * and to ArticleNotFound for null; with null it leaves id, name and prefix index as they were.
 */
using SelroTro.MotoDB.Dtos;
using SelroTro.ObiektyDanych;
using System.Linq;

namespace DalraRo.NadawanieLokalizacji.Models
{
    public class ArticleAdapter
    {
        /// <summary>
        /// Stays -1 until a non-null article is assigned.
        /// </summary>
        public int Id { get; private set; } = -1;
        public string Name { get; private set; }
        public string PrefixIndex { get; private set; }

        public string BarCode { get; private set; }

        /// <summary>
        /// Set by ArticleLocationManager.SetArticleLocationStatus after Assign; Assign itself only
        /// produces Unknown or ArticleNotFound.
        /// </summary>
        public ArticleLocationStatus Status { get; set; } = ArticleLocationStatus.Unknown;

        public ArticleAdapter(SimpleArticleDto article, string barCode)
        {
            Assign(article, barCode);
        }

        public ArticleAdapter(CLArtykul article, string barCode)
        {
            this.Assign(article, barCode);
        }

        public void Assign(SimpleArticleDto article, string barCode)
        {
            if (article == null)
            {
                Status = ArticleLocationStatus.ArticleNotFound;
            }
            else
            {
                Status = ArticleLocationStatus.Unknown;
                Id = article.Id;
                Name = article.Name;
                PrefixIndex = article.PrefixIndex;
            }
            BarCode = barCode;
        }

        public void Assign(CLArtykul article, string barCode = null)
        {
            if (article == null)
            {
                Status = ArticleLocationStatus.ArticleNotFound;
            }
            else
            {
                Status = ArticleLocationStatus.Unknown;
                Id = article.Art_id;
                Name = article.Nazwa;
                PrefixIndex = article.PrefiksIndeks;
            }
            // The article's first stored bar code wins over the argument; with a null article or
            // no bar codes, the argument is used.
            BarCode = article?.KodyKreskowe.FirstOrDefault()?.Kod ?? barCode;
        }
    }
}
