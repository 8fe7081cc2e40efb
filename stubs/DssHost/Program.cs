// Stand-in for the DSS host program: DssHost /p:<http port> /t:<tcp port> /m:<manifest> starts
// the services that each manifest lists and serves them over HTTP until Ctrl+C.
using System;
using System.Collections.Generic;
using System.Threading;
using Microsoft.Dss.Hosting;

namespace DssHost
{
    static class Program
    {
        static int Main(string[] args)
        {
            int httpPort = 50000;
            List<string> manifests = new List<string>();
            foreach (string arg in args)
            {
                string value = arg.Substring(arg.IndexOf(':') + 1);
                if (arg.StartsWith("/p:") || arg.StartsWith("-p:")) httpPort = int.Parse(value);
                else if (arg.StartsWith("/m:") || arg.StartsWith("-m:")) manifests.Add(value);
                else if (!arg.StartsWith("/t:") && !arg.StartsWith("-t:"))
                {
                    Console.Error.WriteLine("Usage: DssHost /p:<http port> /t:<tcp port> /m:<manifest> [/m:<manifest> ...]");
                    return 1;
                }
            }
            ServiceHost host = new ServiceHost(Environment.CurrentDirectory, httpPort);
            host.Serve();
            foreach (string manifest in manifests) host.RunManifest(manifest);
            Console.WriteLine("DssHost is running on http://127.0.0.1:" + httpPort + "/; press Ctrl+C to stop.");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
