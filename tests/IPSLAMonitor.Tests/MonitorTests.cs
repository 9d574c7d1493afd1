/*
 * Exercises the monitor's main window, operation controls, operations file, poller and
 * configuration dialog against the router fixture shared through the "router" collection. Private
 * members such as the form's panels and handlers are reached by reflection through Field and
 * GetMethod. Renaming those members therefore breaks these tests at run time rather than at
 * compile time. Tests build operations with OperationTests.Tcp and OneOfEachType, then either set
 * results directly or read them from the router, and finally check the status each control
 * reports. Several tests change settings.Default, which is shared with the other tests in the
 * collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IPSLAMonitor.UIControls;
using Xunit;

namespace IPSLAMonitor.Tests
{
    [Collection("router")]
    public class MonitorTests
    {
        /// <summary>
        /// Walks from the runtime type up through each base type, because GetField with NonPublic |
        /// Instance does not return private fields declared on a base class. The first match wins,
        /// and a name found nowhere throws MissingFieldException rather than returning a default.
        /// </summary>
        private static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// Reads the panel's private _Items list, the rows it currently shows, wherever in the
        /// panel's class chain that field is declared.
        /// </summary>
        private static List<BaseItem> Items(BaseExpandableItem panel)
        {
            return Field<List<BaseItem>>(panel, "_Items");
        }

        [Fact]
        public void ResultsOfEachTypeGoToThatTypesPanelAndUpdateIt()
        {
            settings.Default.HostAddr = RouterFixture.Host;
            IPSLAOperations ops = new IPSLAOperations();
            ops.AddRange(OperationTests.OneOfEachType(7));
            // Each result is set to ok with a round trip of 1, so every control starts at
            // StatusType.OK without reading the router.
            foreach (IPSLAOperation op in ops)
            {
                op.OperationResult = RttResponseSense.ok;
                op.RoundTripTime = 1;
            }
            // The context wraps the same list, so changing ops[2] later changes what the second
            // OnIPSLAReady call sees.
            IPSLAPollingContext context = new IPSLAPollingContext(ops);

            using (MainForm form = new MainForm())
            {
                // A polling error while the window is hidden in the tray still turns the tray icon red.
                MethodInfo onError = typeof(MainForm).GetMethod("OnPollerError", BindingFlags.NonPublic | BindingFlags.Instance);
                // MethodInfo.Invoke wraps any exception the handler throws in
                // TargetInvocationException, so a failure inside OnPollerError surfaces under that
                // type.
                onError.Invoke(form, new object[] { new Exception("no answer") });
                // Compares one pixel of both bitmaps as a quick check that the tray icon now shows
                // the red status icon.
                Assert.Equal(Properties.Resources.sw_status_icon_red.ToBitmap().GetPixel(8, 8),
                    Field<NotifyIcon>(form, "notifyIcon1").Icon.ToBitmap().GetPixel(8, 8));

                // Calling the handler directly delivers the context on the test's own thread, with
                // no poller running.
                MethodInfo onReady = typeof(MainForm).GetMethod("OnIPSLAReady", BindingFlags.NonPublic | BindingFlags.Instance);
                onReady.Invoke(form, new object[] { context });

                // Maps each private panel field to the control type its row must have.
                // OneOfEachType puts one operation of each of the five types in ops, so each panel
                // must hold exactly one row.
                Dictionary<string, Type> panels = new Dictionary<string, Type> {
                    { "_icmpEchoOperations", typeof(ICMPEchoOperation) }, { "_udpEchoOperations", typeof(UDPEchoOperation) },
                    { "_tcpConnectOperations", typeof(TCPConnectOperation) }, { "_dnsResolutionOperations", typeof(DNSResolutionOperation) },
                    { "_httpOperations", typeof(HTTPOperation) } };
                foreach (KeyValuePair<string, Type> panel in panels)
                {
                    // Assert.Single fails if a panel has no row or more than one, which also
                    // catches a result sent to the wrong panel.
                    BaseItem item = Assert.Single(Items(Field<BaseOperationType>(form, panel.Key)));
                    Assert.IsType(panel.Value, item);
                    Assert.Equal(StatusType.OK, item.Status);
                }

                // Index 2 is the TCP connect operation, the third entry OneOfEachType builds.
                ops[2].OperationResult = RttResponseSense.timeout;
                // The second delivery must update the existing row in place. Single still passes,
                // and both the row and its panel turn Critical.
                onReady.Invoke(form, new object[] { context });
                BaseOperationType tcpPanel = Field<BaseOperationType>(form, "_tcpConnectOperations");
                Assert.Equal(StatusType.Critical, Assert.Single(Items(tcpPanel)).Status);
                Assert.Equal(StatusType.Critical, tcpPanel.Status);
            }
        }

        [Fact]
        public void OperationStatusFollowsResultAndThresholdsAndRollsUp()
        {
            // With Warn 100 and Crit 300, the checks below expect 99 to be OK, 100 to be Warning
            // and 300 to be Critical, so a round trip equal to a limit counts as reaching it.
            settings.Default.TCPConnect_Warn = 100;
            settings.Default.TCPConnect_Crit = 300;
            // Port 0 lets the system pick a free port, and the listener gives the TCP operation an
            // open port to connect to.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            IPSLATcpOperation op = OperationTests.Tcp("status", ((IPEndPoint)listener.LocalEndpoint).Port);
            op.OperationResult = RttResponseSense.ok;
            op.RoundTripTime = 99;
            // The constructor alone sets the status from the operation, before any UpdateOperation
            // call.
            TCPConnectOperation control = new TCPConnectOperation(op);
            Assert.Equal(StatusType.OK, control.Status);

            op.RoundTripTime = 100;
            // The control's status changes only after UpdateOperation is handed the changed
            // operation.
            control.UpdateOperation(op);
            Assert.Equal(StatusType.Warning, control.Status);
            op.RoundTripTime = 300;
            control.UpdateOperation(op);
            Assert.Equal(StatusType.Critical, control.Status);

            // A read that fails shows Critical with its error, and the next good one OK again.
            try
            {
                // The operation is created on the router first, so the refresh below fails only
                // because of the community.
                op.ConfigureOperationOnRouter();
                op.SNMPCommunity = "public";
                // The ErrorItem's description must equal the op.Error text left by this failed
                // read.
                Assert.False(op.RefreshResults());
                control.UpdateOperation(op);
                Assert.Equal(StatusType.Critical, control.Status);
                Assert.Contains(Items(control), i => i is ErrorItem && ((ErrorItem)i).Description == op.Error);

                // "private" is the community the router fixture was started with, so the read
                // succeeds and UpdateOperation drops the error row.
                op.SNMPCommunity = "private";
                Assert.True(op.RefreshResults());
                control.UpdateOperation(op);
                Assert.Equal(StatusType.OK, control.Status);
                Assert.DoesNotContain(Items(control), i => i is ErrorItem);
            }
            finally
            {
                // Stopping the listener in finally frees the port even when an assertion above
                // fails.
                listener.Stop();
            }

            // Marked gone from the router when the file was loaded, it stays Critical.
            op.OperationStatus = OPStatus.nonexistent;
            // The nonexistent status outweighs the ok result left by the last good read.
            control.UpdateOperation(op);
            Assert.Equal(StatusType.Critical, control.Status);

            // The type's panel shows the worst of its operations.
            IPSLATcpOperation other = OperationTests.Tcp("other", 7);
            // A round trip of 150 lies between the 100 and 300 limits, so this row alone makes the
            // panel Warning.
            other.OperationResult = RttResponseSense.ok;
            other.RoundTripTime = 150;
            // The panel's status is recomputed on Add and Remove: Warning, then Critical once
            // control joins, then Warning again once it leaves.
            TCPConnectOperationType panel = new TCPConnectOperationType();
            panel.Add(new TCPConnectOperation(other));
            Assert.Equal(StatusType.Warning, panel.Status);
            panel.Add(control);
            Assert.Equal(StatusType.Critical, panel.Status);
            panel.Remove(control);
            Assert.Equal(StatusType.Warning, panel.Status);

            // Updated while the window is hidden in the tray, an operation shows all its lines
            // again, in a panel of the same size, when the window is shown.
            panel.Add(control);
            // The window must be shown so the layout has real heights to compare.
            using (Form window = new Form())
            {
                window.Controls.Add(panel);
                window.Show();
                // Expanded is set after Show, so the heights recorded are those of the open panel.
                panel.Expanded = true;
                // Records the heights of the panel, its container and the row. None may differ
                // after an update made while the window was hidden.
                int[] shown = { panel.Height, panel.pnlContainer.Height, control.Height };
                window.Hide();
                control.UpdateOperation(op);
                window.Show();
                Assert.Equal(shown, new[] { panel.Height, panel.pnlContainer.Height, control.Height });
            }
        }

        [Fact]
        public void OperationsFileKeepsAllFiveTypesAndMarksThoseGoneFromTheRouter()
        {
            // Saving an empty list and loading it back must give an empty list; the save also
            // replaces any file written by an earlier test.
            IPSLAOperations ops = new IPSLAOperations();
            ops.SaveOperationsToFile();
            ops.LoadOperationsFromFile();
            Assert.Empty(ops);

            ops.AddRange(OperationTests.OneOfEachType(7));
            // Only TCP (index 2) and ICMP (index 0) are created on the router. The other three are
            // saved without ever being created.
            Assert.True(ops[2].ConfigureOperationOnRouter());
            Assert.True(ops[0].ConfigureOperationOnRouter());
            ops.SaveOperationsToFile();
            // ICMP is removed after saving, so the file still lists it though the router no longer
            // has it.
            ops[0].RemoveOperationFromRouter();

            IPSLAOperations loaded = new IPSLAOperations();
            // Loading checks each saved operation against the router. Only TCP is still present
            // and comes back ok; the rest come back nonexistent, whether never created or removed.
            loaded.LoadOperationsFromFile();
            Assert.Equal(5, loaded.Count);
            // Order, concrete type, key and target must all survive the file for each of the five
            // types.
            for (int i = 0; i < ops.Count; i++)
            {
                Assert.IsType(ops[i].GetType(), loaded[i]);
                Assert.Equal(ops[i].Key, loaded[i].Key);
                Assert.Equal(ops[i].GetTarget(), loaded[i].GetTarget());
                Assert.Equal(i == 2 ? OPStatus.ok : OPStatus.nonexistent, loaded[i].OperationStatus);
            }
            // Also checks the DNS operation's name server, a field beyond the key and target
            // compared above.
            Assert.Equal("127.0.0.1", ((IPSLADnsOperation)loaded[3]).NameServer);
        }

        /// <summary>Runs what the poller hands on at once, on the poller's thread.</summary>
        private class DirectInvoke : ISynchronizeInvoke
        {
            /// <summary>
            /// InvokeRequired returning false and Invoke running the delegate at once make the
            /// poller's callbacks run synchronously on the poller's thread. BeginInvoke and
            /// EndInvoke throw.
            /// </summary>
            public bool InvokeRequired { get { return false; } }
            public IAsyncResult BeginInvoke(Delegate method, object[] args) { throw new NotSupportedException(); }
            public object EndInvoke(IAsyncResult result) { throw new NotSupportedException(); }
            /// <summary>
            /// DynamicInvoke wraps any exception the callback throws in TargetInvocationException.
            /// </summary>
            public object Invoke(Delegate method, object[] args) { return method.DynamicInvoke(args); }
        }

        [Fact]
        public void PollerDeliversResultsFromTheRouterAndStops()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                IPSLAOperations ops = new IPSLAOperations();
                ops.Add(OperationTests.Tcp("polled", ((IPEndPoint)listener.LocalEndpoint).Port));
                ops[0].ConfigureOperationOnRouter();
                // The operation is created on the router and saved to the operations file before
                // the poller starts.
                ops.SaveOperationsToFile();

                IPSLAPollingContext delivered = null;
                ManualResetEvent ready = new ManualResetEvent(false);
                // The ready callback records the context and sets the event. The error callback
                // ignores failures, so a polling error shows up only as the 20-second wait timing
                // out.
                IPSLAPoller poller = new IPSLAPoller(new DirectInvoke(), c => { delivered = c; ready.Set(); }, e => { });
                poller.Start();
                Assert.True(ready.WaitOne(TimeSpan.FromSeconds(20)));
                poller.Stop(true);

                IPSLAOperation polled = Assert.Single(delivered.ops);
                Assert.Equal(RttResponseSense.ok, polled.OperationResult);
                Assert.Equal(OPStatus.ok, polled.OperationStatus);

                // A stop event that is already set makes RefreshResults throw
                // StopPollingException.
                delivered.ops.stopEvent = new ManualResetEvent(true);
                Assert.Throws<StopPollingException>(() => delivered.ops.RefreshResults());

                // Stopped without waiting while a report runs, then started again: the old loop
                // ends before the new one starts.
                Thread first = null;
                // The first report records its thread, signals, then sleeps for a second, so
                // Stop(false) below lands while that report is still running. Later reports do
                // nothing.
                ManualResetEvent reporting = new ManualResetEvent(false);
                IPSLAPoller restarted = new IPSLAPoller(new DirectInvoke(), c => {
                    if (first == null) { first = Thread.CurrentThread; reporting.Set(); Thread.Sleep(1000); } }, e => { });
                restarted.Start();
                Assert.True(reporting.WaitOne(TimeSpan.FromSeconds(20)));
                restarted.Stop(false);
                // Start must wait for the earlier loop's thread to end, so first.IsAlive is false
                // as soon as Start returns even though Stop(false) did not wait.
                restarted.Start();
                Assert.False(first.IsAlive);
                restarted.Stop(true);
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void ConfigFormSavesTheRouterOrKeepsTheDialogOpen()
        {
            // Initialized is cleared first, so the final assertion shows that the OK click set it.
            settings.Default.Initialized = false;
            using (MainForm main = new MainForm())
            using (ConfigForm form = new ConfigForm(main))
            {
                form.Show();
                // A blank host must fail validation: the dialog stays open with DialogResult None,
                // the error provider shows a message on the box, and nothing is saved.
                form.hostTextBox.Text = " ";
                form.okButton.PerformClick();
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.NotEqual("", form.errorProvider.GetError(form.hostTextBox));
                Assert.False(settings.Default.Initialized);

                // The host name is stored as the first address Dns.GetHostAddresses returns for
                // it, along with the transparency of 60.
                form.hostTextBox.Text = "localhost";
                form.transparencyUpDown.Value = 60;
                form.okButton.PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // The settings are checked after both forms are disposed, so the values must be in
            // settings.Default, not just held by the dialog.
            Assert.True(settings.Default.Initialized);
            Assert.Equal(Dns.GetHostAddresses("localhost")[0].ToString(), settings.Default.HostAddr);
            Assert.Equal(60, settings.Default.Transparency);
        }
    }
}
