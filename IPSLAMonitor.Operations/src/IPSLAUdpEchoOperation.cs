/*
 * Sets up a UDP echo operation on the router from a target address and port. The name is resolved
 * locally to its first address. ConfigureOperationOnRouter adds the address as an octet string and
 * the port as an Integer32 to the base create request, then adds the schedule and sends it.
 * GetTarget joins the address and port for display.
 */
using System;
using System.Net;
using SolarWinds.Common.SnmpNet.Voip;

namespace IPSLAMonitor
{
    public class IPSLAUdpEchoOperation : IPSLAOperation
    {
        private IPAddress mTargetAddress;
        /// <summary>
        /// Not range-checked anywhere here, so whatever int is set is sent as it is.
        /// </summary>
        private int mTargetPort;

        public IPSLAUdpEchoOperation()
        {
            mOpType = enumType.udpEcho;
            mAdminType = (int)RttMonRttType.udpEcho;
            mAdminProtocol = (int)RttMonProtocol.ipUdpEchoAppl;
        }

        public string TargetAddress
        {
            get
            {
                return mTargetAddress.ToString();
            }
            set
            {
                // Keeps only the first resolved address, and a name that does not resolve throws
                // and keeps the previous address.
                mTargetAddress = System.Net.Dns.GetHostAddresses(value)[0];
            }
        }

        public int TargetPort
        {
            get
            {
                return mTargetPort;
            }
            set
            {
                mTargetPort = value;
            }
        }

        //
        // Create the OID for the target address of the UDP echo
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
        // Create the OID for the target port of the UDP echo
        // "SetupTargetPort"
        //
        private OID SetupTargetPort()
        {
            // Ends in the same IndexValue suffix as the address OID built above.
            OID os = new OID("1.3.6.1.4.1.9.9.42.1.2.2.1.5." + IndexValue.ToString());
            os.ValueType = SolarWinds.Common.SnmpNet.Voip.ValueType.Integer32;
            os.Value = mTargetPort;
            return os;
        }

        //
        // Configure the UDP echo type operation.
        //
        public override bool ConfigureOperationOnRouter()
        {
            Request req = this.GenerateBaseCreateRequest();

            req.OIDs.Add(this.SetupTargetAddress());
            req.OIDs.Add(this.SetupTargetPort());

            SetupSchedule(req);
            Agent agent = GetAgent();
            agent.Send(req);

            return true;
        }

        //
        // Return the Address/port pair for this UDP echo.
        //
        public override string GetTarget()
        {
            // With port 7 this gives the address text followed by ":7", and the address must have
            // been set first or this throws.
            return mTargetAddress + ":" + mTargetPort.ToString();
        }
    }
}
