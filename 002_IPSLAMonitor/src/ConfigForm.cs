using System;
using System.Net;
using System.Windows.Forms;

namespace IPSLAMonitor
{
    /// <summary>
    /// Edits the router's address and the window's transparency. OK saves them and marks the
    /// settings initialized; Cancel changes nothing.
    /// </summary>
    internal partial class ConfigForm : Form
    {
        public ConfigForm(MainForm mainForm)
        {
            InitializeComponent();
            // Shown above the main window even when that one stays on top.
            TopMost = mainForm.TopMost;
            hostTextBox.Text = settings.Default.HostAddr;
            transparencyUpDown.Value = Math.Max(transparencyUpDown.Minimum, Math.Min(transparencyUpDown.Maximum, settings.Default.Transparency));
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
