/*
 * Collapsible group that starts collapsed, grows to fit its children instead of scrolling, hides
 * its action button, and draws top and bottom border lines on its container. It redoes the base
 * layout and status refresh whenever it is expanded, collapsed or shown. Reset returns it to that
 * empty starting state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace IPSLAMonitor.UIControls
{
	/// <summary>
	/// Summary description for BaseOperationType.
	/// </summary>
	public class BaseOperationType : BaseExpandableItem
	{
		private System.ComponentModel.IContainer components;

        public BaseOperationType()
        {
            // Runs after the base constructor, so the inherited panels already exist when their
            // padding and title are set here.
            InitializeComponent();
            // The handlers are subscribed after this line, so collapsing here does not trigger
            // this class's own RefreshControl.
            Expanded = false;
            UseFixedHeight = false;
            MarketingImage = Properties.Resources.button_analyze;
            MarketingImageMouseOver = Properties.Resources.button_analyze_mo;
            MarketingLink = "";
            pnlContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.BaseOperationType_Paint);
            ExpandedChanged += new System.EventHandler(this.BaseOperationType_ExpandedChanged);
            VisibleChanged += new System.EventHandler(this.BaseOperationType_VisibleChanged);
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        #region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseOperationType));
            this.SuspendLayout();
            pnlContainer.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "BaseOperationType";
            this.MarketingButtonVisible = false;
            this.StatusIcon = ((System.Drawing.Image)(resources.GetObject("$this.StatusIcon")));
            this.Title = "BaseOperationType";
            this.ResumeLayout(false);

		}
		#endregion


        private void BaseOperationType_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Pen border = new Pen(Color.FromArgb(100, 119, 122));
            Rectangle rec = pnlContainer.ClientRectangle;
            // Shrinking the rectangle by one keeps the right and bottom lines inside the client
            // area.
            rec.Height -= 1;
            rec.Width -= 1;
            g.DrawLine(border, rec.Left, rec.Top, rec.Right, rec.Top);
            g.DrawLine(border, rec.Left, rec.Bottom, rec.Right, rec.Bottom);
            border.Dispose();
        }

        private void BaseOperationType_ExpandedChanged(object sender, EventArgs e)
        { RefreshControl(); }

        internal void Reset()
        {
            Clear();
            Expanded = false;
            // With no operations left the rollup is Unknown; the status is also set here.
            Status = StatusType.Unknown;
        }

        private void BaseOperationType_VisibleChanged(object sender, EventArgs e)
        {
            // Layout is redone only when the control becomes visible, not when it is hidden.
            if (Visible)
                RefreshControl();
        }

    }
}
