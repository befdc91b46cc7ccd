using System.Windows.Forms;
using renbeRen.solvaTor.Controls;
namespace renbeRen
{
    partial class FormSystem
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Timer timer;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.panelModifySystemPassword = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.lblConfirmNewPassword2 = new System.Windows.Forms.Label();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.lblNewPassword2 = new System.Windows.Forms.Label();
            this.lblOldPassword2 = new System.Windows.Forms.Label();
            this.panelDeviceID = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.panelModifyKeyLockPassword = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.lblOldPassword1 = new System.Windows.Forms.Label();
            this.lblNewPassword1 = new System.Windows.Forms.Label();
            this.lblConfirmNewPassword1 = new System.Windows.Forms.Label();
            this.panelIPAddress = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.labelIPAddress = new System.Windows.Forms.Label();
            this.labelPort = new System.Windows.Forms.Label();
            this.txtIPAddress = new System.Windows.Forms.TextBox();
            this.panelRemote = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.rdoOFF = new renbeRen.solvaTor.Controls.lmRdoButton();
            this.rdoON = new renbeRen.solvaTor.Controls.lmRdoButton();
            this.panelDeviceModeManagement = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.btnSaveMode = new System.Windows.Forms.Button();
            this.btnCallMode = new System.Windows.Forms.Button();
            this.labelCurrDeviceMode = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.lblModeName = new System.Windows.Forms.Label();
            this.lblMode = new System.Windows.Forms.Label();
            this.panelDataBackupManagement = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.btnSave = new System.Windows.Forms.Button();
            this.textBoxFileName = new System.Windows.Forms.TextBox();
            this.btnLoad = new System.Windows.Forms.Button();
            this.labelBackupFileName = new System.Windows.Forms.Label();
            this.dgvFile = new System.Windows.Forms.DataGridView();
            this.Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelUser = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.btnOK = new System.Windows.Forms.Button();
            this.rdoAdmin = new renbeRen.solvaTor.Controls.lmRdoButton();
            this.rdoUser = new renbeRen.solvaTor.Controls.lmRdoButton();
            this.lblSystemPassword = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.panelAutoKeyLock = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.rdoDisableAutoKeyLock = new renbeRen.solvaTor.Controls.lmRdoButton();
            this.rdoEnableAutoKeyLock = new renbeRen.solvaTor.Controls.lmRdoButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblKeyboardPassword = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.lmVolMgt1 = new renbeRen.solvaTor.lmVolMgt();
            this.panelModifySystemPassword.SuspendLayout();
            this.panelDeviceID.SuspendLayout();
            this.panelModifyKeyLockPassword.SuspendLayout();
            this.panelIPAddress.SuspendLayout();
            this.panelRemote.SuspendLayout();
            this.panelDeviceModeManagement.SuspendLayout();
            this.panelDataBackupManagement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFile)).BeginInit();
            this.panelUser.SuspendLayout();
            this.panelAutoKeyLock.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // panelModifySystemPassword
            // 
            this.panelModifySystemPassword.Controls.Add(this.textBox10);
            this.panelModifySystemPassword.Controls.Add(this.textBox8);
            this.panelModifySystemPassword.Controls.Add(this.lblConfirmNewPassword2);
            this.panelModifySystemPassword.Controls.Add(this.textBox9);
            this.panelModifySystemPassword.Controls.Add(this.lblNewPassword2);
            this.panelModifySystemPassword.Controls.Add(this.lblOldPassword2);
            this.panelModifySystemPassword.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelModifySystemPassword.Location = new System.Drawing.Point(263, 470);
            this.panelModifySystemPassword.Name = "panelModifySystemPassword";
            this.panelModifySystemPassword.Size = new System.Drawing.Size(232, 159);
            this.panelModifySystemPassword.TabIndex = 9;
            this.panelModifySystemPassword.Text = "Modify System Password";
            // 
            // textBox10
            // 
            this.textBox10.Enabled = false;
            this.textBox10.Location = new System.Drawing.Point(120, 102);
            this.textBox10.MaxLength = 6;
            this.textBox10.Name = "textBox10";
            this.textBox10.PasswordChar = '●';
            this.textBox10.Size = new System.Drawing.Size(102, 21);
            this.textBox10.TabIndex = 3;
            this.textBox10.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox10.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // textBox8
            // 
            this.textBox8.Location = new System.Drawing.Point(120, 52);
            this.textBox8.MaxLength = 6;
            this.textBox8.Name = "textBox8";
            this.textBox8.PasswordChar = '●';
            this.textBox8.Size = new System.Drawing.Size(102, 21);
            this.textBox8.TabIndex = 1;
            this.textBox8.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // lblConfirmNewPassword2
            // 
            this.lblConfirmNewPassword2.AutoSize = true;
            this.lblConfirmNewPassword2.Location = new System.Drawing.Point(4, 105);
            this.lblConfirmNewPassword2.Name = "lblConfirmNewPassword2";
            this.lblConfirmNewPassword2.Size = new System.Drawing.Size(101, 12);
            this.lblConfirmNewPassword2.TabIndex = 0;
            this.lblConfirmNewPassword2.Text = "Confirm Password";
            // 
            // textBox9
            // 
            this.textBox9.Enabled = false;
            this.textBox9.Location = new System.Drawing.Point(120, 77);
            this.textBox9.MaxLength = 6;
            this.textBox9.Name = "textBox9";
            this.textBox9.PasswordChar = '●';
            this.textBox9.Size = new System.Drawing.Size(102, 21);
            this.textBox9.TabIndex = 2;
            this.textBox9.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox9.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // lblNewPassword2
            // 
            this.lblNewPassword2.AutoSize = true;
            this.lblNewPassword2.Location = new System.Drawing.Point(28, 83);
            this.lblNewPassword2.Name = "lblNewPassword2";
            this.lblNewPassword2.Size = new System.Drawing.Size(77, 12);
            this.lblNewPassword2.TabIndex = 0;
            this.lblNewPassword2.Text = "New Password";
            // 
            // lblOldPassword2
            // 
            this.lblOldPassword2.AutoSize = true;
            this.lblOldPassword2.Location = new System.Drawing.Point(28, 58);
            this.lblOldPassword2.Name = "lblOldPassword2";
            this.lblOldPassword2.Size = new System.Drawing.Size(77, 12);
            this.lblOldPassword2.TabIndex = 0;
            this.lblOldPassword2.Text = "Old Password";
            // 
            // panelDeviceID
            // 
            this.panelDeviceID.Controls.Add(this.textBox6);
            this.panelDeviceID.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelDeviceID.Location = new System.Drawing.Point(1050, 529);
            this.panelDeviceID.Name = "panelDeviceID";
            this.panelDeviceID.Size = new System.Drawing.Size(196, 100);
            this.panelDeviceID.TabIndex = 8;
            this.panelDeviceID.Text = "Device Management Code";
            // 
            // textBox6
            // 
            this.textBox6.BackColor = System.Drawing.Color.White;
            this.textBox6.Font = new System.Drawing.Font("Arial", 12F);
            this.textBox6.Location = new System.Drawing.Point(33, 49);
            this.textBox6.Name = "textBox6";
            this.textBox6.ReadOnly = true;
            this.textBox6.Size = new System.Drawing.Size(129, 26);
            this.textBox6.TabIndex = 7;
            // 
            // panelModifyKeyLockPassword
            // 
            this.panelModifyKeyLockPassword.Controls.Add(this.textBox3);
            this.panelModifyKeyLockPassword.Controls.Add(this.textBox1);
            this.panelModifyKeyLockPassword.Controls.Add(this.textBox2);
            this.panelModifyKeyLockPassword.Controls.Add(this.lblOldPassword1);
            this.panelModifyKeyLockPassword.Controls.Add(this.lblNewPassword1);
            this.panelModifyKeyLockPassword.Controls.Add(this.lblConfirmNewPassword1);
            this.panelModifyKeyLockPassword.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelModifyKeyLockPassword.Location = new System.Drawing.Point(263, 299);
            this.panelModifyKeyLockPassword.Name = "panelModifyKeyLockPassword";
            this.panelModifyKeyLockPassword.Size = new System.Drawing.Size(232, 160);
            this.panelModifyKeyLockPassword.TabIndex = 9;
            this.panelModifyKeyLockPassword.Text = "Modify Key Lock Password";
            // 
            // textBox3
            // 
            this.textBox3.Enabled = false;
            this.textBox3.Location = new System.Drawing.Point(135, 96);
            this.textBox3.MaxLength = 4;
            this.textBox3.Name = "textBox3";
            this.textBox3.PasswordChar = '●';
            this.textBox3.Size = new System.Drawing.Size(87, 21);
            this.textBox3.TabIndex = 3;
            this.textBox3.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(135, 46);
            this.textBox1.MaxLength = 4;
            this.textBox1.Name = "textBox1";
            this.textBox1.PasswordChar = '●';
            this.textBox1.Size = new System.Drawing.Size(87, 21);
            this.textBox1.TabIndex = 1;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // textBox2
            // 
            this.textBox2.Enabled = false;
            this.textBox2.Location = new System.Drawing.Point(135, 71);
            this.textBox2.MaxLength = 4;
            this.textBox2.Name = "textBox2";
            this.textBox2.PasswordChar = '●';
            this.textBox2.Size = new System.Drawing.Size(87, 21);
            this.textBox2.TabIndex = 2;
            this.textBox2.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // lblOldPassword1
            // 
            this.lblOldPassword1.AutoSize = true;
            this.lblOldPassword1.Location = new System.Drawing.Point(32, 52);
            this.lblOldPassword1.Name = "lblOldPassword1";
            this.lblOldPassword1.Size = new System.Drawing.Size(77, 12);
            this.lblOldPassword1.TabIndex = 0;
            this.lblOldPassword1.Text = "Old Password";
            // 
            // lblNewPassword1
            // 
            this.lblNewPassword1.AutoSize = true;
            this.lblNewPassword1.Location = new System.Drawing.Point(32, 77);
            this.lblNewPassword1.Name = "lblNewPassword1";
            this.lblNewPassword1.Size = new System.Drawing.Size(77, 12);
            this.lblNewPassword1.TabIndex = 0;
            this.lblNewPassword1.Text = "New Password";
            // 
            // lblConfirmNewPassword1
            // 
            this.lblConfirmNewPassword1.AutoSize = true;
            this.lblConfirmNewPassword1.Location = new System.Drawing.Point(8, 99);
            this.lblConfirmNewPassword1.Name = "lblConfirmNewPassword1";
            this.lblConfirmNewPassword1.Size = new System.Drawing.Size(101, 12);
            this.lblConfirmNewPassword1.TabIndex = 0;
            this.lblConfirmNewPassword1.Text = "Confirm Password";
            // 
            // panelIPAddress
            // 
            this.panelIPAddress.Controls.Add(this.txtPort);
            this.panelIPAddress.Controls.Add(this.labelIPAddress);
            this.panelIPAddress.Controls.Add(this.labelPort);
            this.panelIPAddress.Controls.Add(this.txtIPAddress);
            this.panelIPAddress.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelIPAddress.Location = new System.Drawing.Point(810, 529);
            this.panelIPAddress.Name = "panelIPAddress";
            this.panelIPAddress.Size = new System.Drawing.Size(229, 100);
            this.panelIPAddress.TabIndex = 8;
            this.panelIPAddress.Text = "TCP";
            // 
            // txtPort
            // 
            this.txtPort.Font = new System.Drawing.Font("Arial", 12F);
            this.txtPort.Location = new System.Drawing.Point(154, 55);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(57, 26);
            this.txtPort.TabIndex = 3;
            this.txtPort.Text = "16800";
            this.txtPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPort.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIPAddress_KeyDown);
            this.txtPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            this.txtPort.Leave += new System.EventHandler(this.txtIPAddress_Leave);
            // 
            // labelIPAddress
            // 
            this.labelIPAddress.AutoSize = true;
            this.labelIPAddress.Location = new System.Drawing.Point(9, 34);
            this.labelIPAddress.Name = "labelIPAddress";
            this.labelIPAddress.Size = new System.Drawing.Size(65, 12);
            this.labelIPAddress.TabIndex = 1;
            this.labelIPAddress.Text = "IP Address";
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(152, 34);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(29, 12);
            this.labelPort.TabIndex = 1;
            this.labelPort.Text = "Port";
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.Font = new System.Drawing.Font("Arial", 12F);
            this.txtIPAddress.Location = new System.Drawing.Point(11, 55);
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.Size = new System.Drawing.Size(137, 26);
            this.txtIPAddress.TabIndex = 3;
            this.txtIPAddress.Text = "192.168.168.168";
            this.txtIPAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIPAddress_KeyDown);
            this.txtIPAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxIPAddress_KeyPress);
            this.txtIPAddress.Leave += new System.EventHandler(this.txtIPAddress_Leave);
            // 
            // panelRemote
            // 
            this.panelRemote.Controls.Add(this.rdoOFF);
            this.panelRemote.Controls.Add(this.rdoON);
            this.panelRemote.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelRemote.Location = new System.Drawing.Point(528, 529);
            this.panelRemote.Name = "panelRemote";
            this.panelRemote.Size = new System.Drawing.Size(271, 100);
            this.panelRemote.TabIndex = 7;
            this.panelRemote.Text = "Infrared Remote Control Management";
            // 
            // rdoOFF
            // 
            this.rdoOFF.AutoSize = true;
            this.rdoOFF.Location = new System.Drawing.Point(156, 49);
            this.rdoOFF.MaxRadius = 8;
            this.rdoOFF.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoOFF.MinRadius = 4;
            this.rdoOFF.Name = "rdoOFF";
            this.rdoOFF.Size = new System.Drawing.Size(41, 22);
            this.rdoOFF.TabIndex = 4;
            this.rdoOFF.TabStop = true;
            this.rdoOFF.Text = "OFF";
            this.rdoOFF.UseVisualStyleBackColor = true;
            // 
            // rdoON
            // 
            this.rdoON.AutoSize = true;
            this.rdoON.Location = new System.Drawing.Point(68, 49);
            this.rdoON.MaxRadius = 8;
            this.rdoON.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoON.MinRadius = 4;
            this.rdoON.Name = "rdoON";
            this.rdoON.Size = new System.Drawing.Size(35, 22);
            this.rdoON.TabIndex = 4;
            this.rdoON.TabStop = true;
            this.rdoON.Text = "ON";
            this.rdoON.UseVisualStyleBackColor = true;
            // 
            // panelDeviceModeManagement
            // 
            this.panelDeviceModeManagement.Controls.Add(this.btnSaveMode);
            this.panelDeviceModeManagement.Controls.Add(this.btnCallMode);
            this.panelDeviceModeManagement.Controls.Add(this.labelCurrDeviceMode);
            this.panelDeviceModeManagement.Controls.Add(this.textBox5);
            this.panelDeviceModeManagement.Controls.Add(this.comboBox1);
            this.panelDeviceModeManagement.Controls.Add(this.lblModeName);
            this.panelDeviceModeManagement.Controls.Add(this.lblMode);
            this.panelDeviceModeManagement.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelDeviceModeManagement.Location = new System.Drawing.Point(528, 405);
            this.panelDeviceModeManagement.Name = "panelDeviceModeManagement";
            this.panelDeviceModeManagement.Size = new System.Drawing.Size(718, 96);
            this.panelDeviceModeManagement.TabIndex = 6;
            this.panelDeviceModeManagement.Text = "Device Mode Management";
            // 
            // btnSaveMode
            // 
            this.btnSaveMode.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveMode.BackgroundImage = global::renbeRen.Properties.Resources.mode_save_back;
            this.btnSaveMode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSaveMode.FlatAppearance.BorderSize = 0;
            this.btnSaveMode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSaveMode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSaveMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveMode.ForeColor = System.Drawing.Color.White;
            this.btnSaveMode.Location = new System.Drawing.Point(550, 60);
            this.btnSaveMode.Name = "btnSaveMode";
            this.btnSaveMode.Size = new System.Drawing.Size(148, 23);
            this.btnSaveMode.TabIndex = 5;
            this.btnSaveMode.Text = "Save Device Mode";
            this.btnSaveMode.UseVisualStyleBackColor = false;
            this.btnSaveMode.Click += new System.EventHandler(this.button_Click);
            // 
            // btnCallMode
            // 
            this.btnCallMode.BackColor = System.Drawing.Color.Transparent;
            this.btnCallMode.BackgroundImage = global::renbeRen.Properties.Resources.mode_call_back;
            this.btnCallMode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCallMode.FlatAppearance.BorderSize = 0;
            this.btnCallMode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCallMode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCallMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCallMode.ForeColor = System.Drawing.Color.White;
            this.btnCallMode.Location = new System.Drawing.Point(550, 28);
            this.btnCallMode.Name = "btnCallMode";
            this.btnCallMode.Size = new System.Drawing.Size(148, 23);
            this.btnCallMode.TabIndex = 4;
            this.btnCallMode.Text = "Call Device Mode";
            this.btnCallMode.UseVisualStyleBackColor = false;
            this.btnCallMode.Click += new System.EventHandler(this.button_Click);
            // 
            // labelCurrDeviceMode
            // 
            this.labelCurrDeviceMode.AutoSize = true;
            this.labelCurrDeviceMode.Location = new System.Drawing.Point(479, 4);
            this.labelCurrDeviceMode.Name = "labelCurrDeviceMode";
            this.labelCurrDeviceMode.Size = new System.Drawing.Size(71, 12);
            this.labelCurrDeviceMode.TabIndex = 4;
            this.labelCurrDeviceMode.Text = "(Current:1)";
            // 
            // textBox5
            // 
            this.textBox5.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox5.Location = new System.Drawing.Point(372, 43);
            this.textBox5.MaxLength = 20;
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(116, 21);
            this.textBox5.TabIndex = 3;
            this.textBox5.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(118, 43);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(144, 20);
            this.comboBox1.TabIndex = 3;
            // 
            // lblModeName
            // 
            this.lblModeName.AutoSize = true;
            this.lblModeName.Location = new System.Drawing.Point(302, 48);
            this.lblModeName.Name = "lblModeName";
            this.lblModeName.Size = new System.Drawing.Size(59, 12);
            this.lblModeName.TabIndex = 1;
            this.lblModeName.Text = "Mode Name";
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Location = new System.Drawing.Point(37, 48);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(71, 12);
            this.lblMode.TabIndex = 1;
            this.lblMode.Text = "Device Mode";
            // 
            // panelDataBackupManagement
            // 
            this.panelDataBackupManagement.Controls.Add(this.btnSave);
            this.panelDataBackupManagement.Controls.Add(this.textBoxFileName);
            this.panelDataBackupManagement.Controls.Add(this.btnLoad);
            this.panelDataBackupManagement.Controls.Add(this.labelBackupFileName);
            this.panelDataBackupManagement.Controls.Add(this.dgvFile);
            this.panelDataBackupManagement.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelDataBackupManagement.Location = new System.Drawing.Point(528, 11);
            this.panelDataBackupManagement.Name = "panelDataBackupManagement";
            this.panelDataBackupManagement.Size = new System.Drawing.Size(718, 370);
            this.panelDataBackupManagement.TabIndex = 5;
            this.panelDataBackupManagement.Text = "Computer Data Backup Management";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BackgroundImage = global::renbeRen.Properties.Resources.mode_save_back;
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(522, 329);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(172, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save Data to local File";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.button_Click);
            // 
            // textBoxFileName
            // 
            this.textBoxFileName.Location = new System.Drawing.Point(142, 331);
            this.textBoxFileName.Name = "textBoxFileName";
            this.textBoxFileName.Size = new System.Drawing.Size(351, 21);
            this.textBoxFileName.TabIndex = 7;
            // 
            // btnLoad
            // 
            this.btnLoad.BackColor = System.Drawing.Color.Transparent;
            this.btnLoad.BackgroundImage = global::renbeRen.Properties.Resources.mode_call_back;
            this.btnLoad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLoad.FlatAppearance.BorderSize = 0;
            this.btnLoad.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnLoad.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoad.ForeColor = System.Drawing.Color.White;
            this.btnLoad.Location = new System.Drawing.Point(546, 12);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(148, 23);
            this.btnLoad.TabIndex = 4;
            this.btnLoad.Text = "Upload Data to Device";
            this.btnLoad.UseVisualStyleBackColor = false;
            this.btnLoad.Click += new System.EventHandler(this.button_Click);
            // 
            // labelBackupFileName
            // 
            this.labelBackupFileName.AutoSize = true;
            this.labelBackupFileName.Location = new System.Drawing.Point(21, 337);
            this.labelBackupFileName.Name = "labelBackupFileName";
            this.labelBackupFileName.Size = new System.Drawing.Size(101, 12);
            this.labelBackupFileName.TabIndex = 6;
            this.labelBackupFileName.Text = "Backup File Name";
            // 
            // dgvFile
            // 
            this.dgvFile.AllowUserToAddRows = false;
            this.dgvFile.AllowUserToDeleteRows = false;
            this.dgvFile.AllowUserToResizeColumns = false;
            this.dgvFile.AllowUserToResizeRows = false;
            this.dgvFile.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFile.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFile.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvFile.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Number,
            this.FileName});
            this.dgvFile.EnableHeadersVisualStyles = false;
            this.dgvFile.GridColor = System.Drawing.Color.Black;
            this.dgvFile.Location = new System.Drawing.Point(25, 45);
            this.dgvFile.MultiSelect = false;
            this.dgvFile.Name = "dgvFile";
            this.dgvFile.ReadOnly = true;
            this.dgvFile.RowHeadersVisible = false;
            this.dgvFile.RowTemplate.Height = 23;
            this.dgvFile.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFile.Size = new System.Drawing.Size(669, 254);
            this.dgvFile.TabIndex = 5;
            this.dgvFile.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvFile_CellMouseDown);
            // 
            // Number
            // 
            this.Number.HeaderText = "Number";
            this.Number.Name = "Number";
            this.Number.ReadOnly = true;
            this.Number.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FileName
            // 
            this.FileName.FillWeight = 800F;
            this.FileName.HeaderText = "Name";
            this.FileName.Name = "FileName";
            this.FileName.ReadOnly = true;
            this.FileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panelUser
            // 
            this.panelUser.Controls.Add(this.btnOK);
            this.panelUser.Controls.Add(this.rdoAdmin);
            this.panelUser.Controls.Add(this.rdoUser);
            this.panelUser.Controls.Add(this.lblSystemPassword);
            this.panelUser.Controls.Add(this.textBox4);
            this.panelUser.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelUser.Location = new System.Drawing.Point(12, 470);
            this.panelUser.Name = "panelUser";
            this.panelUser.Size = new System.Drawing.Size(252, 159);
            this.panelUser.TabIndex = 4;
            this.panelUser.Text = "Choose:User/Administator";
            // 
            // btnOK
            // 
            this.btnOK.BackgroundImage = global::renbeRen.Properties.Resources.button_confirm_back;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(201, 50);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(45, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.button_Click);
            // 
            // rdoAdmin
            // 
            this.rdoAdmin.AutoSize = true;
            this.rdoAdmin.Location = new System.Drawing.Point(126, 106);
            this.rdoAdmin.MaxRadius = 8;
            this.rdoAdmin.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoAdmin.MinRadius = 4;
            this.rdoAdmin.Name = "rdoAdmin";
            this.rdoAdmin.Size = new System.Drawing.Size(95, 22);
            this.rdoAdmin.TabIndex = 4;
            this.rdoAdmin.TabStop = true;
            this.rdoAdmin.Text = "Administator";
            this.rdoAdmin.UseVisualStyleBackColor = true;
            // 
            // rdoUser
            // 
            this.rdoUser.AutoSize = true;
            this.rdoUser.Location = new System.Drawing.Point(38, 106);
            this.rdoUser.MaxRadius = 8;
            this.rdoUser.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoUser.MinRadius = 4;
            this.rdoUser.Name = "rdoUser";
            this.rdoUser.Size = new System.Drawing.Size(47, 22);
            this.rdoUser.TabIndex = 4;
            this.rdoUser.TabStop = true;
            this.rdoUser.Text = "User";
            this.rdoUser.UseVisualStyleBackColor = true;
            // 
            // lblSystemPassword
            // 
            this.lblSystemPassword.AutoSize = true;
            this.lblSystemPassword.Location = new System.Drawing.Point(4, 55);
            this.lblSystemPassword.Name = "lblSystemPassword";
            this.lblSystemPassword.Size = new System.Drawing.Size(95, 12);
            this.lblSystemPassword.TabIndex = 1;
            this.lblSystemPassword.Text = "System Password";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(119, 51);
            this.textBox4.MaxLength = 6;
            this.textBox4.Name = "textBox4";
            this.textBox4.PasswordChar = '●';
            this.textBox4.Size = new System.Drawing.Size(80, 21);
            this.textBox4.TabIndex = 1;
            this.textBox4.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // panelAutoKeyLock
            // 
            this.panelAutoKeyLock.Controls.Add(this.rdoDisableAutoKeyLock);
            this.panelAutoKeyLock.Controls.Add(this.rdoEnableAutoKeyLock);
            this.panelAutoKeyLock.Controls.Add(this.panel1);
            this.panelAutoKeyLock.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelAutoKeyLock.Location = new System.Drawing.Point(12, 299);
            this.panelAutoKeyLock.Name = "panelAutoKeyLock";
            this.panelAutoKeyLock.Size = new System.Drawing.Size(252, 160);
            this.panelAutoKeyLock.TabIndex = 3;
            this.panelAutoKeyLock.Text = "Auto Key Lock";
            // 
            // rdoDisableAutoKeyLock
            // 
            this.rdoDisableAutoKeyLock.AutoSize = true;
            this.rdoDisableAutoKeyLock.Location = new System.Drawing.Point(126, 30);
            this.rdoDisableAutoKeyLock.MaxRadius = 8;
            this.rdoDisableAutoKeyLock.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoDisableAutoKeyLock.MinRadius = 4;
            this.rdoDisableAutoKeyLock.Name = "rdoDisableAutoKeyLock";
            this.rdoDisableAutoKeyLock.Size = new System.Drawing.Size(65, 22);
            this.rdoDisableAutoKeyLock.TabIndex = 4;
            this.rdoDisableAutoKeyLock.TabStop = true;
            this.rdoDisableAutoKeyLock.Text = "Disable";
            this.rdoDisableAutoKeyLock.UseVisualStyleBackColor = true;
            // 
            // rdoEnableAutoKeyLock
            // 
            this.rdoEnableAutoKeyLock.AutoSize = true;
            this.rdoEnableAutoKeyLock.Location = new System.Drawing.Point(38, 30);
            this.rdoEnableAutoKeyLock.MaxRadius = 8;
            this.rdoEnableAutoKeyLock.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoEnableAutoKeyLock.MinRadius = 4;
            this.rdoEnableAutoKeyLock.Name = "rdoEnableAutoKeyLock";
            this.rdoEnableAutoKeyLock.Size = new System.Drawing.Size(59, 22);
            this.rdoEnableAutoKeyLock.TabIndex = 4;
            this.rdoEnableAutoKeyLock.TabStop = true;
            this.rdoEnableAutoKeyLock.Text = "Enable";
            this.rdoEnableAutoKeyLock.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnConfirm);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.textBox7);
            this.panel1.Location = new System.Drawing.Point(20, 73);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(196, 71);
            this.panel1.TabIndex = 3;
            this.panel1.Visible = false;
            // 
            // btnConfirm
            // 
            this.btnConfirm.BackgroundImage = global::renbeRen.Properties.Resources.button_confirm_back;
            this.btnConfirm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnConfirm.FlatAppearance.BorderSize = 0;
            this.btnConfirm.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnConfirm.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfirm.ForeColor = System.Drawing.Color.White;
            this.btnConfirm.Location = new System.Drawing.Point(106, 37);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(45, 23);
            this.btnConfirm.TabIndex = 4;
            this.btnConfirm.Text = "OK";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.button_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Yellow;
            this.panel2.Controls.Add(this.lblKeyboardPassword);
            this.panel2.Location = new System.Drawing.Point(12, 6);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(156, 26);
            this.panel2.TabIndex = 3;
            // 
            // lblKeyboardPassword
            // 
            this.lblKeyboardPassword.AutoSize = true;
            this.lblKeyboardPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblKeyboardPassword.Location = new System.Drawing.Point(4, 7);
            this.lblKeyboardPassword.Name = "lblKeyboardPassword";
            this.lblKeyboardPassword.Size = new System.Drawing.Size(149, 12);
            this.lblKeyboardPassword.TabIndex = 1;
            this.lblKeyboardPassword.Text = "Input Key Lock Password:";
            // 
            // textBox7
            // 
            this.textBox7.Location = new System.Drawing.Point(12, 38);
            this.textBox7.MaxLength = 4;
            this.textBox7.Name = "textBox7";
            this.textBox7.PasswordChar = '●';
            this.textBox7.Size = new System.Drawing.Size(83, 21);
            this.textBox7.TabIndex = 0;
            this.textBox7.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // lmVolMgt1
            // 
            this.lmVolMgt1.Location = new System.Drawing.Point(12, 12);
            this.lmVolMgt1.Margin = new System.Windows.Forms.Padding(0);
            this.lmVolMgt1.Name = "lmVolMgt1";
            this.lmVolMgt1.Size = new System.Drawing.Size(483, 276);
            this.lmVolMgt1.TabIndex = 0;
            // 
            // FormSystem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1280, 650);
            this.Controls.Add(this.panelModifySystemPassword);
            this.Controls.Add(this.panelDeviceID);
            this.Controls.Add(this.panelModifyKeyLockPassword);
            this.Controls.Add(this.panelIPAddress);
            this.Controls.Add(this.panelRemote);
            this.Controls.Add(this.panelDeviceModeManagement);
            this.Controls.Add(this.panelDataBackupManagement);
            this.Controls.Add(this.panelUser);
            this.Controls.Add(this.panelAutoKeyLock);
            this.Controls.Add(this.lmVolMgt1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSystem";
            this.Text = "FormSystem";
            this.Load += new System.EventHandler(this.FormSystem_Load);
            this.panelModifySystemPassword.ResumeLayout(false);
            this.panelModifySystemPassword.PerformLayout();
            this.panelDeviceID.ResumeLayout(false);
            this.panelDeviceID.PerformLayout();
            this.panelModifyKeyLockPassword.ResumeLayout(false);
            this.panelModifyKeyLockPassword.PerformLayout();
            this.panelIPAddress.ResumeLayout(false);
            this.panelIPAddress.PerformLayout();
            this.panelRemote.ResumeLayout(false);
            this.panelRemote.PerformLayout();
            this.panelDeviceModeManagement.ResumeLayout(false);
            this.panelDeviceModeManagement.PerformLayout();
            this.panelDataBackupManagement.ResumeLayout(false);
            this.panelDataBackupManagement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFile)).EndInit();
            this.panelUser.ResumeLayout(false);
            this.panelUser.PerformLayout();
            this.panelAutoKeyLock.ResumeLayout(false);
            this.panelAutoKeyLock.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private solvaTor.lmVolMgt lmVolMgt1;
        private TextBox textBox3;
        private TextBox textBox2;
        private TextBox textBox1;
        private Label lblConfirmNewPassword1;
        private Label lblNewPassword1;
        private Label lblOldPassword1;
        private Label lblSystemPassword;
        private TextBox textBox4;
        private Label lblModeName;
        private Label lblMode;
        private ComboBox comboBox1;
        private TextBox textBox5;
        private Label lblKeyboardPassword;
        private TextBox textBox7;
        private Panel panel1;
        private Panel panel2;
        private Label labelPort;
        private Label labelIPAddress;
        private TextBox txtIPAddress;
        private TextBox txtPort;
        private lmPanelWithLabel panelAutoKeyLock;
        private lmPanelWithLabel panelUser;
        private lmPanelWithLabel panelDataBackupManagement;
        private lmPanelWithLabel panelDeviceModeManagement;
        private lmPanelWithLabel panelRemote;
        private lmPanelWithLabel panelIPAddress;
        private lmPanelWithLabel panelDeviceID;
        private lmRdoButton rdoDisableAutoKeyLock;
        private lmRdoButton rdoEnableAutoKeyLock;
        private lmRdoButton rdoOFF;
        private lmRdoButton rdoON;
        private lmRdoButton rdoAdmin;
        private lmRdoButton rdoUser;
        private Button btnOK;
        private Button btnConfirm;
        private lmPanelWithLabel panelModifySystemPassword;
        private lmPanelWithLabel panelModifyKeyLockPassword;
        private TextBox textBox10;
        private TextBox textBox8;
        private Label lblConfirmNewPassword2;
        private TextBox textBox9;
        private Label lblNewPassword2;
        private Label lblOldPassword2;
        private Label labelCurrDeviceMode;
        private Button btnCallMode;
        private Button btnSaveMode;
        private DataGridView dgvFile;
        private DataGridViewTextBoxColumn Number;
        private DataGridViewTextBoxColumn FileName;
        private Label labelBackupFileName;
        private TextBox textBoxFileName;
        private Button btnLoad;
        private Button btnSave;
        private TextBox textBox6;
    }
}
