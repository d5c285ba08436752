/*
 * Reads and writes artykul_baselinker, which links an article id to a text product id and category
 * id. Each method opens its own SVDBManager connection, runs one Dapper statement with
 * colon-prefixed parameters bound from an anonymous object or the entity's properties, and
 * disposes the connection before returning. Write methods return Execute's affected row count, and
 * exceptions are rethrown to the caller.
 */
using Dapper;
using System;
using System.Collections.Generic;
using System.Linq;
using SelroTro.MotoDB;
using DalraRo.Integrations.BaseLinker.DB.Entities;

namespace DalraRo.Integrations.BaseLinker.DB
{
    public class Article_BaseLinkerDBCommands
    {
        /// <summary>
        /// The inner join with artykul drops any link row whose art_id has no article. Name and
        /// PrefixIndex come from artykul and fill the derived Article_BaseLinker.
        /// </summary>
        public List<Article_BaseLinker> GetArticle_BaseLinkerCommand()
        {
            var sql = @"SELECT 
                                ab.art_id AS ArtId ,
                                ab.product_id AS ProductId,
                                ab.category_id AS CategoryId,
                                a.nazwa AS Name,
                                a.prefiks_indeks AS PrefixIndex
                              FROM artykul_baselinker ab
                              JOIN artykul a ON a.art_id = ab.art_id";

            try
            {
                using (var connection = SVDBManager.OpenConnection())
                {
                    var ret = connection.Query<Article_BaseLinker>(sql);
                    return ret.ToList();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the number of rows removed, which is 0 when the article has no link.
        /// </summary>
        public int DeleteArticle_BaseLinkerCommand(int artId)
        {
            var sql = @"DELETE FROM artykul_baselinker Where art_id = :artId";

            try
            {
                using (var connection = SVDBManager.OpenConnection())
                {
                    return connection.Execute(sql, new { artId= artId });
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// This upsert is keyed on art_id, so it needs a unique constraint or index on that column.
        /// With update true, an existing row takes the new ProductId and CategoryId. With update
        /// false, the conflict branch becomes DO NOTHING, the existing link is kept and Execute
        /// returns 0.
        /// </summary>
        public int InsertOrUpdateArticle_BaseLinkerCommand(Article_BaseLinkerBase param,bool update= true)
        {
            string updateSql = update ? @"UPDATE 
                                SET 
                                product_id = :ProductId, 
                                category_id =:CategoryId" : "NOTHING";
            var sql = @"INSERT INTO artykul_baselinker
                                    (art_id, product_id, category_id) 
                              VALUES(:ArtId, :ProductId, :CategoryId) 
                              ON CONFLICT(art_id) DO " + updateSql;

            try
            {
                using (var connection = SVDBManager.OpenConnection())
                {
                    return connection.Execute(sql, param);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Blanks the product and category ids instead of deleting rows. The OR also clears every
        /// other article holding the same ProductId and CategoryId pair: ArtId 5 with "P1" and "C1"
        /// clears row 5 and every row pointing at P1/C1.
        /// </summary>
        public int ClearArticle_BaseLinkerCommand(Article_BaseLinkerBase param)
        {
            var sql = @"UPDATE artykul_baselinker
                                SET product_id = '', category_id = ''
                                WHERE 
                                art_id =:ArtId OR (
                                product_id  =:ProductId AND
                                category_id =:CategoryId)";

            try
            {
                using (var connection = SVDBManager.OpenConnection())
                {
                    return connection.Execute(sql, param);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns null when the article has no link row, and QuerySingleOrDefault throws if more
        /// than one row matches.
        /// </summary>
        public Article_BaseLinkerBase GetSingleArticle_BaseLinkerCommand(int articleId)
        {
            var sql = @"SELECT 
                                art_id AS ArtId ,
                                product_id AS ProductId,
                                category_id AS CategoryId
                              FROM artykul_baselinker
                              WHERE art_id = :articleId";

            try
            {
                using (var connection = SVDBManager.OpenConnection())
                {
                    return connection.QuerySingleOrDefault<Article_BaseLinkerBase>(sql,new { articleId= articleId});
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
