/*
 * xUnit tests that drive ConfigForm against the agent at RouterFixture.Host and check what lands
 * in the operations file. Each test gets a new instance, so the constructor resets the file and
 * builds a fresh MainForm and a shown ConfigForm for it. The tests fill the editor, press buttons
 * with PerformClick, then read the file back through Saved(). The change test also connects to a
 * local listener and opens a second, modal dialog.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;

namespace IPSLAMonitor.Tests
{
    /// <summary>
    /// Tests in one xUnit collection do not run in parallel. These tests share the static
    /// settings.Default, the operations file and the router, so they must run one at a time.
    /// </summary>
    [Collection("router")]
    public class ConfigFormTests : IDisposable
    {
        private readonly MainForm main;
        private readonly ConfigForm form;

        public ConfigFormTests()
        {
            settings.Default.HostAddr = RouterFixture.Host;
            // Saving a freshly built IPSLAOperations over the file gives every test the same
            // starting point. The Assert.Empty and Assert.Single checks on Saved() count on it.
            new IPSLAOperations().SaveOperationsToFile();
            main = new MainForm();
            form = new ConfigForm(main);
            // Button.PerformClick does nothing while the button cannot be selected, and a button
            // on a hidden form cannot be. So the form must be shown before any clicks.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            main.Dispose();
        }

        /// <summary>
        /// Reads the file rather than the form's list, so the asserts see only what was persisted.
        /// </summary>
        private static IPSLAOperations Saved()
        {
            IPSLAOperations ops = new IPSLAOperations();
            ops.LoadOperationsFromFile(false);
            return ops;
        }

        /// <summary>
        /// Entry 2 of the type list is the one the add test expects to save an IPSLATcpOperation.
        /// form.editor is read only after the type is chosen. The first box takes the target and
        /// the second takes the port.
        /// </summary>
        private FieldsEditor FillTcp(string name, string target, string port)
        {
            form.typeComboBox.SelectedIndex = 2;
            form.nameTextBox.Text = name;
            FieldsEditor editor = (FieldsEditor)form.editor;
            editor.boxes[0].Text = target;
            editor.boxes[1].Text = port;
            return editor;
        }

        [Fact]
        public void AddingPutsTheOperationOnTheRouterAndInTheFileUnlessAFieldIsWrong()
        {
            // 70000 is above the highest TCP port, 65535. The first click must leave an error on
            // the port box. The second click has a valid port but an empty target, so the error
            // moves to the target box. Neither click may write anything.
            FieldsEditor editor = FillTcp("web", "127.0.0.1", "70000");
            form.addButton.PerformClick();
            Assert.NotEqual("", editor.errorProvider1.GetError(editor.boxes[1]));
            editor.boxes[0].Text = "";
            editor.boxes[1].Text = "80";
            form.addButton.PerformClick();
            Assert.NotEqual("", editor.errorProvider1.GetError(editor.boxes[0]));
            Assert.Empty(Saved());

            editor.boxes[0].Text = "127.0.0.1";
            form.addButton.PerformClick();
            // With both fields valid, exactly one operation is saved, and the port text "80" comes
            // back as the number 80.
            IPSLATcpOperation added = Assert.IsType<IPSLATcpOperation>(Assert.Single(Saved()));
            Assert.Equal("web", added.OperationName);
            Assert.Equal(80, added.TargetPort);
            Assert.True(added.Validate());
            Assert.Single(form.operationsList.Items);
        }

        [Fact]
        public void ChangingAndRemovingReachTheRouterAndTheFile()
        {
            // Port 0 lets the system pick a free loopback port. The changed operation then points
            // at something that accepts connections, so RefreshResults can report ok. Port 1, used
            // at first, is only a placeholder.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                FillTcp("changed", "127.0.0.1", "1");
                form.addButton.PerformClick();
                Assert.Single(Saved());

                form.operationsList.Items[0].Selected = true;
                ((FieldsEditor)form.editor).boxes[1].Text = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
                form.changeButton.PerformClick();
                IPSLATcpOperation after = (IPSLATcpOperation)Assert.Single(Saved());
                Assert.Equal(((IPEndPoint)listener.LocalEndpoint).Port, after.TargetPort);
                Assert.True(after.RefreshResults());
                Assert.Equal(RttResponseSense.ok, after.OperationResult);

                // Removed in the dialog as the main window opens it, then Cancel: the dialog still gives
                // OK, for the main window to drop the operation, and the settings stay.
                int transparency = settings.Default.Transparency;
                bool initialized = settings.Default.Initialized;
                using (ConfigForm dialog = new ConfigForm(main))
                using (Timer timer = new Timer { Interval = 100, Enabled = true })
                {
                    timer.Tick += (s, e) =>
                    {
                        // Stopping first makes the handler run only once.
                        timer.Stop();
                        dialog.operationsList.Items[0].Selected = true;
                        dialog.removeButton.PerformClick();
                        // Picks a value that differs from the current one, so Cancel is tested
                        // against a real change.
                        dialog.transparencyUpDown.Value = transparency == 60 ? 70 : 60;
                        dialog.cancelButton.PerformClick();
                    };
                    Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                }
                Assert.Empty(Saved());
                // The operation's index must be gone from the router as well as from the file.
                Assert.DoesNotContain(after.IndexValue, after.GetOperationNumbers());
                Assert.Equal(transparency, settings.Default.Transparency);
                Assert.Equal(initialized, settings.Default.Initialized);
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void ExportWritesAStatusAndARoundTripPollerPerOperation()
        {
            FillTcp("one", "127.0.0.1", "7");
            form.addButton.PerformClick();
            FillTcp("two", "127.0.0.1", "9");
            form.addButton.PerformClick();
            IPSLAOperations ops = Saved();

            // GetTempFileName creates an empty file for the export to overwrite. It is deleted in
            // the finally block.
            string file = Path.GetTempFileName();
            try
            {
                form.ExportCustomPollers(file);
                CustomPollers read;
                using (FileStream stream = File.OpenRead(file))
                    read = (CustomPollers)new XmlSerializer(typeof(CustomPollers)).Deserialize(stream);
                // Two pollers per operation, for two operations, gives 4. The loop expects each
                // operation's pair in file order: the even entry is the Enumeration poller, and
                // the odd entry follows it.
                Assert.Equal(4, read.CustomPoller.Length);
                for (int i = 0; i < ops.Count; i++)
                {
                    Assert.Equal("1.3.6.1.4.1.9.9.42.1.2.10.1.2." + ops[i].IndexValue, read.CustomPoller[2 * i].OID);
                    Assert.Equal("Enumeration", read.CustomPoller[2 * i].Parser);
                    Assert.Equal("1.3.6.1.4.1.9.9.42.1.2.10.1.1." + ops[i].IndexValue, read.CustomPoller[2 * i + 1].OID);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
