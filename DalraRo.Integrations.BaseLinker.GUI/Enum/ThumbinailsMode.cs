/*
 * Three thumbnail sizes, Small, Medium and Large, numbered 0 to 2 in declared order.
 */
namespace DalraRo.Integrations.BaseLinker.GUI.Enum
{
    public enum ThumbinailsMode
    {
        Small, Medium, Large
    }
}
