using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Tests
{
    /// <summary>Starts stubs/WebServices on a free loopback port, answering from a data file of these lines.</summary>
    static class WebServicesStandIn
    {
        public static string Start(out string dataFile, params string[] lines)
        {
            dataFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllLines(dataFile, lines);
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            new WebServices.Program(dataFile).Start(port);
            return "http://127.0.0.1:" + port;
        }
    }
}
