/*
 * Five BaseOperationType subclasses whose only code sets the title shown on the panel, such as
 * "UDP Echo" or "HTTP". All other behaviour comes from BaseOperationType, so a new kind of
 * operation needs only another subclass like these.
 */
namespace IPSLAMonitor.UIControls
{
    /// <summary>
    /// The panels MainForm shows, one for each type of operation.
    /// </summary>
    public class UDPEchoOperationType : BaseOperationType
    {
        public UDPEchoOperationType()
        {
            Title = "UDP Echo";
        }
    }

    public class ICMPEchoOperationType : BaseOperationType
    {
        public ICMPEchoOperationType()
        {
            Title = "ICMP Echo";
        }
    }

    public class TCPConnectOperationType : BaseOperationType
    {
        public TCPConnectOperationType()
        {
            Title = "TCP Connect";
        }
    }

    public class DNSResolutionOperationType : BaseOperationType
    {
        public DNSResolutionOperationType()
        {
            Title = "DNS Resolution";
        }
    }

    public class HTTPOperationType : BaseOperationType
    {
        public HTTPOperationType()
        {
            Title = "HTTP";
        }
    }
}
