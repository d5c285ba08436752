// Stand-in for the BaseLinker API: starts the server on 127.0.0.1 and runs until stopped.
using System;
using System.Threading;

namespace BaseLinkerApi
{
    public static class Program
    {
        /// <summary>BaseLinkerApi.exe [port, 5080] [token, token]</summary>
        public static void Main(string[] args)
        {
            var server = new BaseLinkerApiServer(args.Length > 0 ? int.Parse(args[0]) : 5080, args.Length > 1 ? args[1] : "token");
            server.Start();
            Console.WriteLine($"BaseLinker API stand-in on {server.Address} (storage {BaseLinkerApiServer.StorageId})");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
