using System;
using System.Net;
using SolarWinds.Common.SnmpNet.Voip;

namespace IPSLAMonitor
{
    public class IPSLATcpOperation : IPSLAOperation
    {
        private IPAddress mTargetAddress;
        private int mTargetPort;

        public IPSLATcpOperation()
  {
      mOpType = enumType.tcp;
            mAdminType = (int)RttMonRttType.tcpConnect;
            mAdminProtocol = (int)RttMonProtocol.ipTcpConn;
  }

        public string TargetAddress
        {
            get
            {
                // This throws if no target has been set yet.
                return mTargetAddress.ToString();
            }
            set
            {
                // Only the first resolved address is kept. A name that resolves to nothing throws
                // here.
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
        // Create the OID for the target address of the TCP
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
        // Create the OID for the target port of the TCP
        // "SetupTargetPort"
        //
        private OID SetupTargetPort()
        {
            OID os = new OID("1.3.6.1.4.1.9.9.42.1.2.2.1.5." + IndexValue.ToString());
            os.ValueType = SolarWinds.Common.SnmpNet.Voip.ValueType.Integer32;
            os.Value = mTargetPort;
            return os;
        }

        //
        // Enable the IPSLA control
        //
        //
        private OID SetupControlEnable()
        {
            OID os = new OID("1.3.6.1.4.1.9.9.42.1.2.2.1.8." + IndexValue.ToString());
            os.ValueType = SolarWinds.Common.SnmpNet.Voip.ValueType.Integer32;
            // A TruthValue: 1 (true) enables the control, and 2 (false) would disable it.
            os.Value = (int)TruthValue.TRUE;   // this will never change, if 1 it's on, if 2 it's off
            return os;
        }



        //
        // Configure the TCP type operation.
        //
        //
        public override bool ConfigureOperationOnRouter()
        {
            // Create the basic SnmpSet Request
            Request req = this.GenerateBaseCreateRequest();

            // Insert the specific operation type
            req.OIDs.Add(this.SetupTargetAddress());
            req.OIDs.Add(this.SetupTargetPort());

            // Turn the operation on.
            // True is enable, this will never change so
            // it's safe to put it here.
            // (the possible values are 1 - enabled, 2 - disabled)
            req.OIDs.Add(this.SetupControlEnable());

            // Finally set the schedule
            // the OperationState() for active,
            // the OperationStartTime() for immediate,
            // the OperationLifeTime() for eternity
            // the OperationFrequency() for every 5 minutes.
            SetupSchedule(req);
            Agent agent = GetAgent();
            agent.Send(req);

            return true;

        }

        //
        // Return the Address/port pair for this tcp operation.
        //
        //
        public override string GetTarget()
        {
            return mTargetAddress + ":" + mTargetPort.ToString();
        }

    }
}
