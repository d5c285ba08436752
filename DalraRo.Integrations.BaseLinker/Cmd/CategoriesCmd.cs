using DalraRo.Integrations.BaseLinker.Parameters.Categories;
using RestSharp;

namespace DalraRo.Integrations.BaseLinker.Cmd
{
    /// <summary>
    /// Category commands; each method passes its params with the API method name to the shared
    /// executer.
    /// </summary>
    public class CategoriesCmd:CommandExecuter
    {
        /// <summary>
        /// Zwraca liste magazynów dla konta
        /// </summary>
        public IRestResponse GetStorageList()
        {
            // No params are sent, because the storage list is per account and not per storage.
            return ExecuteRequest(null, "getStoragesList");
        }

        /// <summary>
        /// Dodaje kategorię
        /// </summary>
        /// <param name="param">Parametry, wykorzystuje <see cref="AddCategoryParams"/></param>
        public IRestResponse AddCategory(AddCategoryParams param)
        {
            // The same method both adds and overwrites; which one happens depends on category_id
            // in the params.
            return ExecuteRequest(param, "addCategory");
        }
        /// <summary>
        /// Pobiera listę kategorii
        /// </summary>
        /// <param name="param">Parametry, wykorzystuje <see cref="GetCategoriesParams"/></param>
        public IRestResponse GetCategories(GetCategoriesParams param)
        {
            return ExecuteRequest(param, "getCategories");
        }

        /// <summary>
        /// Usuwa kategorię
        /// </summary>
        public IRestResponse DeleteCategory(DeleteCategoryParams param)
        {
            return ExecuteRequest(param, "deleteCategory");
        }
    }
}
