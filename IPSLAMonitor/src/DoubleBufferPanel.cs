using System.Windows.Forms;

namespace IPSLAMonitor
{
    /// <summary>
    /// A panel that paints through a back buffer, so redrawing it does not flicker.
    /// </summary>
    class DoubleBufferPanel : Panel
    {
        public DoubleBufferPanel()
        {
            this.DoubleBuffered = true;
        }
    }
}
