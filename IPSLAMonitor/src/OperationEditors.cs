/*
 * Builds the editing panels, one for each kind of operation. A shared base lays out one label and
 * text box per field name, in rows 26 pixels apart. Each subclass checks its boxes and copies them
 * to or from its own operation type. UpdateOperation checks that every box is filled, then
 * resolves host names, parses ports or checks the URL. It marks a box through SetError and returns
 * false at the first failure, and writes the trimmed texts to the operation only when every check
 * passes.
 */
using System;
using System.Net;
using System.Windows.Forms;

namespace IPSLAMonitor
{
    /// <summary>
    /// An editor with one labelled text box for each field its type of operation needs.
    /// </summary>
    internal class FieldsEditor : IPSLAUserControl
    {
        /// <summary>
        /// One box per label, in the order the labels were passed; subclasses index them by that
        /// order.
        /// </summary>
        internal TextBox[] boxes;

        protected FieldsEditor(params string[] labels)
        {
            boxes = new TextBox[labels.Length];
            // Row i sits at y = i*26. For two fields the boxes sit at 0 and 26, and the labels at
            // 3 and 29, lowered 3 px to line up with the box text, with each box starting at x
            // 115, past the 110-wide label.
            for (int i = 0; i < labels.Length; i++)
            {
                Label label = new Label();
                label.Text = labels[i];
                label.Location = new System.Drawing.Point(0, 3 + i * 26);
                label.Size = new System.Drawing.Size(110, 20);
                boxes[i] = new TextBox();
                boxes[i].Location = new System.Drawing.Point(115, i * 26);
                boxes[i].Size = new System.Drawing.Size(250, 20);
                Controls.Add(label);
                Controls.Add(boxes[i]);
            }
            // One 26 px row per field, so a two-field editor is 390 x 52.
            Size = new System.Drawing.Size(390, labels.Length * 26);
        }

        /// <summary>
        /// Clears the earlier marks, then marks each empty box; true when all are filled.
        /// </summary>
        protected bool CheckFilled()
        {
            errorProvider1.Clear();
            // Reset first, so that marks from an earlier check do not decide this result.
            mErrState = false;
            foreach (TextBox box in boxes)
            {
                // Text of only spaces counts as empty because it is trimmed, and every empty box
                // is marked, not just the first.
                if (box.Text.Trim().Length == 0)
                    SetError(box, "This field is required.");
            }
            return !mErrState;
        }

        /// <summary>
        /// True when the box holds a name or address that resolves; else the box is marked.
        /// </summary>
        protected bool CheckResolves(TextBox box)
        {
            try
            {
                // The addresses are discarded; only whether the lookup throws matters. An IP
                // address in text form passes without a query, and a name blocks until the
                // resolver answers.
                Dns.GetHostAddresses(box.Text.Trim());
                return true;
            }
            catch (Exception)
            {
                SetError(box, "This name or address does not resolve.");
                return false;
            }
        }
    }

    internal class IcmpEchoEditor : FieldsEditor
    {
        public IcmpEchoEditor() : base("Target:") { }

        public override bool UpdateOperation(ref IPSLAOperation op)
        {
            // The || stops at the first failing check, so an empty box is never looked up.
            if (!CheckFilled() || !CheckResolves(boxes[0]))
                return false;
            ((IPSLAIcmpEchoOperation)op).TargetAddress = boxes[0].Text.Trim();
            return true;
        }

        public override void SetOperation(IPSLAOperation op)
        {
            // The cast throws unless op is an ICMP echo operation, so each editor must be given
            // its own operation type.
            boxes[0].Text = ((IPSLAIcmpEchoOperation)op).TargetAddress;
        }
    }

    internal class UdpEchoEditor : FieldsEditor
    {
        public UdpEchoEditor() : base("Target:", "Port:") { }

        public override bool UpdateOperation(ref IPSLAOperation op)
        {
            // The port is checked only after the target resolves; GetPort is called again below
            // for the value to store.
            if (!CheckFilled() || !CheckResolves(boxes[0]) || GetPort(boxes[1]) == -1)
                return false;
            IPSLAUdpEchoOperation udp = (IPSLAUdpEchoOperation)op;
            udp.TargetAddress = boxes[0].Text.Trim();
            udp.TargetPort = GetPort(boxes[1]);
            return true;
        }

        public override void SetOperation(IPSLAOperation op)
        {
            IPSLAUdpEchoOperation udp = (IPSLAUdpEchoOperation)op;
            boxes[0].Text = udp.TargetAddress;
            boxes[1].Text = udp.TargetPort.ToString();
        }
    }

    internal class TcpConnectEditor : FieldsEditor
    {
        public TcpConnectEditor() : base("Target:", "Port:") { }

        public override bool UpdateOperation(ref IPSLAOperation op)
        {
            if (!CheckFilled() || !CheckResolves(boxes[0]) || GetPort(boxes[1]) == -1)
                return false;
            IPSLATcpOperation tcp = (IPSLATcpOperation)op;
            tcp.TargetAddress = boxes[0].Text.Trim();
            tcp.TargetPort = GetPort(boxes[1]);
            return true;
        }

        public override void SetOperation(IPSLAOperation op)
        {
            IPSLATcpOperation tcp = (IPSLATcpOperation)op;
            boxes[0].Text = tcp.TargetAddress;
            boxes[1].Text = tcp.TargetPort.ToString();
        }
    }

    internal class DnsEditor : FieldsEditor
    {
        public DnsEditor() : base("Name to resolve:", "Name server:") { }

        public override bool UpdateOperation(ref IPSLAOperation op)
        {
            // Only the name server must resolve; the name to resolve is stored as typed, trimmed.
            if (!CheckFilled() || !CheckResolves(boxes[1]))
                return false;
            IPSLADnsOperation dns = (IPSLADnsOperation)op;
            dns.TargetAddressString = boxes[0].Text.Trim();
            dns.NameServer = boxes[1].Text.Trim();
            return true;
        }

        public override void SetOperation(IPSLAOperation op)
        {
            IPSLADnsOperation dns = (IPSLADnsOperation)op;
            boxes[0].Text = dns.TargetAddressString;
            boxes[1].Text = dns.NameServer;
        }
    }

    internal class HttpEditor : FieldsEditor
    {
        public HttpEditor() : base("URL:") { }

        public override bool UpdateOperation(ref IPSLAOperation op)
        {
            if (!CheckFilled())
                return false;
            Uri url;
            // Relative text and any scheme other than http or https, such as ftp, are rejected
            // here.
            if (!Uri.TryCreate(boxes[0].Text.Trim(), UriKind.Absolute, out url) || (url.Scheme != Uri.UriSchemeHttp && url.Scheme != Uri.UriSchemeHttps))
            {
                SetError(boxes[0], "Enter a URL that starts with http:// or https://.");
                return false;
            }
            ((IPSLAHttpOperation)op).URL = boxes[0].Text.Trim();
            return true;
        }

        public override void SetOperation(IPSLAOperation op)
        {
            boxes[0].Text = ((IPSLAHttpOperation)op).URL;
        }
    }
}
