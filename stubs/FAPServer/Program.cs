// Stand-in for the FontAgent Pro server, which can't be had here: it answers the client's IDDXML requests
// over HTTP on 127.0.0.1 from an in-memory store. Not the real server.
using System;
using System.Threading;

namespace FAPServer
{
    public class Program
    {
        public static void Main(string[] args)
        {
            int port = 8090;
            string user = "admin", password = "admin";
            for(int i = 0; i + 1 < args.Length; i += 2)
            {
                switch(args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--user": user = args[i + 1]; break;
                    case "--password": password = args[i + 1]; break;
                }
            }
            FAPServer server = new FAPServer(port, user, password);
            server.Start();
            Console.WriteLine("FontAgent Pro server stand-in on " + server.Address + " (user " + user + "); Ctrl+C stops it");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
