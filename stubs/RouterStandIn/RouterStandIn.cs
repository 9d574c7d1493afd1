// Stand-in for the router (a device), not a rebuild of one: it answers SNMP v2c on UDP for the
// CISCO-RTTMON-MIB rows the monitor writes, and runs an active row's operation for real when its
// latest result is read. Start: mono RouterStandIn.exe [community] (default "private"), on 127.0.0.1:161.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using SolarWinds.Common.SnmpNet.Voip;

namespace RouterStandIn
{
    public class Router : IDisposable
    {
        private const string RttMon = "1.3.6.1.4.1.9.9.42.1.2.";
        private const string Status = RttMon + "1.1.9.";
        private const string LatestTime = RttMon + "10.1.1.";
        private const string LatestSense = RttMon + "10.1.2.";
        private const int OperationTimeoutMs = 2000;

        private const int NoSuchInstance = 0x81, EndOfMibView = 0x82;
        private const int ErrInconsistentValue = 12, ErrNotWritable = 17;
        private const int SenseOk = 1, SenseTimeout = 4, SenseTcpConnectTimeout = 12, SenseDnsQueryError = 14,
            SenseHttpError = 15, SenseError = 16;

        private readonly SortedDictionary<string, Varbind> mStore = new SortedDictionary<string, Varbind>(new OidComparer());
        private readonly UdpClient mSocket;
        private readonly string mCommunity;

        public Router(IPEndPoint endPoint, string community)
        {
            mCommunity = community;
            mSocket = new UdpClient(endPoint);
            new Thread(ReceiveLoop) { IsBackground = true, Name = "RouterStandIn" }.Start();
        }

        public static void Main(string[] args)
        {
            string community = args.Length > 0 ? args[0] : "private";
            using (new Router(new IPEndPoint(IPAddress.Loopback, 161), community))
            {
                Console.WriteLine("Router stand-in answering SNMP v2c on 127.0.0.1:161 for community '{0}'. Ctrl+C stops it.", community);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public void Dispose()
        {
            mSocket.Close();
        }

        private void ReceiveLoop()
        {
            while (true)
            {
                IPEndPoint from = null;
                byte[] data;
                try
                {
                    data = mSocket.Receive(ref from);
                }
                catch (SocketException)
                {
                    continue;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                // Each request is answered on its own thread, since running an operation takes time.
                ThreadPool.QueueUserWorkItem(delegate
                {
                    try
                    {
                        SnmpMessage reply = Handle(SnmpMessage.Decode(data));
                        if (reply == null) return;
                        byte[] bytes = reply.Encode();
                        mSocket.Send(bytes, bytes.Length, from);
                    }
                    catch (Exception e)
                    {
                        Console.Error.WriteLine("Request from {0} dropped: {1}", from, e.Message);
                    }
                });
            }
        }

        /// <summary>The answer to a request, or null for a community it does not accept.</summary>
        public SnmpMessage Handle(SnmpMessage request)
        {
            if (request.Community != mCommunity) return null;
            SnmpMessage reply = new SnmpMessage();
            reply.Version = request.Version;
            reply.Community = request.Community;
            reply.PduType = 0xA2;
            reply.RequestId = request.RequestId;
            lock (mStore)
            {
                if (request.PduType == (int)RequestType.Set)
                {
                    // Any value is stored for a writable rttMon OID, whatever its type. A real
                    // SNMP agent checks each value's type and range, and answers wrongType or
                    // wrongValue.
                    for (int i = 0; i < request.Varbinds.Count && reply.ErrorStatus == 0; i++)
                    {
                        Varbind vb = request.Varbinds[i];
                        if (!vb.Oid.StartsWith(RttMon) || vb.Oid.StartsWith(RttMon + "10."))
                            reply.ErrorStatus = ErrNotWritable;
                        else if (vb.Oid.StartsWith(Status) && SnmpMessage.DecodeInteger(vb.Data) == 4 && mStore.ContainsKey(vb.Oid))
                            reply.ErrorStatus = ErrInconsistentValue;
                        if (reply.ErrorStatus != 0) reply.ErrorIndex = i + 1;
                    }
                    if (reply.ErrorStatus == 0)
                        foreach (Varbind vb in request.Varbinds)
                            Set(vb);
                    reply.Varbinds = request.Varbinds;
                    return reply;
                }
                // Only Set and GetNext are told apart; any other PDU, GetBulk included, falls
                // through to the Get answer. An SNMPv2c agent answers GetBulk with up to
                // max-repetitions successors of each OID.
                if (request.PduType == (int)RequestType.GetNext)
                {
                    foreach (Varbind vb in request.Varbinds)
                    {
                        Varbind next = mStore.Values.FirstOrDefault(v => new OidComparer().Compare(v.Oid, vb.Oid) > 0);
                        reply.Varbinds.Add(next ?? new Varbind(vb.Oid, EndOfMibView, null));
                    }
                    return reply;
                }
            }
            // Get: a latest result runs the row's operation, once for the whole request.
            var results = new Dictionary<string, int[]>();
            foreach (Varbind vb in request.Varbinds)
            {
                bool latest = vb.Oid.StartsWith(LatestTime) || vb.Oid.StartsWith(LatestSense);
                string index = vb.Oid.Substring(vb.Oid.LastIndexOf('.') + 1);
                Varbind found;
                lock (mStore) mStore.TryGetValue(vb.Oid, out found);
                if (latest && Column("1.1.9", index) == 1)
                {
                    int[] result;
                    if (!results.TryGetValue(index, out result))
                        results[index] = result = RunOperation(index);
                    found = vb.Oid.StartsWith(LatestTime)
                        ? new Varbind(vb.Oid, 0x42, SnmpMessage.EncodeUnsigned((ulong)result[0]))
                        : new Varbind(vb.Oid, 0x02, SnmpMessage.EncodeInteger(result[1]));
                }
                reply.Varbinds.Add(found ?? new Varbind(vb.Oid, NoSuchInstance, null));
            }
            return reply;
        }

        private void Set(Varbind vb)
        {
            string index = vb.Oid.Substring(vb.Oid.LastIndexOf('.') + 1);
            if (vb.Oid.StartsWith(Status) && SnmpMessage.DecodeInteger(vb.Data) == 6)
            {
                // destroy: every column of the row goes, in every rttMon table.
                foreach (string key in mStore.Keys.Where(k => k.EndsWith("." + index)).ToList())
                    mStore.Remove(key);
            }
            else if (vb.Oid.StartsWith(Status) && SnmpMessage.DecodeInteger(vb.Data) == 4)
                mStore[vb.Oid] = new Varbind(vb.Oid, 0x02, SnmpMessage.EncodeInteger(1));
            else
                mStore[vb.Oid] = vb;
        }

        private byte[] Bytes(string column, string index)
        {
            Varbind vb;
            lock (mStore) mStore.TryGetValue(RttMon + column + "." + index, out vb);
            return vb == null ? null : vb.Data;
        }

        private long Column(string column, string index)
        {
            byte[] data = Bytes(column, index);
            return data == null ? -1 : SnmpMessage.DecodeInteger(data);
        }

        /// <summary>Runs the row's operation: { completion time in ms, RttResponseSense }.</summary>
        private int[] RunOperation(string index)
        {
            Stopwatch watch = Stopwatch.StartNew();
            int sense;
            try
            {
                sense = Probe(index);
            }
            catch (Exception)
            {
                sense = SenseError;
            }
            return new int[] { (int)watch.ElapsedMilliseconds, sense };
        }

        private int Probe(string index)
        {
            byte[] target = Bytes("2.1.2", index);
            int port = (int)Column("2.1.5", index);
            switch (Column("1.1.4", index))
            {
                case 1: // echo
                    using (Ping ping = new Ping())
                        return ping.Send(new IPAddress(target), OperationTimeoutMs).Status == IPStatus.Success ? SenseOk : SenseTimeout;
                case 5: // udpEcho
                    using (UdpClient udp = new UdpClient())
                    {
                        udp.Client.ReceiveTimeout = OperationTimeoutMs;
                        udp.Connect(new IPAddress(target), port);
                        byte[] payload = Guid.NewGuid().ToByteArray();
                        udp.Send(payload, payload.Length);
                        IPEndPoint from = null;
                        try
                        {
                            return udp.Receive(ref from).SequenceEqual(payload) ? SenseOk : SenseError;
                        }
                        catch (SocketException e)
                        {
                            return e.SocketErrorCode == SocketError.TimedOut ? SenseTimeout : SenseError;
                        }
                    }
                case 6: // tcpConnect
                    using (TcpClient tcp = new TcpClient(AddressFamily.InterNetwork))
                    {
                        try
                        {
                            if (!tcp.ConnectAsync(new IPAddress(target), port).Wait(OperationTimeoutMs))
                                return SenseTcpConnectTimeout;
                            return SenseOk;
                        }
                        catch (AggregateException)
                        {
                            return SenseError;
                        }
                    }
                case 8: // dns: the machine's resolver stands in for the name server
                    try
                    {
                        string name = System.Text.Encoding.UTF8.GetString(Bytes("2.1.11", index));
                        return Dns.GetHostAddresses(name).Length > 0 ? SenseOk : SenseDnsQueryError;
                    }
                    catch (SocketException)
                    {
                        return SenseDnsQueryError;
                    }
                case 7: // http GET
                    HttpWebRequest get = (HttpWebRequest)WebRequest.Create(System.Text.Encoding.UTF8.GetString(Bytes("2.1.15", index)));
                    get.Timeout = OperationTimeoutMs;
                    try
                    {
                        using (get.GetResponse())
                            return SenseOk;
                    }
                    catch (WebException)
                    {
                        return SenseHttpError;
                    }
                // Only these five operation types are run, and any other type reads as an error. A
                // real router runs further operation types.
                default:
                    return SenseError;
            }
        }

        /// <summary>Orders OIDs arc by arc, as numbers.</summary>
        private class OidComparer : IComparer<string>
        {
            public int Compare(string a, string b)
            {
                string[] x = a.Split('.'), y = b.Split('.');
                for (int i = 0; i < Math.Min(x.Length, y.Length); i++)
                {
                    int c = ulong.Parse(x[i]).CompareTo(ulong.Parse(y[i]));
                    if (c != 0) return c;
                }
                return x.Length.CompareTo(y.Length);
            }
        }
    }
}
