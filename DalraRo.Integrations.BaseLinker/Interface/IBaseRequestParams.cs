/*
 * Request parameters that carry a storage id and can serialize themselves to JSON.
 */
namespace DalraRo.Integrations.BaseLinker.Interface
{
    internal interface IBaseRequestParams : IToJson
    {
        string StorageId { get; set; }
    }

}
