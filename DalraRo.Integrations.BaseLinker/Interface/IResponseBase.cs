/*
 * Contract for any reply that exposes a status string.
 */
namespace DalraRo.Integrations.BaseLinker.Interface
{
    internal interface IResponseBase
    {
        string Status { get; set; }
    }
}
