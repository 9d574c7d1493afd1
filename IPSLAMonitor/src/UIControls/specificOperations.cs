using System;
namespace IPSLAMonitor.UIControls {
    /// <summary>
    /// UI class for UDP Echo operation
    /// </summary>
    public class UDPEchoOperation : BaseOperation {
        public UDPEchoOperation(IPSLAUdpEchoOperation op) : base(op) {}

        #region (public) property overrides
        /// <summary>
        /// UDP and ICMP echo share the EchoRTT limits, so changing either setting changes both
        /// operation types.
        /// </summary>
        public override int WarnThreshold {
            get { return settings.Default.EchoRTT_Warn; }
        }

        public override int CriticalThreshold {
            get { return settings.Default.EchoRTT_Critical; }
        }
        #endregion

        #region (private) methods
        #endregion
    }

    /// <summary>
    /// UI class for ICMP Echo operation
    /// </summary>
    public class ICMPEchoOperation : BaseOperation {
        public ICMPEchoOperation(IPSLAIcmpEchoOperation op) : base(op) { }

        #region (public) property overrides
        public override int WarnThreshold {
            get { return settings.Default.EchoRTT_Warn; }
        }

        public override int CriticalThreshold {
            get { return settings.Default.EchoRTT_Critical; }
        }
        #endregion

        #region (private) methods
        #endregion
    }

    /// <summary>
    /// UI class for TCP Connect operation
    /// </summary>
    public class TCPConnectOperation : BaseOperation {
        public TCPConnectOperation(IPSLATcpOperation op) : base(op) { }

        #region (public) property overrides
        /// <summary>
        /// Read from settings on every access, so a changed setting applies on the next read.
        /// </summary>
        public override int WarnThreshold {
            get { return settings.Default.TCPConnect_Warn; }
        }

        public override int CriticalThreshold {
            get { return settings.Default.TCPConnect_Crit; }
        }
        #endregion

        #region (private) methods
        #endregion
    }

    /// <summary>
    /// UI class for DNS Resolution operation
    /// </summary>
    public class DNSResolutionOperation : BaseOperation {
        public DNSResolutionOperation(IPSLADnsOperation op) : base(op) { }

        #region (public) property overrides
        public override int WarnThreshold {
            get { return settings.Default.DNSResolutionTime_Warn; }
        }

        public override int CriticalThreshold {
            get { return settings.Default.DNSResolutionTime_Crit; }
        }
        #endregion

        #region (private) methods
        /// <summary>
        /// Additional setup for the UI that is DNS resolution specific
        /// </summary>
        protected override void SetupAdditionalParameters(IPSLAOperation op) {
            // op must be an IPSLADnsOperation; for any other type the as cast gives null and
            // reading NameServer throws.
            IPSLADnsOperation dnsOp = op as IPSLADnsOperation;

            //additional items to be display in details popup
            this._itemNameServer = new InfoItem();
            this._itemNameServer.Description =
                String.Format("Name Server: {0}", dnsOp.NameServer);
            // The name server item is added to the details popup only here.
            this.Add(this._itemNameServer);
        }

        /// <summary>
        /// Additional data to update the UI with
        /// </summary>
        protected override void UpdateAdditionalParameters(IPSLAOperation op) {
            // Only rewrites the description of the item made in SetupAdditionalParameters, so it
            // must run after that method has created _itemNameServer, and it never adds a second
            // item.
            IPSLADnsOperation dnsOp = op as IPSLADnsOperation;

            //additional items to be display in details popup
            this._itemNameServer.Description =
                String.Format("Name Server: {0}", dnsOp.NameServer);
        }

        /// <summary>
        /// Stays null until SetupAdditionalParameters runs.
        /// </summary>
        private InfoItem _itemNameServer;

        #endregion
    }

    /// <summary>
    /// UI class for HTTP operation
    /// </summary>
    public class HTTPOperation : BaseOperation {
        public HTTPOperation(IPSLAHttpOperation op) : base(op) { }

        #region (public) property overrides
        public override int WarnThreshold {
            get { return settings.Default.HTTP_Warn; }
        }

        public override int CriticalThreshold {
            get { return settings.Default.HTTP_Crit; }
        }
        #endregion
    }
}
