// The start: does the host program's part (AutoMapper, the stand-in host's implementations handed
// to the parts' classes) and, by the first argument, runs one job or opens one module.
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;

namespace DalraRo.Example
{
    public static class Program
    {
        private static readonly Dictionary<string, Action<string[]>> Jobs = new Dictionary<string, Action<string[]>>
        {
            ["schedule"] = Deliveries.Schedule,
            ["wz"] = Deliveries.WzByRoute,
            ["margin"] = Sales.Margin,
            ["source"] = Sales.Source,
            ["lock"] = Sales.Lock,
            ["unlock"] = Sales.Unlock,
            ["locate"] = Depot.Locate,
            ["release"] = Depot.Release,
            ["templates"] = PrintTemplates.List,
            ["template-section"] = PrintTemplates.SwitchSection,
            ["print-images"] = PrintTemplates.Images,
            ["sync"] = SupplierArticles.Synchronize,
            ["location-window"] = Locations.Open,
            ["jpk"] = Jpk.Window,
            ["baselinker"] = BaseLinkerModule.Window,
        };

        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length == 0 || !Jobs.TryGetValue(args[0], out var job))
            {
                Console.WriteLine("Usage: DalraRo.Example.exe <" + string.Join("|", Jobs.Keys) + "> [arguments]");
                return 1;
            }

            Mapper.Initialize(Jpk.Maps);
            job(args.Skip(1).ToArray());
            return 0;
        }
    }
}
