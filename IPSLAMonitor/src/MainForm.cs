/*
 * Runs the monitor's main window. It builds one group panel per kind of IP SLA operation, polls
 * the configured host, and turns each poll result into a control per operation, or into an error
 * banner if polling fails. Load creates the poller with OnIPSLAReady and OnPollerError as
 * callbacks. StartPolling and ResetHost stop and restart it around every configuration change. The
 * group panels' status feeds one aggregate status shown in the header picture and the tray icon,
 * and every visibility or size change goes through AutoSizeForm to fit the window and its scroll
 * bar. The TRACE define keeps the Trace.WriteLine calls here compiled in every build
 * configuration.
 */
#define TRACE
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using IPSLAMonitor.UIControls;
using System.IO;
using Microsoft.Win32;
using System.Xml.Serialization;

namespace IPSLAMonitor
{
    internal partial class MainForm : FreeToolForm
    {
        private object collectorLock = new object();
        /// <summary>
        /// Created in mainFrm_Load with this form and the two callbacks. It is stopped with
        /// Stop(true) before the config dialog opens, before each restart, on Exit and on close.
        /// </summary>
        private IPSLAPoller poller;

        /// <summary>
        /// Holds the same five group panels as the typed fields below, in the order they were
        /// added. It is iterated to reset, hide and aggregate status.
        /// </summary>
        List<BaseOperationType> _operationTypes;

        /// <summary>
        /// Maps an operation's Key to the control made for it, so a later poll updates that control
        /// instead of adding a duplicate.
        /// </summary>
        private Dictionary<string, BaseOperation> _operationMap = new Dictionary<string, BaseOperation>();

        /// <summary>
        /// Typed references into _operationTypes, so CreateOperation can add a control to the right
        /// group without searching the list.
        /// </summary>
        private UDPEchoOperationType _udpEchoOperations;
        private ICMPEchoOperationType _icmpEchoOperations;
        private TCPConnectOperationType _tcpConnectOperations;
        private DNSResolutionOperationType _dnsResolutionOperations;
        private HTTPOperationType _httpOperations;

        /// <summary>
        /// While set, mainFrm_VisibleChanged forces the form back to hidden. Only
        /// restoreMenuItem_Click clears it.
        /// </summary>
        private bool stayHidden;

        // Set while the poller's error is shown. errorPanel.Visible reads false while the form is
        // hidden in the tray, so the status check reads this instead.
        private bool pollerError;

        public MainForm()
        {
            // Called before InitializeComponent because visual styles only apply to controls
            // created after it.
            Application.EnableVisualStyles();
            InitializeComponent();

            if (settings.Default.StartInSystray)
            {
                this.Visible = false;
                this.Hide();
                stayHidden = true;
            }

            _operationTypes = new List<BaseOperationType>();

            _operationTypes.Add(_udpEchoOperations = new UDPEchoOperationType());
            _operationTypes.Add(_icmpEchoOperations = new ICMPEchoOperationType());
            _operationTypes.Add(_tcpConnectOperations = new TCPConnectOperationType());
            _operationTypes.Add(_dnsResolutionOperations = new DNSResolutionOperationType());
            _operationTypes.Add(_httpOperations = new HTTPOperationType());

            // Layout is suspended so the five docked panels are laid out once rather than once per
            // add.
            maincontentPanel.SuspendLayout();
            foreach (var operationType in _operationTypes)
            {
                maincontentPanel.Controls.Add(operationType);
                operationType.Dock = DockStyle.Top;
                operationType.ExpandedChanged += Panel_ExpandedChanged;

                operationType.SizeChanged += Panel_SizeChanged;
                operationType.StatusChanged += Panel_StatusChanged;

                // Docking is processed from the back of the z-order, and the designer put header,
                // error and loading at the back. Bringing each group to the front in turn
                // therefore stacks them below the loading panel, top to bottom in the order added:
                // UDP, ICMP, TCP, DNS, HTTP.
                operationType.BringToFront();
            }
            maincontentPanel.ResumeLayout();

            IPSLAOperations ops = new IPSLAOperations();
            ops.LoadOperationsFromFile(false);
        }

        /// <summary>
        /// Handles a successful poll. It drops any error and loading banner and keeps only
        /// operations for the configured host. It updates or creates their controls, traces a text
        /// summary, then refits the window.
        /// </summary>
        private void OnIPSLAReady(IPSLAPollingContext context)
        {
            ClearError();
            ClearLoading();

            // The summary starts with the sample date and time, followed by one line per kept
            // operation with its name, index, target, result and round-trip time.
            string textout = context.sampleTime.ToShortDateString() + " " + context.sampleTime.ToShortTimeString() + "\r\n";
            foreach (IPSLAOperation op in context.ops)
            {
                // only display those that were requested for this host
                if (op.HostIPAddress == settings.Default.HostAddr)
                {
                    textout += op.OperationName + "(" + op.IndexValue + ") for " + op.GetTarget() + " returned " + op.OperationResult + " (" + op.RoundTripTime + ")" + "\r\n";

                    BaseOperation o;
                    // Each operation gets one control, keyed by op.Key. It is created on first
                    // sight and updated afterwards. ResetHost clears the map, so a new host
                    // rebuilds every control.
                    if (_operationMap.TryGetValue(op.Key, out o))
                    {
                        o.UpdateOperation(op);
                    }
                    else
                    {
                        _operationMap[op.Key] = CreateOperation(op);
                    }
                }
            }

            Trace.WriteLine(textout);
            AutoSizeForm();
        }

        /// <summary>
        /// Chooses the control class from OperationType and adds the control to its group. It makes
        /// that group visible again, since ShowLoading and OnPollerError hide every group. The `as`
        /// cast yields null if the op's runtime class does not match its OperationType. An unknown
        /// type throws, so nothing is stored in _operationMap for it.
        /// </summary>
        internal BaseOperation CreateOperation(IPSLAOperation op)
        {
            BaseOperation bo;
            switch (op.OperationType)
            {
                case IPSLAOperation.enumType.udpEcho:
                    {
                        var control = new UDPEchoOperation(op as IPSLAUdpEchoOperation);
                        bo = control;
                        _udpEchoOperations.Add(control);

                        _udpEchoOperations.Visible = true;
                        break;
                    }
                case IPSLAOperation.enumType.icmpEcho:
                    {
                        var control = new ICMPEchoOperation(op as IPSLAIcmpEchoOperation);
                        bo = control;
                        _icmpEchoOperations.Add(control);

                        _icmpEchoOperations.Visible = true;
                        break;
                    }
                case IPSLAOperation.enumType.tcp:
                    {
                        var control = new TCPConnectOperation(op as IPSLATcpOperation);
                        bo = control;
                        _tcpConnectOperations.Add(control);

                        _tcpConnectOperations.Visible = true;
                        break;
                    }
                case IPSLAOperation.enumType.dns:
                    {
                        var control = new DNSResolutionOperation(op as IPSLADnsOperation);
                        bo = control;
                        _dnsResolutionOperations.Add(control);

                        _dnsResolutionOperations.Visible = true;
                        break;
                    }
                case IPSLAOperation.enumType.http:
                    {
                        var control = new HTTPOperation(op as IPSLAHttpOperation);
                        bo = control;
                        _httpOperations.Add(control);

                        _httpOperations.Visible = true;
                        break;
                    }
                default:
                    throw new Exception("Unexpected operation type");
            }

            return bo;
        }

        /// <summary>
        /// Shows the loading banner in place of all groups and refreshes the global status from the
        /// current panel states.
        /// </summary>
        private void ShowLoading()
        {
            maincontentPanel.SuspendLayout();

            loadingPanel.Visible = true;
            HidePanels();
            UpdateGlobalStatus();

            maincontentPanel.ResumeLayout();
        }

        private void ClearLoading()
        {
            loadingPanel.Visible = false;
        }

        /// <summary>
        /// Handles a poll failure. It replaces the groups and loading banner with the exception
        /// message and forces the global status to Critical.
        /// </summary>
        private void OnPollerError(Exception ex)
        {
            maincontentPanel.SuspendLayout();

            // Setting Text first fires errorLabel_TextChanged, which sizes errorPanel to the
            // message before it becomes visible and is counted by AutoSizeForm.
            errorLabel.Text = ex.Message;
            errorPanel.Visible = true;
            pollerError = true;
            // This must follow pollerError = true, because the status check reads that flag to
            // force Critical.
            UpdateGlobalStatus();

            HidePanels();
            ClearLoading();

            AutoSizeForm();

            maincontentPanel.ResumeLayout();
        }

        /// <summary>
        /// A group becomes visible again only when CreateOperation adds a control to it.
        /// </summary>
        private void HidePanels()
        {
            foreach (var operationType in _operationTypes)
            {
                operationType.Visible = false;
            }

            AutoSizeForm();
        }

        /// <summary>
        /// Clears the flag but does not refresh the status icon itself. That happens on the next
        /// ShowLoading or panel StatusChanged.
        /// </summary>
        private void ClearError()
        {
            maincontentPanel.SuspendLayout();

            errorPanel.Visible = false;
            pollerError = false;

            maincontentPanel.ResumeLayout();
        }

        private void editConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LaunchConfigDlg();
        }

        /// <summary>
        /// Only one config dialog is opened; lookup is by form Name. Polling is paused while the
        /// modal dialog is up. OK applies the new settings and restarts everything through
        /// ResetHost, while Cancel only resumes the existing poller.
        /// </summary>
        private void LaunchConfigDlg()
        {
            if (Application.OpenForms["configForm"] == null)
            {
                if (poller != null)
                {
                    poller.Stop(true);
                }

                ConfigForm cf = new ConfigForm(this);

                if (cf.ShowDialog() == DialogResult.OK)
                {
                    SetMainfrmBackground();
                    SetupContextMenuOptions();
                    ResetHost();
                }
                else if (poller != null)
                {
                    poller.Start();
                }
            }
            else
            {
                Application.OpenForms["configForm"].BringToFront();
            }
        }

        /// <summary>
        /// Setting Checked fires a CheckedChanged handler only when the value actually changes, and
        /// the designer starts all three items checked. For example, if the Run entry is missing,
        /// startupMenuItem goes from true to false. If WinStartup is still true, its handler then
        /// deletes the entry and stores false.
        /// </summary>
        private void SetupContextMenuOptions()
        {
            topMosttoolStripMenuItem.Checked = settings.Default.TopMost;
            startupMenuItem.Checked = GetWinStartupState();
            minimizeOnStartToolStripMenuItem.Checked = settings.Default.StartInSystray;
        }

        /// <summary>
        /// Order matters here. The poller is stopped before the groups are reset. The map is
        /// cleared after Reset, so the next results create fresh controls for the new host instead
        /// of updating removed ones.
        /// </summary>
        private void ResetHost()
        {
            addrLabel.Text = settings.Default.HostAddr;

            if (poller != null)
                poller.Stop(true);

            foreach (var operationType in _operationTypes)
            {
                operationType.Reset();
            }

            ClearError();

            ShowLoading();

            _operationMap.Clear();

            StartPolling();
        }

        private void minimizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            notifyIcon1.Visible = true;
            this.Hide();
        }

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            restoreMenuItem_Click(sender, e);
        }

        /// <summary>
        /// On first run, or with an empty host address, the config dialog opens before anything
        /// else. If Initialized is still false afterwards, the app exits.
        /// </summary>
        private void mainFrm_Load(object sender, EventArgs e)
        {
            addrLabel.Text = settings.Default.HostAddr;

            poller = new IPSLAPoller(this, OnIPSLAReady, OnPollerError);

            // HostAddr is compared with the empty string only; whitespace counts as an address.
            if (!settings.Default.Initialized || settings.Default.HostAddr == "")
            {
                // auto-launch configuration form
                LaunchConfigDlg();
                if (!settings.Default.Initialized)
                {
                    // Cancel in LaunchConfigDlg has started the poller; Exit stops it and hides the tray icon.
                    exitToolStripMenuItem_Click(sender, e);
                    return;
                }
            }

            SetupContextMenuOptions();
            
            if (topMosttoolStripMenuItem.Checked)
            {
                TopMost = true;
            }

            SetMainfrmBackground();

            // StartPolling itself clears the error and shows the loading banner before the first
            // result arrives.
            StartPolling();

            AutoSizeForm();
        }

        /// <summary>
        /// Every start goes through the same reset of error and loading state. Stop(true) runs
        /// first so a running poller is not started twice.
        /// </summary>
        private void StartPolling()
        {
            ClearError();
            ShowLoading();

            if (poller != null)
                poller.Stop(true);

            poller.Start();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (poller != null)
                poller.Stop(true);

            // Under Mono a tray icon still shown at exit is removed later by its finalizer, through
            // X11 after the message loop has ended, which hangs the process.
            notifyIcon1.Visible = false;
            Application.Exit();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the About dialog only if no open form is named aboutFrm.
            if (Application.OpenForms["aboutFrm"] == null)
            {
                aboutFrm aboutForm = new aboutFrm();
                aboutForm.ShowDialog();
            }
        }

        /// <summary>
        /// Setting Visible to false inside this handler raises VisibleChanged again. That second
        /// pass sees Visible false and does nothing.
        /// </summary>
        private void mainFrm_VisibleChanged(object sender, EventArgs e)
        {
            if (stayHidden)
                this.Visible = false;

            if (this.Visible)
            {
                AutoSizeForm();
            }
        }

        /// <summary>
        /// Saves the new choice at once, then applies it through ConfigureTopMost.
        /// </summary>
        private void topMosttoolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            settings.Default.TopMost = topMosttoolStripMenuItem.Checked;
            settings.Default.Save();

            ConfigureTopMost();
        }

        public void ConfigureTopMost()
        {
            // Looks the window up by the name MainForm. If no open form has that name, the setting
            // is saved but not applied.
            Form mainForm = Application.OpenForms["MainForm"];
            if (mainForm != null)
            {
                mainForm.TopMost = settings.Default.TopMost;
            }
        }

        /// <summary>
        /// Transparency is a percentage. For example, 85 gives Opacity 85 / 100.0 = 0.85 and
        /// TransparencyOn true. Exactly 100 gives 1.0 and false. TransparencyOn is changed here but
        /// not saved.
        /// </summary>
        public void SetMainfrmBackground()
        {
            Form mainForm = Application.OpenForms["MainForm"];
            int trans = settings.Default.Transparency;
            if (trans != 100)
            {
                if (mainForm != null)
                {
                    mainForm.Opacity = trans / 100.0;
                }
                settings.Default.TransparencyOn = true;
            }
            else
            {
                if (mainForm != null)
                    mainForm.Opacity = 1.0f;

                settings.Default.TransparencyOn = false;
            }
        }

        private void restoreMenuItem_Click(object sender, EventArgs e)
        {
            // Cleared first so mainFrm_VisibleChanged does not hide the form again when Show
            // raises VisibleChanged.
            stayHidden = false;
            WindowState = FormWindowState.Normal;
            Show();
            BringToFront();
        }

        /* Test if there is registry entry to run this program on windows start up. */
        private bool GetWinStartupState()
        {
            // Opens the HKLM Run key read-only. A missing key or value, or an access denial, reads
            // as disabled. Other exceptions propagate to the caller.
            try
            {
               RegistryKey localKey = Registry.LocalMachine;
               using (RegistryKey key = localKey.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run\", false))
               {
                   // the Name (first) parameter is the application name 
                   return (null != key && null != key.GetValue("ValteMexIPSLAMonitor"));
               }
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        /* Create or delete registry entries to start monitor when windows starts. */
        public bool ConfigureWinStartup(bool winStartup)
        {
            try
            {
                // CreateSubKey opens the Run key writable, creating it if absent. Writing under
                // HKLM needs elevation, which the catch below reports.
                RegistryKey localKey = Registry.LocalMachine;
                RegistryKey key = localKey.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run\");

                // Failures to set or delete the value are swallowed. In that case the method still
                // returns true. Only an access denial returns false.
                if (winStartup)
                {
                    try
                    {
                        // the Name (first) parameter is the application name
                        key.SetValue("ValteMexIPSLAMonitor", "\"" + Application.ExecutablePath + "\"");
                    }
                    catch (Exception)
                    {
                        // ignore it
                    }
                }
                else
                {
                    try
                    {
                        // the Name (first) parameter is the application name
                        key.DeleteValue("ValteMexIPSLAMonitor");
                    }
                    catch (Exception)
                    {
                        // ignore it since it might not be enabled yet
                    }
                }
                // Close is skipped if CreateSubKey throws, because then there is no key to close.
                key.Close();
            }
            catch (UnauthorizedAccessException)
            {
                // thrown if you attempt to write to HKEY_LOCAL_MACHINE due to lack of permissions
                MessageBox.Show("You must run as Administrator to configure this application to run when Windows starts.",
                    "ValteMex IP SLA Monitor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        private void startupMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when the menu differs from the saved setting. On failure, flipping Checked
            // back re-enters this handler, which then finds them equal and stops. For example:
            // WinStartup false, the user checks it, and the registry write is denied. Checked
            // returns to false, which matches WinStartup.
            if (settings.Default.WinStartup != startupMenuItem.Checked)
            {
                bool enable = startupMenuItem.Checked;
                if (ConfigureWinStartup(enable))
                {
                    settings.Default.WinStartup = startupMenuItem.Checked;
                    settings.Default.Save();
                }
                else
                {
                    startupMenuItem.Checked = !startupMenuItem.Checked;
                }
            }
        }

        private void minimizeOnStartToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            settings.Default.StartInSystray = minimizeOnStartToolStripMenuItem.Checked;
            settings.Default.Save();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            // hide in tray
            Hide();
        }

        private void minimizeButton_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void settingsButton_Click(object sender, EventArgs e)
        {
            LaunchConfigDlg();
        }

        private void helpButton_Click(object sender, EventArgs e)
        {
            ShowHelp(this);
        }

        public static void ShowHelp(Control parent)
        {
            // Opens the help page as a file URL under the executable's folder.
            Help.ShowHelp(parent, "file://" + Path.Combine(Application.StartupPath, @"help\IPSLAMonitor.htm"));
        }

        /// <summary>
        /// Fits the window to the visible content, capped at 80% of the working-area height, and
        /// adds a scroll bar when the content exceeds that. Example: outer 72, content 900, working
        /// area 1000. Height becomes min(972, 800) = 800, the wrapper gets 728, and the scroll
        /// range runs to 900 - 728 = 172.
        /// </summary>
        private void AutoSizeForm()
        {
            if (WindowState == FormWindowState.Minimized)
                return;

            // outer is everything around the wrapper, such as the title strip and footer. It stays
            // fixed while the wrapper grows or shrinks.
            int outer = Height - maincontentWrapper.Height;

            // ideal inner size
            int ideal = maincontentPanel.Padding.Top + maincontentPanel.Padding.Bottom;
            // Hidden children, such as empty groups or a cleared banner, contribute no height.
            foreach (Control control in maincontentPanel.Controls)
            {
                if (control.Visible)
                    ideal += control.Height;
            }

            SuspendLayout();
            maincontentPanel.SuspendLayout();

            // The cap uses integer arithmetic, so a 1000-pixel working area gives 800.
            Height = Math.Min(ideal + outer, SystemInformation.WorkingArea.Height * 8 / 10);
            maincontentPanel.Height = ideal;
            maincontentWrapper.Height = Height - outer;

            if (ideal > maincontentWrapper.Height)
            {
                ultraScrollBar.Visible = true;
                // The wrapper's left offset is counted twice for equal side margins. With the
                // designer's width 298, offset 9 and bar width 16, the panel is 298 - 18 - 16 =
                // 264 wide.
                maincontentPanel.Width = Width - maincontentWrapper.Location.X * 2 - ultraScrollBar.Width;
                int view = 25;

                int visibleHeight = maincontentWrapper.Height;

                // The scroll maximum is the overflow, so scrolling to the end shows the bottom of
                // the content.
                ultraScrollBar.Initialize(0, maincontentPanel.Height - visibleHeight, view, visibleHeight);
            }
            else
            {
                ultraScrollBar.Visible = false;
                maincontentPanel.Width = Width - maincontentWrapper.Location.X * 2;
                // Resetting both the scroll value and Top keeps content that no longer overflows
                // from staying shifted up.
                maincontentPanel.Top = ultraScrollBar.Value = 0;
            }

            maincontentPanel.ResumeLayout();
            ResumeLayout();
        }

        private void Panel_ExpandedChanged(object sender, EventArgs e)
        {
            AutoSizeForm();
        }

        private void Panel_SizeChanged(object sender, EventArgs e)
        {
            AutoSizeForm();
        }

        private void mktButton_Click(object sender, EventArgs e)
        {
            // Opens the page in the default browser. A failure is only traced, so the click then
            // does nothing visible.
            try
            {
                System.Diagnostics.Process.Start("http://www.toolvendor.example/products/freetools/more_free_tools.aspx?CMP=OTC-IP-IPSM-MFT-UP-BTN");
            }
            catch (Exception ex)
            {
                Trace.WriteLine("**Exception in launching the web page. Ignoring the exception. " + ex.Message);
            }
        }

        private void upsellOrionButton_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.toolvendor.example/products/freetools/ip_sla_monitor/analyze_ipsla_reports.aspx?CMP=OTC-IP-IPSM-ANLZ-UP-BTN");
            }
            catch (Exception ex)
            {
                Trace.WriteLine("**Exception in launching the web page. Ignoring the exception. " + ex.Message);
            }
        }

        private void footerPanel_Paint(object sender, PaintEventArgs e)
        {
            // Draws the logo right-aligned inside the footer's right padding and centred
            // vertically. IsMouseOverLogo must compute the same rectangle for clicks and the hand
            // cursor to line up with it.
            Image img = Properties.Resources.logo_valtemex;

            Rectangle r = footerPanel.ClientRectangle;

            e.Graphics.DrawImage(img, r.Width - img.Width - footerPanel.Padding.Right,
                (r.Height - img.Height) / 2);
        }

        private void footerPanel_MouseClick(object sender, MouseEventArgs e)
        {
            if (IsMouseOverLogo(e))
            {
                try
                {
                    System.Diagnostics.Process.Start("http://www.toolvendor.example/index.aspx?CMP=OTC-IP-IPSM-SWHP-LOGO");
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("**Exception in launching the web page. Ignoring the exception. " + ex.Message);
                }
            }
        }

        private void footerPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsMouseOverLogo(e))
            {
                footerPanel.Cursor = Cursors.Hand;
            }
            else
            {
                footerPanel.Cursor = Cursors.Default;
            }
        }

        private void footerPanel_MouseLeave(object sender, EventArgs e)
        {
            footerPanel.Cursor = Cursors.Default;
        }

        private bool IsMouseOverLogo(MouseEventArgs e)
        {
            Image img = Properties.Resources.logo_valtemex;
            Rectangle r = footerPanel.ClientRectangle;

            Rectangle rectLogo = new Rectangle(r.Width - img.Width - footerPanel.Padding.Right, (r.Height - img.Height) / 2, img.Width, img.Height);

            // Example: footer 298 wide with right padding 9 and a logo w wide gives a hit box
            // starting at x = 289 - w.
            return rectLogo.Contains(new Point(e.X, e.Y));
        }

        private void ultraScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            maincontentWrapper.SuspendLayout();

            // The panel moves up by the scroll value inside the wrapper. For example, a value of
            // 40 sets Top to -40, showing content from its 40th pixel down.
            maincontentPanel.Top = -ultraScrollBar.Value;

            maincontentWrapper.ResumeLayout();
        }

        private void UpdateGlobalStatus()
        {
            var agg = StatusType.Unknown;

            // An error from the poller overrides every panel status. Callers must set pollerError
            // before calling this.
            if (pollerError)
            {
                agg = StatusType.Critical;
            }
            else
            {
                // Critical wins and ends the scan. Warning overrides OK. OK only replaces Unknown.
                // If every group is Unknown, the result stays Unknown. Example: OK, Warning,
                // Unknown gives Warning.
                foreach (var operationType in _operationTypes)
                {
                    if (operationType.Status == StatusType.Critical)
                    {
                        agg = StatusType.Critical;
                        break;
                    }
                    else if (operationType.Status == StatusType.Warning)
                    {
                        agg = StatusType.Warning;
                    }
                    else if (operationType.Status == StatusType.OK)
                    {
                        if (agg != StatusType.Warning)
                            agg = StatusType.OK;
                    }
                }
            }

            // Each aggregate sets both the header picture and the tray icon, so the two always
            // match.
            switch (agg)
            {
                case StatusType.Unknown:
                    globalstatusPic.Image = Properties.Resources.gray_32x32;
                    notifyIcon1.Icon = Properties.Resources.sw_status_icon_gray;
                    break;
                case StatusType.OK:
                    globalstatusPic.Image = Properties.Resources.green_32x32;
                    notifyIcon1.Icon = Properties.Resources.sw_status_icon_green;
                    break;
                case StatusType.Warning:
                    globalstatusPic.Image = Properties.Resources.yellow_32x32;
                    notifyIcon1.Icon = Properties.Resources.sw_status_icon_yellow;
                    break;
                case StatusType.Critical:
                    globalstatusPic.Image = Properties.Resources.red_32x32;
                    notifyIcon1.Icon = Properties.Resources.sw_status_icon_red;
                    break;
            }
        }

        private void Panel_StatusChanged(object sender, EventArgs e)
        {
            UpdateGlobalStatus();
        }

        private void errorLabel_TextChanged(object sender, EventArgs e)
        {
            Graphics labelGraphics = errorLabel.CreateGraphics();
            // Measures the message wrapped at the label's fixed width to find the height it needs.
            int prefer = (int)labelGraphics.MeasureString(errorLabel.Text, errorLabel.Font,
                errorLabel.Width).Height;
            labelGraphics.Dispose();

            errorLabel.Height = prefer;
            // The panel is tall enough for the text (plus 3) or the icon, whichever is taller,
            // plus padding. With the designer's values, a 39-pixel label gives 39 + 3 + 13 + 8 =
            // 63, the panel's designed height.
            errorPanel.Height = Math.Max(prefer + 3, errorImage.Image.Height) + errorPanel.Padding.Top + errorPanel.Padding.Bottom;
        }

        private void errorPanel_VisibleChanged(object sender, EventArgs e)
        {
            AutoSizeForm();
        }

        private void infoPanel_Paint(object sender, PaintEventArgs e)
        {
            // Shared by the loading and error panels. It paints a dark band reaching 3 pixels into
            // each vertical padding, with a border line at each edge.
            Panel pn = sender as Panel;

            Graphics g = e.Graphics;

            int topBorder = pn.Padding.Top - 3;

            // For the 63-pixel error panel with padding 13 and 8, the band runs from 10 to 58.
            int bottomBorder = pn.Height - pn.Padding.Bottom + 3;

            var sb = new SolidBrush(Color.FromArgb(51, 91, 100));
            g.FillRectangle(sb, 0, topBorder, pn.Width, bottomBorder - topBorder);
            sb.Dispose();

            Pen border = new Pen(Color.FromArgb(100, 119, 122));
            g.DrawLine(border, 0, topBorder, pn.Width, topBorder);
            g.DrawLine(border, 0, bottomBorder, pn.Width, bottomBorder);
            border.Dispose();
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (poller != null)
                poller.Stop(true);
        }
    }
}
