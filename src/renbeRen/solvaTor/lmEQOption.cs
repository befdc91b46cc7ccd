/*
 * A WinForms user control that groups Manual/Auto mode buttons, Sing/Disco selection buttons, an
 * EQ Reset button and an EQ Pass toggle, and reports user choices through one registered handler.
 * All six child controls send their Click to buttonClick, which works out which one was pressed,
 * updates the matching property and then raises the handler with an EQOptionEventArgs. The isPass,
 * workMode and workSelect properties keep their backing fields and the children's Checked/Enabled
 * state in step. The Load event resets them to not-pass, Manual and Sing.
 * autoModeEnableEQResetAndEQPass only takes effect on the next workMode assignment.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using norviNo;
using renleTec;
using renbeRen.solvaTor.Controls;

namespace renbeRen.solvaTor
{
    /// <summary>
    /// 运行模式控件(Auto/Manual)、乐曲类型控件(单曲/串曲)、EQ Pass控件、EQReset控件
    /// </summary>
    public class lmEQOption : UserControl
    {
        /// <summary>
        /// Holds a single handler and stays null until RegisterEvent is called, so clicks before
        /// that change state without notifying anyone.
        /// </summary>
        private EventHandler EQOptionChanged = null;
        private EQAuto radioButtonAuto;
        private Panel panel1;
        private EQManual radioButtonManual;
        private Panel panel2;
        private EQDisco radioButtonDisco;
        private EQSing radioButtonSing;
        private lmWorkMode _workMode;
        private lmWorkSelect _workSelect;
        private EQPassButton checkBoxEQPass;
        private bool _isPass;
        EQResetButton buttonEQReset;
        /// <summary>
        /// Defaults to false, in which case Auto disables Reset and Pass and Manual re-enables
        /// them; when true, workMode leaves their Enabled state untouched.
        /// </summary>
        bool _autoModeEnableEQResetAndEQPass;
        private System.ComponentModel.IContainer components = null;

        public lmEQOption()
        {
            InitializeComponent();
            // Runs after InitializeComponent has set SystemColors.Control, so the skin's theme
            // color wins.
            BackColor = SkinManager.CurrentSkin.ThemeColor;
        }
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }
        private void lmEQOption_Load(object sender, EventArgs e)
        {
            InitStatus();
        }
        private void InitStatus()
        {
            // Because this runs on Load rather than in the constructor, any isPass, workMode or
            // workSelect value set before the control is first loaded is overwritten here.
            this.isPass = false;
            this.workMode = lmWorkMode.Manual;
            this.workSelect = lmWorkSelect.Sing;
        }
        /// <summary>
        /// 需要事件处理者, 接收一个EQOptionEventArgs参数。
        /// </summary>
        /// <param name="handler"></param>
        public void RegisterEvent(EventHandler handler)
        {
            // Assigns rather than combines, so a second registration replaces the first handler.
            EQOptionChanged = handler;
        }
        /// <summary>
        /// 是否仅显示EQ Reset、EQ Pass按钮
        /// </summary>
        [Browsable(true)]
        public bool onlyShowResetAndPass
        {
            set
            {
                // Setter only; true hides the four mode and selection buttons and leaves Reset and
                // Pass visible, false shows them again.
                OnlyShowResetAndPass(value);
            }
        }
        /// <summary>
        /// 是否仅显示EQ Pass按钮
        /// </summary>
        [Browsable(true)]
        public bool onlyShowPass
        {
            set
            {
                // Also hides the Reset button; since it writes the same four radio buttons as
                // onlyShowResetAndPass, whichever setter runs last decides their visibility.
                OnlyShowPass(value);
            }
        }
        /// <summary>
        /// EQ Pass状态
        /// </summary>
        public bool isPass
        {
            get
            {
                return _isPass;
            }
            set
            {
                _isPass = value;
                // Only mirrors the value onto the Pass button; setting this property does not
                // raise EQOptionChanged.
                if (_isPass)
                {
                    this.checkBoxEQPass.Checked = true;
                }
                else
                {
                    this.checkBoxEQPass.Checked = false;
                }
            }
        }
        /// <summary>
        /// Auto模式是及需要可以选择EQReset和EQPass
        /// </summary>
        public bool autoModeEnableEQResetAndEQPass
        {
            set
            {
                _autoModeEnableEQResetAndEQPass = value;
            }
        }
        /// <summary>
        /// 运行模式
        /// </summary>
        public lmWorkMode workMode
        {
            get
            {
                return _workMode;
            }
            set
            {
                _workMode = value;
                // Manual enables Sing/Disco and checks Manual; any other value disables Sing/Disco
                // and checks Auto. No event is raised from here.
                if (_workMode == lmWorkMode.Manual)
                {
                    if (_autoModeEnableEQResetAndEQPass == false)
                    {
                        this.buttonEQReset.Enabled = true;
                        this.checkBoxEQPass.Enabled = true;
                    }
                    this.radioButtonSing.Enabled = true;
                    this.radioButtonDisco.Enabled = true;
                    this.radioButtonManual.Checked = true;
                }
                else
                {
                    if (_autoModeEnableEQResetAndEQPass == false)
                    {
                        this.buttonEQReset.Enabled = false;
                        this.checkBoxEQPass.Enabled = false;
                    }
                    this.radioButtonSing.Enabled = false;
                    this.radioButtonDisco.Enabled = false;
                    this.radioButtonAuto.Checked = true;
                }
            }
        }
        /// <summary>
        /// 乐曲类型
        /// </summary>
        public lmWorkSelect workSelect
        {
            get
            {
                return _workSelect;
            }
            set
            {
                _workSelect = value;
                // Any value other than Sing is shown as Disco.
                if (_workSelect == lmWorkSelect.Sing)
                {
                    this.radioButtonSing.Checked = true;
                }
                else
                {
                    this.radioButtonDisco.Checked = true;
                }
            }
        }
        private void OnlyShowResetAndPass(bool flag)
        {
            this.radioButtonManual.Visible = !flag;
            this.radioButtonAuto.Visible = !flag;
            this.radioButtonSing.Visible = !flag;
            this.radioButtonDisco.Visible = !flag;
        }
        private void OnlyShowPass(bool flag)
        {
            this.buttonEQReset.Visible = !flag;
            this.radioButtonManual.Visible = !flag;
            this.radioButtonAuto.Visible = !flag;
            this.radioButtonSing.Visible = !flag;
            this.radioButtonDisco.Visible = !flag;
        }
        /// <summary>
        /// 按钮事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonClick(object sender, EventArgs e)
        {
            object button = sender;
            // Reset is the fallback option, so an unrecognised sender still raises an EQReset
            // event.
            EQOptionEventArgs temoEvent = new EQOptionEventArgs(lmEQOptions.EQReset);    //默认是EQ Reset
            if (button.Equals(this.buttonEQReset))
            {
                temoEvent.option = lmEQOptions.EQReset;
            }
            else if (button.Equals(this.checkBoxEQPass))
            {
                // Each click flips the Pass button by hand (false becomes true), and isPass then
                // stores the same value and writes it back.
                this.checkBoxEQPass.Checked = !this.checkBoxEQPass.Checked;
                temoEvent.option = lmEQOptions.EQPass;
                this.isPass = this.checkBoxEQPass.Checked;
            }
            else if (button.Equals(this.radioButtonManual))
            {
                temoEvent.option = lmEQOptions.Manual;
                // Clicking the mode that is already active returns without raising an event,
                // whereas Reset and Pass notify on every click.
                if(this.workMode == lmWorkMode.Manual)
                {
                    return;
                }
                else
                {
                    this.workMode = lmWorkMode.Manual;
                }
            }
            else if (button.Equals(this.radioButtonAuto))
            {
                temoEvent.option = lmEQOptions.Auto;
                if(this.workMode == lmWorkMode.Auto)
                {
                    return;
                }
                else
                {
                    this.workMode = lmWorkMode.Auto;
                }
            }
            else if (button.Equals(this.radioButtonSing))
            {
                temoEvent.option = lmEQOptions.Sing;
                if(this.workSelect == lmWorkSelect.Sing)
                {
                    return;
                }
                else
                {
                    this.workSelect = lmWorkSelect.Sing;
                }
            }
            else if (button.Equals(this.radioButtonDisco))
            {
                temoEvent.option = lmEQOptions.Disco;
                if(this.workSelect == lmWorkSelect.Disco)
                {
                    return;
                }
                else
                {
                    this.workSelect = lmWorkSelect.Disco;
                }
            }
            // Raised only after the properties are updated, so a handler that reads workMode,
            // workSelect or isPass sees the new value.
            if (EQOptionChanged != null)
                EQOptionChanged(this, temoEvent);
        }
        public void LoadLanguage()
        {
            lmConfig config = lmConfig.GetInstance();
            if (config.defaultLanguage == lmConfig.GetInstance().LanguageList[0])
            {
               
            }
            else
            {
                
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the mode panel at x 238 and the selection panel at x 376, with Reset at x 0 and
        /// Pass at x 79 directly on the control. It loads the button images from resources and
        /// wires every child Click to buttonClick and Load to lmEQOption_Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lmEQOption));
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButtonAuto = new renbeRen.solvaTor.Controls.EQAuto();
            this.radioButtonManual = new renbeRen.solvaTor.Controls.EQManual();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioButtonDisco = new renbeRen.solvaTor.Controls.EQDisco();
            this.radioButtonSing = new renbeRen.solvaTor.Controls.EQSing();
            this.buttonEQReset = new renbeRen.solvaTor.Controls.EQResetButton();
            this.checkBoxEQPass = new renbeRen.solvaTor.Controls.EQPassButton();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButtonAuto);
            this.panel1.Controls.Add(this.radioButtonManual);
            this.panel1.Location = new System.Drawing.Point(238, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(125, 28);
            this.panel1.TabIndex = 5;
            // 
            // radioButtonAuto
            // 
            this.radioButtonAuto.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonAuto.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonAuto.BackgroundImage")));
            this.radioButtonAuto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.radioButtonAuto.Checked = false;
            this.radioButtonAuto.FlatAppearance.BorderSize = 0;
            this.radioButtonAuto.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonAuto.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonAuto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonAuto.Location = new System.Drawing.Point(65, 2);
            this.radioButtonAuto.Name = "radioButtonAuto";
            this.radioButtonAuto.Size = new System.Drawing.Size(57, 24);
            this.radioButtonAuto.TabIndex = 9;
            this.radioButtonAuto.UseVisualStyleBackColor = false;
            this.radioButtonAuto.Click += new System.EventHandler(this.buttonClick);
            // 
            // radioButtonManual
            // 
            this.radioButtonManual.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonManual.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonManual.BackgroundImage")));
            this.radioButtonManual.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.radioButtonManual.Checked = false;
            this.radioButtonManual.FlatAppearance.BorderSize = 0;
            this.radioButtonManual.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonManual.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonManual.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonManual.Location = new System.Drawing.Point(1, 2);
            this.radioButtonManual.Name = "radioButtonManual";
            this.radioButtonManual.Size = new System.Drawing.Size(57, 24);
            this.radioButtonManual.TabIndex = 9;
            this.radioButtonManual.UseVisualStyleBackColor = false;
            this.radioButtonManual.Click += new System.EventHandler(this.buttonClick);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioButtonDisco);
            this.panel2.Controls.Add(this.radioButtonSing);
            this.panel2.Location = new System.Drawing.Point(376, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(125, 28);
            this.panel2.TabIndex = 6;
            // 
            // radioButtonDisco
            // 
            this.radioButtonDisco.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonDisco.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonDisco.BackgroundImage")));
            this.radioButtonDisco.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.radioButtonDisco.Checked = false;
            this.radioButtonDisco.FlatAppearance.BorderSize = 0;
            this.radioButtonDisco.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonDisco.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonDisco.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonDisco.Location = new System.Drawing.Point(65, 2);
            this.radioButtonDisco.Name = "radioButtonDisco";
            this.radioButtonDisco.Size = new System.Drawing.Size(57, 24);
            this.radioButtonDisco.TabIndex = 10;
            this.radioButtonDisco.UseVisualStyleBackColor = false;
            this.radioButtonDisco.Click += new System.EventHandler(this.buttonClick);
            // 
            // radioButtonSing
            // 
            this.radioButtonSing.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonSing.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonSing.BackgroundImage")));
            this.radioButtonSing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.radioButtonSing.Checked = false;
            this.radioButtonSing.FlatAppearance.BorderSize = 0;
            this.radioButtonSing.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonSing.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonSing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonSing.Location = new System.Drawing.Point(1, 2);
            this.radioButtonSing.Name = "radioButtonSing";
            this.radioButtonSing.Size = new System.Drawing.Size(57, 24);
            this.radioButtonSing.TabIndex = 9;
            this.radioButtonSing.UseVisualStyleBackColor = false;
            this.radioButtonSing.Click += new System.EventHandler(this.buttonClick);
            // 
            // buttonEQReset
            // 
            this.buttonEQReset.BackColor = System.Drawing.Color.Transparent;
            this.buttonEQReset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonEQReset.BackgroundImage")));
            this.buttonEQReset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonEQReset.FlatAppearance.BorderSize = 0;
            this.buttonEQReset.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonEQReset.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonEQReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEQReset.Location = new System.Drawing.Point(0, 2);
            this.buttonEQReset.Name = "buttonEQReset";
            this.buttonEQReset.Size = new System.Drawing.Size(72, 24);
            this.buttonEQReset.TabIndex = 10;
            this.buttonEQReset.Text = "EQ Reset";
            this.buttonEQReset.UseVisualStyleBackColor = false;
            this.buttonEQReset.Click += new System.EventHandler(this.buttonClick);
            // 
            // checkBoxEQPass
            // 
            this.checkBoxEQPass.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxEQPass.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxEQPass.BackgroundImage")));
            this.checkBoxEQPass.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.checkBoxEQPass.Checked = false;
            this.checkBoxEQPass.FlatAppearance.BorderSize = 0;
            this.checkBoxEQPass.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.checkBoxEQPass.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.checkBoxEQPass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxEQPass.isPass = false;
            this.checkBoxEQPass.Location = new System.Drawing.Point(79, 2);
            this.checkBoxEQPass.Name = "checkBoxEQPass";
            this.checkBoxEQPass.Size = new System.Drawing.Size(72, 24);
            this.checkBoxEQPass.TabIndex = 8;
            this.checkBoxEQPass.Text = "EQ Pass";
            this.checkBoxEQPass.UseVisualStyleBackColor = false;
            this.checkBoxEQPass.Click += new System.EventHandler(this.buttonClick);
            // 
            // lmEQOption
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.buttonEQReset);
            this.Controls.Add(this.checkBoxEQPass);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "lmEQOption";
            this.Size = new System.Drawing.Size(502, 29);
            this.Load += new System.EventHandler(this.lmEQOption_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
