// Stand-in for the SNMP library that SNMPHelper.cs and IPSLAOperation.cs import (no registry serves
// it): only the members they call, sending SNMP v2c over UDP.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SolarWinds.Common.SnmpNet.Voip
{
    /// <summary>Numbered by the BER tag of the value.</summary>
    public enum ValueType
    {
        Integer32 = 0x02,
        OctetString = 0x04,
        NULL = 0x05,
        ObjectIdentifier = 0x06,
        IpAddress = 0x40,
        Counter32 = 0x41,
        Gauge32 = 0x42,
        TimeTicks = 0x43,
        Opaque = 0x44,
        Counter64 = 0x46,
        NoSuchObject = 0x80,
        NoSuchInstance = 0x81,
        EndOfMibView = 0x82
    }

    /// <summary>Numbered by the PDU tag.</summary>
    public enum RequestType
    {
        Get = 0xA0,
        GetNext = 0xA1,
        Set = 0xA3
    }

    public class OID
    {
        public string OIDString;
        /// <summary>What to send: an int, a string or a byte[]. Received values are text (numbers in decimal), or null.</summary>
        public object Value;
        public ValueType ValueType = ValueType.NULL;

        public OID(string oid)
        {
            OIDString = oid;
        }

        internal Varbind ToVarbind()
        {
            byte[] data;
            switch (ValueType)
            {
                case ValueType.Integer32:
                    data = SnmpMessage.EncodeInteger(Convert.ToInt64(Value));
                    break;
                case ValueType.OctetString:
                case ValueType.Opaque:
                    data = Value as byte[] ?? System.Text.Encoding.UTF8.GetBytes(Convert.ToString(Value));
                    break;
                case ValueType.IpAddress:
                    data = Value as byte[] ?? IPAddress.Parse(Convert.ToString(Value)).GetAddressBytes();
                    break;
                case ValueType.ObjectIdentifier:
                    data = SnmpMessage.EncodeOid(Convert.ToString(Value));
                    break;
                case ValueType.Counter32:
                case ValueType.Gauge32:
                case ValueType.TimeTicks:
                case ValueType.Counter64:
                    data = SnmpMessage.EncodeUnsigned(Convert.ToUInt64(Value));
                    break;
                default:
                    data = new byte[0];
                    break;
            }
            return new Varbind(OIDString, (int)ValueType, data);
        }

        internal static OID FromVarbind(Varbind vb)
        {
            OID o = new OID(vb.Oid);
            o.ValueType = (ValueType)vb.Tag;
            switch (o.ValueType)
            {
                case ValueType.Integer32:
                    o.Value = SnmpMessage.DecodeInteger(vb.Data).ToString();
                    break;
                case ValueType.OctetString:
                case ValueType.Opaque:
                    o.Value = System.Text.Encoding.UTF8.GetString(vb.Data);
                    break;
                case ValueType.IpAddress:
                    o.Value = new IPAddress(vb.Data).ToString();
                    break;
                case ValueType.ObjectIdentifier:
                    o.Value = SnmpMessage.DecodeOid(vb.Data);
                    break;
                case ValueType.Counter32:
                case ValueType.Gauge32:
                case ValueType.TimeTicks:
                case ValueType.Counter64:
                    o.Value = SnmpMessage.DecodeUnsigned(vb.Data).ToString();
                    break;
            }
            return o;
        }
    }

    public class Request
    {
        public RequestType Type;
        public List<OID> OIDs = new List<OID>();

        public Request(RequestType type)
        {
            Type = type;
        }
    }

    public class Response
    {
        public List<OID> OIDs = new List<OID>();
    }

    public class Agent
    {
        private const int TimeoutMs = 4000;
        private static int sLastRequestId = Environment.TickCount & 0xFFFF;

        private readonly string mHost;
        private readonly string mReadCommunity;
        private readonly string mWriteCommunity;
        private readonly Semaphore mGroupSlots;

        /// <summary>2 for SNMP v2c, 1 for v1.</summary>
        public int Version = 2;
        public int Port = 161;
        /// <summary>Kept for bulk requests, which this stand-in does not send.</summary>
        public int MaxReps;

        internal Agent(string host, string readCommunity, string writeCommunity, Semaphore groupSlots)
        {
            mHost = host;
            mReadCommunity = readCommunity;
            mWriteCommunity = writeCommunity;
            mGroupSlots = groupSlots;
        }

        /// <summary>
        /// Sends the request and waits for its answer. Throws when the agent does not answer in time or
        /// answers with an error status. A GetNext past the end of the MIB view answers no OIDs.
        /// </summary>
        public Response Send(Request request)
        {
            SnmpMessage message = new SnmpMessage();
            message.Version = Version - 1;
            message.Community = request.Type == RequestType.Set ? mWriteCommunity : mReadCommunity;
            message.PduType = (int)request.Type;
            message.RequestId = Interlocked.Increment(ref sLastRequestId);
            foreach (OID o in request.OIDs)
                message.Varbinds.Add(o.ToVarbind());

            SnmpMessage reply;
            mGroupSlots.WaitOne();
            try
            {
                reply = Exchange(message);
            }
            finally
            {
                mGroupSlots.Release();
            }

            if (reply.ErrorStatus != 0)
                throw new Exception(String.Format("The SNMP agent at {0} answered error {1} ({2}) for OID number {3}.",
                    mHost, ErrorName(reply.ErrorStatus), reply.ErrorStatus, reply.ErrorIndex));

            Response response = new Response();
            foreach (Varbind vb in reply.Varbinds)
                if (vb.Tag != (int)ValueType.EndOfMibView)
                    response.OIDs.Add(OID.FromVarbind(vb));
            return response;
        }

        private SnmpMessage Exchange(SnmpMessage message)
        {
            IPAddress address = Dns.GetHostAddresses(mHost)[0];
            using (UdpClient udp = new UdpClient(address.AddressFamily))
            {
                udp.Connect(address, Port);
                byte[] data = message.Encode();
                udp.Send(data, data.Length);
                DateTime deadline = DateTime.UtcNow.AddMilliseconds(TimeoutMs);
                while (true)
                {
                    int left = (int)(deadline - DateTime.UtcNow).TotalMilliseconds;
                    SnmpMessage reply = null;
                    try
                    {
                        if (left <= 0) throw new SocketException((int)SocketError.TimedOut);
                        udp.Client.ReceiveTimeout = left;
                        IPEndPoint from = null;
                        reply = SnmpMessage.Decode(udp.Receive(ref from));
                    }
                    catch (SocketException)
                    {
                        throw new TimeoutException(String.Format("The SNMP agent at {0}:{1} did not answer within {2} seconds.",
                            mHost, Port, TimeoutMs / 1000));
                    }
                    catch (FormatException)
                    {
                        continue;
                    }
                    if (reply.RequestId == message.RequestId)
                        return reply;
                }
            }
        }

        private static readonly string[] sErrorNames = {
            "noError", "tooBig", "noSuchName", "badValue", "readOnly", "genErr", "noAccess", "wrongType",
            "wrongLength", "wrongEncoding", "wrongValue", "noCreation", "inconsistentValue",
            "resourceUnavailable", "commitFailed", "undoFailed", "authorizationError", "notWritable",
            "inconsistentName" };

        private static string ErrorName(int status)
        {
            return status >= 0 && status < sErrorNames.Length ? sErrorNames[status] : "unknown";
        }
    }

    /// <summary>Hands out agents by named group; each group lets that many requests run at once.</summary>
    public class Controller : IDisposable
    {
        private readonly Dictionary<string, Semaphore> mGroups = new Dictionary<string, Semaphore>();
        private bool mDisposed;

        public Controller(int groupCount)
        {
        }

        public void Add(string name, int concurrentRequests)
        {
            lock (mGroups) mGroups[name] = new Semaphore(concurrentRequests, concurrentRequests);
        }

        public Agent GetNamedSnmpAgent(string name, string host, string readCommunity, string writeCommunity)
        {
            lock (mGroups)
            {
                if (mDisposed) throw new ObjectDisposedException("Controller");
                Semaphore slots;
                if (!mGroups.TryGetValue(name, out slots))
                    throw new ArgumentException("No agent group named " + name + ".");
                return new Agent(host, readCommunity, writeCommunity, slots);
            }
        }

        public void Dispose()
        {
            lock (mGroups) mDisposed = true;
        }
    }
}
