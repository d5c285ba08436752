/*
 * Holds a category's id, name and parent id, all set by the constructor; ToString prints the id
 * then the name, so id 5 with name Shoes gives "5 Shoes".
 */
using Newtonsoft.Json;
using System;

namespace DalraRo.Integrations.BaseLinker.Entities
{
    public class Category
    {
        public int category_id { get; set; }
        public string name { get; set; }
        public int parent_id { get; set; }

        public Category(int category_id, string name, int parent_id)
        {
            this.category_id = category_id;
            this.name = name;
            this.parent_id = parent_id;
        }

        public override string ToString()
        {
            return String.Format("{0} {1}", category_id, name);
        }
    }
}
