/*
 * Starts a single in-process server on a loopback port chosen by the operating system, shared by
 * every test. It provides a helper that logs a client context in to that server, and helpers that
 * insert objects and links straight into the server's store while holding a lock on it.
 */
using System.Net;
using System.Net.Sockets;
using cayenne.fapserver;
using dradetec.eof;

namespace FAPServerAdmin.Tests
{
    /// <summary>the server stand-in, started once in-process on a free port, and a client logged in to it</summary>
    public static class TestServer
    {
        /// <summary>
        /// Created once, on first use of TestServer, so objects added by any test stay visible to
        /// later ones.
        /// </summary>
        public static readonly FAPServer.FAPServer Server = start();

        private static FAPServer.FAPServer start()
        {
            // Port 0 makes the operating system pick a free port; the listener is stopped only to
            // free that port number for the server.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // The server is started with the same admin credentials that LoggedIn uses by default.
            FAPServer.FAPServer server = new FAPServer.FAPServer(port, "admin", "admin");
            server.Start();
            return server;
        }

        public static FAServerDataContext LoggedIn(string user = "admin", string password = "admin")
        {
            FAServerDataContext context = new FAServerDataContext(Server.Address);
            context.registerAndLogin(user, password, null, false);
            return context;
        }

        public static T Add<T>(T anObject) where T : IDDEOBase
        {
            // Holding the lock on Store keeps concurrent writes from these helpers apart.
            lock (Server.Store)
            {
                return (T)Server.Store.insert(anObject);
            }
        }

        public static void Link(IDDEOBase owner, string joinName, IDDEOBase member)
        {
            lock (Server.Store)
            {
                Server.Store.link(owner.Gid, joinName, member.Gid);
            }
        }
    }
}
