/*
 * Shows an error message in an info item's layout: the label and graphic are hidden, an error icon
 * is shown, and the control's height follows the wrapped description text, recomputed whenever
 * that text or the control's size changes.
 */
using System;
using System.Drawing;

namespace IPSLAMonitor.UIControls
{
    /// <summary>
    /// Display an error message in the UI.
    /// </summary>
    public class ErrorItem : InfoItem
    {
        public ErrorItem()
            : base()
        {
            itemLabel.Visible = itemGraphic.Visible = false;
            Padding = new System.Windows.Forms.Padding(16, 0, 0, 2);

            itemImage.Image = IPSLAMonitor.Properties.Resources.error_16x16;
            itemImage.ImageAlign = ContentAlignment.TopCenter;

            Description = "";

            itemDescription.TextChanged += new EventHandler(itemDescription_TextChanged);
            SizeChanged += new EventHandler(ErrorItem_SizeChanged);
        }

        void ErrorItem_SizeChanged(object sender, EventArgs e)
        {
            ResizeControl();
        }

        void itemDescription_TextChanged(object sender, EventArgs e)
        {
            ResizeControl();
        }

        private void ResizeControl()
        {
            Graphics errorGraphics = this.CreateGraphics();
            // Using the description's width as the wrap width yields the height of all wrapped
            // lines.
            SizeF descriptionSize = errorGraphics.MeasureString(itemDescription.Text, itemDescription.Font, itemDescription.Width);
            errorGraphics.Dispose();
            // Height is the measured height rounded up plus 5 pixels: 31.2 becomes 32, then 37.
            this.Height = Convert.ToInt32(Math.Ceiling(descriptionSize.Height)) + 5;
        }
    }
}
