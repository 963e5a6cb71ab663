// Plain stand-in of the video switcher: dotnet run --project stubs/SwitcherDevice -- [port]
// Console lines: "set <path> <json>" (a change made at the switcher) and "get <path>".
using System;
using System.IO;

namespace SwitcherDevice
{
    static class Program
    {
        static void Main(string[] args)
        {
            var switcher = new Switcher(Path.Combine(AppContext.BaseDirectory, "state.json"));
            int port = switcher.Start(args.Length > 0 ? int.Parse(args[0]) : 10606);
            Console.WriteLine("Switcher stand-in listening on 127.0.0.1:" + port);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(' ', 3);
                try
                {
                    if (words[0] == "set" && words.Length == 3) switcher.Set(words[1], Switcher.Parse(words[2]));
                    else if (words[0] == "get" && words.Length >= 2) Console.WriteLine(switcher.Get(words[1]).ToString(Newtonsoft.Json.Formatting.None));
                    else if (words[0].Length > 0) Console.WriteLine("Usage: set <path> <json> | get <path>");
                }
                catch (Newtonsoft.Json.JsonException e) { Console.WriteLine(e.Message); }
            }
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
