namespace VPNKS
{
    partial class Config
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Config));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.checkBoxUpdate = new System.Windows.Forms.CheckBox();
            this.checkBoxStart = new System.Windows.Forms.CheckBox();
            this.checkBoxProcess = new System.Windows.Forms.CheckBox();
            this.checkBrowserBox = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.linkWebBrowserControl = new System.Windows.Forms.LinkLabel();
            this.checkBoxMinimized = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Icon = new System.Windows.Forms.DataGridViewImageColumn();
            this.Path = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProgramName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KillSwitch = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Autostart = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.volumeLabel = new System.Windows.Forms.Label();
            this.volumeLevelLabel = new System.Windows.Forms.Label();
            this.soundVolumeTrackBar = new System.Windows.Forms.TrackBar();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxHotKeys = new System.Windows.Forms.TextBox();
            this.updateConfigLabel = new System.Windows.Forms.Label();
            this.comboAdapterBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.soundVolumeTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Programs (*.exe)|*.exe";
            // 
            // toolTip1
            // 
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // checkBoxUpdate
            // 
            this.checkBoxUpdate.AutoSize = true;
            this.checkBoxUpdate.Checked = true;
            this.checkBoxUpdate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUpdate.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.checkBoxUpdate.Location = new System.Drawing.Point(19, 76);
            this.checkBoxUpdate.Name = "checkBoxUpdate";
            this.checkBoxUpdate.Size = new System.Drawing.Size(113, 17);
            this.checkBoxUpdate.TabIndex = 5;
            this.checkBoxUpdate.Text = "Check for updates";
            this.toolTip1.SetToolTip(this.checkBoxUpdate, "Keep VPNKS updated (recommended) and\r\ncheck for a new version when VPNKS starts.");
            this.checkBoxUpdate.UseVisualStyleBackColor = true;
            this.checkBoxUpdate.CheckedChanged += new System.EventHandler(this.checkBoxUpdate_CheckedChanged);
            this.checkBoxUpdate.MouseHover += new System.EventHandler(this.checkBoxUpdate_MouseHover);
            // 
            // checkBoxStart
            // 
            this.checkBoxStart.AutoSize = true;
            this.checkBoxStart.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.checkBoxStart.Location = new System.Drawing.Point(19, 28);
            this.checkBoxStart.Name = "checkBoxStart";
            this.checkBoxStart.Size = new System.Drawing.Size(117, 17);
            this.checkBoxStart.TabIndex = 7;
            this.checkBoxStart.Text = "Start with Windows";
            this.toolTip1.SetToolTip(this.checkBoxStart, "Set VPNKS to autostart (minimized) with Windows.");
            this.checkBoxStart.UseVisualStyleBackColor = true;
            this.checkBoxStart.CheckedChanged += new System.EventHandler(this.checkBoxStart_CheckedChanged);
            this.checkBoxStart.MouseHover += new System.EventHandler(this.checkBoxStart_MouseHover);
            // 
            // checkBoxProcess
            // 
            this.checkBoxProcess.Enabled = false;
            this.checkBoxProcess.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.checkBoxProcess.Location = new System.Drawing.Point(422, 263);
            this.checkBoxProcess.Name = "checkBoxProcess";
            this.checkBoxProcess.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxProcess.Size = new System.Drawing.Size(127, 17);
            this.checkBoxProcess.TabIndex = 18;
            this.checkBoxProcess.Text = "Process Protection";
            this.toolTip1.SetToolTip(this.checkBoxProcess, "With Process Protection enabled, all attempts to start a listed\r\nEXE while your VPN connection is down, will be denied!\r\n\r\nClick on \"ReadMe\" in the Help-menu for more information.");
            this.checkBoxProcess.UseVisualStyleBackColor = true;
            this.checkBoxProcess.CheckedChanged += new System.EventHandler(this.checkBoxProcess_CheckedChanged);
            this.checkBoxProcess.MouseHover += new System.EventHandler(this.checkBoxProcessStop_MouseHover);
            // 
            // checkBrowserBox
            // 
            this.checkBrowserBox.AutoSize = true;
            this.checkBrowserBox.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.checkBrowserBox.Location = new System.Drawing.Point(19, 100);
            this.checkBrowserBox.Name = "checkBrowserBox";
            this.checkBrowserBox.Size = new System.Drawing.Size(15, 14);
            this.checkBrowserBox.TabIndex = 19;
            this.toolTip1.SetToolTip(this.checkBrowserBox, resources.GetString("checkBrowserBox.ToolTip"));
            this.checkBrowserBox.UseVisualStyleBackColor = true;
            this.checkBrowserBox.CheckedChanged += new System.EventHandler(this.checkBrowserBox_CheckedChanged);
            this.checkBrowserBox.MouseHover += new System.EventHandler(this.checkBrowserBox_MouseHover);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.Color.Transparent;
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.Location = new System.Drawing.Point(494, 69);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(23, 23);
            this.button1.TabIndex = 2;
            this.toolTip1.SetToolTip(this.button1, "Add program.");
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button1.MouseLeave += new System.EventHandler(this.button1_MouseLeave);
            this.button1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button1_MouseMove);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Transparent;
            this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button2.Enabled = false;
            this.button2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.button2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.ForeColor = System.Drawing.Color.Transparent;
            this.button2.Image = global::VPNKS.Properties.Resources.del;
            this.button2.Location = new System.Drawing.Point(523, 69);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(23, 23);
            this.button2.TabIndex = 3;
            this.toolTip1.SetToolTip(this.button2, "Remove selected program.");
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button2.MouseLeave += new System.EventHandler(this.button2_MouseLeave);
            this.button2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button2_MouseMove);
            // 
            // linkWebBrowserControl
            // 
            this.linkWebBrowserControl.ActiveLinkColor = System.Drawing.SystemColors.ButtonFace;
            this.linkWebBrowserControl.AutoSize = true;
            this.linkWebBrowserControl.LinkColor = System.Drawing.Color.SteelBlue;
            this.linkWebBrowserControl.Location = new System.Drawing.Point(36, 100);
            this.linkWebBrowserControl.Name = "linkWebBrowserControl";
            this.linkWebBrowserControl.Size = new System.Drawing.Size(107, 13);
            this.linkWebBrowserControl.TabIndex = 22;
            this.linkWebBrowserControl.TabStop = true;
            this.linkWebBrowserControl.Text = "Web Browser Control";
            this.toolTip1.SetToolTip(this.linkWebBrowserControl, "Click for more information...");
            this.linkWebBrowserControl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkWebBrowserControl_LinkClicked);
            this.linkWebBrowserControl.MouseHover += new System.EventHandler(this.linkWebBrowserControl_MouseHover);
            // 
            // checkBoxMinimized
            // 
            this.checkBoxMinimized.AutoSize = true;
            this.checkBoxMinimized.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.checkBoxMinimized.Location = new System.Drawing.Point(19, 52);
            this.checkBoxMinimized.Name = "checkBoxMinimized";
            this.checkBoxMinimized.Size = new System.Drawing.Size(94, 17);
            this.checkBoxMinimized.TabIndex = 23;
            this.checkBoxMinimized.Text = "Run minimized";
            this.toolTip1.SetToolTip(this.checkBoxMinimized, "Run minimized. Always start VPNKS minimized into systray.");
            this.checkBoxMinimized.UseVisualStyleBackColor = true;
            this.checkBoxMinimized.CheckedChanged += new System.EventHandler(this.CheckBoxMinimized_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label2.Location = new System.Drawing.Point(198, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 16);
            this.label2.TabIndex = 17;
            this.label2.Text = "Protected Programs:";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Icon,
            this.Path,
            this.ProgramName,
            this.KillSwitch,
            this.Autostart});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ButtonFace;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(28, 36, 47);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(199, 115, 41);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ButtonFace;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Location = new System.Drawing.Point(201, 95);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.ShowCellErrors = false;
            this.dataGridView1.ShowCellToolTips = false;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.ShowRowErrors = false;
            this.dataGridView1.Size = new System.Drawing.Size(348, 160);
            this.dataGridView1.TabIndex = 20;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // Icon
            // 
            this.Icon.HeaderText = "";
            this.Icon.MinimumWidth = 24;
            this.Icon.Name = "Icon";
            this.Icon.ReadOnly = true;
            this.Icon.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Icon.Width = 24;
            // 
            // Path
            // 
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            this.Path.DefaultCellStyle = dataGridViewCellStyle3;
            this.Path.HeaderText = "Path";
            this.Path.Name = "Path";
            this.Path.Visible = false;
            // 
            // ProgramName
            // 
            this.ProgramName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ProgramName.HeaderText = "Program";
            this.ProgramName.Name = "ProgramName";
            this.ProgramName.ReadOnly = true;
            this.ProgramName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // KillSwitch
            // 
            this.KillSwitch.HeaderText = "Kill Switch";
            this.KillSwitch.Items.AddRange(new object[] {
            "Program Termination",
            "Connection Block",
            "OverKill (both)"});
            this.KillSwitch.Name = "KillSwitch";
            this.KillSwitch.Width = 124;
            // 
            // Autostart
            // 
            this.Autostart.HeaderText = "Restart";
            this.Autostart.Name = "Autostart";
            this.Autostart.Width = 55;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.volumeLabel);
            this.groupBox1.Controls.Add(this.volumeLevelLabel);
            this.groupBox1.Controls.Add(this.soundVolumeTrackBar);
            this.groupBox1.Controls.Add(this.checkBoxMinimized);
            this.groupBox1.Controls.Add(this.checkBrowserBox);
            this.groupBox1.Controls.Add(this.linkWebBrowserControl);
            this.groupBox1.Controls.Add(this.textBoxHotKeys);
            this.groupBox1.Controls.Add(this.checkBoxUpdate);
            this.groupBox1.Controls.Add(this.checkBoxStart);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.groupBox1.Location = new System.Drawing.Point(13, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(165, 263);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Misc";
            // 
            // volumeLabel
            // 
            this.volumeLabel.AutoSize = true;
            this.volumeLabel.Location = new System.Drawing.Point(16, 140);
            this.volumeLabel.Name = "volumeLabel";
            this.volumeLabel.Size = new System.Drawing.Size(94, 13);
            this.volumeLabel.TabIndex = 26;
            this.volumeLabel.Text = "VPN Alert Volume:";
            // 
            // volumeLevelLabel
            // 
            this.volumeLevelLabel.AutoSize = true;
            this.volumeLevelLabel.Location = new System.Drawing.Point(108, 140);
            this.volumeLevelLabel.Name = "volumeLevelLabel";
            this.volumeLevelLabel.Size = new System.Drawing.Size(13, 13);
            this.volumeLevelLabel.TabIndex = 25;
            this.volumeLevelLabel.Text = "0";
            // 
            // soundVolumeTrackBar
            // 
            this.soundVolumeTrackBar.LargeChange = 1;
            this.soundVolumeTrackBar.Location = new System.Drawing.Point(11, 156);
            this.soundVolumeTrackBar.Name = "soundVolumeTrackBar";
            this.soundVolumeTrackBar.Size = new System.Drawing.Size(134, 45);
            this.soundVolumeTrackBar.TabIndex = 25;
            this.soundVolumeTrackBar.Scroll += new System.EventHandler(this.SoundVolumeTrackBar_Scroll);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 204);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Panic Switch Hotkeys:";
            // 
            // textBoxHotKeys
            // 
            this.textBoxHotKeys.ForeColor = System.Drawing.Color.Black;
            this.textBoxHotKeys.Location = new System.Drawing.Point(19, 220);
            this.textBoxHotKeys.Name = "textBoxHotKeys";
            this.textBoxHotKeys.ReadOnly = true;
            this.textBoxHotKeys.Size = new System.Drawing.Size(126, 20);
            this.textBoxHotKeys.TabIndex = 20;
            this.textBoxHotKeys.Text = "Click to set HotKeys...";
            this.textBoxHotKeys.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxHotKeys_MouseClick);
            this.textBoxHotKeys.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxHotKeys_KeyDown);
            // 
            // updateConfigLabel
            // 
            this.updateConfigLabel.AutoSize = true;
            this.updateConfigLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.updateConfigLabel.ForeColor = System.Drawing.Color.FromArgb(199, 115, 41);
            this.updateConfigLabel.Location = new System.Drawing.Point(198, 264);
            this.updateConfigLabel.Name = "updateConfigLabel";
            this.updateConfigLabel.Size = new System.Drawing.Size(105, 13);
            this.updateConfigLabel.TabIndex = 22;
            this.updateConfigLabel.Text = "Config updated...";
            this.updateConfigLabel.Visible = false;
            // 
            // comboAdapterBox
            // 
            this.comboAdapterBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAdapterBox.Location = new System.Drawing.Point(201, 36);
            this.comboAdapterBox.Name = "comboAdapterBox";
            this.comboAdapterBox.Size = new System.Drawing.Size(345, 21);
            this.comboAdapterBox.TabIndex = 23;
            this.comboAdapterBox.SelectedIndexChanged += new System.EventHandler(this.comboAdapterBox_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label3.Location = new System.Drawing.Point(198, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(161, 16);
            this.label3.TabIndex = 24;
            this.label3.Text = "Network TAP Adapter:";
            // 
            // Config
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(28, 36, 47);
            this.ClientSize = new System.Drawing.Size(561, 287);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboAdapterBox);
            this.Controls.Add(this.updateConfigLabel);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.checkBoxProcess);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Config";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VPNKS - Config";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Config_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.soundVolumeTrackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox checkBoxStart;
        private System.Windows.Forms.CheckBox checkBoxUpdate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBoxProcess;
        private System.Windows.Forms.CheckBox checkBrowserBox;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label updateConfigLabel;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox textBoxHotKeys;
        private System.Windows.Forms.ComboBox comboAdapterBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.LinkLabel linkWebBrowserControl;
        private System.Windows.Forms.CheckBox checkBoxMinimized;
        private System.Windows.Forms.DataGridViewImageColumn Icon;
        private System.Windows.Forms.DataGridViewTextBoxColumn Path;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProgramName;
        private System.Windows.Forms.DataGridViewComboBoxColumn KillSwitch;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Autostart;
        private System.Windows.Forms.TrackBar soundVolumeTrackBar;
        private System.Windows.Forms.Label volumeLabel;
        private System.Windows.Forms.Label volumeLevelLabel;
    }
}
