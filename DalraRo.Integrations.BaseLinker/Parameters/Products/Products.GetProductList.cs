using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DalraRo.Integrations.BaseLinker.Parameters.Filters;
using System.Linq;

namespace DalraRo.Integrations.BaseLinker.Parameters.Products
{
    /// <summary>
    /// Filter fields are sent at the top level next to storage_id, not nested under a filter key.
    /// </summary>
    public class GetProductsListParams : BaseLinkerRequestParams
    {
        /// <summary>
        ///      Filters -> (optional) - tablica asocjacyjna - przefiltrowane wiersze tabeli products: 
        ///            filter_id - str - ID filtra (możliwe wartości ID, EAN, SKU, Name ) ,                
        ///            filter_product_id - int - ID produktu w sklepie (inventory),
        ///            filter_ean - str - EAN produktu,
        ///            filter_sku - str - SKU produktu,
        ///            filter_name - str - nazwa produktu,
        ///            filter_price_from - float - cena od,
        ///            filter_price_to - float - cena do,
        ///            filter_quantity - float - stan magazynowy,  
        ///            filter_category_id - int - ID kategorii,
        ///            filter_sort - str - kolejność sortowania, wartości możliwe: "id [ASC|DESC]", "sku [ASC|DESC]", "ean[ASC|DESC]", "name [ASC|DESC]", "quantity [ASC|DESC]", "price [ASC|DESC]"
        ///            filter_default_filter_user_id -int - zdefiniowany domślny filtr użytkownika,
        ///            filter_default_filter_filter_id - int - ID domyślnego filtra użytkownida,
        /// Take a look at : https://base.com/pl/connect/docs/api#nav-getproductslist       For doc.
        /// </summary>
        public Filters.Filters filter { get; set; }
        /// <summary>
        /// When null, page is not sent at all.
        /// </summary>
        public int? page { get; set; }
        public GetProductsListParams(string storage_id, int? page = null, Filters.Filters filter = null)
        {
            this.StorageId = storage_id;
            this.page = page;
            this.filter = filter;
        }


        public override string ToJson()
        {
            if (filter == null)
            {
                // A null filter is replaced with an empty Filters object, so serialisation always
                // has something to read.
                filter = new Filters.Filters();
            }

          var container = JObject.Parse(JsonConvert.SerializeObject(filter));
          var attr= typeof(BaseLinkerRequestParams).GetProperty("StorageId").GetCustomAttributes(typeof(JsonPropertyAttribute), false).Where(x => x is JsonPropertyAttribute).Select(x => ((JsonPropertyAttribute)x).PropertyName).Single();

          // JObject.Add throws if the filter JSON already has a storage_id key.
          container.Add(attr, this.StorageId);


            if (this.page.HasValue)
            {
                container.Add("page", page);
            }


            return container.ToString();
        }
    }
}
