using Newtonsoft.Json;


namespace DalraRo.Integrations.BaseLinker.Parameters.Categories
{
    /// <summary>
    /// Obiekt dodawania kategorii
    /// </summary>
    public class AddCategoryParams : BaseLinkerRequestParams
    {

        /// <summary>
        /// ID kategorii - Pole wymagane przy nadpisywaniu kategorii
        /// </summary>
        [JsonProperty(PropertyName = "category_id")]
        public int? category_id { get; set; }
        /// <summary>
        /// Nazwa kategorii
        /// </summary>
        [JsonProperty(PropertyName = "name", Required = Required.Always)]
        public string name { get; set; }
        /// <summary>
        /// ID kategorii nadrzędnej
        /// </summary>
        [JsonProperty(PropertyName = "parent_id", Required = Required.Always)]
        public int parent_id { get; set; }

        /// <summary>
        /// Konstruktor fillujacy
        /// </summary>
        /// <param name="storageId"></param>
        /// <param name="name"></param>
        /// <param name="categoryId"></param>
        /// <param name="parentId"></param>
        public AddCategoryParams(string storageId, string name, int? categoryId = null, int parentId = 0)
        {
            // The storage id lives in the base request params; it is set here so the call targets
            // that storage.
            StorageId = storageId;
            this.name = name;
            // Leaving categoryId null adds a new category; giving an existing id overwrites that
            // category.
            category_id = categoryId;
            // parent_id is required by the serializer and defaults to 0, which places the category
            // at the top level.
            this.parent_id = parentId;
        }
    }
}
