/*
 * Sets up an ICMP echo operation on the router. The target name is resolved locally to one
 * address. ConfigureOperationOnRouter adds that address as an octet-string OID to the base create
 * request, then adds the schedule and sends it.
 */
using System;
using System.Net;
using SolarWinds.Common.SnmpNet.Voip;

namespace IPSLAMonitor
{
    public class IPSLAIcmpEchoOperation : IPSLAOperation
    {
        private IPAddress mTargetAddress;

        public IPSLAIcmpEchoOperation()
        {
            mOpType = enumType.icmpEcho;
            mAdminType = (int)RttMonRttType.echo;
            mAdminProtocol = (int)RttMonProtocol.ipIcmpEcho;
        }

        public string TargetAddress
        {
            get
            {
                return mTargetAddress.ToString();
            }
            set
            {
                // Keeps only the first address returned, and a name that does not resolve throws
                // and leaves the old target in place.
                mTargetAddress = System.Net.Dns.GetHostAddresses(value)[0];
            }
        }

        //
        // Create the OID for the target address of the echo
        // "SetupTargetAddress"
        //
        private OID SetupTargetAddress()
        {
            OID os = new OID("1.3.6.1.4.1.9.9.42.1.2.2.1.2." + IndexValue.ToString());
            os.ValueType = SolarWinds.Common.SnmpNet.Voip.ValueType.OctetString;
            os.Value = IpAddressToOctetString(mTargetAddress);
            return os;
        }

        //
        // Configure the ICMP echo type operation.
        //
        public override bool ConfigureOperationOnRouter()
        {
            Request req = this.GenerateBaseCreateRequest();

            req.OIDs.Add(this.SetupTargetAddress());

            SetupSchedule(req);
            Agent agent = GetAgent();
            agent.Send(req);

            // Returns true whenever Send returns, so failures come back only as exceptions.
            return true;
        }

        //
        // Return the address this echo is sent to.
        //
        public override string GetTarget()
        {
            // TargetAddress must be set first, because before that the field is null and ToString
            // throws.
            return mTargetAddress.ToString();
        }
    }
}
