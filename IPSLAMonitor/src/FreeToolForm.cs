/*
 * Replaces the system frame with a painted caption strip. Changes to the text or caption font
 * repaint only the top CaptionHeight pixels, where OnPaint draws the text. A left press in that
 * strip starts a drag that moves the window with the mouse until the button is released.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IPSLAMonitor
{
    /// <summary>
    /// A form without the system's border. It draws its Text in CaptionFont in the strip above the
    /// content, and the user drags the window by that strip; the derived form draws its own buttons.
    /// </summary>
    internal class FreeToolForm : Form
    {
        private const int CaptionHeight = 20;
        private Font captionFont = SystemFonts.CaptionFont;
        private Point dragStart;
        private bool dragging;

        public FreeToolForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            BackColor = Color.FromArgb(51, 91, 100);
            DoubleBuffered = true;
        }

        public Font CaptionFont
        {
            get { return captionFont; }
            set { captionFont = value; Invalidate(new Rectangle(0, 0, Width, CaptionHeight)); }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate(new Rectangle(0, 0, Width, CaptionHeight));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The text starts 8 pixels in and ends in an ellipsis when it is too wide for the
            // window.
            TextRenderer.DrawText(e.Graphics, Text, CaptionFont, new Rectangle(8, 0, Width - 8, CaptionHeight), ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Set on every press, so a press below the strip or with another button ends any drag.
            dragging = e.Button == MouseButtons.Left && e.Y < CaptionHeight;
            dragStart = e.Location;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Mouse positions are relative to the window, which moves with the cursor, so each
            // offset is only the latest movement: a press at (30,10) and a move to (35,12) shift
            // the window by (5,2).
            if (dragging)
                Location = new Point(Location.X + e.X - dragStart.X, Location.Y + e.Y - dragStart.Y);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }
    }
}
