/*
 * Lets the user edit the app's settings and its list of protected programs. The constructor wires
 * in the shared Protection, Regedit, ProcessMonitor and parent Form1 objects, then loads stored
 * values into the controls. Every later edit writes straight back: check boxes, the volume slider,
 * the adapter combo and the hotkeys go to Regedit, and grid changes go through SaveList. Changes
 * that only take effect after a restart set ProgramListEdited. Config_FormClosing checks that flag
 * and offers to relaunch the executable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Management;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace VPNKS
{
    public partial class Config : Form
    {
        internal const int BlockConnection = 1; // index of "Connection Block" in the kill switch column

        /// <summary>
        /// Set by RestartVPNKS and by a hotkey change, and read and cleared in Config_FormClosing
        /// to decide whether to offer a restart.
        /// </summary>
        bool ProgramListEdited;
        Protection ProtectedPrograms;
        Regedit regEdit;
        ProcessMonitor ProcessMon;
        Form1 ParentForm;

        public Config(Protection protectedData, Regedit regEdit, ProcessMonitor ProcessMon, Form1 Parent)
        {
            // The fields are assigned before ConfigSetup runs because setting Checked there raises
            // the CheckedChanged handlers, which use regEdit and ProcessMon.
            InitializeComponent();
            ParentForm = Parent;
            this.ProcessMon = ProcessMon;
            this.regEdit = regEdit;
            this.ProtectedPrograms = protectedData;
            ConfigSetup();      // read config and set states
            DisplayList();      // display protection list
            // Runs after DisplayList so the Process Protection box is enabled or cleared from the
            // rows just loaded.
            UpdateProcessCheckBox(); // Update the process protection checkbox
            NetworkAdapters();  // Get and display network adapters
            // These replace the 51,51,51 hover and press colours set in the designer with
            // Color.Transparent.
            button1.FlatAppearance.MouseOverBackColor = Color.Transparent;
            button2.FlatAppearance.MouseOverBackColor = Color.Transparent;
            button1.FlatAppearance.MouseDownBackColor = Color.Transparent;
            button2.FlatAppearance.MouseDownBackColor = Color.Transparent;
            // Replaces the designer placeholder text with the stored hotkey combination.
            textBoxHotKeys.Text = regEdit.HotKeysToString();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string name = openFileDialog1.SafeFileName;
                string path = openFileDialog1.FileName;
                // The comparison is case-insensitive, so "VPNKS.EXE" is refused as well.
                if (name.ToLower() == "vpnks.exe")
                    MyMessageBox.Show("Can't add VPNKS", "Can't add VPNKS", "Sorry, but you can't protect VPNKS from itself... ;)", "Ok");
                else
                {
                    if (!ProgramExist(name))
                    {
                        // Turning on the placeholder new row lets RowCount - 1 point at that row,
                        // whose template cells SetKillSwitchIndex and SetCheckBox read before the
                        // real row is added.
                        dataGridView1.AllowUserToAddRows = true;
                        int row = dataGridView1.RowCount - 1;
                        // A new program starts with kill switch item 0, "Program Termination", and
                        // Restart off.
                        dataGridView1.Rows.Add(ResizeImage.IconFromFile(path), path, name, SetKillSwitchIndex(row, 0), SetCheckBox(row, false));
                        dataGridView1.AllowUserToAddRows = false;
                        SaveList();
                        UpdateProcessCheckBox(); // update the process protection checkbox
                        RestartVPNKS();
                    }
                    else
                        MyMessageBox.Show("File already exist", "File already exist", name + " already exist in your list!", "Ok");
                }
            }
        }

        private void RestartVPNKS()
        {
            updateConfigLabel.Visible = true;
            ProgramListEdited = true;
        }

        private bool ProgramExist(string find)
        {
            // Matches on the displayed file name only, so two different paths with the same exe
            // name count as duplicates.
            foreach (DataGridViewRow _dataGridViewRow in dataGridView1.Rows)
            {
                if (_dataGridViewRow.Cells["ProgramName"].Value.ToString() == find)
                    return true;
            }
            return false;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Removes the selected row; SelectionChanged keeps this button disabled while the grid
            // has no rows.
            dataGridView1.Rows.RemoveAt(dataGridView1.SelectedRows[0].Index);
            SaveList();
            UpdateProcessCheckBox(); // update the process protection checkbox
            RestartVPNKS();
        }

        private void AddProgramToList(ProgramData data, int index)
        {
            // Restart is stored as text, so only the exact string "True" turns the box on.
            bool check = (data.Autostart == "True" ? true : false);
            ProgramList programList = new ProgramList(data.ExePath);
            // Index equals the current placeholder row because DisplayList keeps
            // AllowUserToAddRows on while adding, so row i is still the placeholder when item i is
            // added.
            dataGridView1.Rows.Add(ResizeImage.IconFromFile(data.ExePath), data.ExePath, programList.ExeName, SetKillSwitchIndex(index, Convert.ToInt32(data.KillSwitch)), SetCheckBox(index, check));
           // After the Add, row index holds the new data, so its kill switch is read back and a
           // Connection Block row gets the "-" cell instead of a check box.
           if(GetSwitchIndex(index) == BlockConnection)
                DisableCheckBox(index);
        }

        private void DisplayList()
        {
            List<ProgramData> datalist = ProtectedPrograms.ProgramData;
            // A null or empty list adds nothing and leaves the grid empty.
            if (datalist != null && datalist.Count > 0)
            {
                dataGridView1.AllowUserToAddRows = true;
                for (int i = 0; i < datalist.Count; i++)
                    AddProgramToList(datalist[i], i);
                dataGridView1.AllowUserToAddRows = false;
            }
        }

        private void EnableCheckBox(int row)
        {
            dataGridView1.Rows[row].Cells["Autostart"].ReadOnly = false;
            // The cell is swapped for a new check box cell, so re-enabling always resets Restart
            // to false.
            dataGridView1.Rows[row].Cells["Autostart"] = new DataGridViewCheckBoxCell();
            dataGridView1.Rows[row].Cells["Autostart"].Value = false;
        }

        private void DisableCheckBox(int row)
        {
            dataGridView1.Rows[row].Cells["Autostart"].ReadOnly = true;
            // Connection Block rows show a read-only text "-" in place of the Restart check box.
            dataGridView1.Rows[row].Cells["Autostart"] = new DataGridViewTextBoxCell();
            dataGridView1.Rows[row].Cells["Autostart"].Value = "-";
        }

        private int GetSwitchIndex(int fromRow)
        {
            // Returns the position of the cell's value in the combo items: 0, 1 or 2. It returns
            // -1 when the cell is not a combo cell or the value is not one of the items.
            return dataGridView1.Rows[fromRow].Cells["KillSwitch"]
                   is DataGridViewComboBoxCell comboCell ? comboCell.Items.IndexOf(dataGridView1.Rows[fromRow].Cells["KillSwitch"].Value) : -1;
        }

        private object SetKillSwitchIndex(int targetRow, int setIndex)
        {
            // Turns an index into the item text the combo cell expects, so 1 gives "Connection
            // Block". It returns 0 when the cell is not a combo cell.
            return dataGridView1.Rows[targetRow].Cells["KillSwitch"]
                is DataGridViewComboBoxCell comboCell ? comboCell.Items[setIndex] : 0;
        }

        private object SetCheckBox(int targetRow, bool state)
        {
            // The assignment expression yields state itself, so the returned cell value is the
            // requested bool, or false for a non-check-box cell.
            return dataGridView1.Rows[targetRow].Cells["Autostart"]
                   is DataGridViewCheckBoxCell checkCell ? checkCell.TrueValue = state : false;
        }

        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dataGridView1.CurrentCell.ColumnIndex == dataGridView1.Columns["KillSwitch"].Index)
                if (e.Control is ComboBox comboCell)
                {
                    // The grid reuses one editing ComboBox, so detaching before attaching keeps
                    // exactly one subscription. Without it the handler would run once more for
                    // each previous edit.
                    comboCell.SelectedIndexChanged -= new EventHandler(ComboBox_SelectedIndexChanged);
                    comboCell.SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
                }
        }

        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int currentRow = dataGridView1.CurrentRow.Index;
            ComboBox cb = sender as ComboBox;
            // Reacts only while the editing combo box is shown on screen.
            if (cb.Visible)
            {
              // Any choice but Connection Block gets a fresh unchecked Restart box. Connection
              // Block gets the "-" cell.
              if (cb.SelectedIndex != BlockConnection )
                    EnableCheckBox(currentRow);
               else 
                    DisableCheckBox(currentRow);
                // The choice is written into the cell before SaveList so the saved grid already
                // holds the new kill switch.
                dataGridView1.Rows[currentRow].Cells["KillSwitch"].Value = SetKillSwitchIndex(currentRow, cb.SelectedIndex);
                SaveList();
                UpdateProcessCheckBox();// update the process protection checkbox
                RestartVPNKS();
            }
        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only Restart edits are saved here, because kill switch changes are saved by
            // ComboBox_SelectedIndexChanged.
            if (e.ColumnIndex == dataGridView1.Columns["Autostart"].Index)
            {
                SaveList();
                RestartVPNKS();
            }
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == dataGridView1.Columns["Autostart"].Index)
            {
                // A check box click is not committed until editing ends. Ending the edit here
                // raises CellEndEdit at once, which saves the change.
                dataGridView1.EndEdit();
            }
        }

        private void SaveList()
        {
            // Hands the whole grid to Protection.SaveJson, so each edit rewrites the full current
            // list rather than a single row.
            ProtectedPrograms.SaveJson(dataGridView1);
        }

        private void ConfigSetup()
        {
            try
            {
                // Each assignment that changes a box's state raises its CheckedChanged handler.
                // Checking checkBoxStart therefore also calls TaskManager.AutoStart, and checking
                // checkBrowserBox may start WebBrowserControl.
                checkBoxUpdate.Checked = regEdit.Update;
                SetSoundLevelHelper(regEdit.SoundLevel);
                checkBoxStart.Checked = regEdit.Autostart;
                checkBoxMinimized.Checked = regEdit.ManualStart;
                checkBoxProcess.Checked = regEdit.ProcessProtect;
                checkBrowserBox.Checked = regEdit.BrowserControl;
            }
            catch { }
        }
        
        private void NetworkAdapters()
        {
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                // The handler is detached while the list is bound and the stored adapter is
                // selected, so these programmatic selections neither overwrite NetAdapterId nor
                // mark a restart.
                comboAdapterBox.SelectedIndexChanged -= new EventHandler(comboAdapterBox_SelectedIndexChanged);
                BindingList<EthernetList> ethernetList = new BindingList<EthernetList>();
                foreach (ManagementObject n in EthernetAdapter.GetAllNetworkAdapters())
                {
                    // Only adapters whose name contains "tap", in any letter case, are listed.
                    if (n["Name"].ToString().ToLower().Contains("tap"))
                        ethernetList.Add(new EthernetList { Adapter = n["Name"].ToString(), Id = n["GUID"].ToString() });
                }
                comboAdapterBox.DisplayMember = "Adapter";
                comboAdapterBox.ValueMember = "Id";
                comboAdapterBox.DataSource = ethernetList; // Add collection
                // Looks for the stored GUID among the bound items. If none matches, the combo
                // keeps whatever item the binding selected.
                int count = 0;
                foreach (var n in comboAdapterBox.Items)
                {
                    if (((EthernetList)n).Id == regEdit.NetAdapterId)
                    {
                        comboAdapterBox.SelectedIndex = count;
                        break;
                    }
                    count++;
                }
                comboAdapterBox.SelectedIndexChanged += new EventHandler(comboAdapterBox_SelectedIndexChanged);
            }
        }

        private void comboAdapterBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writing and flagging a restart only on a real change keeps a reselection of the same
            // adapter from prompting on close.
            if (regEdit.NetAdapterId != comboAdapterBox.SelectedValue.ToString())
            {
                regEdit.NetAdapterId = comboAdapterBox.SelectedValue.ToString();
                RestartVPNKS();
            }
        }

        private void checkBoxUpdate_CheckedChanged(object sender, EventArgs e)
        {
            regEdit.Update = checkBoxUpdate.Checked;
        }

        private void SetSoundLevelHelper(int volume)
        {
            // TrackBar.Value throws for a value outside Minimum..Maximum. During setup that
            // exception lands in ConfigSetup's catch.
            soundVolumeTrackBar.Value = volume;
            int result = soundVolumeTrackBar.Value;
            regEdit.SoundLevel = result;
            // 0 is shown as "off" and any other level as its number, so 7 shows "7".
            volumeLevelLabel.Text = (result == 0 ? "off" : result.ToString());
            // A failure to apply the volume is ignored; the level is still stored.
            try { SoundAlert.SetVolume(result); } catch { }
        }

        private void SoundVolumeTrackBar_Scroll(object sender, EventArgs e)
        {
            SetSoundLevelHelper(soundVolumeTrackBar.Value);
        }

        private void checkBrowserBox_CheckedChanged(object sender, EventArgs e)
        {
            regEdit.BrowserControl = checkBrowserBox.Checked;
            // Start is called only if the control is not already running. Unchecking always calls
            // Stop.
            if (checkBrowserBox.Checked && !WebBrowserControl.IsRunning)
                WebBrowserControl.Start();
            else if (!checkBrowserBox.Checked)
                WebBrowserControl.Stop();
        }

        private void checkBoxStart_CheckedChanged(object sender, EventArgs e)
        {
            TaskManager tm = new TaskManager();
            if (checkBoxStart.Checked)
                tm.AutoStart();
            else
                tm.RemoveAutoStart();
            regEdit.Autostart = checkBoxStart.Checked;
        }
        private void CheckBoxMinimized_CheckedChanged(object sender, EventArgs e)
        {
            regEdit.ManualStart = checkBoxMinimized.Checked;
        }
        private void checkBoxProcess_CheckedChanged(object sender, EventArgs e)
        {
            regEdit.ProcessProtect = checkBoxProcess.Checked;
            // The monitor is started or stopped only when EthernetAdapter.Status returns false for
            // the stored adapter; otherwise only the stored flag changes.
            if (!EthernetAdapter.Status(regEdit.NetAdapterId))
            {
                if (checkBoxProcess.Checked && !ProcessMon.IsMonitorRunning)
                    ProcessMon.StartProcessMonitor();
                else if (!checkBoxProcess.Checked)
                    ProcessMon.StopProcessMonitor();
            }
        }

        private void UpdateProcessCheckBox() // Update the process protection checkbox
        {
            bool blockStatus = false;
            foreach (DataGridViewRow _dataGridViewRow in dataGridView1.Rows)
            {
                // A row counts when its kill switch is anything but Connection Block. Non-combo
                // cells count as Connection Block, so they never enable the box.
                if ((_dataGridViewRow.Cells["KillSwitch"]
                     is DataGridViewComboBoxCell comboCell ? comboCell.Items.IndexOf(_dataGridViewRow.Cells["KillSwitch"].Value) : BlockConnection) != BlockConnection)
                {
                    blockStatus = true;
                    break;
                }
            }
            // With an empty list, or only Connection Block rows, the box is disabled and
            // unchecked.
            EnableProcessCheckBox(blockStatus);
        }

        private void EnableProcessCheckBox(bool state)
        {
            checkBoxProcess.Enabled = state;
            // Unchecking raises checkBoxProcess_CheckedChanged, which stores false and may stop
            // the process monitor.
            if(!state)
                checkBoxProcess.Checked = false;
        }

        #region MouseHovering
        private void button1_MouseMove(object sender, MouseEventArgs e)
        {
            button1.Image = Properties.Resources.add_1;
            toolTip1.ToolTipTitle = "Add Program";
        }
        private void button1_MouseLeave(object sender, EventArgs e)
        {
            button1.Image = Properties.Resources.add;
        }
        private void button2_MouseMove(object sender, MouseEventArgs e)
        {
            button2.Image = Properties.Resources.del_1;
            toolTip1.ToolTipTitle = "Remove Program";
        }
        private void button2_MouseLeave(object sender, EventArgs e)
        {
            button2.Image = Properties.Resources.del;
        }
        private void methodBox_MouseHover(object sender, EventArgs e)
        {
            toolTip1.ToolTipTitle = "Killswitch Method";
            // Delay settings on the shared toolTip1 stay in force for every control after they are
            // first set.
            toolTip1.ShowAlways = true;
            toolTip1.InitialDelay = 100;
            toolTip1.AutoPopDelay = 30000;
        }

        private void checkBoxSound_MouseHover(object sender, EventArgs e)
        {
            toolTip1.ToolTipTitle = "Sound Notification";
        }
        private void checkBoxStart_MouseHover(object sender, EventArgs e)
        {
            toolTip1.ToolTipTitle = "Autostart";
        }

        private void checkBoxUpdate_MouseHover(object sender, EventArgs e)
        {
            toolTip1.ToolTipTitle = "Automatic Updates";
        }
        private void checkBoxKillSwitch_MouseHover(object sender, EventArgs e)
        {
            toolTip1.ToolTipTitle = "Restart Terminated Programs";
        }
        private void checkBoxProcessStop_MouseHover(object sender, EventArgs e)
        {
            toolTip1.ToolTipTitle = "Process Protection";
            toolTip1.InitialDelay = 100;
            toolTip1.AutoPopDelay = 30000;
        }
        private void checkBrowserBox_MouseHover(object sender, EventArgs e)
        {
            toolTip1.ToolTipTitle = "Web Browser Control";
            toolTip1.InitialDelay = 100;
            toolTip1.AutoPopDelay = 30000;
        }
        private void linkWebBrowserControl_MouseHover(object sender, EventArgs e)
        {
            toolTip1.ToolTipTitle = "Web Browser Control";
        }
        #endregion

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridView1.RowCount == 0)
                button2.Enabled = false;
            else
                button2.Enabled = true;
        }

        private void textBoxHotKeys_KeyDown(object sender, KeyEventArgs e)
        {
            bool keysSet = false;
            int keyModifier = 0;
            string keyString = "";
            // Modifier bits are Shift 4, Ctrl 2 and Alt 1. Ctrl+Alt+K gives 3 and the text "CTRL +
            // ALT + K".
            if (e.Shift)
            {
                keyModifier = 4;
                keyString = "SHIFT + ";
                keysSet = true;
            }
            if (e.Control)
            {
                keyModifier += 2;
                keyString += "CTRL + ";
                keysSet = true;
            }
            if (e.Alt)
            {
                keyModifier += 1;
                keyString += "ALT + ";
                keysSet = true;
            }

            // Needs at least one modifier plus a key that is not itself Shift, Ctrl or Alt
            // (Keys.Menu), so pressing a lone modifier records nothing.
            if (keysSet && e.KeyValue != (int)Keys.ShiftKey && e.KeyValue != (int)Keys.ControlKey && e.KeyValue != (int)Keys.Menu)
            {
                regEdit.HotKeyModifier = keyModifier;
                regEdit.HotKey = e.KeyValue;
                textBoxHotKeys.Text = keyString + Regedit.GetCharsFromKeys((Keys)e.KeyValue).ToUpper();
                MoveTextBoxCursorToEnd();
                updateConfigLabel.Visible = true;
                // A hotkey change uses the same restart prompt on close as a list change.
                ProgramListEdited = true;
                ParentForm.HotKeysWarning = false;
                e.Handled = true; // prevents keychar from being written to textbox
            }
        }

        private void textBoxHotKeys_MouseClick(object sender, MouseEventArgs e)
        {
            // Sets the parent form's HotKeysWarning while capture is pending; a completed capture
            // in textBoxHotKeys_KeyDown clears it.
            ParentForm.HotKeysWarning = true;
            textBoxHotKeys.Text = "Press HotKeys!";
            MoveTextBoxCursorToEnd();
        }
        private void MoveTextBoxCursorToEnd()
        {
            textBoxHotKeys.SelectionStart = textBoxHotKeys.Text.Length;
            textBoxHotKeys.SelectionLength = 0;
        }

        private void Config_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ProgramListEdited)
            {
                // The flag is cleared first so the nested this.Close() does not show the prompt
                // again.
                ProgramListEdited = false;
                // IsConfigEdited is set even when the user does not choose Restart.
                ParentForm.IsConfigEdited = true;
                if (MyMessageBox.Show("Restarting", "Restarting...", "VPNKS will now restart for the changes to take effect!", "Restart") == DialogResult.Yes)
                {
                    this.Close();
                    ParentForm.Close();
                    Application.Exit();
                    // Starts VPNKS.exe from the application's base directory after
                    // Application.Exit.
                    Process.Start(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VPNKS.exe"));
                }
            }
        }

        private void linkWebBrowserControl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://docs.example/readme#browser");
        }
    }
}
