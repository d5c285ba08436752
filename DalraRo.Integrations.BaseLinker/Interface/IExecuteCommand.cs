/*
 * Contract for sending request parameters to a named API method and returning the raw RestSharp
 * response.
 */
using DalraRo.Integrations.BaseLinker.Parameters;
using RestSharp;

namespace DalraRo.Integrations.BaseLinker.Interface
{
    interface IExecuteCommand
    {
        IRestResponse ExecuteRequest(BaseLinkerRequestParams param, string apiMethodName);
    }
}
