using System;
using System.Windows.Forms;

namespace IPSLAMonitor
{
    /// <summary>
    /// Handy way to set (and reset) the wait cursor which (being an IDisposable)
    /// can be used like this:
    /// 
    ///     using (new WaitCursor(this))
    ///     {
    ///         // long running operation here
    ///     }
    /// 
    /// </summary>
    internal class WaitCursor : IDisposable
    {
        private Form host;

        /// <summary>
        /// Initializes a new instance of the WaitCursor class.
        /// </summary>
        /// <param name="host">The host form to contain the wait cursor</param>
        public WaitCursor(Form host)
        {
            this.host = host;
            // The host must not be null, since it is used at once. Only this form's cursor
            // changes.
            this.host.Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, 
        /// releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // In a using block this runs even when the block throws. It sets Cursors.Default, not
            // the cursor the form had before.
            host.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Error event raised during execution of an IPSLAOperation. 
    /// </summary>
    /// <param name="ex">The error that occurred</param>
    internal delegate void IPSLAError(Exception ex);

    /// <summary>
    /// Results event raised during execution of an IPSLAOperation. Contains 
    /// output from the polling call.
    /// </summary>
    /// <param name="results">Contains the result of an IPSLAOperation poll</param>
    internal delegate void IPSLAResultsReady(IPSLAPollingContext results);
}
