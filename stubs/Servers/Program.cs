// Stands in for the hosts of the servers the game talks to: starts StandInServers on 127.0.0.1 (port
// from STANDIN_SERVERS_PORT, 0 or unset = a free port), prints its base URL and runs until stopped.
using System;
using System.Threading;

namespace StandIn.Servers
{
    public static class Program
    {
        public static void Main()
        {
            using var servers = StandInServers.Start();
            Console.WriteLine(servers.BaseUrl);
            servers.Served += (request, status) => Console.WriteLine("[Server] " + request.Method + " " + request.Path + " -> " + status);
            var stop = new ManualResetEventSlim();
            Console.CancelKeyPress += (_, e) => { e.Cancel = true; stop.Set(); };
            AppDomain.CurrentDomain.ProcessExit += (_, _) => stop.Set();
            stop.Wait();
        }
    }
}
