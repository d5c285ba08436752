/*
 * Plain data holder that Dapper fills by matching the query's column aliases to these property
 * names.
 */
namespace DalraRo.OnlineSuppliers.Infrastructure.Models
{
    public class OnlineSupplier
    {
        public string AccountNumber { get; set; }
        public string MotonetNumber { get; set; }
        public string WCFUrlAddressMain { get; set; }
        public string WCFUrlAddressBackup { get; set; }
    }
}
