/*
 * Defines the integer codes for IP SLA monitoring: probe protocols, operation types, response
 * outcomes, the SNMP TruthValue and RowStatus encodings, and a local tracking status. Most members
 * carry explicit numbers, so integer casts map to names by value.
 */
namespace IPSLAMonitor
{
    public enum RttMonProtocol
    {
        /// <summary>
        /// Numbering starts at 1 with no zero member, so default(RttMonProtocol) is 0, which
        /// matches no named value.
        /// </summary>
        notApplicable= 1,
        ipIcmpEcho=2,
        ipUdpEchoAppl=3,
        snaRUEcho=4,
        snaLU0EchoAppl=5,
        snaLU2EchoAppl=6,
        snaLU62Echo=7,
        snaLU62EchoAppl=8,
        appleTalkEcho=9,
        appleTalkEchoAppl=10,
        decNetEcho=11,
        decNetEchoAppl=12,
        ipxEcho=13,
        ipxEchoAppl=14,
        isoClnsEcho=15,
        isoClnsEchoAppl=16,
        vinesEcho=17,
        vinesEchoAppl=18,
        xnsEcho=19,
        xnsEchoAppl=20,
        apolloEcho=21,
        apolloEchoAppl=22,
        netbiosEchoAppl=23,
        ipTcpConn=24,
        httpAppl=25,
        dnsAppl=26,
        jitterAppl=27,
        dlswAppl=28,
        dhcpAppl=29,
        ftpAppl=30,
        mplsLspPingAppl=31,
        voipAppl=32,
        rtpAppl=33,
        icmpJitterAppl=34
    }
    public enum RttMonRttType
    {
        /// <summary>
        /// Values are explicit, so renumbering would change which name a given integer casts to.
        /// </summary>
        echo = 1,
        pathEcho = 2,
        fileIO = 3,
        script = 4,
        udpEcho = 5,
        tcpConnect = 6,
        http = 7,
        dns = 8,
        jitter = 9,
        dlsw = 10,
        dhcp = 11,
        ftp = 12,
        voip = 13,
        rtp = 14,
        lspGroup = 15,
        icmpjitter = 16,
        lspPing = 17,
        lspTrace = 18
    }
    public enum RttResponseSense
    {
        /// <summary>
        /// Because other is 0, an uninitialised RttResponseSense reads as other rather than ok.
        /// </summary>
        other = 0,
        ok = 1,
        disconnected = 2,
        overThreshold = 3,
        timeout = 4,
        busy = 5,
        notConnected = 6,
        dropped = 7,
        sequenceError = 8,
        verifyError = 9,
        applicationSpecific = 10,
        dnsServerTimeout = 11,
        tcpConnectTimeout = 12,
        httpTransactionTimeout = 13,
        dnsQueryError = 14,
        httpError = 15,
        error = 16,
        mplsLspEchoTxError = 17,
        mplsLspUnreachable = 18,
        mplsLspMalformedReq = 19,
        mplsLspReachButNotFEC = 20,
        operationNonExistent = 21,
        // Not sent by routers: RefreshResults records a result that does not parse as a number.
        corrupted = 100
    }
    public enum TruthValue
    {
      /// <summary>
      /// This follows the SNMP TruthValue encoding, where FALSE is 2 rather than 0, so a default
      /// TruthValue of 0 is neither member.
      /// </summary>
      TRUE=1,
      FALSE=2
    }
    /// <summary>
    /// RowStatus values of rttMonCtrlAdminStatus.
    /// </summary>
    public enum enumState
    {
        /// <summary>
        /// Only two RowStatus codes are defined: 4 creates and activates a row in one step, and 6
        /// deletes it.
        /// </summary>
        createAndGo = 4,
        destroy = 6
    }
    /// <summary>
    /// Whether an operation is still tracked on the router, as far as the program knows.
    /// </summary>
    public enum OPStatus
    {
        /// <summary>
        /// These are implicitly numbered 0 to 2, so ok is the default value.
        /// </summary>
        ok,
        failed,
        nonexistent
    }

}
