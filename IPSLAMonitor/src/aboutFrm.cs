/*
 * A fixed-size dialog that shows the program name and the running assembly's version on two lines,
 * with a single OK button that closes it.
 */
using System.Windows.Forms;

namespace IPSLAMonitor
{
    /// <summary>
    /// The program's name and version.
    /// </summary>
    internal class aboutFrm : Form
    {
        public aboutFrm()
        {
            Label text = new Label();
            // The version is read from the assembly at run time, so the text follows the build
            // without edits here.
            text.Text = "ValteMex IP SLA Monitor\r\nVersion " + typeof(aboutFrm).Assembly.GetName().Version;
            text.Location = new System.Drawing.Point(12, 12);
            text.Size = new System.Drawing.Size(236, 40);

            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Location = new System.Drawing.Point(173, 60);

            Controls.Add(text);
            Controls.Add(ok);
            // OK is both the accept and the cancel button, so Enter and Esc each close the dialog
            // with DialogResult.OK.
            AcceptButton = CancelButton = ok;
            ClientSize = new System.Drawing.Size(260, 95);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "aboutFrm";
            Text = "About ValteMex IP SLA Monitor";
        }
    }
}
