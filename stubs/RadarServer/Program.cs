// Stand-in for the radar server the program reaches at Constants.RADARBaseUrl (position sharing,
// broadcast info, points of interest, service status, version, Whistle Board feed and account,
// the RTT proxy and RouteX). Listens on loopback only and keeps what it is sent in memory.
using System;
using System.IO;
using System.Threading;

namespace RadarServer
{
    public static class Program
    {
        /// <summary>
        /// Usage: RadarServer.exe [port] (default 5080, or RADAR_PORT). The program finds it when
        /// THIRDRAILS_RADAR_URL is http://127.0.0.1:port.
        /// </summary>
        public static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("RADAR_PORT") ?? "5080";
            string dataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            var server = new RadarServer("http://127.0.0.1:" + port + "/", dataFolder);
            server.Start();
            Console.WriteLine("Radar server stand-in listening on http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
