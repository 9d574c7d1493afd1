/*
 * A PictureBox that shows HoverImage while the mouse is over it and NormalImage otherwise;
 * assigning NormalImage also displays it and resizes the control to match.
 */
using System.Windows.Forms;
using System.Drawing;

namespace IPSLAMonitor
{
    class FreeToolImageButton : PictureBox
    {
        public Image HoverImage { get; set; }
        public Image NormalImage
        {
            get { return normalImage; }
            set
            {
                this.Image = this.normalImage = value;
                // The control takes the normal image's dimensions, so the button is sized to that
                // image.
                this.Size = normalImage.Size;
            }
        }

        protected override void OnMouseEnter(System.EventArgs e)
        {
            base.OnMouseEnter(e);
            this.Image = HoverImage;
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            this.Image = NormalImage;
        }

        private Image normalImage;
    }
}
