/*
 * Three modes; Default is 0 and so the enum's default value, followed by EditArticle and
 * EditProduct.
 */
namespace DalraRo.Integrations.BaseLinker.GUI.Enum
{
    public enum ViewMode
    {
        Default, EditArticle, EditProduct
    }
}
