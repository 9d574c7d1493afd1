namespace IPSLAMonitor
{
    internal partial class ConfigForm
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
            this.hostLabel = new System.Windows.Forms.Label();
            this.hostTextBox = new System.Windows.Forms.TextBox();
            this.transparencyLabel = new System.Windows.Forms.Label();
            this.transparencyUpDown = new System.Windows.Forms.NumericUpDown();
            this.operationsList = new System.Windows.Forms.ListView();
            this.typeColumn = new System.Windows.Forms.ColumnHeader();
            this.nameColumn = new System.Windows.Forms.ColumnHeader();
            this.targetColumn = new System.Windows.Forms.ColumnHeader();
            this.typeLabel = new System.Windows.Forms.Label();
            this.typeComboBox = new System.Windows.Forms.ComboBox();
            this.nameLabel = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.communityLabel = new System.Windows.Forms.Label();
            this.communityTextBox = new System.Windows.Forms.TextBox();
            this.editorPanel = new System.Windows.Forms.Panel();
            this.addButton = new System.Windows.Forms.Button();
            this.changeButton = new System.Windows.Forms.Button();
            this.removeButton = new System.Windows.Forms.Button();
            this.exportButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.transparencyUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // hostLabel
            // 
            this.hostLabel.AutoSize = true;
            this.hostLabel.Location = new System.Drawing.Point(12, 15);
            this.hostLabel.Name = "hostLabel";
            this.hostLabel.Text = "Router address:";
            // 
            // hostTextBox
            // 
            this.hostTextBox.Location = new System.Drawing.Point(127, 12);
            this.hostTextBox.Name = "hostTextBox";
            this.hostTextBox.Size = new System.Drawing.Size(200, 20);
            this.hostTextBox.TabIndex = 0;
            this.hostTextBox.Leave += new System.EventHandler(this.hostTextBox_Leave);
            // 
            // transparencyLabel
            // 
            this.transparencyLabel.AutoSize = true;
            this.transparencyLabel.Location = new System.Drawing.Point(350, 15);
            this.transparencyLabel.Name = "transparencyLabel";
            this.transparencyLabel.Text = "Opacity (%):";
            // 
            // transparencyUpDown
            // 
            this.transparencyUpDown.Location = new System.Drawing.Point(440, 12);
            this.transparencyUpDown.Minimum = new decimal(10);
            this.transparencyUpDown.Maximum = new decimal(100);
            this.transparencyUpDown.Name = "transparencyUpDown";
            this.transparencyUpDown.Size = new System.Drawing.Size(60, 20);
            this.transparencyUpDown.TabIndex = 1;
            // 
            // operationsList
            // 
            this.operationsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.typeColumn,
            this.nameColumn,
            this.targetColumn});
            this.operationsList.FullRowSelect = true;
            this.operationsList.HideSelection = false;
            this.operationsList.Location = new System.Drawing.Point(12, 44);
            this.operationsList.MultiSelect = false;
            this.operationsList.Name = "operationsList";
            this.operationsList.Size = new System.Drawing.Size(506, 150);
            this.operationsList.TabIndex = 2;
            this.operationsList.View = System.Windows.Forms.View.Details;
            this.operationsList.SelectedIndexChanged += new System.EventHandler(this.operationsList_SelectedIndexChanged);
            // 
            // typeColumn
            // 
            this.typeColumn.Text = "Type";
            this.typeColumn.Width = 110;
            // 
            // nameColumn
            // 
            this.nameColumn.Text = "Name";
            this.nameColumn.Width = 150;
            // 
            // targetColumn
            // 
            this.targetColumn.Text = "Target";
            this.targetColumn.Width = 220;
            // 
            // typeLabel
            // 
            this.typeLabel.AutoSize = true;
            this.typeLabel.Location = new System.Drawing.Point(12, 209);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Text = "Type:";
            // 
            // typeComboBox
            // 
            this.typeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typeComboBox.Location = new System.Drawing.Point(127, 206);
            this.typeComboBox.Name = "typeComboBox";
            this.typeComboBox.Size = new System.Drawing.Size(150, 21);
            this.typeComboBox.TabIndex = 3;
            this.typeComboBox.SelectedIndexChanged += new System.EventHandler(this.typeComboBox_SelectedIndexChanged);
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(12, 236);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Text = "Name:";
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(127, 233);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(250, 20);
            this.nameTextBox.TabIndex = 4;
            // 
            // communityLabel
            // 
            this.communityLabel.AutoSize = true;
            this.communityLabel.Location = new System.Drawing.Point(12, 262);
            this.communityLabel.Name = "communityLabel";
            this.communityLabel.Text = "SNMP community:";
            // 
            // communityTextBox
            // 
            this.communityTextBox.Location = new System.Drawing.Point(127, 259);
            this.communityTextBox.Name = "communityTextBox";
            this.communityTextBox.Size = new System.Drawing.Size(150, 20);
            this.communityTextBox.TabIndex = 5;
            this.communityTextBox.Text = "private";
            // 
            // editorPanel
            // 
            this.editorPanel.Location = new System.Drawing.Point(12, 285);
            this.editorPanel.Name = "editorPanel";
            this.editorPanel.Size = new System.Drawing.Size(506, 54);
            this.editorPanel.TabIndex = 6;
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(12, 345);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(75, 23);
            this.addButton.TabIndex = 7;
            this.addButton.Text = "Add";
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // changeButton
            // 
            this.changeButton.Enabled = false;
            this.changeButton.Location = new System.Drawing.Point(93, 345);
            this.changeButton.Name = "changeButton";
            this.changeButton.Size = new System.Drawing.Size(75, 23);
            this.changeButton.TabIndex = 8;
            this.changeButton.Text = "Change";
            this.changeButton.Click += new System.EventHandler(this.changeButton_Click);
            // 
            // removeButton
            // 
            this.removeButton.Enabled = false;
            this.removeButton.Location = new System.Drawing.Point(174, 345);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(75, 23);
            this.removeButton.TabIndex = 9;
            this.removeButton.Text = "Remove";
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // exportButton
            // 
            this.exportButton.Location = new System.Drawing.Point(363, 345);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(155, 23);
            this.exportButton.TabIndex = 10;
            this.exportButton.Text = "Export custom pollers...";
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(362, 388);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 11;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(443, 388);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 12;
            this.cancelButton.Text = "Cancel";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // ConfigForm
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(540, 423);
            this.Controls.Add(this.hostLabel);
            this.Controls.Add(this.hostTextBox);
            this.Controls.Add(this.transparencyLabel);
            this.Controls.Add(this.transparencyUpDown);
            this.Controls.Add(this.operationsList);
            this.Controls.Add(this.typeLabel);
            this.Controls.Add(this.typeComboBox);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.communityLabel);
            this.Controls.Add(this.communityTextBox);
            this.Controls.Add(this.editorPanel);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.changeButton);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.exportButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "configForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IP SLA Monitor configuration";
            ((System.ComponentModel.ISupportInitialize)(this.transparencyUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label hostLabel;
        internal System.Windows.Forms.TextBox hostTextBox;
        private System.Windows.Forms.Label transparencyLabel;
        internal System.Windows.Forms.NumericUpDown transparencyUpDown;
        internal System.Windows.Forms.ListView operationsList;
        private System.Windows.Forms.ColumnHeader typeColumn;
        private System.Windows.Forms.ColumnHeader nameColumn;
        private System.Windows.Forms.ColumnHeader targetColumn;
        private System.Windows.Forms.Label typeLabel;
        internal System.Windows.Forms.ComboBox typeComboBox;
        private System.Windows.Forms.Label nameLabel;
        internal System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label communityLabel;
        internal System.Windows.Forms.TextBox communityTextBox;
        private System.Windows.Forms.Panel editorPanel;
        internal System.Windows.Forms.Button addButton;
        internal System.Windows.Forms.Button changeButton;
        internal System.Windows.Forms.Button removeButton;
        private System.Windows.Forms.Button exportButton;
        internal System.Windows.Forms.Button okButton;
        internal System.Windows.Forms.Button cancelButton;
        internal System.Windows.Forms.ErrorProvider errorProvider;
    }
}
