/*
 * Loads article data into Product objects for one id or a list of ids. Both queries join the
 * article with its VAT rate and an optional EAN barcode, and they set SKU, Quantity and
 * PriceWholesaleNetto to the fixed values '' and 0. Each call opens and disposes its own
 * SVDBManager connection, and empty input returns an empty result without querying.
 */
using Dapper;
using SelroTro.MotoDB;
using DalraRo.Integrations.BaseLinker.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalraRo.Integrations.BaseLinker.DB
{
    public class ProductDBCommands
    {
        /// <summary>
        /// An art_id of 0, which is also the default, returns a new empty Product without querying.
        /// Otherwise the first matching row is returned, or the default when none matches. Because
        /// of the inner join, that default also comes back when the article has no s_stawka_vat
        /// row.
        /// </summary>
        public Product GetProductFromDB(int art_id = 0)
        {
            // An article with several EAN barcodes yields one row per barcode and only the first
            // row is kept. An article with no barcode gets a null EAN.
            var sql = @"SELECT 
	                               a.art_id AS ArticleId,
                                   a.prefiks_indeks AS PrefixIndex,
	                               a.nazwa AS Name,
	                               a.Producent AS ManufacturerName,
	                               ak.kod_kreskowy AS EAN,
	                               a.opis AS Description,
	                               a.podstawowa_cena_zbytu AS PriceBrutto,
	                               a.waga AS Weight,
	                               '' AS SKU,
	                               0 AS Quantity,
	                               0 AS PriceWholesaleNetto,
	                               ssv.procent_vat AS TaxRate
                            FROM artykul a 
                                 LEFT JOIN artykul_kodkreskowy ak ON a.art_id = ak.art_id AND ak.Typ LIKE 'EAN'
                                 JOIN s_stawka_vat ssv ON a.nr_stawki_vat = ssv.nr_stawki_vat
                            WHERE a.art_id = :art_id";

            if (art_id == 0) return new Product();

            try
            {
                using (var connection = SVDBManager.OpenConnection())
                {
                    var ret =
                    connection.Query<Product>(sql, new
                    {
                        art_id = art_id
                    });
                    return ret.FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Returns one Product per row, so an article with two EAN barcodes appears twice. Ids that
        /// do not exist or have no VAT rate are absent.
        /// </summary>
        public List<Product> GetProductsFromDB(List<int> art_ids)
        {
            var sql = @"SELECT 
	                               a.art_id AS ArticleId,
                                   a.prefiks_indeks AS PrefixIndex,
	                               a.nazwa AS Name,
	                               a.Producent AS ManufacturerName,
                                   ak.kod_kreskowy AS EAN,
	                               a.opis AS Description,
	                               a.podstawowa_cena_zbytu AS PriceBrutto,
	                               a.waga AS Weight,
	                               '' AS SKU,
	                               0 AS Quantity,
	                               0 AS PriceWholesaleNetto,
	                               ssv.procent_vat AS TaxRate
                            FROM artykul a 
                                 LEFT JOIN artykul_kodkreskowy ak ON a.art_id = ak.art_id AND ak.Typ LIKE 'EAN'
                                 JOIN s_stawka_vat ssv ON a.nr_stawki_vat = ssv.nr_stawki_vat
                            WHERE
                                a.art_id IN :art_id";

            // A null or empty list returns an empty list and never reaches the IN clause.
            if (art_ids == null || art_ids.Count() == 0) return new List<Product>();

            try
            {
                using (var connection = SVDBManager.OpenConnection())
                {
                    // Dapper expands the list bound to :art_id into one parameter per id, so [4,
                    // 9] becomes two.
                    var ret =
                    connection.Query<Product>(sql, new
                    {
                        art_id = art_ids
                    });
                    return ret.ToList();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
    }
}
