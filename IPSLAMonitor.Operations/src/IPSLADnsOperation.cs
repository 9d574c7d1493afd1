/*
 * Builds an SNMP create request that sets up a DNS-resolution operation on the router. The
 * constructor fixes the kind, and the two properties store the name to resolve and the name
 * server. ConfigureOperationOnRouter adds one OID for each of them to the base request, then adds
 * the schedule and sends it. The name is sent as typed, while the server is first resolved locally
 * to an address.
 */
using System;
using System.Net;
using SolarWinds.Common.SnmpNet.Voip;

namespace IPSLAMonitor
{
    public class IPSLADnsOperation : IPSLAOperation
    {
        private string mTargetAddressString;
        private IPAddress mNameServer;

        public IPSLADnsOperation()
        {
            mOpType = enumType.dns;
            mAdminType = (int)RttMonRttType.dns;
            mAdminProtocol = (int)RttMonProtocol.dnsAppl;
        }

        //
        // The name the router resolves.
        //
        public string TargetAddressString
        {
            get
            {
                return mTargetAddressString;
            }
            set
            {
                mTargetAddressString = value;
            }
        }

        //
        // The name server the router asks.
        //
        public string NameServer
        {
            get
            {
                if (mNameServer != null) return mNameServer.ToString();
                return "";
            }
            set
            {
                // Null or empty clears the server. Otherwise the first address
                // Dns.GetHostAddresses returns is kept, and a name that does not resolve throws
                // here, leaving the old value in place.
                mNameServer = (value != null && value.Length > 0) ? System.Net.Dns.GetHostAddresses(value)[0] : null;
            }
        }

        //
        // Create the OID for the name to resolve
        // "SetupTargetAddressString"
        //
        private OID SetupTargetAddressString()
        {
            // The operation's IndexValue ends the OID, so with IndexValue 5 this becomes
            // ...1.11.5.
            OID os = new OID("1.3.6.1.4.1.9.9.42.1.2.2.1.11." + IndexValue.ToString());
            os.ValueType = SolarWinds.Common.SnmpNet.Voip.ValueType.OctetString;
            os.Value = mTargetAddressString;
            return os;
        }

        //
        // Create the OID for the name server
        // "SetupNameServer"
        //
        private OID SetupNameServer()
        {
            OID os = new OID("1.3.6.1.4.1.9.9.42.1.2.2.1.12." + IndexValue.ToString());
            os.ValueType = SolarWinds.Common.SnmpNet.Voip.ValueType.OctetString;
            os.Value = IpAddressToOctetString(mNameServer);
            return os;
        }

        //
        // Configure the DNS type operation.
        //
        public override bool ConfigureOperationOnRouter()
        {
            Request req = this.GenerateBaseCreateRequest();

            req.OIDs.Add(this.SetupTargetAddressString());
            req.OIDs.Add(this.SetupNameServer());

            SetupSchedule(req);
            Agent agent = GetAgent();
            agent.Send(req);

            // Returns true whenever Send returns, so a failure reaches the caller only as an
            // exception.
            return true;
        }

        //
        // Return the name this operation resolves.
        //
        public override string GetTarget()
        {
            return mTargetAddressString;
        }
    }
}
