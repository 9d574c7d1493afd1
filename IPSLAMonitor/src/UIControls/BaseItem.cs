using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace IPSLAMonitor.UIControls
{
	/// <summary>
	/// Base Class for all ICSLA Free Tool UI Components.
	/// Expand to add functionnality specific to free tool controls.
	/// </summary>
	public class BaseItem : UserControl
	{
		private System.ComponentModel.IContainer components;
        private StatusType _status = StatusType.Unknown;

        /// <summary>
        /// Setting Status always raises StatusChanged, even when the value is unchanged, and passes
        /// null rather than EventArgs.Empty, so handlers must not rely on the event arguments.
        /// </summary>
        [Category("FreeTool"), DefaultValue(StatusType.Unknown)]
        public StatusType Status { get { return _status; } set { _status = value; OnStatusChanged(null); } }
        
		public BaseItem()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // Docking to the top makes items stack vertically inside a parent panel.
            this.Dock = System.Windows.Forms.DockStyle.Top;

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

		#endregion

		#region "Events"
        [Category("FreeTool")]
        public event EventHandler StatusChanged;
        /// <summary>
        /// Derived panels override this to update their status icon before listeners run.
        /// </summary>
        protected virtual void OnStatusChanged(EventArgs e)
        {
            if (StatusChanged != null)
                StatusChanged(this, e);
        }
		#endregion
    }
}
