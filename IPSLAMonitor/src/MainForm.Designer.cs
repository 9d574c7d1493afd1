namespace IPSLAMonitor
{
    internal partial class MainForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            IPSLAMonitor.settings settings1 = new IPSLAMonitor.settings();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.restoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.topMosttoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minimizeOnStartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.maincontentPanel = new IPSLAMonitor.DoubleBufferPanel();
            this.loadingPanel = new IPSLAMonitor.DoubleBufferPanel();
            this.loadingLabel = new System.Windows.Forms.Label();
            this.loadingImage = new System.Windows.Forms.PictureBox();
            this.errorPanel = new IPSLAMonitor.DoubleBufferPanel();
            this.errorLabel = new System.Windows.Forms.Label();
            this.errorImage = new System.Windows.Forms.PictureBox();
            this.headerPanel = new IPSLAMonitor.DoubleBufferPanel();
            this.upsellOrionButton = new IPSLAMonitor.FreeToolImageButton();
            this.addrLabel = new System.Windows.Forms.Label();
            this.globalstatusPic = new System.Windows.Forms.PictureBox();
            this.maincontentWrapper = new IPSLAMonitor.DoubleBufferPanel();
            this.ultraScrollBar = new Infragistics.Win.UltraWinScrollBar.UltraScrollBar();
            this.settingsButton = new IPSLAMonitor.FreeToolImageButton();
            this.minimizeButton = new IPSLAMonitor.FreeToolImageButton();
            this.closeButton = new IPSLAMonitor.FreeToolImageButton();
            this.helpButton = new IPSLAMonitor.FreeToolImageButton();
            this.footerPanel = new IPSLAMonitor.DoubleBufferPanel();
            this.mktButton = new IPSLAMonitor.FreeToolImageButton();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.maincontentPanel.SuspendLayout();
            this.loadingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loadingImage)).BeginInit();
            this.errorPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorImage)).BeginInit();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upsellOrionButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.globalstatusPic)).BeginInit();
            this.maincontentWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraScrollBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minimizeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton)).BeginInit();
            this.footerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mktButton)).BeginInit();
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "ValteMex IP SLA Monitor";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.restoreMenuItem,
            this.toolStripSeparator1,
            this.optionsToolStripMenuItem,
            this.editConfigurationToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(261, 126);
            // 
            // restoreMenuItem
            // 
            this.restoreMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.restoreMenuItem.Name = "restoreMenuItem";
            this.restoreMenuItem.Size = new System.Drawing.Size(260, 22);
            this.restoreMenuItem.Text = "Show ValteMex IP SLA Monitor";
            this.restoreMenuItem.Click += new System.EventHandler(this.restoreMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(257, 6);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.topMosttoolStripMenuItem,
            this.minimizeOnStartToolStripMenuItem,
            this.startupMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.optionsToolStripMenuItem.Text = "&Options";
            // 
            // topMosttoolStripMenuItem
            // 
            this.topMosttoolStripMenuItem.Checked = true;
            this.topMosttoolStripMenuItem.CheckOnClick = true;
            this.topMosttoolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.topMosttoolStripMenuItem.Name = "topMosttoolStripMenuItem";
            this.topMosttoolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.topMosttoolStripMenuItem.Text = "&Always on Top";
            this.topMosttoolStripMenuItem.CheckedChanged += new System.EventHandler(this.topMosttoolStripMenuItem_CheckedChanged);
            // 
            // minimizeOnStartToolStripMenuItem
            // 
            this.minimizeOnStartToolStripMenuItem.Checked = true;
            this.minimizeOnStartToolStripMenuItem.CheckOnClick = true;
            this.minimizeOnStartToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.minimizeOnStartToolStripMenuItem.Name = "minimizeOnStartToolStripMenuItem";
            this.minimizeOnStartToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.minimizeOnStartToolStripMenuItem.Text = "&Minimize on Start";
            this.minimizeOnStartToolStripMenuItem.CheckedChanged += new System.EventHandler(this.minimizeOnStartToolStripMenuItem_CheckedChanged);
            // 
            // startupMenuItem
            // 
            this.startupMenuItem.Checked = true;
            this.startupMenuItem.CheckOnClick = true;
            this.startupMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.startupMenuItem.Name = "startupMenuItem";
            this.startupMenuItem.Size = new System.Drawing.Size(216, 22);
            this.startupMenuItem.Text = "Start When Windows Starts";
            this.startupMenuItem.CheckedChanged += new System.EventHandler(this.startupMenuItem_CheckedChanged);
            // 
            // editConfigurationToolStripMenuItem
            // 
            this.editConfigurationToolStripMenuItem.Name = "editConfigurationToolStripMenuItem";
            this.editConfigurationToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.editConfigurationToolStripMenuItem.Text = "Edit configuration settings …";
            this.editConfigurationToolStripMenuItem.Click += new System.EventHandler(this.editConfigurationToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.aboutToolStripMenuItem.Text = "About ValteMex IP SLA Monitor...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(257, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.exitToolStripMenuItem.Text = "&Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // maincontentPanel
            // 
            this.maincontentPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.maincontentPanel.BackColor = System.Drawing.Color.FromArgb(75, 171, 209);
            this.maincontentPanel.BackgroundImage = global::IPSLAMonitor.Properties.Resources.inner_background_middle;
            this.maincontentPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.maincontentPanel.Controls.Add(this.loadingPanel);
            this.maincontentPanel.Controls.Add(this.errorPanel);
            this.maincontentPanel.Controls.Add(this.headerPanel);
            this.maincontentPanel.Location = new System.Drawing.Point(0, 0);
            this.maincontentPanel.Margin = new System.Windows.Forms.Padding(0);
            this.maincontentPanel.Name = "maincontentPanel";
            this.maincontentPanel.Size = new System.Drawing.Size(265, 271);
            this.maincontentPanel.TabIndex = 56;
            // 
            // loadingPanel
            // 
            this.loadingPanel.BackColor = System.Drawing.Color.Transparent;
            this.loadingPanel.Controls.Add(this.loadingLabel);
            this.loadingPanel.Controls.Add(this.loadingImage);
            this.loadingPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.loadingPanel.Location = new System.Drawing.Point(0, 95);
            this.loadingPanel.Name = "loadingPanel";
            this.loadingPanel.Padding = new System.Windows.Forms.Padding(8, 13, 8, 8);
            this.loadingPanel.Size = new System.Drawing.Size(265, 56);
            this.loadingPanel.TabIndex = 91;
            this.loadingPanel.Visible = false;
            this.loadingPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.infoPanel_Paint);
            // 
            // loadingLabel
            // 
            this.loadingLabel.BackColor = System.Drawing.Color.Transparent;
            this.loadingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loadingLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.loadingLabel.Location = new System.Drawing.Point(44, 24);
            this.loadingLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.loadingLabel.Name = "loadingLabel";
            this.loadingLabel.Size = new System.Drawing.Size(215, 13);
            this.loadingLabel.TabIndex = 90;
            this.loadingLabel.Text = "Loading...";
            // 
            // loadingImage
            // 
            this.loadingImage.Dock = System.Windows.Forms.DockStyle.Left;
            this.loadingImage.Image = global::IPSLAMonitor.Properties.Resources.loading;
            this.loadingImage.Location = new System.Drawing.Point(8, 13);
            this.loadingImage.Name = "loadingImage";
            this.loadingImage.Size = new System.Drawing.Size(30, 35);
            this.loadingImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.loadingImage.TabIndex = 91;
            this.loadingImage.TabStop = false;
            // 
            // errorPanel
            // 
            this.errorPanel.BackColor = System.Drawing.Color.Transparent;
            this.errorPanel.Controls.Add(this.errorLabel);
            this.errorPanel.Controls.Add(this.errorImage);
            this.errorPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.errorPanel.Location = new System.Drawing.Point(0, 32);
            this.errorPanel.Name = "errorPanel";
            this.errorPanel.Padding = new System.Windows.Forms.Padding(8, 13, 8, 8);
            this.errorPanel.Size = new System.Drawing.Size(265, 63);
            this.errorPanel.TabIndex = 90;
            this.errorPanel.Visible = false;
            this.errorPanel.VisibleChanged += new System.EventHandler(this.errorPanel_VisibleChanged);
            this.errorPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.infoPanel_Paint);
            // 
            // errorLabel
            // 
            this.errorLabel.BackColor = System.Drawing.Color.Transparent;
            this.errorLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.errorLabel.Location = new System.Drawing.Point(34, 16);
            this.errorLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.errorLabel.Name = "errorLabel";
            this.errorLabel.Size = new System.Drawing.Size(225, 39);
            this.errorLabel.TabIndex = 90;
            this.errorLabel.Text = "Error";
            this.errorLabel.TextChanged += new System.EventHandler(this.errorLabel_TextChanged);
            // 
            // errorImage
            // 
            this.errorImage.Dock = System.Windows.Forms.DockStyle.Left;
            this.errorImage.Image = global::IPSLAMonitor.Properties.Resources.error;
            this.errorImage.Location = new System.Drawing.Point(8, 13);
            this.errorImage.Name = "errorImage";
            this.errorImage.Size = new System.Drawing.Size(20, 42);
            this.errorImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.errorImage.TabIndex = 91;
            this.errorImage.TabStop = false;
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.Color.Transparent;
            this.headerPanel.Controls.Add(this.upsellOrionButton);
            this.headerPanel.Controls.Add(this.addrLabel);
            this.headerPanel.Controls.Add(this.globalstatusPic);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(265, 32);
            this.headerPanel.TabIndex = 88;
            // 
            // upsellOrionButton
            // 
            this.upsellOrionButton.BackColor = System.Drawing.Color.Transparent;
            this.upsellOrionButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.upsellOrionButton.HoverImage = global::IPSLAMonitor.Properties.Resources.button_analyze_mo;
            this.upsellOrionButton.Image = global::IPSLAMonitor.Properties.Resources.button_analyze;
            this.upsellOrionButton.Location = new System.Drawing.Point(121, 0);
            this.upsellOrionButton.Name = "upsellOrionButton";
            this.upsellOrionButton.NormalImage = global::IPSLAMonitor.Properties.Resources.button_analyze;
            this.upsellOrionButton.Size = new System.Drawing.Size(144, 32);
            this.upsellOrionButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.upsellOrionButton.TabIndex = 83;
            this.upsellOrionButton.TabStop = false;
            this.upsellOrionButton.Click += new System.EventHandler(this.upsellOrionButton_Click);
            // 
            // addrLabel
            // 
            this.addrLabel.AutoEllipsis = true;
            this.addrLabel.BackColor = System.Drawing.Color.Transparent;
            this.addrLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", settings1, "HostAddr", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.addrLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addrLabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.addrLabel.Location = new System.Drawing.Point(24, 8);
            this.addrLabel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.addrLabel.Name = "addrLabel";
            this.addrLabel.Size = new System.Drawing.Size(100, 16);
            this.addrLabel.TabIndex = 60;
            this.addrLabel.Text = settings1.HostAddr;
            this.addrLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // globalstatusPic
            // 
            this.globalstatusPic.BackColor = System.Drawing.Color.Transparent;
            this.globalstatusPic.Dock = System.Windows.Forms.DockStyle.Left;
            this.globalstatusPic.Image = global::IPSLAMonitor.Properties.Resources.gray_32x32;
            this.globalstatusPic.Location = new System.Drawing.Point(0, 0);
            this.globalstatusPic.Name = "globalstatusPic";
            this.globalstatusPic.Size = new System.Drawing.Size(25, 32);
            this.globalstatusPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.globalstatusPic.TabIndex = 82;
            this.globalstatusPic.TabStop = false;
            // 
            // maincontentWrapper
            // 
            this.maincontentWrapper.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.maincontentWrapper.Controls.Add(this.maincontentPanel);
            this.maincontentWrapper.Controls.Add(this.ultraScrollBar);
            this.maincontentWrapper.Location = new System.Drawing.Point(9, 33);
            this.maincontentWrapper.Name = "maincontentWrapper";
            this.maincontentWrapper.Size = new System.Drawing.Size(281, 271);
            this.maincontentWrapper.TabIndex = 77;
            // 
            // ultraScrollBar
            // 
            this.ultraScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraScrollBar.Location = new System.Drawing.Point(265, 0);
            this.ultraScrollBar.Name = "ultraScrollBar";
            this.ultraScrollBar.NonAutoSize = new System.Drawing.Size(80, 16);
            this.ultraScrollBar.ScrollBarInfo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
            this.ultraScrollBar.ScrollBarInfo.Enabled = true;
            this.ultraScrollBar.ScrollBarInfo.Orientation = System.Windows.Forms.Orientation.Vertical;
            appearance1.ImageBackground = global::IPSLAMonitor.Properties.Resources.scroll_full;
            scrollBarLook1.Appearance = appearance1;
            this.ultraScrollBar.ScrollBarInfo.ScrollBarLook = scrollBarLook1;
            this.ultraScrollBar.ScrollBarInfo.SetFocusOnClick = true;
            this.ultraScrollBar.Size = new System.Drawing.Size(16, 271);
            this.ultraScrollBar.TabIndex = 81;
            this.ultraScrollBar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ultraScrollBar_Scroll);
            // 
            // settingsButton
            // 
            this.settingsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.settingsButton.HoverImage = global::IPSLAMonitor.Properties.Resources.title_buttons_settings_mo;
            this.settingsButton.Image = global::IPSLAMonitor.Properties.Resources.title_buttons_settings;
            this.settingsButton.Location = new System.Drawing.Point(239, 1);
            this.settingsButton.Name = "settingsButton";
            this.settingsButton.NormalImage = global::IPSLAMonitor.Properties.Resources.title_buttons_settings;
            this.settingsButton.Size = new System.Drawing.Size(16, 16);
            this.settingsButton.TabIndex = 73;
            this.settingsButton.TabStop = false;
            this.settingsButton.Click += new System.EventHandler(this.settingsButton_Click);
            // 
            // minimizeButton
            // 
            this.minimizeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.minimizeButton.HoverImage = global::IPSLAMonitor.Properties.Resources.title_buttons_min_mo;
            this.minimizeButton.Image = global::IPSLAMonitor.Properties.Resources.title_buttons_min;
            this.minimizeButton.Location = new System.Drawing.Point(258, 1);
            this.minimizeButton.Name = "minimizeButton";
            this.minimizeButton.NormalImage = global::IPSLAMonitor.Properties.Resources.title_buttons_min;
            this.minimizeButton.Size = new System.Drawing.Size(16, 16);
            this.minimizeButton.TabIndex = 74;
            this.minimizeButton.TabStop = false;
            this.minimizeButton.Click += new System.EventHandler(this.minimizeButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.HoverImage = global::IPSLAMonitor.Properties.Resources.title_buttons_close_mo;
            this.closeButton.Image = global::IPSLAMonitor.Properties.Resources.title_buttons_close;
            this.closeButton.Location = new System.Drawing.Point(276, 1);
            this.closeButton.Name = "closeButton";
            this.closeButton.NormalImage = global::IPSLAMonitor.Properties.Resources.title_buttons_close;
            this.closeButton.Size = new System.Drawing.Size(16, 16);
            this.closeButton.TabIndex = 75;
            this.closeButton.TabStop = false;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // helpButton
            // 
            this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpButton.HoverImage = global::IPSLAMonitor.Properties.Resources.title_buttons_help_mo;
            this.helpButton.Image = global::IPSLAMonitor.Properties.Resources.title_buttons_help;
            this.helpButton.Location = new System.Drawing.Point(220, 1);
            this.helpButton.Name = "helpButton";
            this.helpButton.NormalImage = global::IPSLAMonitor.Properties.Resources.title_buttons_help;
            this.helpButton.Size = new System.Drawing.Size(16, 16);
            this.helpButton.TabIndex = 76;
            this.helpButton.TabStop = false;
            this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
            // 
            // footerPanel
            // 
            this.footerPanel.BackColor = System.Drawing.Color.Transparent;
            this.footerPanel.Controls.Add(this.mktButton);
            this.footerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footerPanel.Location = new System.Drawing.Point(0, 305);
            this.footerPanel.Name = "footerPanel";
            this.footerPanel.Padding = new System.Windows.Forms.Padding(0, 4, 9, 0);
            this.footerPanel.Size = new System.Drawing.Size(298, 38);
            this.footerPanel.TabIndex = 78;
            this.footerPanel.MouseLeave += new System.EventHandler(this.footerPanel_MouseLeave);
            this.footerPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.footerPanel_Paint);
            this.footerPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.footerPanel_MouseMove);
            this.footerPanel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.footerPanel_MouseClick);
            // 
            // mktButton
            // 
            this.mktButton.BackColor = System.Drawing.Color.Transparent;
            this.mktButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.mktButton.HoverImage = global::IPSLAMonitor.Properties.Resources.btn_mrkt_moreTool_mo;
            this.mktButton.Image = global::IPSLAMonitor.Properties.Resources.btn_mrkt_moreTool;
            this.mktButton.Location = new System.Drawing.Point(0, 4);
            this.mktButton.Name = "mktButton";
            this.mktButton.NormalImage = global::IPSLAMonitor.Properties.Resources.btn_mrkt_moreTool;
            this.mktButton.Size = new System.Drawing.Size(218, 34);
            this.mktButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.mktButton.TabIndex = 80;
            this.mktButton.TabStop = false;
            this.mktButton.Click += new System.EventHandler(this.mktButton_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ClientSize = new System.Drawing.Size(298, 343);
            this.Controls.Add(this.footerPanel);
            this.Controls.Add(this.maincontentWrapper);
            this.Controls.Add(this.helpButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.minimizeButton);
            this.Controls.Add(this.settingsButton);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Opacity = 0.85D;
            this.Text = "ValteMex IP SLA Monitor";
            this.Load += new System.EventHandler(this.mainFrm_Load);
            this.VisibleChanged += new System.EventHandler(this.mainFrm_VisibleChanged);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.maincontentPanel.ResumeLayout(false);
            this.loadingPanel.ResumeLayout(false);
            this.loadingPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loadingImage)).EndInit();
            this.errorPanel.ResumeLayout(false);
            this.errorPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorImage)).EndInit();
            this.headerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.upsellOrionButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.globalstatusPic)).EndInit();
            this.maincontentWrapper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraScrollBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minimizeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton)).EndInit();
            this.footerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mktButton)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.Label addrLabel;
        private System.Windows.Forms.PictureBox globalstatusPic;
        private DoubleBufferPanel maincontentPanel;
        private DoubleBufferPanel maincontentWrapper;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem editConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreMenuItem;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private DoubleBufferPanel headerPanel;
        private FreeToolImageButton minimizeButton;
        private FreeToolImageButton settingsButton;
        private FreeToolImageButton closeButton;
        private FreeToolImageButton helpButton;
        private DoubleBufferPanel footerPanel;
        private FreeToolImageButton mktButton;
        private Infragistics.Win.UltraWinScrollBar.UltraScrollBar ultraScrollBar;
        private DoubleBufferPanel errorPanel;
        private System.Windows.Forms.Label errorLabel;
        private System.Windows.Forms.PictureBox errorImage;
        private DoubleBufferPanel loadingPanel;
        private System.Windows.Forms.Label loadingLabel;
        private System.Windows.Forms.PictureBox loadingImage;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem topMosttoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem minimizeOnStartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startupMenuItem;
        private FreeToolImageButton upsellOrionButton;
    }
}
