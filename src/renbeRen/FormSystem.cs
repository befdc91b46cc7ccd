/*
 * Backs a settings screen that shows and edits values held in the shared system module: auto key
 * lock, User or Admin role, infrared remote, the key lock and system passwords, the nine device
 * mode names, the device ID, and the TCP client's address and port. It also lists, saves and loads
 * XML backup files in a Mode\H6 folder. InitUIFormData copies module state into the controls with
 * the radio and combo handlers detached, so filling the screen does not write values back.
 * SetInputKeyLockPasswordMode locks most of the screen and shows a key lock password prompt with a
 * blinking label. A correct password raises the handler registered from outside with false.
 * Outside code also registers callbacks for calling a device mode and for sending loaded backup
 * data on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace renbeRen
{
    public partial class FormSystem : Form
    {
        /// <summary>
        /// Shared system module from the lmModules singleton. Every setting read or written on this
        /// form goes through it, so other code holding the same instance sees changes made here.
        /// </summary>
        private renleTec.lmSystemModule system = renleTec.lmModules.GetInstance().system;
        /// <summary>
        /// Resource singleton whose _strDict supplies the localized tip and message box texts,
        /// looked up by key such as "InvalidInput".
        /// </summary>
        private renleTec.lmResource resource = renleTec.lmResource.GetInstance();

        /// <summary>
        /// Callbacks set by outside code through the Register methods. Each is null until
        /// registered, and every place that raises one checks for null first.
        /// </summary>
        EventHandler SetKeyLockPasswordModeHandler = null;
        EventHandler CallDeviceMode = null;
        EventHandler DownloadDataToDevice = null;

        /// <summary>
        /// Backup files are listed, saved and loaded with this extension only. textBoxFileName and
        /// the grid hold names without it.
        /// </summary>
        private const string BackupFileExtensionName = ".xml";
        /// <summary>
        /// One tooltip is shared by all input checks, so a new error tip replaces the one already
        /// shown.
        /// </summary>
        private ToolTip inputErrorTip = new ToolTip();
        /// <summary>
        /// Orders backup file paths by the last write time of their files, oldest first, for the
        /// Array.Sort call in InitBackupFilesGridView.
        /// </summary>
        private class TimeComparer : System.Collections.IComparer
        {
            /// <summary>
            /// Both arguments must be path strings, because the casts throw on anything else.
            /// Returns -1, 1 or 0 from comparing the two write times; two files written at the same
            /// instant compare equal.
            /// </summary>
            public int Compare(Object info1, Object info2)
            {
                System.IO.FileInfo fileInfo1 = new System.IO.FileInfo((String)info1);
                System.IO.FileInfo fileInfo2 = new System.IO.FileInfo((String)info2);

                DateTime sortTime1 = (fileInfo1 != null) ? fileInfo1.LastWriteTime : new DateTime();
                DateTime sortTime2 = (fileInfo2 != null) ? fileInfo2.LastWriteTime : new DateTime();
                if (sortTime1 < sortTime2)
                    return -1;
                else if (sortTime1 > sortTime2)
                    return 1;
                else
                    return 0;
            }
        }

        /// <summary>
        /// The skin colour is set after InitializeComponent so it replaces the designer's
        /// BackColor. The radio and combo handlers are attached here rather than in the designer,
        /// so InitUIFormData can detach and reattach them around its own changes and still leave
        /// exactly one of each.
        /// </summary>
        public FormSystem()
        {
            InitializeComponent();

            this.BackColor = renbeRen.solvaTor.SkinManager.CurrentSkin.ThemeColor;

            this.RegisterRaidoCheckedChanged();
            this.RegisterCommboxSelectedIndexChanged();
        }

        /// <summary>
        /// On load, fills the backup list, then copies the current settings into the controls,
        /// including the mode combo. It then applies the language, which also refreshes the mode
        /// label and the grid headers.
        /// </summary>
        private void FormSystem_Load(object sender, EventArgs e)
        {
            InitBackupFilesGridView();
            this.InitUIFormData(true);

            LoadLanguage();
        }

        /// <summary>
        /// Rebuilds the grid from defDir each time it is called. Rows are numbered from 1 in time
        /// order, so with three files the newest is row 3; that row is selected and its name copied
        /// into textBoxFileName. Any exception while listing is swallowed, and whatever rows were
        /// already added stay.
        /// </summary>
        private void InitBackupFilesGridView()
        {
            dgvFile.Rows.Clear();
            // Reading defDir also creates the Mode\H6 folder when it is missing.
            string dir = defDir;
            if (System.IO.Directory.Exists(dir))
            {
                try
                {
                    string[] files = System.IO.Directory.GetFiles(dir, "*" + BackupFileExtensionName);
                    System.Collections.IComparer myComparer = new TimeComparer();
                    Array.Sort(files, myComparer);
                    foreach (string f in files)
                    {
                        int n = dgvFile.Rows.Add();
                        dgvFile.Rows[n].Cells[0].Value = (n + 1).ToString();
                        dgvFile.Rows[n].Cells[1].Value = System.IO.Path.GetFileNameWithoutExtension(f);
                    }
                    if (files.Length > 0)
                    {
                        // After the time sort the last row is the most recently written file.
                        int selIndex = (files.Length - 1);
                        dgvFile.Rows[selIndex].Selected = true;
                        textBoxFileName.Text = dgvFile.Rows[selIndex].Cells[1].Value.ToString();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Fills the combo with nine entries of the form "n-name" from the first nine mode names.
        /// For example, index 0 with the stored name "Live  " gives "1-Live". The selection handler
        /// is detached meanwhile, and textBox5 is then set explicitly to the current mode's name.
        /// deviceModeCall is zero-based and must be 0 to 8, or setting SelectedIndex throws.
        /// </summary>
        public void InitDeviceModeFromData()
        {
            RemoveCommboxSelectedIndexChanged();
            comboBox1.Items.Clear();
            for (int i = 0; i < 9; i++)
            {
                string modeName = system._deviceModeNames[i].Trim();
                string text = (i + 1).ToString() + "-" + modeName;
                comboBox1.Items.Add(text);
            }
            comboBox1.SelectedIndex = system.deviceModeCall;
            RegisterCommboxSelectedIndexChanged();
            textBox5.Text = system._deviceModeNames[system.deviceModeCall].Trim();
        }

        /// <summary>
        /// Shows deviceModeCall plus one, so a stored 2 reads "Current Mode:3". The prefix language
        /// follows lmConfig.isChinese.
        /// </summary>
        public void UpdateCurrentDeviceModeLabel()
        {
            string s = "Current Mode:";
            if (renleTec.lmConfig.GetInstance().isChinese)
            {
                s = "当前模式:";
            }
            labelCurrDeviceMode.Text = s + (system.deviceModeCall + 1).ToString();
        }

        /// <summary>
        /// Copies system module state into the controls. The radio handlers are detached while
        /// buttons are checked, so this does not write the same values back to the module. Pass
        /// false to keep the mode combo and its name box as they are.
        /// </summary>
        public void InitUIFormData(bool isInitDeviceModeData = true)
        {
            lmVolMgt1.InitUIFromData();
            RemoveRaidoCheckedChanged();
            //初始化键盘锁状态
            if (system._isAutoLockKeyboard == true)
            {
                rdoEnableAutoKeyLock.Checked = true;
            }
            else
            {
                rdoDisableAutoKeyLock.Checked = true;
            }
            //初始化权限状态
            if (system._user == renleTec.lmUser.User)
            {
                rdoUser.Checked = true;
            }
            else
            {
                rdoAdmin.Checked = true;
            }
            // The Admin choice stays locked after every refresh, even when Admin is current, until
            // CheckAuthorityPassword succeeds.
            rdoAdmin.Enabled = false;
            //初始化红外远程控制管理状态
            if (system.isEnableRemote)
            {
                rdoON.Checked = true;
            }
            else
            {
                rdoOFF.Checked = true;
            }
            RegisterRaidoCheckedChanged();
            //初始化设备管理码
            textBox6.Text = norviNo.norviNo.ByteToHexStr(system._deviceId);

            if(isInitDeviceModeData)
            {
                InitDeviceModeFromData();
            }
            UpdateCurrentDeviceModeLabel();

            // Shows the TCP client's current endpoint. Edits are written back only by
            // CheckIPAddress and CheckPort.
            txtIPAddress.Text = lmComm.lmTCPClient.remoteIpAddress.ToString();
            txtPort.Text = lmComm.lmTCPClient.remotePort.ToString();
        }

        private void RegisterCommboxSelectedIndexChanged()
        {
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
        }

        /// <summary>
        /// Removing with a newly built delegate works because delegates compare equal when their
        /// target and method match.
        /// </summary>
        private void RemoveCommboxSelectedIndexChanged()
        {
            this.comboBox1.SelectedIndexChanged -= new System.EventHandler(this.comboBox_SelectedIndexChanged);
        }

        /// <summary>
        /// The combo selection as a zero-based short. It is -1 when nothing is selected, for
        /// example right after Items.Clear.
        /// </summary>
        private short deviceModeIndex
        {
            get
            {
                return (short)comboBox1.SelectedIndex;
            }
        }

        /// <summary>
        /// The range guard skips -1 and anything past the nine modes before asking the module for
        /// that mode's name.
        /// </summary>
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (deviceModeIndex >= 0 && deviceModeIndex < 9)
            {
                textBox5.Text = system.GetDeviceModeNmae(deviceModeIndex).Trim();
            }
        }

        /// <summary>
        /// All six radios share one handler, which tells them apart by sender. Calling this twice
        /// without RemoveRaidoCheckedChanged in between would attach the handler twice.
        /// </summary>
        private void RegisterRaidoCheckedChanged()
        {
            this.rdoEnableAutoKeyLock.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            this.rdoDisableAutoKeyLock.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);

            this.rdoUser.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            this.rdoAdmin.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);

            this.rdoON.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            this.rdoOFF.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);

        }

        private void RemoveRaidoCheckedChanged()
        {
            this.rdoEnableAutoKeyLock.CheckedChanged -= new System.EventHandler(this.radioButton_CheckedChanged);
            this.rdoDisableAutoKeyLock.CheckedChanged -= new System.EventHandler(this.radioButton_CheckedChanged);

            this.rdoUser.CheckedChanged -= new System.EventHandler(this.radioButton_CheckedChanged);
            this.rdoAdmin.CheckedChanged -= new System.EventHandler(this.radioButton_CheckedChanged);

            this.rdoON.CheckedChanged -= new System.EventHandler(this.radioButton_CheckedChanged);
            this.rdoOFF.CheckedChanged -= new System.EventHandler(this.radioButton_CheckedChanged);

        }

        /// <summary>
        /// Typing in an old-password box (textBox1 or textBox8) clears and disables its new and
        /// confirm boxes. They reopen only after the old password is confirmed again with Enter.
        /// For textBox5 only characters with codes below 127 are kept.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(textBox1))
            {
                textBox2.Clear();
                textBox3.Clear();
                textBox2.Enabled = false;
                textBox3.Enabled = false;
            }
            else if (sender.Equals(textBox8))
            {
                textBox9.Clear();
                textBox10.Clear();
                textBox9.Enabled = false;
                textBox10.Enabled = false;
            }
            else if (sender.Equals(textBox5))
            {
                string drawtxt = textBox5.Text;
                string drawtxt1 = string.Empty;
                for (int i = 0; i < drawtxt.Length; i++)
                {
                    if (drawtxt[i] < 127)
                        drawtxt1 += drawtxt[i];
                }
                // The caret moves back by the number of removed characters. For example, "ab中c"
                // with the caret at 3 becomes "abc" with the caret at 2. The handler is detached
                // during the assignment so setting Text does not run this filter again.
                int caret = textBox5.SelectionStart - (drawtxt.Length - drawtxt1.Length);
                textBox5.TextChanged -= textBox_TextChanged;
                textBox5.Text = drawtxt1;
                textBox5.SelectionStart = Math.Max(caret, 0);
                textBox5.TextChanged += textBox_TextChanged;
            }
        }

        /// <summary>
        /// Only Enter is acted on. It advances the password flows according to which box sent it.
        /// </summary>
        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    if (sender.Equals(textBox1))
                    {
                        //确认旧密码是否正确
                        string pwd = textBox1.Text;
                        // The typed old password is converted by the protocol routine and compared
                        // bytewise with the stored key lock password. A match enables the new and
                        // confirm boxes and moves focus to the new one. A mismatch clears them and
                        // keeps them locked.
                        byte[] bPwd = lmComm.lmCommProtocol.lmPassword2Binary(pwd);
                        if (norviNo.norviNo.BinaryIsEqual(bPwd, system.keyboardLockPassword))
                        {
                            textBox2.Enabled = true;
                            textBox3.Enabled = true;
                            textBox2.Focus();
                        }
                        else
                        {
                            textBox2.Clear();
                            textBox3.Clear();
                            textBox2.Enabled = false;
                            textBox3.Enabled = false;
                        }
                    }
                    else if (sender.Equals(textBox2))
                    {
                        // ModifyKeyLockPassword runs only when both the new and confirm boxes hold
                        // 4 characters. If only the box where Enter was pressed is full, focus
                        // moves to the other box instead.
                        if (textBox3.Text.Length == 4)
                        {
                            if (textBox2.Text.Length == 4)
                            {
                                ModifyKeyLockPassword();
                            }
                        }
                        else
                        {
                            if (textBox2.Text.Length == 4)
                            {
                                textBox3.Focus();
                            }
                        }
                    }
                    else if (sender.Equals(textBox3))
                    {
                        if (textBox2.Text.Length == 4)
                        {
                            if (textBox3.Text.Length == 4)
                            {
                                ModifyKeyLockPassword();
                            }
                        }
                        else
                        {
                            if (textBox3.Text.Length == 4)
                            {
                                textBox2.Focus();
                            }
                        }
                    }
                    else if (sender.Equals(textBox4))
                    {
                        // Enter in the role box checks the system authority password, the same as
                        // clicking btnOK.
                        CheckAuthorityPassword();
                    }
                    else if (sender.Equals(textBox7))
                    {
                        // Enter in the lock prompt checks the key lock password, the same as
                        // clicking btnConfirm.
                        CheckKeyLockPassword();
                    }
                    else if (sender.Equals(textBox8))
                    {
                        //确认旧密码是否正确
                        string pwd = textBox8.Text;
                        byte[] bPwd = lmComm.lmCommProtocol.lmPassword2Binary(pwd);
                        // Same old-password step as the key lock flow, but checked against the
                        // system authority password.
                        if (norviNo.norviNo.BinaryIsEqual(bPwd, system.systemAuthorityPassword))
                        {
                            textBox9.Enabled = true;
                            textBox10.Enabled = true;
                            textBox9.Focus();
                        }
                        else
                        {
                            textBox9.Clear();
                            textBox10.Clear();
                            textBox9.Enabled = false;
                            textBox10.Enabled = false;
                        }
                    }
                    else if (sender.Equals(textBox9))
                    {
                        // The system password flow uses 6 characters where the key lock flow uses
                        // 4. It calls ModifySystemPassword only when both boxes are full.
                        if (textBox10.Text.Length == 6)
                        {
                            if (textBox9.Text.Length == 6)
                            {
                                ModifySystemPassword();
                            }
                        }
                        else
                        {
                            if (textBox9.Text.Length == 6)
                            {
                                textBox10.Focus();
                            }
                        }
                    }
                    else if (sender.Equals(textBox10))
                    {
                        if (textBox9.Text.Length == 6)
                        {
                            if (textBox10.Text.Length == 6)
                            {
                                ModifySystemPassword();
                            }
                        }
                        else
                        {
                            if (textBox10.Text.Length == 6)
                            {
                                textBox9.Focus();
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Lets only digits and backspace through. Used by every password box and by the port box.
        /// </summary>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\b' && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Lets digits, dots and backspace through. Whether the text forms an address is decided
        /// later by CheckIPAddress.
        /// </summary>
        private void textBoxIPAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }

        private void deviceModeNametextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Accepts only two equal 4-character entries; otherwise an error tip shows on the confirm
        /// box for 1.5 seconds. The converted bytes must also be 4 long. After the Yes/No question,
        /// both answers clear all three boxes and relock the new and confirm pair, so after No the
        /// user starts again from the old password.
        /// </summary>
        private bool ModifyKeyLockPassword()
        {
            //根据规则确定密码是否有效
            if (textBox2.Text.Length != 4 || textBox3.Text.Length != 4 || textBox2.Text != textBox3.Text)
            {
                inputErrorTip.ToolTipTitle = resource._strDict["InvalidInput"];
                inputErrorTip.Show(resource._strDict["InvalidPassword"], textBox3, 1500);
                return false;
            }
            else
            {
                string pwd = textBox2.Text;
                byte[] bPwd = lmComm.lmCommProtocol.lmPassword2Binary(pwd);
                if (bPwd.Length != 4)
                {
                    return false;
                }
                if (DialogResult.Yes == MessageBox.Show(resource._strDict["IsModifyKeyLockPassword"], resource._strDict["Ask"], MessageBoxButtons.YesNo))
                {
                    system.keyboardLockPassword = bPwd;
                    textBox1.Clear();
                    textBox2.Clear();
                    textBox3.Clear();
                    textBox1.Focus();
                    textBox2.Enabled = false;
                    textBox3.Enabled = false;
                    return true;
                }
                else
                {
                    textBox1.Clear();
                    textBox2.Clear();
                    textBox3.Clear();
                    textBox1.Focus();
                    textBox2.Enabled = false;
                    textBox3.Enabled = false;
                    return false;
                }
            }
        }

        /// <summary>
        /// Same flow as ModifyKeyLockPassword, but it requires 6 characters and stores into
        /// systemAuthorityPassword.
        /// </summary>
        private bool ModifySystemPassword()
        {
            //根据规则确定密码是否有效
            if (textBox9.Text.Length != 6 || textBox10.Text.Length != 6 || textBox9.Text != textBox10.Text)
            {
                inputErrorTip.ToolTipTitle = resource._strDict["InvalidInput"];
                inputErrorTip.Show(resource._strDict["InvalidPassword"], textBox10, 1500);
                return false;
            }
            else
            {
                string pwd = textBox9.Text;
                byte[] bPwd = lmComm.lmCommProtocol.lmPassword2Binary(pwd);
                if (bPwd.Length != 6)
                {
                    return false;
                }
                if (DialogResult.Yes == MessageBox.Show(resource._strDict["IsModifySystemPassword"], resource._strDict["Ask"], MessageBoxButtons.YesNo))
                {
                    system.systemAuthorityPassword = bPwd;
                    textBox8.Clear();
                    textBox9.Clear();
                    textBox10.Clear();
                    textBox8.Focus();
                    textBox9.Enabled = false;
                    textBox10.Enabled = false;
                    return true;
                }
                else
                {
                    textBox8.Clear();
                    textBox9.Clear();
                    textBox10.Clear();
                    textBox8.Focus();
                    textBox9.Enabled = false;
                    textBox10.Enabled = false;
                    return false;
                }
            }
        }

        /// <summary>
        /// One click handler for all six buttons, dispatched by comparing the sender with each
        /// button.
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            if (sender.Equals(btnConfirm))
            {
                CheckKeyLockPassword();
            }
            else if (sender.Equals(btnOK))
            {
                CheckAuthorityPassword();
            }
            else if (sender.Equals(btnCallMode))
            {
                CallMode();
            }
            else if (sender.Equals(btnSaveMode))
            {
                SaveModeName();
            }
            else if (sender.Equals(btnSave))
            {
                SaveDataToLocalFile();
            }
            else if (sender.Equals(btnLoad))
            {
                LoadDataToDevice();
            }
        }

        /// <summary>
        /// Empty input shows a tip and leaves the prompt open. On a match it raises the registered
        /// handler with InputKeyLockPasswordModeEventArgs(false) and returns true, even when no
        /// handler is set. On a mismatch it shows a tip and clears the box.
        /// </summary>
        private bool CheckKeyLockPassword()
        {
            string pwd = textBox7.Text;
            // The bytes are taken before the box is cleared below, because the comparison needs
            // the typed value.
            byte[] bPwd = lmComm.lmCommProtocol.lmPassword2Binary(pwd);
            if (textBox7.Text.Length == 0)
            {
                inputErrorTip.ToolTipTitle = resource._strDict["Error"];
                inputErrorTip.Show(resource._strDict["PasswordCannotBeEmpty"], textBox7, 1500);
                return false;
            }
            textBox7.Clear();
            if (norviNo.norviNo.BinaryIsEqual(bPwd, system.keyboardLockPassword))
            {
                if (SetKeyLockPasswordModeHandler != null)
                {
                    SetKeyLockPasswordModeHandler(this, new norviNo.InputKeyLockPasswordModeEventArgs(false));
                }
                return true;
            }
            else
            {
                inputErrorTip.ToolTipTitle = resource._strDict["Error"];
                inputErrorTip.Show(resource._strDict["PasswordIsIncorrect"], textBox7, 1500);
                textBox7.Clear();
                return false;
            }
        }

        /// <summary>
        /// The entered text is cleared whether or not it matches. Success only enables rdoAdmin;
        /// the role changes when that button is then checked.
        /// </summary>
        private bool CheckAuthorityPassword()
        {
            string pwd = textBox4.Text;
            byte[] bPwd = lmComm.lmCommProtocol.lmPassword2Binary(pwd);
            if (textBox4.Text.Length == 0)
            {
                inputErrorTip.ToolTipTitle = resource._strDict["Error"];
                inputErrorTip.Show(resource._strDict["PasswordCannotBeEmpty"], textBox4, 1500);
                return false;
            }
            textBox4.Clear();
            if (norviNo.norviNo.BinaryIsEqual(bPwd, system.systemAuthorityPassword))
            {
                rdoAdmin.Enabled = true;
                return true;
            }
            else
            {
                inputErrorTip.ToolTipTitle = resource._strDict["Error"];
                inputErrorTip.Show(resource._strDict["PasswordIsIncorrect"], textBox4, 1500);
                return false;
            }
        }

        /// <summary>
        /// CheckedChanged fires both for the button losing its check and for the one gaining it.
        /// Unchecked senders return early, so only the new choice is written to the module. The
        /// final else covers rdoOFF.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdoBtn = sender as RadioButton;
            if (!rdoBtn.Checked)
            {
                return;
            }

            if (sender.Equals(rdoEnableAutoKeyLock))
            {
                //自动键盘锁管理：允许自动键盘锁
                system.isAutoLockKeyboard = true;
            }
            else if (sender.Equals(rdoDisableAutoKeyLock))
            {
                //自动键盘锁管理：不允许自动键盘锁
                system.isAutoLockKeyboard = false;
            }
            else if (sender.Equals(rdoUser))
            {
                system.user = renleTec.lmUser.User;
            }
            else if(sender.Equals(rdoAdmin))
            {
                system.user = renleTec.lmUser.Admin;
                // Admin is locked again right away, so each later switch to Admin needs the
                // authority password again.
                rdoAdmin.Enabled = false;
            }
            else if (sender.Equals(rdoON))
            {
                system.isEnableRemote = true;
            }
            else
            {
                system.isEnableRemote = false;
            }
        }

        /// <summary>
        /// True disables everything except the key lock prompt, shows panel1 and starts the blink
        /// timer; false reverses it. The two auto lock radios are disabled one by one because
        /// panel1 sits inside panelAutoKeyLock, which must stay enabled. When the timer stops, the
        /// label keeps whichever colour it last had.
        /// </summary>
        public void SetInputKeyLockPasswordMode(bool flag)
        {
            lmVolMgt1.Enabled = !flag;
            panelModifySystemPassword.Enabled = !flag;
            panelDeviceModeManagement.Enabled = !flag;
            panelDataBackupManagement.Enabled = !flag;
            panelRemote.Enabled = !flag;
            rdoEnableAutoKeyLock.Enabled = !flag;
            rdoDisableAutoKeyLock.Enabled = !flag;
            panelModifyKeyLockPassword.Enabled = !flag;
            panel1.Visible = flag;
            textBox7.Focus();
            timer.Enabled = flag;
            panelUser.Enabled = !flag;
            panelIPAddress.Enabled = !flag;
            panelDeviceID.Enabled = !flag;
        }

        /// <summary>
        /// Only the first handler is kept. Later calls are ignored while one is set.
        /// </summary>
        public void RegisterSetKeyLockPasswordModeHandler(EventHandler handler)
        {
            if (SetKeyLockPasswordModeHandler == null)
            {
                SetKeyLockPasswordModeHandler += handler;
            }
        }

        /// <summary>
        /// Asks before switching, and only Yes continues. deviceModeCall is updated only when a
        /// CallDeviceMode handler is registered, so without one nothing changes. The current mode
        /// label is not refreshed here.
        /// </summary>
        private void CallMode()
        {
            short index = (short)comboBox1.SelectedIndex;
            string deviceModeName = system.GetDeviceModeNmae(index);
            // For index 2 with name "Live" this gives the IsSwitchMode text, a space, the
            // DeviceMode text, then "3:Live ?".
            string str = string.Format("{0} {1}{2}:{3} ?", resource._strDict["IsSwitchMode"],resource._strDict["DeviceMode"],index + 1,deviceModeName.Trim());

            if (DialogResult.Yes != MessageBox.Show(str, resource._strDict["Ask"], MessageBoxButtons.YesNoCancel))
            {
                return;
            }

            if (CallDeviceMode != null)
            {
                system.deviceModeCall = index;
                CallDeviceMode(this, new norviNo.DeviceModeEventArgs(index));
            }
        }

        /// <summary>
        /// Each call adds another handler, and all of them run on each mode call.
        /// </summary>
        public void RegisterCallDeviceMode(EventHandler handler)
        {
            CallDeviceMode += handler;
        }

        /// <summary>
        /// The User role is refused with a tip. For Admin, after Yes, the combo entry, the name box
        /// and the module's name for the selected index are all updated. For example, index 1 with
        /// "Talk" becomes "2-Talk".
        /// </summary>
        private void SaveModeName()
        {
            if (system._user == renleTec.lmUser.User)
            {
                string warnning = resource._strDict["UserCannotSaveMode"];
                MessageBox.Show(warnning, resource._strDict["Tip"], MessageBoxButtons.OK);
                return;
            }

            string newModeName = textBox5.Text;
            string text = (deviceModeIndex + 1).ToString() + "-" + newModeName;
            string str = string.Format("{0}:{1}?", resource._strDict["IsSaveMode"], text.Trim());
            
            if (DialogResult.Yes != MessageBox.Show(str, resource._strDict["Ask"], MessageBoxButtons.YesNoCancel))
            {
                return;
            }

            int index = comboBox1.SelectedIndex;
            comboBox1.Items[index] = (index + 1).ToString() + "-" + newModeName;
            // Assigning textBox5 runs its TextChanged filter again, which leaves ASCII text as it
            // is.
            textBox5.Text = newModeName;
            system.SetDeviceModeNmae((short)index, newModeName);
        }

        /// <summary>
        /// Hands the three shared volume sliders to the embedded volume control.
        /// </summary>
        public void BindingVolumes(renbeRen.solvaTor.lmSliderSysVolume music, renbeRen.solvaTor.lmSliderSysVolume mic, renbeRen.solvaTor.lmSliderSysVolume effect)
        {
            lmVolMgt1.BindingVolumes(music, mic, effect);
        }

        /// <summary>
        /// Opens the separate password dialog for the key lock password and waits until it closes.
        /// </summary>
        public void ModifyKeyboardLockPassword()
        {
            FormModifyPassword subFrm = new FormModifyPassword(PasswordType.KeyboardLock);
            subFrm.ShowDialog();
        }

        /// <summary>
        /// Same as ModifyKeyboardLockPassword, but for the system authority password.
        /// </summary>
        public void ModifyAuthPassword()
        {
            FormModifyPassword subFrm = new FormModifyPassword(PasswordType.SystemAuthority);
            subFrm.ShowDialog();
        }

        /// <summary>
        /// Uses Program.startupPath, or the AppDomain base directory if that path does not exist,
        /// and appends Mode\H6\ by plain concatenation, so the base must end with a separator.
        /// Failures while creating the folder are swallowed, and the path is returned anyway.
        /// </summary>
        private string defDir
        {
            get
            {
                string dir = Program.startupPath;
                if (!System.IO.Directory.Exists(dir))
                {
                    dir = System.AppDomain.CurrentDomain.BaseDirectory;
                }
                string dirMode = dir + @"Mode\H6\";
                try
                {
                    if (!System.IO.Directory.Exists(dirMode))
                    {
                        System.IO.Directory.CreateDirectory(dirMode);
                    }
                }
                catch
                {
                }
                return dirMode;
            }
        }

        /// <summary>
        /// Dialog filter string of the form "XML File|*.xml|All Files|*.*".
        /// </summary>
        private string defFilter
        {
            get
            {
                return "XML File|*" + BackupFileExtensionName + "|All Files|*.*";
            }
        }
        
        /// <summary>
        /// Does nothing when the name box is empty. For an existing file it asks, and any answer
        /// but Yes cancels. After a save the grid is rebuilt and the row with the saved name is
        /// reselected. Exceptions from saving are shown in an error box.
        /// </summary>
        private void SaveDataToLocalFile()
        {
            if (textBoxFileName.TextLength > 0)
            {
                string fileName = defDir + textBoxFileName.Text + BackupFileExtensionName;
                if (System.IO.File.Exists(fileName))
                {
                    DialogResult dr = MessageBox.Show(resource._strDict["FileAlreadyExists"], resource._strDict["Ask"], MessageBoxButtons.YesNoCancel);
                    if (dr != DialogResult.Yes)
                    {
                        return;
                    }
                }
                try
                {
                    renleTec.lmDataStorage.Save(fileName);
                    if (System.IO.File.Exists(fileName))
                    {
                        InitBackupFilesGridView();
                        string selFileName = System.IO.Path.GetFileNameWithoutExtension(fileName);
                        for (int n = 0; n < dgvFile.Rows.Count; n++)
                        {
                            if (dgvFile.Rows[n].Cells[1].Value.ToString() == selFileName)
                            {
                                dgvFile.Rows[n].Selected = true;
                                textBoxFileName.Text = selFileName;
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, resource._strDict["Error"], MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Builds the path from the name box and does nothing when that file is missing. If
        /// lmDataStorage.Load succeeds, DownloadDataToDevice is raised; otherwise Load's message is
        /// shown.
        /// </summary>
        private void LoadDataToDevice()
        {
            string sFile = defDir + textBoxFileName.Text + BackupFileExtensionName;
            if (System.IO.File.Exists(sFile))
            {
                string message = string.Empty;
                bool isOk = renleTec.lmDataStorage.Load(sFile, out message);
                if (isOk)
                {
                    if (DownloadDataToDevice != null)
                    {
                        DownloadDataToDevice(this, EventArgs.Empty);
                    }
                }
                else
                {
                    MessageBox.Show(message, resource._strDict["FailedLoadFile"]);
                }
            }
        }

        /// <summary>
        /// Each call adds another handler for the upload step.
        /// </summary>
        public void RegisterDownloadDataToDevice(EventHandler handler)
        {
            DownloadDataToDevice += handler;
        }

        /// <summary>
        /// Applies the current language to this form's controls, then refreshes the mode label and
        /// the grid headers, whose texts this form sets in code.
        /// </summary>
        public void LoadLanguage()
        {
            string message = "";
            if (!lmLanguage.LoadLanguage(this, out message))
            {
                MessageBox.Show(message + Environment.NewLine + resource._strDict["LoadLanguageFailed"], resource._strDict["LoadLanguage"], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            UpdateCurrentDeviceModeLabel();
            UpdateFilesGridViewHeader();
        }

        public void UpdateFilesGridViewHeader()
        {
            if (renleTec.lmConfig.GetInstance().isChinese)
            {
                dgvFile.Columns[0].HeaderCell.Value = "序号";
                dgvFile.Columns[1].HeaderCell.Value = "(电脑)数据名称";
            }
            else
            {
                dgvFile.Columns[0].HeaderCell.Value = "Number";
                dgvFile.Columns[1].HeaderCell.Value = "(PC)Data Name";
            }
        }

        /// <summary>
        /// Sets the default language, reloads the dictionary and reapplies it to every open form. A
        /// failure on one form is reported, and the loop goes on to the next.
        /// </summary>
        private void ChangeLanguage(string language)
        {
            string message = "";
            if (lmLanguage.SetDefaultLanguage(language, out message))
            {
                lmLanguage.LoadDict();
                //FormCollection 包含所有由本应用程序创建的窗体。    
                foreach (Form _frm in Application.OpenForms)
                {
                    if (!lmLanguage.LoadLanguage(_frm, out message))
                    {
                        MessageBox.Show(message + Environment.NewLine + renleTec.lmResource.GetInstance()._strDict["LoadLanguageFailed"], renleTec.lmResource.GetInstance()._strDict["LoadLanguage"], MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show(message, renleTec.lmResource.GetInstance()._strDict["DefaultLanguage"], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Counts ticks for the blinking prompt. The designer sets a 1000 ms interval, so the label
        /// turns red on odd ticks and black on even ones, changing every second.
        /// </summary>
        int timer_count = 0;
        private void timer_Tick(object sender, EventArgs e)
        {
            timer_count++;
            if (timer_count % 2 == 0)
            {
                lblKeyboardPassword.ForeColor = Color.Black;
            }
            else
            {
                lblKeyboardPassword.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Leaving either the address box or the port box validates it.
        /// </summary>
        private void txtIPAddress_Leave(object sender, EventArgs e)
        {
            if (sender.Equals(txtIPAddress))
            {
                CheckIPAddress();
            }
            else if (sender.Equals(txtPort))
            {
                CheckPort();
            }
        }

        /// <summary>
        /// A parsed address goes straight into lmTCPClient.remoteIpAddress. Otherwise a tip shows
        /// for 0.8 seconds and focus returns to the box.
        /// </summary>
        private void CheckIPAddress()
        {
            System.Net.IPAddress iPAddress;
            if (System.Net.IPAddress.TryParse(txtIPAddress.Text, out iPAddress))
            {
                lmComm.lmTCPClient.remoteIpAddress = iPAddress;
            }
            else
            {
                inputErrorTip.ToolTipTitle = resource._strDict["InvalidInput"];
                inputErrorTip.Show(resource._strDict["IPAddressError"], txtIPAddress, 800);
                txtIPAddress.Focus();
            }
        }

        /// <summary>
        /// Accepts 1 to 65535 only, so "0", "70000" and an empty box are rejected, and
        /// lmTCPClient.remotePort keeps its old value.
        /// </summary>
        private void CheckPort()
        {
            int port = 0;
            if (int.TryParse(txtPort.Text, out port) && port > 0 && port <= 65535)
            {
                lmComm.lmTCPClient.remotePort = port;
            }
            else
            {
                inputErrorTip.ToolTipTitle = resource._strDict["InvalidInput"];
                inputErrorTip.Show(resource._strDict["IPPortError"], txtPort, 800);
                txtPort.Focus();
            }
        }

        /// <summary>
        /// Enter validates the box without leaving it, through the same checks as Leave.
        /// </summary>
        private void txtIPAddress_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    if (sender.Equals(txtIPAddress))
                    {
                        CheckIPAddress();
                    }
                    else if (sender.Equals(txtPort))
                    {
                        CheckPort();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// A left click on a data cell copies that row's name into textBoxFileName, which save and
        /// upload both use. Header clicks have a row index of -1 and are ignored.
        /// </summary>
        private void dgvFile_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                if (dgvFile.Rows.Count > e.RowIndex)
                {
                    try
                    {
                        string selFileName = dgvFile.Rows[e.RowIndex].Cells[1].Value.ToString();
                        textBoxFileName.Text = selFileName;
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
}
