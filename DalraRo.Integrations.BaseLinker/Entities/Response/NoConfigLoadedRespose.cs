/*
 * Builds an IRestResponse locally, with no request behind it, whose Content is a serialized
 * ResponseError, so it can be parsed like an error reply. The constructor fills error_code
 * NO_CONFIG_FILE, the status from Status.ERROR and a message ending in the config file path. It
 * then serializes this into Content and writes the default config through
 * ConfigLoader.SaveToJsonFile. Other members keep their defaults, and reading Cookies or Headers
 * through the interface throws NotImplementedException.
 */
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Net;

namespace DalraRo.Integrations.BaseLinker.Entities.Response
{
    class NoConfigLoadedRespose : IRestResponse
    {
        public IRestRequest Request { get; set; }

        public string ContentType { get; set; }

        public long ContentLength { get; set; }

        public string ContentEncoding { get; set; }

        public string Content { get; set; }

        public HttpStatusCode StatusCode { get; set; }

        public string StatusDescription { get; set; }

        public byte[] RawBytes { get; set; }

        public Uri ResponseUri { get; set; }

        public string Server { get; set; }

        IList<RestResponseCookie> IRestResponse.Cookies => throw new NotImplementedException();

        IList<Parameter> IRestResponse.Headers => throw new NotImplementedException();

        public ResponseStatus ResponseStatus { get; set; }
        public string ErrorMessage { get; set; }
        public Exception ErrorException { get; set; }

        private string STR_NO_CONFIG_FOUND = "Nie odnaleziono pliku konfiguracyjnego \"BaseLinkerConfig.cfg\" ,wypełnij plik konfiguracji swoim tokenem zapisz i uruchom program ponownie, Domyślny plik został zapisany w :";
        public NoConfigLoadedRespose()
        {
            ResponseError responseError = new ResponseError();
            responseError.error_code = "NO_CONFIG_FILE";
            responseError.status = Status.ERROR;
            // Path.Combine keeps ConfigFilePath as-is when it is absolute; otherwise it is
            // resolved against the working directory at the moment of construction.
            responseError.error_message = STR_NO_CONFIG_FOUND + " " + System.IO.Path.Combine(Environment.CurrentDirectory, ConfigLoader.ConfigFilePath);
            Content = JsonConvert.SerializeObject(responseError);
            // This runs on every construction, after the message is built, so each new instance
            // writes the config file again.
            ConfigLoader.SaveToJsonFile();
        }
    }


}
