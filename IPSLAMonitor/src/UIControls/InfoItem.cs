/*
 * A one-line row showing an image, a label, a picture and a description from left to right. The
 * controls are added in reverse order because WinForms docks the last-added control first.
 * Description reads and writes the filling label's text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IPSLAMonitor.UIControls
{
    /// <summary>
    /// One line of information: an image, a label, a graphic and the description text.
    /// </summary>
    public class InfoItem : BaseItem
    {
        internal Label itemImage;
        internal Label itemLabel;
        internal PictureBox itemGraphic;
        internal Label itemDescription;

        public InfoItem()
        {
            InitializeComponent();
        }

        public string Description
        {
            get { return itemDescription.Text; }
            set { itemDescription.Text = value; }
        }

        private void InitializeComponent()
        {
            this.itemImage = new System.Windows.Forms.Label();
            this.itemLabel = new System.Windows.Forms.Label();
            this.itemGraphic = new System.Windows.Forms.PictureBox();
            this.itemDescription = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // itemImage
            // 
            this.itemImage.Dock = System.Windows.Forms.DockStyle.Left;
            this.itemImage.Name = "itemImage";
            this.itemImage.Size = new System.Drawing.Size(20, 18);
            // 
            // itemLabel
            // 
            this.itemLabel.AutoSize = true;
            this.itemLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.itemLabel.Name = "itemLabel";
            // 
            // itemGraphic
            // 
            this.itemGraphic.Dock = System.Windows.Forms.DockStyle.Left;
            this.itemGraphic.Name = "itemGraphic";
            this.itemGraphic.Size = new System.Drawing.Size(0, 18);
            this.itemGraphic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            // 
            // itemDescription
            // 
            this.itemDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemDescription.Name = "itemDescription";
            // 
            // InfoItem
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.itemDescription);
            this.Controls.Add(this.itemGraphic);
            this.Controls.Add(this.itemLabel);
            this.Controls.Add(this.itemImage);
            this.Name = "InfoItem";
            this.Size = new System.Drawing.Size(250, 18);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
