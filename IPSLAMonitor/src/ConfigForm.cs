using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace IPSLAMonitor
{
    /// <summary>
    /// Edits the router's address and the window's transparency, and the router's operations: they
    /// are added, changed and removed on the router at once, and kept in the operations file. OK saves
    /// the address and transparency and marks the settings initialized; Cancel leaves those unchanged.
    /// Once the operations have changed, the dialog gives OK however it closes.
    /// </summary>
    internal partial class ConfigForm : Form
    {
        private static readonly IPSLAOperation.enumType[] types = {
            IPSLAOperation.enumType.icmpEcho, IPSLAOperation.enumType.udpEcho, IPSLAOperation.enumType.tcp,
            IPSLAOperation.enumType.dns, IPSLAOperation.enumType.http };
        private static readonly string[] typeNames = { "ICMP Echo", "UDP Echo", "TCP Connect", "DNS Resolution", "HTTP" };

        private IPSLAOperations ops = new IPSLAOperations();
        internal IPSLAUserControl editor;
        private bool operationsChanged;

        public ConfigForm(MainForm mainForm)
        {
            InitializeComponent();
            // Shown above the main window even when that one stays on top.
            TopMost = mainForm.TopMost;
            hostTextBox.Text = settings.Default.HostAddr;
            transparencyUpDown.Value = Math.Max(transparencyUpDown.Minimum, Math.Min(transparencyUpDown.Maximum, settings.Default.Transparency));
            typeComboBox.Items.AddRange(typeNames);
            typeComboBox.SelectedIndex = 0;
            ops.LoadOperationsFromFile(false);
            FillOperationsList();
        }

        /// <summary>
        /// The address the text resolves to, as the operations keep it, or null when it is empty or
        /// does not resolve.
        /// </summary>
        private static string ResolveHost(string text)
        {
            if (text.Trim().Length == 0)
                return null;
            try
            {
                return Dns.GetHostAddresses(text.Trim())[0].ToString();
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static IPSLAOperation NewOperation(IPSLAOperation.enumType type)
        {
            switch (type)
            {
                case IPSLAOperation.enumType.icmpEcho: return new IPSLAIcmpEchoOperation();
                case IPSLAOperation.enumType.udpEcho: return new IPSLAUdpEchoOperation();
                case IPSLAOperation.enumType.tcp: return new IPSLATcpOperation();
                case IPSLAOperation.enumType.dns: return new IPSLADnsOperation();
                default: return new IPSLAHttpOperation();
            }
        }

        private static IPSLAUserControl NewEditor(IPSLAOperation.enumType type)
        {
            switch (type)
            {
                case IPSLAOperation.enumType.icmpEcho: return new IcmpEchoEditor();
                case IPSLAOperation.enumType.udpEcho: return new UdpEchoEditor();
                case IPSLAOperation.enumType.tcp: return new TcpConnectEditor();
                case IPSLAOperation.enumType.dns: return new DnsEditor();
                default: return new HttpEditor();
            }
        }

        /// <summary>
        /// The operations of the host in the address field.
        /// </summary>
        private List<IPSLAOperation> HostOperations()
        {
            string host = ResolveHost(hostTextBox.Text);
            return ops.FindAll(op => op.HostIPAddress == host);
        }

        private void FillOperationsList()
        {
            operationsList.Items.Clear();
            // Mono raises no SelectedIndexChanged for the cleared selection.
            changeButton.Enabled = removeButton.Enabled = false;
            foreach (IPSLAOperation op in HostOperations())
            {
                ListViewItem item = new ListViewItem(new string[] {
                    typeNames[Array.IndexOf(types, op.OperationType)], op.OperationName, op.GetTarget() });
                item.Tag = op;
                operationsList.Items.Add(item);
            }
        }

        private IPSLAOperation SelectedOperation
        {
            get { return operationsList.SelectedItems.Count == 1 ? (IPSLAOperation)operationsList.SelectedItems[0].Tag : null; }
        }

        private void hostTextBox_Leave(object sender, EventArgs e)
        {
            FillOperationsList();
        }

        private void typeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            IPSLAOperation.enumType type = types[typeComboBox.SelectedIndex];
            // An operation keeps its type, so choosing another type starts a new one.
            if (SelectedOperation != null && SelectedOperation.OperationType != type)
                operationsList.SelectedItems.Clear();
            editorPanel.Controls.Clear();
            editor = NewEditor(type);
            editorPanel.Controls.Add(editor);
        }

        private void operationsList_SelectedIndexChanged(object sender, EventArgs e)
        {
            IPSLAOperation op = SelectedOperation;
            changeButton.Enabled = removeButton.Enabled = op != null;
            if (op == null)
                return;
            typeComboBox.SelectedIndex = Array.IndexOf(types, op.OperationType);
            nameTextBox.Text = op.OperationName;
            communityTextBox.Text = op.SNMPCommunity;
            editor.SetOperation(op);
        }

        /// <summary>
        /// Copies the name, community and the editor's fields into op; false, with the field marked,
        /// where one is empty or invalid.
        /// </summary>
        private bool UpdateFromFields(ref IPSLAOperation op)
        {
            errorProvider.Clear();
            if (nameTextBox.Text.Trim().Length == 0)
                errorProvider.SetError(nameTextBox, "Enter a name for the operation.");
            if (communityTextBox.Text.Trim().Length == 0)
                errorProvider.SetError(communityTextBox, "Enter the router's SNMP community.");
            if (errorProvider.GetError(nameTextBox) != "" || errorProvider.GetError(communityTextBox) != "" || !editor.UpdateOperation(ref op))
                return false;
            op.OperationName = nameTextBox.Text.Trim();
            op.SNMPCommunity = communityTextBox.Text.Trim();
            return true;
        }

        /// <summary>
        /// Runs a change on the router; an exception is shown, and false returned.
        /// </summary>
        private bool OnRouter(Func<bool> change)
        {
            try
            {
                using (new WaitCursor(this))
                {
                    return change();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private void SaveOperations()
        {
            ops.SaveOperationsToFile();
            operationsChanged = true;
            FillOperationsList();
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            string host = ResolveHost(hostTextBox.Text);
            if (host == null)
            {
                errorProvider.SetError(hostTextBox, "Enter the name or address of the router.");
                return;
            }
            IPSLAOperation op = NewOperation(types[typeComboBox.SelectedIndex]);
            op.HostIPAddress = host;
            if (!UpdateFromFields(ref op) || !OnRouter(op.ConfigureOperationOnRouter))
                return;
            ops.Add(op);
            SaveOperations();
        }

        private void changeButton_Click(object sender, EventArgs e)
        {
            IPSLAOperation op = SelectedOperation;
            if (op == null || !UpdateFromFields(ref op) || !OnRouter(op.UpdateOperation))
                return;
            SaveOperations();
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            IPSLAOperation op = SelectedOperation;
            if (op == null || !OnRouter(op.RemoveOperationFromRouter))
                return;
            ops.Remove(op);
            SaveOperations();
        }

        private void exportButton_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Custom pollers (*.xml)|*.xml";
                dialog.FileName = "CustomPollers.xml";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    ExportCustomPollers(dialog.FileName);
            }
        }

        /// <summary>
        /// Writes a status poller and a round-trip time poller for each of the host's operations.
        /// </summary>
        internal void ExportCustomPollers(string fileName)
        {
            List<CustomPollersCustomPoller> pollers = new List<CustomPollersCustomPoller>();
            foreach (IPSLAOperation op in HostOperations())
            {
                pollers.Add(new CustomPollersCustomPoller(op, true));
                pollers.Add(new CustomPollersCustomPoller(op, false));
            }
            CustomPollers document = new CustomPollers();
            document.CustomPoller = pollers.ToArray();
            using (FileStream file = File.Create(fileName))
            {
                new XmlSerializer(typeof(CustomPollers)).Serialize(file, document);
            }
        }

        /// <summary>
        /// Add, Change and Remove reach the router and the file at once, so after any of them the main
        /// window must rebuild its panels, however the dialog was closed.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            DialogResult result = base.ShowDialog();
            return operationsChanged ? DialogResult.OK : result;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            string address = ResolveHost(hostTextBox.Text);
            if (address == null)
            {
                errorProvider.SetError(hostTextBox, "Enter the name or address of the router.");
                return;
            }

            settings.Default.HostAddr = address;
            settings.Default.Transparency = (int)transparencyUpDown.Value;
            settings.Default.Initialized = true;
            settings.Default.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
