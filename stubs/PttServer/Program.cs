// Stand-in for the push-to-talk dispatch server (not available here): the console program.
// mono PttServer.exe [data.json] [ip] [tcp-port]   (UDP discovery and voice on the same port number)
using System;
using System.Threading;

namespace PttServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            string ip = args.Length > 1 ? args[1] : "127.0.0.1";
            int port = args.Length > 2 ? int.Parse(args[2]) : 10001;
            DispatchServer server = new DispatchServer(args.Length > 0 ? args[0] : null);
            server.Handled += Console.WriteLine;
            server.Start(ip, port, port);
            Console.WriteLine("PttServer on {0}, tcp {1}, udp {2}", server.Address, server.TcpPort, server.UdpPort);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
