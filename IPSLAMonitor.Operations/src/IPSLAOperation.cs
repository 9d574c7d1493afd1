using System;
using System.Net;
using System.Collections.Generic;
using System.Xml.Serialization;
using SolarWinds.Common.SnmpNet.Voip;
using ValueType = SolarWinds.Common.SnmpNet.Voip.ValueType;

namespace IPSLAMonitor
{
    [XmlInclude(typeof(IPSLAIcmpEchoOperation))]
    [XmlInclude(typeof(IPSLADnsOperation))]
    [XmlInclude(typeof(IPSLAUdpEchoOperation))]
    [XmlInclude(typeof(IPSLATcpOperation))]
    [XmlInclude(typeof(IPSLAHttpOperation))]
    public abstract class IPSLAOperation : IDisposable
    {
        private IPAddress mHostIP;

        public enum enumType {
            dns,
            http,
            icmpEcho,
            udpEcho,
            tcp};

        public abstract bool ConfigureOperationOnRouter();
        public abstract string GetTarget();
        public string HostIPAddress 
        {
            get {
              if(mHostIP!=null)
                 return mHostIP.ToString();
              return "";
          }
            set {
              if(value!=null && value.Length>0) 
                   mHostIP = System.Net.Dns.GetHostAddresses(value)[0];
            }
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// This is replaced with a fresh Guid in the constructor. The Key setter throws on text
        /// that is not a Guid.
        /// </summary>
        private Guid mPrimaryKey = new Guid();
        public string Key { 
            get { return mPrimaryKey.ToString(); }
            set { mPrimaryKey = new Guid(value); }
        }

        private string mSnmpCommunity = "private";
        public string SNMPCommunity {
            get { return mSnmpCommunity; }
            set { mSnmpCommunity = value; }
        }

        /// <summary>
        /// New operations are created and started in a single set.
        /// </summary>
        protected int mState = (int)enumState.createAndGo;
        protected int mNdxVal = -1;
        protected int mStartTime = 1;
        /// <summary>
        /// The default lifetime is the largest int, so the operation keeps running. With a start
        /// time of 1 and a frequency of 300, it starts at once and runs every 5 minutes.
        /// </summary>
        protected int mLifeTime = int.MaxValue;
        protected int mFrequency = 300;
        protected int mSourcePort = -1;
        protected int mTos = -1;

        private OPStatus mOpStatus = OPStatus.ok;
        /// <summary>
        /// The lock is static, so all operations share it for their result and status fields.
        /// Refresh threads can update these while other code reads them.
        /// </summary>
        protected static Object locker = new object();

        public IPSLAOperation()
        {
            mPrimaryKey = Guid.NewGuid();
        }

        // 
        // The administration status of the operation.
        //
        // We want active by default and will set to destroy
        // when the operation is being removed.
        //
        //
        public int State
        {
            get {
                return mState;
            }
            set {
                mState = value;
            }

        }

        //
        // The name of the operation.
        //
        protected string mOpName;
        public string OperationName
        {
            get {
                return mOpName;
            }
            set {
                mOpName = value;
            }
        }

        //
        // The type of the IPSLA operation.
        //
        protected enumType mOpType;
        public enumType OperationType
        {
            get {
                return mOpType;
            }
            set {
                mOpType = value;
            }

        }

        //
        // Operation Index value
        //
        //
        public int IndexValue
        {
            get {
                return mNdxVal;
            }
            set {
                mNdxVal = value;
            }
        }
        

        //
        // The time the operation should begin.
        //
        //
        public int StartTime
        {
            get {
                return mStartTime;
            }
            set {
                mStartTime = value;
            }
        }

        // 
        // The LifeTime of the operation.
        //
        // 
        public int LifeTime
        {
            get {
                return mLifeTime;
            }
            set {
                mLifeTime = value;
            }
        }

        //
        // How often the operation runs on the router in seconds.
        //
        // 
        public int Frequency
        {
            get {
                return mFrequency;
            }
            set {
                mFrequency = value;
            }
        }

        //
        // Admin Type
        //
        //
        protected int mAdminType;
        public int AdminType
        {
            get {
                return mAdminType;
            }
            set {
                mAdminType = value;
            }
        }

        // 
        // Admin Protocol
        //
        //
        protected int mAdminProtocol;
        public int AdminProtocol
        {
            get {
                return mAdminProtocol;
            }
            set {
                mAdminProtocol = value;
            }
        }

        // 
        // Source ip address
        //
        //
        protected IPAddress mSourceAddress;
        public string SourceAddress
        {
            get {
                if (mSourceAddress != null) return mSourceAddress.ToString();
                return "";
            }
            set {
                // Empty input clears the source address, so it is left out of the create request.
                mSourceAddress = (value != null && value.Length > 0) ? System.Net.Dns.GetHostAddresses(value)[0] : null;
            }
        }

        //
        //  Source port
        //
        //
        public int SourcePort
        {
            get {
                return mSourcePort;
            }
            set {
                mSourcePort = value;
            }
        }

        //
        // Type of Service
        //
        //
        public int ToS
        {
            get {
                return mTos;
            }
            set {
                mTos = value;
            }
        }

        //
        // This is the Operation status, not the configuration operation
        //
        // This is used to track the validity of the operation on the router and
        // other related items.
        //
        //
        public OPStatus OperationStatus
        {
            get {
                lock (locker) { return mOpStatus; }
            }
            set {
                lock (locker) { mOpStatus = value; }
            }
        }

        //
        // Round Trip Time from IPSLA
        //
        private int mRttVal;
        public int RoundTripTime
        {
            get {
                lock (locker) { return mRttVal; }
            }
            set {
                lock (locker) { mRttVal = value; }
            }
        }

        //
        // Overall Operation Return value, in the CLI
        // we would see: 
        //     checkError
        //     corrupted
        //     none
        //     notDone,
        //     ok,
        //     operationNonExistent
        //     overThreshold
        //     timeout
        //
        //
        private RttResponseSense mOpResult;
        public RttResponseSense OperationResult
        {
            get {
                lock (locker) { return mOpResult; }
            }
            set {
                lock (locker) { mOpResult = value; }
            }
        }

        //
        // Error message generated from operation results.
        //
        //
        private string mErrMsg;
        public string Error
        {
            get {
                lock (locker) { return mErrMsg; }
            }
            set {
                lock (locker) { mErrMsg = value; }
            }
        }

        //
        // Create the OID for the operation name "SetOperationName" (description)
        //
        private OID SetupOperationName()
        {
            OID os = new OID("1.3.6.1.4.1.9.9.42.1.2.1.1.2." + IndexValue.ToString());
            os.ValueType = ValueType.OctetString;
            // This prefix has to match the name Validate compares against.
            os.Value = "SW_IpSla_FreeTool_" + OperationName;
            return os;
        }

        //
        // Create the OID for the status field for this operation.
        //
        // "SetOperationStatus"  (rttMonCtrlAdminStatus)
        //
        protected OID SetupOperationStatus()
        {
            OID os = new OID("1.3.6.1.4.1.9.9.42.1.2.1.1.9." + IndexValue.ToString());
            os.ValueType = ValueType.Integer32;
            os.Value = State;
            return os;
        }

        //
        // Create the OID for the type field for this operation.
        //
        // "SetupAdminType"
        //
        private OID SetupAdminType()
        {
            OID os = new OID("1.3.6.1.4.1.9.9.42.1.2.1.1.4." + IndexValue.ToString());
            os.ValueType = ValueType.Integer32;
            os.Value = AdminType;
            return os;
        }

        //
        // Create the OID for generating config
        //
        // (rttMonSchedulingNvgen)
        //
        //
        private OID SetupNvgen()
        {
            OID os = new OID("1.3.6.1.4.1.9.9.42.1.2.1.1.10." + IndexValue.ToString());
            os.ValueType = ValueType.Integer32;
            os.Value = (int)TruthValue.TRUE;
            return os;
        }

        //
        // Convert a IP Address string (ie "127.0.0.1") to octet encoding.
        //
        //
        protected static byte[] IpAddressToOctetString(IPAddress ipAddress)
        {
            return ipAddress.GetAddressBytes();
        }

        //
        // Create the OID for the source address for the operation.
        // "SetupSourceAddress"  (rttMonEchoAdminSourceAddress)
        // 
        //
        private OID SetupSourceAddress()
        {
            OID os = new OID("1.3.6.1.4.1.9.9.42.1.2.2.1.6." + IndexValue.ToString());
            os.ValueType = ValueType.OctetString;
            os.Value = IpAddressToOctetString(mSourceAddress);
            return os;
        }

        //
        //  Create the OID Admin Protocol
        // "SetupAdminProtocol"
        //      
        private OID SetupAdminProtocol()
        {
            OID os = new OID("1.3.6.1.4.1.9.9.42.1.2.2.1.1." + IndexValue.ToString());
            os.ValueType = ValueType.Integer32;
            os.Value = AdminProtocol;
            return os;
        }

        //
        // Create the OID of the Source Port
        // "SetupSourcePort"
        //
        private OID SetupSourcePort()
        {
            OID os = new OID("1.3.6.1.4.1.9.9.42.1.2.2.1.7." + IndexValue.ToString());
            os.ValueType = ValueType.Integer32;
            os.Value = mSourcePort;
            return os;
        }

        //
        // Create the OID for the Type of Service bits
        // 
        // "SetupTos"  (rttMonEchoAdminTOS)
        //
        private OID SetupTos()
        {
            OID os = new OID("1.3.6.1.4.1.9.9.42.1.2.2.1.9." + IndexValue.ToString());
            os.ValueType = ValueType.Integer32;
            os.Value = mTos;
            return os;
        }

        //
        // Create the OID for the start time of the operation
        //
        //
        protected OID SetupStartTime()
        {
            OID os = new OID("1.3.6.1.4.1.9.9.42.1.2.5.1.2." + IndexValue.ToString());
            os.ValueType = ValueType.TimeTicks;
            os.Value = StartTime;
            return os;
        }

        //
        // Create the OID for the lifetime of the operation
        //
        //
        protected OID SetupLifetime()
        {
            OID os = new OID("1.3.6.1.4.1.9.9.42.1.2.5.1.1." + IndexValue.ToString());
            os.ValueType = ValueType.Integer32;
            os.Value = LifeTime;
            return os;
        }

        //
        // Create the OID for the Frequency to run the operation.
        // "SetupFrequency" (rttMonScheduleAdminRttFrequency)
        //
        //
        protected OID SetupFrequency()
        {
            OID os = new OID("1.3.6.1.4.1.9.9.42.1.2.1.1.6." + IndexValue.ToString());
            os.ValueType = ValueType.Integer32;
            os.Value = Frequency;
            return os;
        }

        //
        // Standard schedule we use from the application.
        //
        // This sets the SnmpSet Request to run an operation once
        // for the Life of the operation using a set frequency.
        //
        //
        protected void SetupSchedule(Request req)
        {
            req.OIDs.Add(SetupOperationStatus());
            req.OIDs.Add(SetupStartTime());
            req.OIDs.Add(SetupLifetime());
            req.OIDs.Add(SetupFrequency());
        }

        //
        // Find the next empty Index on the router.
        //

        private int FindEmptyIndex()
        {
            return GenerateUnusedNumber();
        }

        //
        // Base Create Request for all operations.
        //
        // 1. We add the Administration Type element.
        // 2. Operation Name
        // 3. Admin Protocol
        // 4. Source Address
        // 5. Source Port
        // 6. Type of Service Bits
        // 7. Nvgen
        //
        protected Request GenerateBaseCreateRequest()
        {
            Request req = new Request(RequestType.Set);

            // A value of -1 means no slot is assigned yet, so one is looked up on the router. The
            // set OIDs below all end in this index, so it must be fixed before they are built.
            if (IndexValue == -1)
            {
                IndexValue = FindEmptyIndex();
            }

            req.OIDs.Add(SetupAdminType());
            req.OIDs.Add(SetupOperationName());
            req.OIDs.Add(SetupAdminProtocol());

            // Source address, port and ToS are sent only when set. Their defaults of null and -1
            // leave the router's own values in place.
            if (mSourceAddress != null)
                req.OIDs.Add(SetupSourceAddress());

            if (mSourcePort != -1)
                req.OIDs.Add(SetupSourcePort());
                
            if (mTos != -1)
                req.OIDs.Add(SetupTos());

            req.OIDs.Add(SetupNvgen());

            return req;
        }

        //
        // Default agent
        // 
        //
        public Agent GetAgent()
        {
            return GetAgent("Config");
        }

        //
        // Get the specific Agent.
        //
        //
        protected Agent GetAgent(string agentType)
        {
            return SNMPHelper.GetAgent(agentType, this);
        }

        //
        // Find the next empty operation number on the router
        //
        //
        protected int GenerateUnusedNumber()
        {
            List<int> numbers = GetOperationNumbers();

            // hmm, it didn't find anything so return 1
            if (numbers.Count == 0) return 1;

            numbers.Sort();

            // The new number is one past the highest in use, not the first gap. For operations 3,
            // 7 and 12 this gives 13.
            return numbers[numbers.Count - 1] + 1;

        }

        //
        // Get the list of operations on the device.
        //
        //
        public List<int> GetOperationNumbers()
        {
            Agent agent = GetAgent();
            List<int> result = new List<int>();
            
            agent.MaxReps = 50;
            OID oid = new OID("1.3.6.1.4.1.9.9.42.1.2.1.1.9");
            oid.Value = null;
            oid.ValueType = ValueType.NULL;

            Request request = new Request(RequestType.GetNext);
            request.OIDs.Add(oid);

            Response response;

            while(true) {
              // Each GetNext reply holds the next instance after the OID sent, so the loop walks
              // the status column one row at a time until it leaves the column.
              response = agent.Send(request);

              if (response.OIDs.Count == 0)
                  break;

              foreach (OID o in response.OIDs)
              {
                  // A returned OID outside the status column means the walk has passed the last
                  // operation, so the numbers gathered so far are final.
                  if ((o.OIDString + ".").StartsWith("1.3.6.1.4.1.9.9.42.1.2.1.1.9."))
                 {
                     int[] numbers = GetNumbersFromOid(o.OIDString);
                     result.Add(numbers[numbers.Length - 1]);
                  }
                 else
                      return result;
             }

            // The next request starts from the last OID returned, which moves the walk forward.
            // Resending the same OID would return the same row forever.
            string newOid = response.OIDs[response.OIDs.Count - 1].OIDString;

            /* Set up next request */
            request.OIDs.Clear();

            OID oid2 = new OID(newOid); 
            oid2.Value = null;
            oid2.ValueType = ValueType.NULL;

            request.OIDs.Add(oid2);
          }
            return result;
        }

        //
        // Convert a string value of an oid into an array of ints
        // suitable for indexing.
        //
        //
        public int[] GetNumbersFromOid(string oid)
        {
          if (oid != null)
          {
              string[] nums = oid.Split('.');
              int count = nums.Length;

              int[] valArr = new int[count];

              for (int i = 0; i < count; ++i)
              {
                  valArr[i] = int.Parse(nums[i]);
              }

              return valArr;
          }

          return null;

        }

        //
        // Destroy the operation on the router.
        //
        //
        public bool RemoveOperationFromRouter()
        {
            Request req = new Request(RequestType.Set);
            OID os = new OID("1.3.6.1.4.1.9.9.42.1.2.1.1.9." + IndexValue.ToString());
            os.ValueType = ValueType.Integer32;
            os.Value = (int) enumState.destroy;
            req.OIDs.Add(os);
            
            Agent agent = GetAgent();

            agent.Send(req);

            // Resetting to -1 makes the next configure look up a fresh slot instead of reusing the
            // destroyed one. Validate then sends nothing and returns the stored result, so that
            // is cleared too.
            IndexValue = -1;
            mbValid = false;

            return true;
        }
        
        //
        // Update the operation on the router
        // 
        //
        public virtual bool UpdateOperation()
        {
            // The row is destroyed and then created again, so an update may land in a different
            // index.
            this.RemoveOperationFromRouter();
            return ConfigureOperationOnRouter();
        }

        //
        // Validate if operation is still on the Router.
        //
        //
        public bool mbValid;


        //
        // This verify the operation is still being tracked on the router.
        // 
        //
        public virtual bool Validate()
        {
             try
             {
                 // With no index above zero, nothing is sent and the last stored result is
                 // returned, which starts as false.
                 if (mNdxVal > 0)
                 {
                     Request req = new Request(RequestType.Get);
                     OID oid = new OID("1.3.6.1.4.1.9.9.42.1.2.1.1.2." + IndexValue.ToString());
                     string opName = "SW_IpSla_FreeTool_" + OperationName;
                     req.OIDs.Add(oid);

                     Agent agent = GetAgent();

                     Response response = agent.Send(req);

                     if (response.OIDs[0].ValueType == ValueType.OctetString)
                     {
                         string value = (string)response.OIDs[0].Value;
                         // The operation counts as present only if the name read back matches the
                         // prefixed name written at creation. A slot reused by another operation
                         // fails this check.
                         mbValid = (value == opName);
                     }
                     else
                     {
                         mbValid = false;
                     }
                 }
             }
            catch(Exception)
             {
                 mbValid = false;
             }

             return mbValid;

        }

        //
        // Read the latest result and round trip time of the operation from the Router.
        //
        //
        public virtual bool RefreshResults()
        {
            Request req = new Request(RequestType.Get);
            req.OIDs.Add(new OID("1.3.6.1.4.1.9.9.42.1.2.10.1.2." + IndexValue));
            req.OIDs.Add(new OID("1.3.6.1.4.1.9.9.42.1.2.10.1.1." + IndexValue));

            Agent agent = GetAgent("IpSla");

            Response response = null;
            try
            {
                response = agent.Send(req);
            } 
            catch(Exception re)
            {
                // An exception from the send is stored as the error text and marks the operation
                // failed, so monitoring keeps running.
                this.Error = re.Message;
                this.OperationStatus = OPStatus.failed;
                return false;
            }

            Error = "";
            if (response.OIDs.Count > 0)
            {
                // We have a response, but the result shows
                // the operation is non existent so we return
                // false
                if (response.OIDs[0].ValueType == ValueType.NoSuchInstance)
                {
                    this.Error = "This operation does not exist on the router.";
                    this.OperationStatus = OPStatus.nonexistent;
                    this.OperationResult = RttResponseSense.operationNonExistent;
                    return false;
                }

                foreach (OID o in response.OIDs)
                {
                    if (o.OIDString.StartsWith("1.3.6.1.4.1.9.9.42.1.2.10.1.2"))
                    {
                      int result;
                      // A value that does not parse as a number is recorded as corrupted rather
                      // than throwing.
                      this.OperationResult = int.TryParse((string) o.Value, out result) ? (RttResponseSense) result : RttResponseSense.corrupted;
                    }

                    // The round-trip time is stored only while the result is ok. This depends on
                    // the result OID coming before the time OID in the reply, as it does in the
                    // request.
                    if (this.OperationResult == RttResponseSense.ok)
                    {
                        if (o.OIDString.StartsWith("1.3.6.1.4.1.9.9.42.1.2.10.1.1"))
                        {
                            int result = 0;
                            this.RoundTripTime = int.TryParse((string) o.Value, out result) ? result : 0;
                        }
                    }
                }
            }

            return true;
        }

        public void RefreshThreadProc(Object state)
        {
            this.RefreshResults();
        }
    }
}
