// Stand-in for Infragistics' scroll bar (UltraWinScrollBar), which no registry serves: WinForms'
// VScrollBar with only the members the designers and MainForm call.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum UIElementButtonStyle
    {
        Button
    }

    public enum DefaultableBoolean
    {
        True,
        False
    }

    public class Appearance
    {
        public Image ImageBackground { get; set; }
    }
}

namespace Infragistics.Win.UltraWinScrollBar
{
    public class ScrollBarLook
    {
        public Infragistics.Win.Appearance Appearance { get; set; }
    }

    public class ScrollBarInfo
    {
        public UIElementButtonStyle ButtonStyle { get; set; }
        public bool Enabled { get; set; }
        public Orientation Orientation { get; set; }
        public ScrollBarLook ScrollBarLook { get; set; }
        public bool SetFocusOnClick { get; set; }
    }

    public class UltraScrollBar : VScrollBar, ISupportInitialize
    {
        private readonly ScrollBarInfo mScrollBarInfo = new ScrollBarInfo();

        public Size NonAutoSize { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }

        public ScrollBarInfo ScrollBarInfo
        {
            get { return mScrollBarInfo; }
        }

        /// <summary>
        /// Value runs from minimum to maximum; largeChange is the visible part. A WinForms scroll bar
        /// stops at Maximum - LargeChange + 1, so Maximum is set past maximum by that much.
        /// </summary>
        public void Initialize(int minimum, int maximum, int smallChange, int largeChange)
        {
            Minimum = minimum;
            Maximum = maximum + largeChange - 1;
            SmallChange = smallChange;
            LargeChange = largeChange;
            if (Value > maximum) Value = maximum;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
