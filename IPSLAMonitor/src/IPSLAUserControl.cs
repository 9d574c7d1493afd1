/*
 * Base control for editing an operation: subclasses override SetOperation and UpdateOperation,
 * while GetPort and SetError check input, show messages through the ErrorProvider and set an error
 * flag.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace IPSLAMonitor
{
    public class IPSLAUserControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Set to true by SetError on any non-empty message and never reset in this class, so it
        /// stays true once an error has been shown.
        /// </summary>
        public bool mErrState = false;

        public ErrorProvider errorProvider1 = new ErrorProvider();

        public IPSLAUserControl()
        {
        }

        public virtual bool UpdateOperation(ref IPSLAOperation op)
        {
            return false;
        }

        public virtual void SetOperation(IPSLAOperation op)
        {
        }

        /// <summary>
        /// Returns -1 both for an empty box, which shows no error, and for text such as "abc", "0"
        /// or "70000", which also puts an error on the box.
        /// </summary>
        public int GetPort(TextBox tbPort)
        {
            int retval = -1;

            if (tbPort.Text.Length > 0)
            {
                if (int.TryParse(tbPort.Text, out retval))
                {
                    if (retval >= 1 && retval < 65536)
                    {
                        return retval;
                    }
                }
                this.SetError(tbPort, "Port value is invalid. The number should be between 1 and 65535.");
                return -1;
            }

            return -1;
        }

        protected void SetError(Control ctl, string err)
        {
            errorProvider1.SetError(ctl, err);
            if (err.Length > 0)
            {
                this.mErrState = true;
            }
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // IPSLAUserControl
            // 
            this.Name = "IPSLAUserControl";
            this.Validating += new System.ComponentModel.CancelEventHandler(this.IPSLAUserControl_Validating);
            this.ResumeLayout(false);

        }
        #endregion

        private void IPSLAUserControl_Validating(object sender, CancelEventArgs e)
        {
        }
    }
}
