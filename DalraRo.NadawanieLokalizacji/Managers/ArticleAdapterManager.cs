/*
 * Wraps an article in an ArticleAdapter, either building a new adapter or refilling the one passed
 * in. The article's runtime type picks the matching ArticleAdapter constructor or Assign overload:
 * CLArtykul or SimpleArticleDto. A null article takes the SimpleArticleDto path and ends with
 * status ArticleNotFound. Any other non-null type throws ArgumentException.
 */
using SelroTro.MotoDB.Dtos;
using SelroTro.ObiektyDanych;
using DalraRo.NadawanieLokalizacji.Models;
using System;

namespace DalraRo.NadawanieLokalizacji.Managers
{
    public class ArticleAdapterManager : IArticleAdapterManager
    {
        public ArticleAdapter Process<T>(T article, string barCode, ArticleAdapter adapter = null)
        {
            bool shouldCreateNewAdapter = adapter == null;
            if (article is CLArtykul)
            {
                CLArtykul typedArticle = article as CLArtykul;
                if (shouldCreateNewAdapter)
                {
                    adapter = new ArticleAdapter(typedArticle, barCode);
                }
                else
                {
                    // When an adapter is passed in, its own BarCode is reused and the barCode
                    // argument is ignored; for CLArtykul, Assign still replaces it with the
                    // article's first bar code if it has one.
                    adapter.Assign(typedArticle, adapter.BarCode);
                }
            }
            else if (article is SimpleArticleDto || article == null)
            {
                SimpleArticleDto typedArticle = article as SimpleArticleDto;
                if (shouldCreateNewAdapter)
                {
                    adapter = new ArticleAdapter(typedArticle, barCode);
                }
                else
                {
                    adapter.Assign(typedArticle, adapter.BarCode);
                }
            }
            else
            {
                throw new ArgumentException("Unknown argument type: " + article.GetType().Name);
            }
            return adapter;
        }
    }
}
