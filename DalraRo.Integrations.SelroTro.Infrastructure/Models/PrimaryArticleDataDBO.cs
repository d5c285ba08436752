/*
 * Holds an article's id, type and code parts, with an equality that ignores everything but the
 * code.
 */
using System;

namespace DalraRo.Integrations.SelroTro.Infrastructure.Models
{
    public class PrimaryArticleDataDBO : IEquatable<PrimaryArticleDataDBO>
    {
        public int ArticleId { get; set; }
        public string Prefix { get; set; }
        public string Index { get; set; }
        public string Type { get; set; }
        public string PrefixIndex { get; set; }

        /// <summary>
        /// A null other throws NullReferenceException. ArticleId, Type and PrefixIndex play no
        /// part.
        /// </summary>
        public bool Equals(PrimaryArticleDataDBO other)
        {
            return this.Prefix == other.Prefix && this.Index == other.Index;
        }
    }
}
