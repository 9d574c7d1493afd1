/*
 * Builds an SNMP create request that sets up an HTTP operation on the router. Besides the URL, it
 * always sends a fixed request kind of 1 and the version "1.0", so only the URL can be configured.
 * The three OIDs are added to the base create request, then the schedule is added and the request
 * is sent through the agent.
 */
using System;
using SolarWinds.Common.SnmpNet.Voip;

namespace IPSLAMonitor
{
    public class IPSLAHttpOperation : IPSLAOperation
    {
        private string mURL;

        public IPSLAHttpOperation()
        {
            // Fixes the operation's kind in the base fields before any request is built.
            mOpType = enumType.http;
            mAdminType = (int)RttMonRttType.http;
            mAdminProtocol = (int)RttMonProtocol.httpAppl;
        }

        public string URL
        {
            get
            {
                return mURL;
            }
            set
            {
                mURL = value;
            }
        }

        //
        // Create the OID for the URL to get
        // "SetupURL"
        //
        private OID SetupURL()
        {
            OID os = new OID("1.3.6.1.4.1.9.9.42.1.2.2.1.15." + IndexValue.ToString());
            os.ValueType = SolarWinds.Common.SnmpNet.Voip.ValueType.OctetString;
            // The URL is sent as stored, with no checks, and GetTarget returns the same string for
            // display.
            os.Value = mURL;
            return os;
        }

        //
        // The HTTP operation is a GET (httpGet 1).
        //
        private OID SetupOperation()
        {
            OID os = new OID("1.3.6.1.4.1.9.9.42.1.2.2.1.13." + IndexValue.ToString());
            os.ValueType = SolarWinds.Common.SnmpNet.Voip.ValueType.Integer32;
            os.Value = 1;
            return os;
        }

        //
        // The HTTP version of the request.
        //
        private OID SetupHTTPVersion()
        {
            OID os = new OID("1.3.6.1.4.1.9.9.42.1.2.2.1.14." + IndexValue.ToString());
            os.ValueType = SolarWinds.Common.SnmpNet.Voip.ValueType.OctetString;
            // The text is fixed, so every HTTP operation configured here uses version 1.0.
            os.Value = "1.0";
            return os;
        }

        //
        // Configure the HTTP type operation.
        //
        public override bool ConfigureOperationOnRouter()
        {
            Request req = this.GenerateBaseCreateRequest();

            req.OIDs.Add(this.SetupURL());
            req.OIDs.Add(this.SetupOperation());
            req.OIDs.Add(this.SetupHTTPVersion());

            SetupSchedule(req);
            Agent agent = GetAgent();
            agent.Send(req);

            // Returns true whenever Send returns, so any failure reaches the caller only as an
            // exception.
            return true;
        }

        //
        // Return the URL this operation gets.
        //
        public override string GetTarget()
        {
            return mURL;
        }
    }
}
