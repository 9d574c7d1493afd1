using System;
using System.Net;
using Xunit;

namespace IPSLAMonitor.Tests
{
    /// <summary>Runs the router stand-in where SNMPHelper sends: this machine, port 161.</summary>
    public class RouterFixture : IDisposable
    {
        public const string Host = "localhost";
        private readonly RouterStandIn.Router mRouter = new RouterStandIn.Router(new IPEndPoint(IPAddress.Loopback, 161), "private");

        public void Dispose()
        {
            mRouter.Dispose();
        }
    }

    [CollectionDefinition("router")]
    public class RouterCollection : ICollectionFixture<RouterFixture>
    {
    }
}
