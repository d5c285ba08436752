// Stand-in for the supplier's price-list web service that the host's WSMotoOferta client calls.
// GET .../ZwrocCennikDetalOfflinePelny?konto=<account>&motonet=<number> answers with the account's
// price-list file as it stands (a header row, then one article a row, fields ';'-separated), or
// with nothing for an account it has no file for.
// Start: SupplierPriceList.exe <port> <account>=<file> [<account>=<file> ...]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace SupplierPriceList
{
    public class PriceListServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly IDictionary<string, string> _files;

        public PriceListServer(int port, IDictionary<string, string> files)
        {
            _files = files;
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch when (!_listener.IsListening) { return; }

                var response = context.Response;
                try
                {
                    if (!context.Request.Url.AbsolutePath.EndsWith("/ZwrocCennikDetalOfflinePelny"))
                        response.StatusCode = 404;
                    else if (_files.TryGetValue(context.Request.QueryString["konto"] ?? "", out var file))
                    {
                        var body = Encoding.UTF8.GetBytes(File.ReadAllText(file));
                        response.ContentType = "text/plain; charset=utf-8";
                        response.OutputStream.Write(body, 0, body.Length);
                    }
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                    response.StatusCode = 500;
                }
                response.Close();
            }
        }

        public void Dispose() => _listener.Close();

        public static void Main(string[] args)
        {
            var files = args.Skip(1).Select(a => a.Split(new[] { '=' }, 2)).ToDictionary(a => a[0], a => Path.GetFullPath(a[1]));
            new PriceListServer(int.Parse(args[0]), files);
            Console.WriteLine($"Price lists of {string.Join(", ", files.Keys)} on http://127.0.0.1:{args[0]}/");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
