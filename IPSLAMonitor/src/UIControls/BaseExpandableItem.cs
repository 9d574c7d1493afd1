/*
 * Titled panel that stacks child items in a content area, collapses and expands with its toggle
 * button, and shows a status icon rolled up from its children. Add and Remove keep the item list,
 * the content panel's controls and the event subscriptions in step. Each child status change
 * recomputes the rollup, and nested expandable children cause a re-layout when they expand or
 * resize. RefreshControl either scrolls the content inside a fixed-height container or grows the
 * control to fit it, depending on UseFixedHeight.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using Infragistics.Win;
using System.ComponentModel;
using System.Collections.Generic;

namespace IPSLAMonitor.UIControls
{
    // Control defining an Basic Widget Panel Control
    [DefaultEvent("ExpandedChanged")]
    public partial class BaseExpandableItem : BaseItem
	{
        /// <summary>
        /// Children in add order. InternalHeight, the rollup and Clear read this list, while
        /// pnlContents.Controls holds the same items for layout.
        /// </summary>
        protected List<BaseItem> _Items;
        private string _mktLink = "www.vendor.example";
        private bool _panelExpanded = true;
        private Image _statusOKImage = Properties.Resources.green_16x16;
        private Image _statusWarningImage = Properties.Resources.yellow_16x16;
        private Image _statusCriticalImage = Properties.Resources.red_16x16;
        private Image _statusUnknownImage = Properties.Resources.gray_16x16;
        /// <summary>
        /// True keeps the container height fixed and scrolls any overflow. False makes the control
        /// grow to fit its contents.
        /// </summary>
        private bool _useFixedHeight = true;

        public BaseExpandableItem()
        {
            InitializeComponent();
            _Items = new List<BaseItem>();
        }

        #region Properties Getter/Setters
        [Category("FreeTool"),
        DefaultValue("FreeToolExpansionPanel")]
        public string Title
        {
            get { return titleTxt.Text; }
            set { titleTxt.Text = value; }
        }

        [Category("FreeTool")]
        public Image StatusIcon
        {
            get { return statusPic.Image; }
            set { statusPic.Image = value; }
        }

        [Category("FreeTool"), DefaultValue("www.vendor.example")]
        public string MarketingLink
        {
            get { return _mktLink; }
            set { _mktLink = value; }
        }

        [Category("FreeTool")]
        public bool MarketingButtonVisible
        {
            get { return mktButton.Visible; }
            set { mktButton.Visible = value; }
        }

        [Category("FreeTool")]
        public Image MarketingImage
        {
            get { return mktButton.NormalImage; }
            set { mktButton.Image = value; mktButton.NormalImage = value; }
        }

        [Category("FreeTool")]
        public Image MarketingImageMouseOver
        {
            get { return mktButton.HoverImage; }
            set { mktButton.HoverImage = value; }
        }

        [Category("FreeTool"), DefaultValue(true)]
        public bool Expanded
        {
            get { return _panelExpanded; }
            // Goes through the toggle handler with a null sender, so a change made in code swaps
            // the images, shows or hides the container and raises ExpandedChanged just like a
            // click. Setting the current value does nothing.
            set { if (_panelExpanded != value) toggleBtn_Click(null, new EventArgs()); }
        }

        [Category("FreeTool")]
        public Image StatusOKImage
        {
            get { return _statusOKImage; }
            set { _statusOKImage = value; }
        }

        [Category("FreeTool")]
        public Image StatusWarningImage
        {
            get { return _statusWarningImage; }
            set { _statusWarningImage = value; }
        }

        [Category("FreeTool")]
        public Image StatusCriticalImage
        {
            get { return _statusCriticalImage; }
            set { _statusCriticalImage = value; }
        }

        [Category("FreeTool")]
        public Image StatusUnknownImage
        {
            get { return _statusUnknownImage; }
            set { _statusUnknownImage = value; }
        }

        [Category("FreeTool")]
        public bool UseFixedHeight
        {
            get { return _useFixedHeight; }
            set { _useFixedHeight = value; }
        }
        
        private int InternalHeight
        {
            get
            {
                // Height all the contents need. For example, a 25 px button, padding of 3 + 3 and
                // visible children of 100 and 50 give 181; hidden children add nothing.
                int iHeight = (mktButton.Visible ? mktButton.Height : 0) + pnlContents.Padding.Top + pnlContents.Padding.Bottom;
                foreach (BaseItem item in _Items)
                    if (item.Visible)
                        iHeight += item.Height;
                return iHeight;
            }
        }
        #endregion Properties Getter/Setters
        
        #region Member functions
        #region events
        [Category("FreeTool")]
        public event EventHandler ExpandedChanged;

        /// <summary>
        /// The first layout runs on Load, so items added before display are measured once the
        /// control exists.
        /// </summary>
        private void BaseExpandableItem_Load(object sender, EventArgs e)
        {
            RefreshControl();
        }

        private void mktButton_Click(object sender, EventArgs e)
        {
            Process.Start(_mktLink);
        }

        private void toggleBtn_Click(object sender, EventArgs e)
        {
            //Status image of the widget panel is changed
            _panelExpanded = !_panelExpanded;
            // The state is flipped before the images and container are updated, so SizeToContents
            // and the ExpandedChanged subscribers see the new value.
            if (_panelExpanded)
            {
                toggleBtn.HoverImage = Properties.Resources.button_expanded_mo;
                toggleBtn.Image = toggleBtn.NormalImage = Properties.Resources.button_expanded;
            }
            else
            {
                toggleBtn.HoverImage = Properties.Resources.button_collapsed_mo;
                toggleBtn.Image = toggleBtn.NormalImage = Properties.Resources.button_collapsed;
            }
            pnlContainer.Visible = _panelExpanded;
            SizeToContents();
            OnExpandedChanged(EventArgs.Empty);
        }

        private void ultraScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            //This function sets the panel content offset when the scroll bar position is changed
            pnlContainer.SuspendLayout();
            // Shifts the content panel up inside the wrapper by the scroll value. A value of 40
            // puts its top at -40, and the part above the wrapper is clipped.
            pnlContents.Top = -ultraScrollBar.Value;
            pnlContainer.ResumeLayout();
        }

        private void pnlContainer_Paint(object sender, PaintEventArgs e)
        {
        }

        private void item_StatusChanged(object sender, EventArgs e)
        {
            CalculateRollupStatus();
        }

        private void childItem_ExpandedChanged(object sender, EventArgs e)
        {
            // A nested child's expansion changes its height, so the layout and scrollbar range are
            // worked out again.
            RefreshControl();
        }

        private void childItem_SizeChanged(object sender, EventArgs e)
        {
            // In grow mode a child's resize changes this control's height; in fixed mode
            // SizeToContents does nothing.
            SizeToContents();
        }
        #endregion

        #region Contents manipulation
        public void Clear()
        {
            // Works on a copy because Remove changes _Items, and changing a list while enumerating
            // it throws.
            List<BaseItem> cleanup = new List<BaseItem>();
            foreach (BaseItem item in _Items)
                cleanup.Add(item);
            foreach (BaseItem item in cleanup)
                Remove(item);
        }
        
        public void Add(BaseItem item)
        {
            _Items.Add(item);
            // Items dock to the top (set in BaseItem). BringToFront docks the newest item below
            // the earlier ones, so items stack in the order they are added, above the
            // bottom-docked button.
            pnlContents.Controls.Add(item);

            // Status changes feed the rollup, and nested expandable items also report expand and
            // resize so that this panel lays itself out again.
            item.StatusChanged += new EventHandler(item_StatusChanged);
            if (item is BaseExpandableItem)
            {
                BaseExpandableItem ei = item as BaseExpandableItem;
                ei.ExpandedChanged += new EventHandler(childItem_ExpandedChanged);
                ei.SizeChanged += new EventHandler(childItem_SizeChanged);
            }

            item.BringToFront();
            CalculateRollupStatus();

            RefreshControl();
        }

        public void Remove(BaseItem item)
        {
            _Items.Remove(item);
            pnlContents.Controls.Remove(item);

            // Unsubscribing with a new delegate works because delegates with the same target and
            // method compare equal.
            item.StatusChanged -= new EventHandler(item_StatusChanged);
            if (item is BaseExpandableItem)
            {
                BaseExpandableItem ei = item as BaseExpandableItem;
                ei.ExpandedChanged -= new EventHandler(childItem_ExpandedChanged);
                ei.SizeChanged -= new EventHandler(childItem_SizeChanged);
            }
            CalculateRollupStatus();

            RefreshControl();
        }
        #endregion

        #region Children Status Controls
        private void CalculateRollupStatus()
        {
            // Critical wins and stops the scan, Warning beats OK, OK beats Unknown, and Unknown
            // children change nothing. An empty list stays Unknown. [OK, Unknown, Warning] gives
            // Warning, and [Warning, OK] stays Warning.
            StatusType thisStatus = StatusType.Unknown;
            foreach (BaseItem item in _Items)
            {
                if (item.Status == StatusType.Critical)
                {
                    thisStatus = StatusType.Critical;
                    break;
                }
                if (item.Status == StatusType.Warning)
                    thisStatus = StatusType.Warning;
                if (item.Status == StatusType.OK && thisStatus != StatusType.Warning)
                    thisStatus = StatusType.OK;
            }
            // Assigned only on change, so no StatusChanged is raised when nothing changed. A
            // change refreshes the icon through OnStatusChanged and notifies any parent, which
            // then recomputes its own rollup.
            if (Status != thisStatus)
                Status = thisStatus;
        }
        #endregion

        #region Size Controls
        public void RefreshControl()
        {
            int iContentHeight = InternalHeight;

            if (_useFixedHeight)
            {
                if (_panelExpanded && iContentHeight > pnlContainer.Height)
                {
                    pnlContents.Height = iContentHeight;
                    ultraScrollBar.Visible = true;
                    // With 400 px of content and a 156 px container, the content panel becomes 400
                    // tall, the scroll range is 0 to 244, the small step is max(4, 10) = 10, and
                    // the page is 156.
                    int iLineHeight = Math.Max(iContentHeight / 100, 10);
                    int iVisibleHeight = pnlContainer.Height;
                    ultraScrollBar.Initialize(0, iContentHeight - iVisibleHeight, iLineHeight, iVisibleHeight);
                }
                else
                {
                    ultraScrollBar.Visible = false;
                    // When the content fits, pnlContents shrinks back from any earlier scroll
                    // height to the container's inner height, and scrolls back to the top.
                    if (_panelExpanded && pnlContents.Height > pnlContainer.Height)
                    {
                        pnlContents.Height = pnlContainer.Height - pnlContainer.Padding.Top - pnlContainer.Padding.Bottom;
                        pnlContents.Top = ultraScrollBar.Value = 0;
                    }
                }
            }
            else
            {
                ultraScrollBar.Visible = false;
                // In grow mode the container is sized to hold all content, and the control's own
                // height is derived from the same content. The control is sized first: the
                // container is anchored to its bottom and would otherwise move by the change again.
                SizeToContents();
                // While collapsed in grow mode, the container keeps its current height.
                if (Expanded)
                    pnlContainer.Height = iContentHeight + pnlContainer.Padding.Top + pnlContainer.Padding.Bottom;
            }

            // Re-applies the icon for the current status, so changed status images take effect.
            RefreshRollupStatus();

            // Repaints at once rather than waiting for the next paint cycle.
            this.Refresh();  //Refresh the rollup widget
        }

        protected void SizeToContents()
        {
            if(!_useFixedHeight)
                this.Height = pnlContainer.Top + this.Padding.Bottom + InternalHeight;
        }
        #endregion


        #region Status Controls
        private void RefreshRollupStatus()
        {
            // A status outside these four cases leaves the icon unchanged.
            switch (Status)
            {
                case StatusType.Unknown:
                    StatusIcon = _statusUnknownImage;
                    break;
                case StatusType.OK:
                    StatusIcon = _statusOKImage;
                    break;
                case StatusType.Warning:
                    StatusIcon = _statusWarningImage;
                    break;
                case StatusType.Critical:
                    StatusIcon = _statusCriticalImage;
                    break;
            }
        }
        #endregion
        #endregion Member functions


        #region overrides

        protected virtual void OnExpandedChanged(EventArgs e)
        {
            if (ExpandedChanged != null)
                ExpandedChanged(this, e);
        }

        protected override void OnStatusChanged(EventArgs e)
        {
            // The icon is updated before the base raises StatusChanged, so listeners already see
            // the new icon.
            RefreshRollupStatus();
            base.OnStatusChanged(e);
        }
        #endregion
    }
}
