/*
 * Reads price data for the integration from the article and prefix tables. GetPriceDetails maps
 * columns to ArticlePriceDetails by alias through Dapper over an SVDBManager connection.
 * GetProductPrefixRate reads with the Devart PostgreSQL provider directly into a dictionary.
 */
using Dapper;
using Devart.Data.PostgreSql;
using SelroTro.MotoDB;
using SelroTro.MotoDB.Sprzedaz.Contractor;
using DalraRo.Integrations.BaseLinker.DB.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace DalraRo.Integrations.BaseLinker.DB.Cmd
{
    public class ContractorPriceDBCommands
    {
        /// <summary>
        /// Looks the article up by its nr_motonet value. When several rows match, only the first is
        /// returned, and when none does, the result is null.
        /// </summary>
        public ArticlePriceDetails GetPriceDetails(string nrMoToNet)
        {

            // BaseSalesCurrencyId is the currency of the sales price; the base price's currency
            // has no property and is not mapped. The negative discount flag arrives as text and
            // goes through the "T"/"N" setter.
            string sql = @"SELECT 
                                art_id AS ArticleId,
                                prefiks AS Prefix,
                                podstawowa_cena_zbytu AS BaseSalesPrice,
                                nr_waluty_zbytu AS BaseSalesCurrencyId,
                                nr_grupy_rabatowej AS DiscountGroupId,
                                cena_bazowa AS BasePrice,
                                nr_waluty_bazowej AS BaseCurrencyId,
                                --ilosc_sprzedazna ,
                                narzut_cena_bazowa AS BasePriceNegativeDiscountString 
                            FROM artykul where nr_motonet = :motonetNumber";
            try
            {
                using (var connection = SVDBManager.OpenConnection())
                {
                    var ret =
                        connection.Query<ArticlePriceDetails>
                        (sql,
                        new
                        {
                            motonetNumber = nrMoToNet,
                        }
                        );

                    return ret.FirstOrDefault();
                }
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace kept.
                throw;
            }
        }
        /// <summary>
        /// Builds a map from prefix to conversion rate for active prefixes only. Rates equal to 1
        /// are filtered out, so a prefix missing from the map is either inactive or has a rate of
        /// 1.
        /// </summary>
        public Dictionary<string, decimal> GetProductPrefixRate()
        {
            Dictionary<string, decimal> prefixStringRateDecimal = new Dictionary<string, decimal>();

            using (PgSqlConnection connection = new SVDBManager().GetConnectionPostG())
            {
                string sqlPrefix = "select prefiks, przelicznik from s_prefiks where aktywny='T' and przelicznik <> 1";
                PgSqlCommand selectPrefix = new PgSqlCommand(sqlPrefix, connection);
                PgSqlDataReader rdPref = selectPrefix.ExecuteReader();
                while (rdPref.Read())
                {
                    // Uses indexer assignment rather than Add, so a prefix returned twice does not
                    // throw and the later row's rate wins.
                    prefixStringRateDecimal[rdPref.GetString(0)] = rdPref.GetDecimal(1);
                }

                rdPref.Close();

                return prefixStringRateDecimal;
            }
        }
    }
}
