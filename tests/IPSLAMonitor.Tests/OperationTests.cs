/*
 * Checks that operations are created on the router, read back, removed, and failed by a wrong
 * community, and supplies the builders MonitorTests uses. Tcp and OneOfEachType only fill in
 * fields. Nothing reaches the router until a test calls ConfigureOperationOnRouter, after which
 * IndexValue holds the number the operation was created under.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace IPSLAMonitor.Tests
{
    [Collection("router")]
    public class OperationTests
    {
        /// <summary>
        /// Builds a TCP connect operation to a local port through the router host. Callers pass an
        /// open listener port or a closed one.
        /// </summary>
        internal static IPSLATcpOperation Tcp(string name, int port)
        {
            IPSLATcpOperation op = new IPSLATcpOperation();
            op.HostIPAddress = RouterFixture.Host;
            op.OperationName = name;
            op.TargetAddress = "127.0.0.1";
            op.TargetPort = port;
            return op;
        }

        /// <summary>
        /// Returns ICMP, UDP, TCP, DNS and HTTP in that order, which MonitorTests relies on when it
        /// uses index 2 for TCP, 0 for ICMP and 3 for DNS. Each operation is named after its
        /// OperationType.
        /// </summary>
        internal static List<IPSLAOperation> OneOfEachType(int port)
        {
            IPSLAIcmpEchoOperation icmp = new IPSLAIcmpEchoOperation { TargetAddress = "127.0.0.1" };
            IPSLAUdpEchoOperation udp = new IPSLAUdpEchoOperation { TargetAddress = "127.0.0.1", TargetPort = port };
            IPSLADnsOperation dns = new IPSLADnsOperation { TargetAddressString = "localhost", NameServer = "127.0.0.1" };
            IPSLAHttpOperation http = new IPSLAHttpOperation { URL = "http://127.0.0.1:" + port + "/" };
            List<IPSLAOperation> ops = new List<IPSLAOperation> { icmp, udp, Tcp("tcp", port), dns, http };
            foreach (IPSLAOperation op in ops)
            {
                op.HostIPAddress = RouterFixture.Host;
                op.OperationName = op.OperationType.ToString();
            }
            return ops;
        }

        /// <summary>
        /// Asks the system for a free port and releases it at once, so nothing is listening there
        /// when the closed operation is created.
        /// </summary>
        private static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        [Fact]
        public void EachTypeIsCreatedOnTheRouterUnderTheNextFreeNumber()
        {
            // The value -1 marks that no operation has been created yet, so the first number is
            // not compared.
            int previous = -1;
            foreach (IPSLAOperation op in OneOfEachType(7))
            {
                Assert.True(op.ConfigureOperationOnRouter());
                Assert.True(op.Validate(), op.OperationName);
                Assert.Contains(op.IndexValue, op.GetOperationNumbers());
                // Each new operation must get the number right after the previous one, so
                // operations created in a row are numbered consecutively.
                if (previous != -1)
                    Assert.Equal(previous + 1, op.IndexValue);
                previous = op.IndexValue;
            }
        }

        [Fact]
        public void TcpConnectResultIsReadFromTheRouter()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                IPSLATcpOperation open = Tcp("open", ((IPEndPoint)listener.LocalEndpoint).Port);
                open.ConfigureOperationOnRouter();
                // The listener accepts the connection, so the result is ok and the error is empty.
                Assert.True(open.RefreshResults());
                Assert.Equal(RttResponseSense.ok, open.OperationResult);
                Assert.Equal(OPStatus.ok, open.OperationStatus);
                Assert.Equal("", open.Error);
            }
            finally
            {
                listener.Stop();
            }

            IPSLATcpOperation closed = Tcp("closed", FreePort());
            closed.ConfigureOperationOnRouter();
            // RefreshResults still returns true for a closed port: the read itself worked, only
            // the result is not ok, and the round trip is 0.
            Assert.True(closed.RefreshResults());
            Assert.NotEqual(RttResponseSense.ok, closed.OperationResult);
            Assert.Equal(0, closed.RoundTripTime);
        }

        [Fact]
        public void RemovedOperationIsNoLongerOnTheRouter()
        {
            IPSLATcpOperation op = Tcp("removed", 7);
            op.ConfigureOperationOnRouter();
            int number = op.IndexValue;
            Assert.True(op.RemoveOperationFromRouter());
            Assert.DoesNotContain(number, op.GetOperationNumbers());

            // As a copy kept in the operations file still has the number:
            IPSLATcpOperation stale = Tcp("removed", 7);
            stale.IndexValue = number;
            // Validate and RefreshResults both fail, and the refresh marks the operation
            // nonexistent in both its status and its result.
            Assert.False(stale.Validate());
            Assert.False(stale.RefreshResults());
            Assert.Equal(OPStatus.nonexistent, stale.OperationStatus);
            Assert.Equal(RttResponseSense.operationNonExistent, stale.OperationResult);
        }

        [Fact]
        public void WrongCommunityFailsTheRefreshWithTheError()
        {
            IPSLATcpOperation op = Tcp("community", 7);
            op.ConfigureOperationOnRouter();
            // The router fixture was started with "private", so "public" gets no reply and the
            // error says the router did not answer.
            op.SNMPCommunity = "public";
            Assert.False(op.RefreshResults());
            Assert.Equal(OPStatus.failed, op.OperationStatus);
            Assert.Contains("did not answer", op.Error);
        }
    }
}
