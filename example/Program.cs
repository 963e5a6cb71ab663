// The start: dotnet run --project example -- [address] [port] [screenName]
using System;
using libAnalogway;

namespace Example
{
    static class Program
    {
        static void Main(string[] args)
        {
            string address = args.Length > 0 ? args[0] : "127.0.0.1";
            int port = args.Length > 1 ? int.Parse(args[1]) : 10606;
            // The host is built before connecting. Registers added while there is no writer are
            // not refreshed on adding but by connect, once it succeeds.
            var host = new Host(args.Length > 2 ? args[2] : "S1");
            try { AnalogwayInterface.connect(address, port); }
            catch (System.Net.Sockets.SocketException e)
            {
                Console.WriteLine("Cannot reach the switcher at " + address + ":" + port + ": " + e.Message);
                Environment.Exit(1);
            }
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                // Blank lines are skipped; the loop ends when input ends.
                if (line.Trim().Length == 0) continue;
                try
                {
                    string output = host.Execute(line);
                    if (output != null) Console.WriteLine(output);
                }
                catch (Exception e)
                {
                    // Errors raised through reflection arrive wrapped, so the inner message is the
                    // useful one.
                    Console.WriteLine((e.InnerException ?? e).Message);
                }
            }
        }
    }
}
