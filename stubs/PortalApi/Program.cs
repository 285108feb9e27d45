/*
 * Stands in for the app's content server: starts PortalServer and keeps it running.
 * Usage: mono PortalApi.exe [port] [dataFolder]   (port 0 or none: a free port; prints the URL)
 */
using System;
using System.Threading;

namespace PortalApi
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 0;
            var dataDirectory = args.Length > 1 ? args[1] : null;

            var server = PortalServer.Start(port, dataDirectory);
            server.Log = Console.WriteLine;
            Console.WriteLine($"PortalApi listening on {server.Url}");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
