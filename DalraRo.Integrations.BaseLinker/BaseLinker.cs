/*
 * Keeps the connector's settings in static fields, stores them as JSON in BaseLinkerConfig.cfg
 * under the current directory, and sends POST calls to the API. ConfigLoader.Config_FromJson has
 * to run first, because CommandExecuter.ExecuteRequest answers with a NoConfigLoadedRespose until
 * Config.Loaded is true. While the requested method name is not in AvaiableMethods, only
 * getStoragesList is sent. Its successful reply fills the list from the first storage and rewrites
 * the config file, and after that other methods go out directly. Each request is sent as multipart
 * form fields token, method and parameters, then handed to RequestResponseLogger.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DalraRo.Integrations.BaseLinker.Entities;
using DalraRo.Integrations.BaseLinker.Entities.Response;
using DalraRo.Integrations.BaseLinker.Interface;
using DalraRo.Integrations.BaseLinker.Parameters;
using RestSharp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace DalraRo.Integrations.BaseLinker
{
    /// <summary>
    /// Konfiguracja zewnętrznego connectora BaseLinkera - url ,token.
    /// </summary>
    public static class Config
    {
        /// <summary>
        /// SaveToJsonFile writes this constant to the file, but Config_FromJson does not read it
        /// back; the logger uses its own constant with the same text.
        /// </summary>
        public const string LogFileName = "LogRequest.log";

        #region TO BE LOADED ( all are may all new )
        /// <summary>
        /// Names of the API methods that ExecuteRequest sends directly, filled from the config file
        /// or from a successful getStoragesList reply. It is null until CleanConfig or
        /// Config_FromJson runs, and ExecuteRequest only reads it once Loaded is true.
        /// </summary>
        public static List<String> AvaiableMethods;
        #endregion

        /// <summary>
        /// Wartość flagi wczytania kondfigu.
        /// </summary>
        public static bool Loaded = false;

        /// <summary>
        /// Flaga logowania requestow do bazy
        /// </summary>
        public static bool LogToDatabase = false;

        /// <summary>
        /// Flaga logowania requestow do pliku
        /// </summary>
        public static bool LogToLocalFile = true;

        /// <summary>
        /// URL API BaseLinkera
        /// </summary>
        public static string BaseUrl = "https://api.baselinker.com/connector.php";

        /// <summary>
        /// Token Autoryzacyjny
        /// </summary>
        public static string Token = "";

        /// <summary>
        /// Nazwa glownej kategorii produktu  ( najlepiej "Main")
        /// </summary>
        public static string MainCategoryname = "Main";


        /// <summary>
        /// Used by parameter types that are given no storage id. SaveToJsonFile puts this default
        /// back when the value is empty, while CleanConfig and a file without the key leave it
        /// empty.
        /// </summary>
        public static string DefaultStorageId = "bl_1";
        /// <summary>
        /// -1 is both the initial value and the fallback when the config file has no ContractorId
        /// key.
        /// </summary>
        public static int ContractorId = -1;
        /// <summary>
        /// Czy przezkylac obraki przez normalizację ( cleaning and ) przed wysłaniem do BL, domyślnie nie
        /// należy przejżeć jaka jest wielkosc obraków po konversji BL (1000px / 1000 px) ( przyjmuje plik jpg)
        /// </summary>
        public static bool NormalizeImagesBeforeUpload = false;
    }


    /// <summary>
    /// Reads and writes the static Config fields as one flat JSON object; the key names written by
    /// SaveToJsonFile are the same ones Config_FromJson looks up.
    /// </summary>
    public static class ConfigLoader
    {
        /// <summary>
        /// Fixed once, on first use of the class, from Environment.CurrentDirectory; this can
        /// differ from the AppDomain base directory the logger writes to.
        /// </summary>
        private static String _path = Path.Combine(Environment.CurrentDirectory, "BaseLinkerConfig.cfg");
        public static String ConfigFilePath { get { return _path; } }

        /// <summary>
        /// Zapisuje konfig do pliku z definicją BaseLinkerConfig.cfg w lokalizacji n  .../bin/
        /// </summary>
        public static String SaveToJsonFile()
        {

            JObject jg = new JObject();
            jg.Add("Token", Config.Token);
            // Empty storage id and URL values are replaced by their defaults in Config itself
            // before writing, so saving also changes the running settings.
            if (string.IsNullOrEmpty(Config.DefaultStorageId))
            {
                Config.DefaultStorageId = "bl_1";
            }
            jg.Add("DefaultStorageId", Config.DefaultStorageId);
            if (string.IsNullOrEmpty(Config.BaseUrl))
            {
                Config.BaseUrl = "https://api.baselinker.com/connector.php";
            }

            jg.Add("BaseUrl", Config.BaseUrl);
            jg.Add("LogToDatabase", Config.LogToDatabase);
            jg.Add("LogToLocalFile", Config.LogToLocalFile);
            jg.Add("LogFileName", Config.LogFileName);
            jg.Add("MainCategoryname", Config.MainCategoryname);
            // JToken.FromObject turns the method list into a JSON array, which Config_FromJson
            // reads back with Values<string>().
            jg.Add("AvaiableMethods", JToken.FromObject(Config.AvaiableMethods));
            jg.Add("ContractorId", Config.ContractorId);
            jg.Add("NormalizeImagesBeforeUpload", Config.NormalizeImagesBeforeUpload);

            var jsonString = jg.ToString();
            try
            {
                File.WriteAllText(_path, jsonString);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Returns the same JSON text that was written to the file.
            return jg.ToString();
        }

        /// <summary>
        /// Odczytuje konfig z pliku z definicją BaseLinkerConfig.cfg w .../bin/... typ json
        /// </summary>
        public static void Config_FromJson()
        {
            // Every field is reset first, so a missing file leaves Config empty and not loaded
            // rather than keeping earlier values.
            CleanConfig();

            // With no file, Loaded stays false and the fields keep CleanConfig's values, so every
            // ExecuteRequest call returns NoConfigLoadedRespose without contacting the API.
            if (!File.Exists(_path))
                return;

            using (StreamReader sr = new StreamReader(_path))
            {
                var s = sr.ReadToEnd();

                // Text that is not valid JSON makes Json.NET throw here, which leaves Config
                // cleaned and Loaded false.
                JObject jsonObject = JsonConvert.DeserializeObject<JObject>(s);

                // Every key is optional: SelectToken returns null for a missing key and the ??
                // default applies. For example, a file without LogToLocalFile gives true here,
                // although CleanConfig had just set it to false.
                Config.LogToDatabase = jsonObject.SelectToken("LogToDatabase")?.Value<bool>() ?? false;
                Config.LogToLocalFile = jsonObject.SelectToken("LogToLocalFile")?.Value<bool>() ?? true;
                Config.BaseUrl = jsonObject.SelectToken("BaseUrl")?.Value<string>() ?? string.Empty;
                Config.Token = jsonObject.SelectToken("Token")?.Value<string>() ?? string.Empty;
                Config.MainCategoryname = jsonObject.SelectToken("MainCategoryname")?.Value<string>() ?? string.Empty;
                Config.DefaultStorageId = jsonObject.SelectToken("DefaultStorageId")?.Value<string>() ?? string.Empty;
                if (Config.AvaiableMethods == null)
                {
                    Config.AvaiableMethods = new List<string>();
                }
                else
                {
                    Config.AvaiableMethods.Clear();
                }

                // The existing list instance is refilled in place. If the key is absent nothing is
                // added, so until the list is fetched ExecuteRequest lets through only
                // getStoragesList.
                Config.AvaiableMethods.AddRange(jsonObject.SelectToken("AvaiableMethods")?.Values<string>().ToList()
                                                ?? new List<string>());
                // the default must be here .
                Config.ContractorId = jsonObject.SelectToken("ContractorId",false)?.Value<int>() ?? -1;
                Config.NormalizeImagesBeforeUpload = jsonObject.SelectToken("NormalizeImagesBeforeUpload",false)?.Value<bool>() ?? false;
            }

            // Set only after every field has been read, so an exception part way through leaves
            // Loaded false.
            Config.Loaded = true;
        }


        /// <summary>
        /// Czyści konfig
        /// </summary>
        public static void CleanConfig()
        {
            // The list is cleared in place when it already exists, so any code holding the same
            // instance sees it empty.
            if (Config.AvaiableMethods == null)
            {
                Config.AvaiableMethods = new List<string>();
            }
            else
            {
                Config.AvaiableMethods.Clear();
            }

            // Reset values partly differ from the field initialisers: BaseUrl and DefaultStorageId
            // become empty and LogToLocalFile false.
            Config.BaseUrl = string.Empty;
            Config.Token = string.Empty;
            Config.LogToDatabase = false;
            Config.LogToLocalFile = false;
            Config.MainCategoryname = "Main";
            Config.DefaultStorageId = string.Empty;
            Config.ContractorId = -1;
            Config.NormalizeImagesBeforeUpload = false;
            // Clearing Loaded makes ExecuteRequest refuse to send until Config_FromJson succeeds
            // again.
            Config.Loaded = false;
        }
    }


    public static partial class RequestResponseLogger
    {
        /// <summary>
        /// Same file name as Config.LogFileName, looked up in the AppDomain base directory.
        /// </summary>
        public const string LogFileName = "LogRequest.log";

        public static bool LogRequest
        {
            get
            {
                // File logging is switched on by the presence of LogRequest.log in the base
                // directory; this code never creates that file.
                return File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LogFileName));
            }
        }

        /// <summary>
        /// Zapisuje dany request z BaseLiniker API , flagi do zapisu do bazy  i pliku wedle Config.LogToDatabase i Config.LogToLocalFile i File.Exist .
        /// </summary>
        /// <param name="request">Request <see cref="IRestRequest"/></param>
        /// <param name="response">Response z <see cref="IRestResponse"/></param>
        /// <param name="methodName"></param>
        public static void WriteLogEntry(IRestRequest request, IRestResponse response, String methodName)
        {
            // Local logging needs both the flag and an existing log file. Database logging depends
            // only on LogToDatabase and runs whatever the local branch did.
            if (Config.LogToLocalFile)
            {
                if (LogRequest)
                {
                    WriteLogEntryLocaly(request, response, methodName);
                }
            }

            if (Config.LogToDatabase)
            {
                WriteLogEntryToDB(request, response, methodName);
            }
        }


        public static void WriteLogEntryLocaly(IRestRequest request, IRestResponse response, String methodName)
        {
            // The file check is repeated here so that calling this method directly also writes
            // nothing when there is no log file.
            if (LogRequest)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("Data: " + DateTime.Now.ToLongTimeString() + " " + DateTime.Now.ToLongDateString());
                sb.AppendLine("MethodName : " + methodName);
                // The parameter named token is filtered out before serialising; method and the
                // JSON parameters field are written in full.
                sb.AppendLine("Request: " + JsonConvert.SerializeObject(request.Parameters.Where(p => p.Name != "token")));
                sb.AppendLine();
                // Content is serialised as a JSON string, so the reply body appears quoted and
                // escaped inside the entry.
                sb.AppendLine("Response: " + JsonConvert.SerializeObject(response.Content));
                sb.AppendLine("========================================");
                // The file is opened for appending once per entry, and the using block closes it
                // again, so each entry ends up after the previous ones.
                using (StreamWriter sw = File.AppendText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LogFileName)))
                {
                    sw.Write(sb.ToString());
                }
            }
        }
    }


    /// <summary>
    /// Status texts compared with the status field of API replies.
    /// </summary>
    public static class Status
    {
        public static string SUCCESS { get { return "SUCCESS"; } }
        public static string ERROR { get { return "ERROR"; } }
    }

    /// <summary>
    /// Sends one API call per ExecuteRequest. The first successful getStoragesList call fills and
    /// saves the list of allowed methods.
    /// </summary>
    public class CommandExecuter : IExecuteCommand
    {
        /// <summary>
        /// Wywołuje Bazowe Zapytanie do Base Linkera
        /// </summary>
        /// <param name="param"></param>
        /// <param name="apiMethodName"> Nazwa metody baselinkera odpytywanej dokumtacja - https://base.com/pl/connect/docs/api#nav-api-methods</param>
        /// <returns></returns>
        public IRestResponse ExecuteRequest(BaseLinkerRequestParams param, string apiMethodName)
        {
            // No network call is made while the config is not loaded.
            if (!Config.Loaded)
            {
                return new NoConfigLoadedRespose();
            }


            // The name must match a listed method exactly, including case. Any other name goes to
            // ExecuteRequestFistConfig, which only sends getStoragesList and returns null for
            // everything else.
            if (!Config.AvaiableMethods.Any(amn => amn == apiMethodName))
            {
                return ExecuteRequestFistConfig(param, apiMethodName);
            }

            var client = new RestClient(Config.BaseUrl);
            // A timeout of -1 lets the call wait without limit.
            client.Timeout = -1;
            var request = new RestRequest(Method.POST);
            // Forces multipart/form-data, so token, method and parameters travel as form fields.
            request.AlwaysMultipartFormData = true;

            request.AddParameter("token", Config.Token)
                .AddParameter("method", apiMethodName);


            // A null param is sent as an empty JSON object; otherwise the ToJson of the concrete
            // parameter type decides the body.
            if (param == null)
            {
                request.AddParameter("parameters", "{}");
            }
            else
            {
                request.AddParameter("parameters", param.ToJson());
            }
            // Execute does not throw on network or HTTP failures; they come back inside the
            // response, which is logged and returned as is.
            var response = client.Execute(request);
            RequestResponseLogger.WriteLogEntry(request, response, apiMethodName);

            return response;
        }

        /// <summary>
        /// Pobiera dostepne metody przy 1 - szym pobraniu - nie pobiera danych tylko metody, Zapisuje je do Confiogu.
        /// </summary>
        /// <param name="param"></param>
        /// <param name="apiMethodName"></param>
        /// <returns></returns>
        private IRestResponse ExecuteRequestFistConfig(BaseLinkerRequestParams param, string apiMethodName)
        {
            // Only the storages listing can fill the method list; any other method name returns
            // null.
            if (apiMethodName != "getStoragesList")
            {
                return null;
            }
            var client = new RestClient(Config.BaseUrl); // Base Linker api url
            client.Timeout = -1;
            var request = new RestRequest(Method.POST);
            request.AlwaysMultipartFormData = true;
            request.AddParameter("token", Config.Token)
                .   AddParameter("method", apiMethodName);

            if (param == null)
            {
                request.AddParameter("parameters", "{}");
            }
            else
            {
                request.AddParameter("parameters", param.ToJson());
            }

            var response = client.Execute(request);


            StorageResponseBase pr = JsonConvert.DeserializeObject<StorageResponseBase>(response.Content);
            // Only a SUCCESS status updates the list, saves the file and logs the call. A reply
            // with any other status is returned without changing Config.
            if (pr?.Status == Status.SUCCESS)
            {
                Config.AvaiableMethods.Clear();
                // Methods are taken from the first storage in the reply only.
                Config.AvaiableMethods.AddRange(pr.storages[0].methods);
                // getStoragesList method is not return on method list prorbably
                Config.AvaiableMethods.Add("getStoragesList");
                // Saving lets the next Config_FromJson start with this list, so the bootstrap is
                // skipped; it also writes the defaults that SaveToJsonFile fills in.
                ConfigLoader.SaveToJsonFile();

                RequestResponseLogger.WriteLogEntry(request, response, apiMethodName);
            }

            // The getStoragesList reply itself is returned, so the caller that asked for the
            // storages still gets its data.
            return response;
        }
    }
}
