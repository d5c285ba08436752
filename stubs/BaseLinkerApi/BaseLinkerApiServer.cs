// Stand-in for the BaseLinker API (the storage methods): POST multipart token/method/parameters,
// JSON replies. It keeps its categories, products (with variants) and the images it is sent in
// memory; image addresses are on BaseLinker's image host with the path it serves them at (GET).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BaseLinkerApi
{
    public class BaseLinkerApiServer : IDisposable
    {
        /// <summary>
        /// In this stub getStoragesList lists only this one storage and every other method rejects
        /// any other storage_id, while BaseLinker returns every storage of the account.
        /// </summary>
        public const string StorageId = "bl_1";
        public const string ImageHost = "upload.cdn.baselinker.com";

        private readonly HttpListener _listener = new HttpListener();
        private readonly string _token;
        private readonly object _lock = new object();
        private readonly Dictionary<string, Func<JObject, JObject>> _methods;
        private readonly SortedDictionary<int, JObject> _categories = new SortedDictionary<int, JObject>();
        private readonly SortedDictionary<int, JObject> _products = new SortedDictionary<int, JObject>();
        private readonly Dictionary<string, byte[]> _images = new Dictionary<string, byte[]>();
        private int _lastId;

        public BaseLinkerApiServer(int port, string token)
        {
            _token = token;
            Address = $"http://127.0.0.1:{port}/";
            _listener.Prefixes.Add(Address);
            _methods = new Dictionary<string, Func<JObject, JObject>>
            {
                ["getStoragesList"] = p => new JObject { ["storages"] = new JArray(new JObject
                {
                    ["storage_id"] = StorageId, ["name"] = "Magazyn", ["methods"] = new JArray(_methods.Keys.Where(m => m != "getStoragesList"))
                }) },
                ["getCategories"] = p => new JObject { ["categories"] = new JArray(_categories.Values) },
                ["addCategory"] = p =>
                {
                    int id = (int?)p["category_id"] ?? ++_lastId;
                    _categories[id] = new JObject { ["category_id"] = id, ["name"] = p["name"], ["parent_id"] = (int?)p["parent_id"] ?? 0 };
                    return new JObject { ["category_id"] = id };
                },
                ["deleteCategory"] = p => Removed(_categories.Remove(Id(p, "category_id")), "ERROR_CATEGORY_ID"),
                ["addProduct"] = AddProduct,
                ["deleteProduct"] = p =>
                {
                    int id = Id(p, "product_id");
                    foreach (var image in _images.Keys.Where(k => k.StartsWith($"/{StorageId}/{id}_")).ToList())
                        _images.Remove(image);
                    return Removed(_products.Remove(id), "ERROR_PRODUCT_ID");
                },
                ["getProductsData"] = p => new JObject { ["products"] = new JObject(
                    p["products"].Select(id => (int)id).Where(_products.ContainsKey).Select(id => new JProperty(id.ToString(), _products[id]))) },
                ["getProductsList"] = p => new JObject { ["products"] = new JArray(Filter(p)) },
                ["getProductsQuantity"] = p => new JObject { ["products"] = new JArray(_products.Values.Select(x => Pick(x, "product_id", "quantity", "variants"))) },
                ["getProductsPrices"] = p => new JObject { ["products"] = new JArray(_products.Values.Select(x => Pick(x, "product_id", "price_brutto", "price_wholesale_netto", "tax_rate", "variants"))) },
                ["addProductVariant"] = p =>
                {
                    JArray variants = (JArray)Product(p)["variants"];
                    int id = (int?)p["variant_id"] ?? ++_lastId;
                    variants.Where(v => (int)v["variant_id"] == id).ToList().ForEach(v => v.Remove());
                    variants.Add(new JObject { ["variant_id"] = id, ["name"] = p["name"], ["quantity"] = p["quantity"], ["price_brutto"] = p["price_brutto"], ["sku"] = p["sku"], ["ean"] = p["ean"] });
                    return new JObject { ["product_id"] = p["product_id"], ["variant_id"] = id };
                },
                ["deleteProductVariant"] = p => Removed(((JArray)Product(p)["variants"]).Where(v => (int)v["variant_id"] == Id(p, "variant_id")).ToList()
                    .Select(v => { v.Remove(); return v; }).Any(), "ERROR_VARIANT_ID"),
                ["updateProductsQuantity"] = p => Update(p, (product, change) =>
                    Target(product, (int)change[1])["quantity"] = change[2]),
                ["updateProductsPrices"] = p => Update(p, (product, change) =>
                {
                    JObject target = Target(product, (int?)change["variant_id"] ?? 0);
                    foreach (var field in new[] { "price_brutto", "price_wholesale_netto", "tax_rate" })
                        if (change[field] != null)
                            target[field] = change[field];
                }),
            };
        }

        public string Address { get; }

        public void Start()
        {
            _listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Dispose() => _listener.Close();

        private void Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            byte[] body;
            using (var response = context.Response)
            {
                if (context.Request.HttpMethod == "GET")
                {
                    lock (_lock)
                        _images.TryGetValue(context.Request.Url.AbsolutePath, out body);
                    response.StatusCode = body == null ? 404 : 200;
                    response.ContentType = "image/jpeg";
                    body = body ?? new byte[0];
                }
                else
                {
                    body = Encoding.UTF8.GetBytes(Answer(ReadForm(context.Request)).ToString(Formatting.None));
                    response.ContentType = "application/json; charset=utf-8";
                }
                response.OutputStream.Write(body, 0, body.Length);
            }
        }

        /// <summary>The fields of a multipart/form-data body.</summary>
        private static Dictionary<string, string> ReadForm(HttpListenerRequest request)
        {
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            string boundary = "--" + Regex.Match(request.ContentType ?? "", "boundary=\"?([^\";]+)").Groups[1].Value;
            var form = new Dictionary<string, string>();
            foreach (string part in body.Split(new[] { boundary }, StringSplitOptions.None))
            {
                int start = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                Match name = Regex.Match(start < 0 ? "" : part.Substring(0, start), "name=\"([^\"]*)\"");
                if (name.Success)
                    form[name.Groups[1].Value] = part.Substring(start + 4, part.Length - start - 4 - (part.EndsWith("\r\n") ? 2 : 0));
            }
            return form;
        }

        private JObject Answer(Dictionary<string, string> form)
        {
            form.TryGetValue("method", out string method);
            try
            {
                if (!form.TryGetValue("token", out string token) || token != _token)
                    throw new ApiException("ERROR_BAD_TOKEN", "Invalid user token");
                if (method == null || !_methods.TryGetValue(method, out var answer))
                    throw new ApiException("ERROR_UNKNOWN_METHOD", "An unknown method was called");
                JObject parameters = JObject.Parse(form.TryGetValue("parameters", out string json) ? json : "{}");
                if (method != "getStoragesList" && (string)parameters["storage_id"] != StorageId)
                    throw new ApiException("ERROR_STORAGE_ID", "Invalid storage_id");
                lock (_lock)
                {
                    JObject reply = answer(parameters);
                    if (method != "getStoragesList")
                        reply.AddFirst(new JProperty("storage_id", StorageId));
                    reply.AddFirst(new JProperty("status", "SUCCESS"));
                    return reply;
                }
            }
            catch (Exception ex) when (ex is ApiException || ex is JsonException || ex is FormatException || ex is InvalidCastException || ex is ArgumentException)
            {
                return new JObject { ["status"] = "ERROR", ["error_code"] = (ex as ApiException)?.Code ?? "ERROR_BAD_PARAMETERS", ["error_message"] = ex.Message };
            }
        }

        /// <summary>
        /// A new product, or the given product's fields replaced; images given replace all its images
        /// (data:base64 each, "" leaves that place empty), kept at addresses named by their place.
        /// </summary>
        private JObject AddProduct(JObject p)
        {
            JObject product = p["product_id"] == null ? null : Product(p);
            if (product == null)
            {
                product = new JObject { ["product_id"] = ++_lastId, ["images"] = new JArray(), ["variants"] = new JArray() };
                _products[_lastId] = product;
            }
            int id = (int)product["product_id"];
            var warnings = new JObject();
            foreach (JProperty field in p.Properties().Where(f => f.Name != "storage_id" && f.Name != "product_id" && f.Name != "images"))
                product[field.Name] = field.Value;
            if (p["images"] is JArray images)
            {
                foreach (var old in product["images"].Select(u => new Uri((string)u).AbsolutePath))
                    _images.Remove(old);
                var addresses = new JArray();
                for (int i = 0; i < images.Count; i++)
                {
                    string image = (string)images[i];
                    if (image == "")
                        continue;
                    try
                    {
                        // This stub keeps only data: images. BaseLinker also accepts images given
                        // as url: links, which here become warnings and leave that place empty.
                        if (!image.StartsWith("data:"))
                            throw new FormatException("only data: images are kept");
                        string path = $"/{StorageId}/{id}_{i}.jpg";
                        _images[path] = Convert.FromBase64String(image.Substring(5));
                        addresses.Add($"http://{ImageHost}{path}");
                    }
                    catch (FormatException ex)
                    {
                        warnings[i.ToString()] = ex.Message;
                    }
                }
                product["images"] = addresses;
            }
            return new JObject { ["product_id"] = id, ["warnings"] = new JObject { ["images"] = warnings } };
        }

        /// <summary>
        /// This stub returns every matching product in one reply and ignores the page parameter
        /// that BaseLinker uses to split the product list into pages.
        /// </summary>
        private IEnumerable<JObject> Filter(JObject p)
        {
            IEnumerable<JObject> products = _products.Values;
            foreach (var (filter, field) in new[] { ("filter_category_id", "category_id"), ("filter_id", "product_id"), ("filter_ean", "ean"), ("filter_sku", "sku") })
                if (p[filter] != null)
                    products = products.Where(x => (string)x[field] == (string)p[filter]);
            if (p["filter_name"] != null)
                products = products.Where(x => ((string)x["name"] ?? "").IndexOf((string)p["filter_name"], StringComparison.OrdinalIgnoreCase) >= 0);
            foreach (var (from, to, field) in new[] { ("filter_price_from", "filter_price_to", "price_brutto"), ("filter_quantity_from", "filter_quantity_to", "quantity") })
                products = products.Where(x => ((decimal?)x[field] ?? 0) >= ((decimal?)p[from] ?? decimal.MinValue) && ((decimal?)x[field] ?? 0) <= ((decimal?)p[to] ?? decimal.MaxValue));
            string[] sort = ((string)p["filter_sort"] ?? "id ASC").Split(' ');
            var sorted = products.OrderBy(x => x[sort[0] == "id" ? "product_id" : sort[0]], new TokenComparer());
            return sort.Length > 1 && sort[1] == "DESC" ? sorted.Reverse() : sorted;
        }

        private JObject Update(JObject p, Action<JObject, JToken> change)
        {
            int counter = 0;
            var warnings = new JObject();
            foreach (JToken item in p["products"])
            {
                int id = (int)(item is JArray ? item[0] : item["product_id"]);
                if (_products.TryGetValue(id, out JObject product))
                {
                    change(product, item);
                    counter++;
                }
                else
                    warnings[id.ToString()] = "Unknown product_id";
            }
            return new JObject { ["counter"] = counter, ["warnings"] = warnings };
        }

        /// <summary>The product, or its variant when variantId is not 0.</summary>
        private static JObject Target(JObject product, int variantId)
            => variantId == 0 ? product : (JObject)product["variants"].FirstOrDefault(v => (int)v["variant_id"] == variantId)
                ?? throw new ApiException("ERROR_VARIANT_ID", "Invalid variant_id");

        private JObject Product(JObject p)
            => _products.TryGetValue(Id(p, "product_id"), out JObject product) ? product : throw new ApiException("ERROR_PRODUCT_ID", "Invalid product_id");

        private static int Id(JObject p, string name) => (int?)p[name] ?? throw new ApiException("ERROR_BAD_PARAMETERS", "Missing " + name);

        private static JObject Removed(bool removed, string errorCode)
            => removed ? new JObject() : throw new ApiException(errorCode, "Nothing to delete");

        private static JObject Pick(JObject product, params string[] fields)
            => new JObject(fields.Where(f => product[f] != null).Select(f => new JProperty(f, product[f])));

        private class TokenComparer : IComparer<JToken>
        {
            public int Compare(JToken x, JToken y) => Comparer<object>.Default.Compare((x as JValue)?.Value, (y as JValue)?.Value);
        }

        private class ApiException : Exception
        {
            public ApiException(string code, string message) : base(message) => Code = code;
            public string Code { get; }
        }
    }
}
