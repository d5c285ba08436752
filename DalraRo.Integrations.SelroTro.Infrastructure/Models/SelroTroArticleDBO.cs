/*
 * Adds stock quantities for three warehouses and a minimum order quantity, filled by Dapper from
 * matching column aliases.
 */
namespace DalraRo.Integrations.SelroTro.Infrastructure.Models
{
    public class SelroTroArticleDBO : PrimaryArticleDataDBO
    {
        public int StockChorzowQuantity { get; set; }
        public int StockWarszawaQuantity { get; set; }
        public int StockSwiebodzinQuantity { get; set; }
        public int MinimumOrderQuantity { get; set; }

        public SelroTroArticleDBO() { }

    }
}
