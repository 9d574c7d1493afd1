using System;
using System.IO;
using System.Net;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IPSLAMonitor.Tests
{
    /// <summary>
    /// Runs the router stand-in where SNMPHelper sends: this machine, port 161. The operations file and
    /// the settings go to a folder of the test run's own.
    /// </summary>
    public class RouterFixture : IDisposable
    {
        public const string Host = "127.0.0.1";
        private readonly RouterStandIn.Router mRouter = new RouterStandIn.Router(new IPEndPoint(IPAddress.Loopback, 161), "private");

        private readonly string home;

        public RouterFixture()
        {
            home = Path.Combine(Path.GetTempPath(), "IPSLAMonitor.Tests." + Guid.NewGuid());
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(home, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(home, "data"));
        }

        public void Dispose()
        {
            mRouter.Dispose();
            if (Directory.Exists(home))
                Directory.Delete(home, true);
        }
    }

    /// <summary>The program's settings and windows are shared, so the tests run one at a time.</summary>
    [CollectionDefinition("router")]
    public class RouterCollection : ICollectionFixture<RouterFixture>
    {
    }
}
