/*
 * Contract for objects that render themselves as a JSON string.
 */
namespace DalraRo.Integrations.BaseLinker.Interface
{
    internal interface IToJson
    {
        string ToJson();
    }

}
