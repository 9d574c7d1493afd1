/*
 * Keeps one shared SNMP controller, set up once with the named agents "IpSla" and "Config", and
 * returns an agent for an operation's host and community string.
 */
using System;
using SolarWinds.Common.SnmpNet.Voip;

namespace IPSLAMonitor
{
    public static class SNMPHelper {
        private static Controller mCtrl;

        static SNMPHelper()
        {
            mCtrl = new Controller(2);
            mCtrl.Add("IpSla", 16);
            mCtrl.Add("Config", 5);
        }

        public static void Flush()
        {
            mCtrl.Dispose();
        }

        public static Agent GetAgent(string agentType, IPSLAOperation op)
        {
            // Both community arguments get the operation's single SNMPCommunity value, which
            // defaults to "private".
            Agent a = mCtrl.GetNamedSnmpAgent(agentType, op.HostIPAddress, op.SNMPCommunity, op.SNMPCommunity);
            a.Version = 2;
            a.Port = 161;
            return a;
        }
    }
}
