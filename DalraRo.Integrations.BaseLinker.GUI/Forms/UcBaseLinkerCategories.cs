/*
 * Loads the BaseLinker categories of the configured default storage and shows them as a tree under
 * one added root category with id 0. LoadCategoriesTree fetches and parses the reply, rebuilds
 * Categories and the tree, and then reselects the previously selected category by id. Selecting a
 * node stores its Category in a field, which SelectedCategory returns. GetCategoryName looks names
 * up in Categories, so it only knows what the last load fetched.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using RestSharp;
using SelroTro.ModulBazowy;
using DalraRo.Integrations.BaseLinker.Cmd;
using DalraRo.Integrations.BaseLinker.Entities;
using DalraRo.Integrations.BaseLinker.Entities.Response;
using DalraRo.Integrations.BaseLinker.Helpers;
using DalraRo.Integrations.BaseLinker.Parameters.Categories;

namespace DalraRo.Integrations.BaseLinker.GUI.Forms
{
    /// <summary>
    /// Drzewo kategorii domyślnego magazynu BaseLinkera pod kategorią główną z konfiguracji (id 0).
    /// </summary>
    public class UcBaseLinkerCategories : UserControl
    {
        private readonly TreeView tvCategories = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        private Category _selectedCategory;

        public UcBaseLinkerCategories()
        {
            Controls.Add(tvCategories);
            // The Tag is read with as, so a node without a Category gives null rather than
            // throwing.
            tvCategories.AfterSelect += (sender, e) => _selectedCategory = e.Node?.Tag as Category;
        }

        /// <summary>
        /// Kategoria główna (id 0, także produktów bez kategorii) i kategorie magazynu.
        /// </summary>
        public Category[] Categories { get; private set; } = new Category[0];

        /// <summary>
        /// Zaznaczona kategoria (pole, więc czytana także z wątku wysyłki); null lub id 0 = brak.
        /// </summary>
        public Category SelectedCategory => _selectedCategory;

        /// <summary>
        /// Linear search over the loaded list that returns the first match's name. An unknown id,
        /// or any id before the first load, gives an empty string; once categories are loaded, id 0
        /// gives the main category name.
        /// </summary>
        public string GetCategoryName(int id) => Categories.FirstOrDefault(c => c.category_id == id)?.name ?? string.Empty;

        /// <summary>
        /// Pobiera kategorie (getCategories); gdy konfiguracja nie zna jeszcze metod API, najpierw
        /// getStoragesList, które je zapisuje. Błąd odpowiedzi pokazuje użytkownikowi.
        /// </summary>
        public void LoadCategoriesTree()
        {
            var cmd = new CategoriesCmd();
            IRestResponse response = null;
            // When getCategories is not yet a known method, getStoragesList is called first and
            // records the methods, so the second check runs after it and can pass. If the method
            // is still unknown, the storage-list reply is what gets parsed below.
            if (!Config.AvaiableMethods.Contains("getCategories"))
                response = cmd.GetStorageList();
            if (Config.AvaiableMethods.Contains("getCategories"))
                response = cmd.GetCategories(new GetCategoriesParams(Config.DefaultStorageId));

            var categoriesResponse = JsonConvert.DeserializeObject<GetCategoriesResponse>(response.Content);
            // A null parse result or a status other than SUCCESS gives an empty list and shows the
            // error text. The tree is still rebuilt, leaving only the root.
            Category[] categories = categoriesResponse?.Status == Status.SUCCESS ? categoriesResponse.categories : new Category[0];
            if (categoriesResponse?.Status != Status.SUCCESS)
                FmModulBazowy.Teksty.Blad(ResponseHelper.HandleErrorResponse(response));
            // The root category is always element 0, ahead of the fetched ones, which is why the
            // tree root's Tag can take Categories[0] below.
            Categories = new[] { new Category(0, Config.MainCategoryname, 0) }.Concat(categories).ToArray();

            // The selected id is kept before the nodes are cleared. The value -1 matches no
            // category, so with no previous selection no node is reselected.
            int selectedId = _selectedCategory?.category_id ?? -1;
            // BeginUpdate and EndUpdate suppress redraws while every node is rebuilt.
            tvCategories.BeginUpdate();
            tvCategories.Nodes.Clear();
            TreeNode root = tvCategories.Nodes.Add(Config.MainCategoryname);
            root.Tag = Categories[0];
            // Only the fetched categories are nested under the root, by category_id and parent_id;
            // the root category itself is not in that list.
            AddNodes(root.Nodes, categories.GenerateTree(c => c.category_id, c => c.parent_id));
            root.ExpandAll();
            tvCategories.EndUpdate();
            // Selecting the found node raises AfterSelect, which refreshes the field with the
            // newly loaded Category object for the same id.
            tvCategories.SelectedNode = FindNode(tvCategories.Nodes, selectedId);
        }

        /// <summary>
        /// Recursive, depth-first: each item becomes a node labelled with its name and tagged with
        /// its Category, and its children are then added beneath it.
        /// </summary>
        private static void AddNodes(TreeNodeCollection nodes, IEnumerable<TreeItem<Category>> items)
        {
            foreach (var item in items)
            {
                TreeNode node = nodes.Add(item.Item.name);
                node.Tag = item.Item;
                AddNodes(node.Nodes, item.Children);
            }
        }

        /// <summary>
        /// Pre-order depth-first search that returns the first node whose Category has the id, or
        /// null. The cast holds because LoadCategoriesTree gives every node a Category Tag.
        /// </summary>
        private static TreeNode FindNode(TreeNodeCollection nodes, int categoryId)
        {
            foreach (TreeNode node in nodes)
            {
                if (((Category)node.Tag).category_id == categoryId)
                    return node;
                TreeNode found = FindNode(node.Nodes, categoryId);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
