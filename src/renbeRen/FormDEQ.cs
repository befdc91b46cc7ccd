/*
 * Edits the three bands of a dynamic EQ module through three lmDEQParam controls, a shared EQ
 * graph panel and a preset button. User changes flow one way: a control raises an event, the
 * handler checks the band index against the module's EQCount, and forwards the value to the
 * module's matching Update method, redrawing the graph when mode or pass state changes.
 * InitUIFormData runs the other way and copies module state back into the controls. In the
 * constructor, _DEQModule is assigned before Init(panel) runs, and the deqs array is filled only
 * after it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using norviNo;
using lmComm;
using renleTec;
using renbeRen.solvaTor;
using lmEQ;
namespace renbeRen
{
    /// <summary>
    /// Subclasses pick the module and adjust layout in their own constructors; buttonM1 and
    /// picInstruction are protected for that.
    /// </summary>
    public class FormDEQ : renbeRen.solvaTor.lmFormBase
    {
        /// <summary>
        /// Module whose DEQ entries this form reads and writes; it is also bound to the EQ panel,
        /// so both act on the same module.
        /// </summary>
        private renleTec.lmDEQBase _DEQModule;
        private System.ComponentModel.IContainer components;
        protected renbeRen.solvaTor.lmDEQParam lmDEQ1;
        protected renbeRen.solvaTor.lmDEQParam lmDEQ2;
        protected renbeRen.solvaTor.lmDEQParam lmDEQ3;
        private TextBox txtOI;
        private TextBox txtOIT;
        private Label label1;
        private TextBox txtRS;
        private solvaTor.Controls.lmPanelWithLabel panelInstruction;
        protected PictureBox picInstruction;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        protected Button buttonM1;
        private renbeRen.AudioAnalysis.AudioRTAPanel audioRTAPanel;
        /// <summary>
        /// The three band controls in band order, filled in the constructor; handlers look up a
        /// control here by band index.
        /// </summary>
        protected renbeRen.solvaTor.lmDEQParam[] deqs = new renbeRen.solvaTor.lmDEQParam[3];

        /// <summary>
        /// During Init, deqs still holds nulls; afterwards each control learns its position 0 to 2
        /// as deqIndex and reports value changes to DEQValueChanged.
        /// </summary>
        public FormDEQ(renbeRen.solvaTor.lmEQPanel panel, lmDEQBase DEQBase)
        {
            InitializeComponent();
            // The instruction text boxes take the skin theme color and fixed English text,
            // whatever LoadLanguage later selects.
            this.txtOIT.BackColor = SkinManager.CurrentSkin.ThemeColor;
            this.txtOI.BackColor = SkinManager.CurrentSkin.ThemeColor;
            this.txtRS.BackColor = SkinManager.CurrentSkin.ThemeColor;
            this.txtOIT.Text = "DEQ Operation Instruction";
            this.txtOI.Text = "(1)When select \"Off\" mode, used as a general EQ.\r\n(2)Select the \"Below\" mode can used for Dynamic upgrade of low frequency band. In this mode, the dynamic upgrade occurs below the level start, it will gradually reduce the rate of upgrade when above the  level start.\r\n(3)Select the \"Above\" mode, it can be  used for MHF Dynamic attenuation. In this mode, the dynamic attenuation occurs Above the level start, it will gradually reduce the rate of attenuation when below level start.";
            this.txtRS.Text = "Reference Settings(Frequency)";

            _DEQModule = DEQBase;
            Init(panel);
            deqs[0] = lmDEQ1;
            deqs[1] = lmDEQ2;
            deqs[2] = lmDEQ3;
            for (int i = 0; i < 3; i++)
            {
                deqs[i].deqIndex = i;
                deqs[i].RegisterDEQValueChangedHandler(new EventHandler(DEQValueChanged));
            }
            InitDEQControlSelect();
        }

        private void FormDEQ_Load(object sender, EventArgs e)
        {
            LoadLanguage();
        }

        /// <summary>
        /// Sizes EQs from the module's EQCount and fills it with each band's EQ, in band order.
        /// </summary>
        protected override void InitEQs()
        {
            EQNum = _DEQModule.EQCount;
            EQs = new lmEQ.lmEQ[EQNum];
            for (int i = 0; i < EQNum; i++)
            {
                EQs[i] = _DEQModule.DEQ[i].EQ;
            }
        }
        /// <summary>
        /// EQNum must be at least 3, otherwise the fixed assignments throw
        /// IndexOutOfRangeException; slots past index 2 stay null before the base runs on this
        /// array.
        /// </summary>
        protected override void InitEQParams()
        {
            EQParams = new lmEQParam[EQNum];
            EQParams[0] = lmDEQ1.lmEQParam;
            EQParams[1] = lmDEQ2.lmEQParam;
            EQParams[2] = lmDEQ3.lmEQParam;
            base.InitEQParams();
        }

        /// <summary>
        /// Binds the panel to the DEQ module itself and routes point changes to EQPointChanged.
        /// </summary>
        public override void BandingPanel(lmEQPanel panel)
        {
            EQPanel = panel;
            EQPanel.BindingDEQModule(_DEQModule);
            EQPanel.RegisterEQPointChangeEventHandler(new EventHandler(EQPointChanged));
        }

        protected override void InitEQOption()
        {
            lmDEQ1.RegisterEQPassChangedHandler(new EventHandler(EQPassChanged));
            lmDEQ2.RegisterEQPassChangedHandler(new EventHandler(EQPassChanged));
            lmDEQ3.RegisterEQPassChangedHandler(new EventHandler(EQPassChanged));
        }

        /// <summary>
        /// Finds the band index by reference comparison with the three controls; a sender that is
        /// none of them, or not an lmDEQParam, is ignored.
        /// </summary>
        public void EQPassChanged(object sender, EventArgs e)
        {
            lmDEQParam deqParam = sender as lmDEQParam;
            if (deqParam == lmDEQ1)
            {
                UpdateIsPass(0, deqParam.isPass);
            }
            else if (deqParam == lmDEQ2)
            {
                UpdateIsPass(1, deqParam.isPass);
            }
            else if (deqParam == lmDEQ3)
            {
                UpdateIsPass(2, deqParam.isPass);
            }
        }

        /// <summary>
        /// Out-of-range indexes are dropped silently. In range, the module, the graph point and the
        /// control are updated together, and the band's EQ parameters are disabled while isPass is
        /// true.
        /// </summary>
        private void UpdateIsPass(int index, bool isPass)
        {
            if ((index >= 0) && (index < _DEQModule.EQCount))
            {
                _DEQModule.UpdateIsPass(index, isPass);
                EQPanel.DEQPointPass(index, isPass);
                deqs[index].lmEQParam.Enabled = !isPass;
            }
        }

        /// <summary>
        /// Each selector is bound to its band index, which ModeChangedHandler reads back to find
        /// the band.
        /// </summary>
        private void InitDEQControlSelect()
        {
            lmDEQ1.lmDEQWorkModeSelect.BindingIndex(0);
            lmDEQ2.lmDEQWorkModeSelect.BindingIndex(1);
            lmDEQ3.lmDEQWorkModeSelect.BindingIndex(2);
            lmDEQ1.lmDEQWorkModeSelect.RegisterModeChangedHandler(new EventHandler(ModeChangedHandler));
            lmDEQ2.lmDEQWorkModeSelect.RegisterModeChangedHandler(new EventHandler(ModeChangedHandler));
            lmDEQ3.lmDEQWorkModeSelect.RegisterModeChangedHandler(new EventHandler(ModeChangedHandler));
        }

        /// <summary>
        /// The sender must be an lmDEQWorkModeSelect, otherwise select is null and reading deqIndex
        /// throws. Any mode other than Off opens the control; the module gets the new mode, and the
        /// module EQ and the control both get gainIndex 120 so they match before the panel redraws
        /// every point.
        /// </summary>
        private void ModeChangedHandler(object sender, EventArgs e)
        {
            lmDEQWorkModeSelect select = sender as lmDEQWorkModeSelect;
            if ((select.deqIndex >= 0) && (select.deqIndex < _DEQModule.EQCount))
            {
                deqs[select.deqIndex].isOpen = (select.controlMode != lmDEQControlMode.Off);
                _DEQModule.UpdateCM(select.deqIndex, select.controlMode);
                _DEQModule.DEQ[select.deqIndex].EQ.gainIndex = 120;
                deqs[select.deqIndex].lmEQParam.gainIndex = 120;
                EQPanel.UpdateAllEQPoints();
                EQPanel.UpdateDisplay();
            }
        }

        /// <summary>
        /// The event args must be lmDEQEventArgs; any other type gives null and DataUpdate throws
        /// when it reads the index.
        /// </summary>
        private void DEQValueChanged(object sender, EventArgs e)
        {
            norviNo.lmDEQEventArgs ea = e as norviNo.lmDEQEventArgs;

            DataUpdate(ea);
        }

        /// <summary>
        /// Picks the module's Update method by the protocol parameter; for example al for band 1
        /// with value v calls UpdateAL(1, v). The dm value is cast to lmDynamicMode; unknown
        /// parameters and out-of-range bands do nothing.
        /// </summary>
        private void DataUpdate(norviNo.lmDEQEventArgs deqea)
        {
            if ((deqea._deqIndex >= 0) && (deqea._deqIndex < _DEQModule.EQCount))
            {
                switch (deqea._param)
                {
                    case lmComm.lmCommProtocol.lmDEQParam.al:
                        _DEQModule.UpdateAL(deqea._deqIndex, deqea._value);
                        break;
                    case lmComm.lmCommProtocol.lmDEQParam.at:
                        _DEQModule.UpdateAT(deqea._deqIndex, deqea._value);
                        break;
                    case lmComm.lmCommProtocol.lmDEQParam.rt:
                        _DEQModule.UpdateRT(deqea._deqIndex, deqea._value);
                        break;
                    case lmComm.lmCommProtocol.lmDEQParam.dr:
                        _DEQModule.UpdateDS(deqea._deqIndex, deqea._value);
                        break;
                    case lmComm.lmCommProtocol.lmDEQParam.dm:
                        _DEQModule.UpdateDM(deqea._deqIndex, (lmDynamicMode)deqea._value);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Order matters: EQs are refreshed from the module, then the base parameter setup runs on
        /// the existing EQParams array (the override that rebuilds it is skipped), the module's
        /// current band becomes active, and the DEQ controls are refilled. The graph is rebound
        /// only while the form is active.
        /// </summary>
        public override void InitUIFormData()
        {
            InitEQs();
            base.InitEQParams();
            ActiveEQParam(_DEQModule._currEQIndex);
            UpdateDEQParam();
            if (isActive)
            {
                EQPanel.BindingDEQModule(_DEQModule);
                EQPanel.ActiveEQ(activeEQIndex);
            }
            audioRTAPanel.InitUIFromData();
        }

        /// <summary>
        /// Copies each band's stored indexes, pass flag and modes into its control. DEQValueChanged
        /// is removed before the writes and registered again after them, so any value-changed
        /// events these writes raise do not reach DataUpdate. The loop runs over all three
        /// controls, so the module needs at least three DEQ entries.
        /// </summary>
        private void UpdateDEQParam()
        {
            for (int i = 0; i < deqs.Length; i++)
            {
                deqs[i].RemoveDEQValueChangedHandler(new EventHandler(DEQValueChanged));

                deqs[i].lmDEQAL1.currIndex = _DEQModule.DEQ[i].attackLevelIndex;
                deqs[i].lmDEQAT1.currIndex = _DEQModule.DEQ[i].attackTimeIndex;
                deqs[i].lmDEQRT1.currIndex = _DEQModule.DEQ[i].releaseTimeIndex;
                deqs[i].lmDEQDR1.currIndex = _DEQModule.DEQ[i].dynamicScaleIndex;
                deqs[i].currEQIsPass = _DEQModule.DEQ[i].isPass;
                deqs[i].lmDModeSelect.dMode = (renleTec.lmMode)_DEQModule.DEQ[i].dynamicMode;

                deqs[i].lmDEQWorkModeSelect.controlMode = _DEQModule.DEQ[i].controlMode;
                deqs[i].RegisterDEQValueChangedHandler(new EventHandler(DEQValueChanged));
                deqs[i].isOpen = (_DEQModule.DEQ[i].controlMode != lmDEQControlMode.Off);
                deqs[i].lmEQParam.Enabled = !_DEQModule.DEQ[i].isPass;
            }
        }

        /// <summary>
        /// A failed language load shows an error box but the rest still runs. The instruction
        /// picture switches between the Chinese and English images by the configured language,
        /// replacing the English default from InitializeComponent.
        /// </summary>
        public void LoadLanguage()
        {
            string errString = "";
            if (!lmLanguage.LoadLanguage(this, out errString))
            {
                MessageBox.Show(errString + "\r\n" + lmResource.GetInstance()._strDict["LoadLanguageFailed"], lmResource.GetInstance()._strDict["LoadLanguage"], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (lmConfig.GetInstance().isChinese)
            {
                picInstruction.BackgroundImage = Properties.Resources.Instruction_cn;
            }
            else
            {
                picInstruction.BackgroundImage = Properties.Resources.Instruction_en;
            }
            audioRTAPanel.LoadLanguage();
        }

        /// <summary>
        /// Refreshes only the RTA panel, the same call that ends InitUIFormData.
        /// </summary>
        public void UpdateFFTStatus()
        {
            audioRTAPanel.InitUIFromData();
        }

        /// <summary>
        /// Applies a fixed preset: bands 0 and 1 use Below with Peaking filters, band 2 uses Above
        /// with a HighShelf and sets SIndex instead of QIndex. The module needs at least three DEQ
        /// entries.
        /// </summary>
        private void buttonM1_Click(object sender, EventArgs e)
        {
            _DEQModule.DEQ[0].controlMode = lmDEQControlMode.Below;
            _DEQModule.DEQ[1].controlMode = lmDEQControlMode.Below;
            _DEQModule.DEQ[2].controlMode = lmDEQControlMode.Above;
            _DEQModule.DEQ[0].EQ.type = lmEQType.Peaking;
            _DEQModule.DEQ[1].EQ.type = lmEQType.Peaking;
            _DEQModule.DEQ[2].EQ.type = lmEQType.HighShelf;
            _DEQModule.DEQ[0].EQ.gainIndex = 138;
            _DEQModule.DEQ[1].EQ.gainIndex = 127;
            _DEQModule.DEQ[2].EQ.gainIndex = 83;
            _DEQModule.DEQ[0].EQ.freq = 40.1f;
            _DEQModule.DEQ[1].EQ.freq = 86.7f;
            _DEQModule.DEQ[2].EQ.freq = 1390f;
            _DEQModule.DEQ[0].EQ.QIndex = 0;
            _DEQModule.DEQ[1].EQ.QIndex = 0;
            _DEQModule.DEQ[2].EQ.SIndex = 16;
            // Parameter setup and graph binding run again after the module values change, so they
            // pick up the preset.
            base.InitEQParams();
            EQPanel.BindingDEQModule(_DEQModule);
            EQPanel.ActiveEQ(activeEQIndex);
            // Each band's mode goes to its selector and the module, and its EQ is sent to commSvc
            // under currModuleIndex; deqs has three entries, so EQNum must not exceed 3.
            for (int i = 0; i < EQNum; i++)
            {
                deqs[i].lmDEQWorkModeSelect.controlMode = _DEQModule.DEQ[i].controlMode;
                _DEQModule.UpdateCM(i, _DEQModule.DEQ[i].controlMode);
                commSvc.UpdateModuleEQ(currModuleIndex, _DEQModule.DEQ[i].EQ);
                deqs[i].isOpen = _DEQModule.DEQ[i].controlMode != lmDEQControlMode.Off;
            }

        }

        /// <summary>
        /// MouseDown shows the pressed image; MouseUp and MouseLeave restore the normal one, so
        /// dragging off the button while pressed also resets it.
        /// </summary>
        private void buttonM1_MouseDown(object sender, MouseEventArgs e)
        {
            this.buttonM1.BackgroundImage = Properties.Resources.M1_pressed;
        }

        private void buttonM1_MouseLeave(object sender, EventArgs e)
        {
            this.buttonM1.BackgroundImage = Properties.Resources.M1_normal;
        }

        private void buttonM1_MouseUp(object sender, MouseEventArgs e)
        {
            this.buttonM1.BackgroundImage = Properties.Resources.M1_normal;
        }

        #region Component Designer generated code
        /// <summary>
        /// Disposes the component container when there is one, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the child controls. panelInstruction starts hidden, picInstruction
        /// shows the English image until LoadLanguage runs on Load, and all three DEQ controls
        /// start with mode Off and isOpen true until UpdateDEQParam overwrites them.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonM1 = new Button();
            this.pictureBox3 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.panelInstruction = new solvaTor.Controls.lmPanelWithLabel();
            this.txtOI = new TextBox();
            this.txtOIT = new TextBox();
            this.txtRS = new TextBox();
            this.label1 = new Label();
            this.lmDEQ3 = new renbeRen.solvaTor.lmDEQParam();
            this.lmDEQ2 = new renbeRen.solvaTor.lmDEQParam();
            this.lmDEQ1 = new renbeRen.solvaTor.lmDEQParam();
            this.picInstruction = new PictureBox();
            this.audioRTAPanel = new AudioAnalysis.AudioRTAPanel();

            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelInstruction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInstruction)).BeginInit();
            this.SuspendLayout();

            this.buttonM1.BackColor = Color.Transparent;
            this.buttonM1.BackgroundImage = Properties.Resources.M1_normal;
            this.buttonM1.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonM1.FlatAppearance.BorderSize = 0;
            this.buttonM1.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonM1.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonM1.FlatStyle = FlatStyle.Flat;
            this.buttonM1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            this.buttonM1.Location = new Point(0x3d0, 0xc3);
            this.buttonM1.Margin = new Padding(0);
            this.buttonM1.Name = "buttonM1";
            this.buttonM1.Size = new Size(0x20, 0x13);
            this.buttonM1.TabIndex = 0x1f;
            this.buttonM1.UseVisualStyleBackColor = false;
            this.buttonM1.Click += new EventHandler(this.buttonM1_Click);
            this.buttonM1.MouseDown += new MouseEventHandler(this.buttonM1_MouseDown);
            this.buttonM1.MouseLeave += new EventHandler(this.buttonM1_MouseLeave);
            this.buttonM1.MouseUp += new MouseEventHandler(this.buttonM1_MouseUp);

            
            this.pictureBox3.BackgroundImage = Properties.Resources.DEQLabel3;
            this.pictureBox3.Location = new Point(0x283, 11);
            this.pictureBox3.Margin = new Padding(0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(0x12, 15);
            this.pictureBox3.TabIndex = 5;
            this.pictureBox3.TabStop = false;
            
            //
            // pictureBox2
            //
            this.pictureBox2.BackgroundImage = Properties.Resources.DEQLabel2;
            this.pictureBox2.Location = new Point(0x147, 11);
            this.pictureBox2.Margin = new Padding(0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(0x12, 15);
            this.pictureBox2.TabIndex = 5;
            this.pictureBox2.TabStop = false;
            //
            // pictureBox1
            //
            this.pictureBox1.BackgroundImage = Properties.Resources.DEQLabel1;
            this.pictureBox1.Location = new Point(11, 11);
            this.pictureBox1.Margin = new Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x12, 15);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            //
            // panelInstruction
            //
            this.panelInstruction.Controls.Add(this.txtOI);
            this.panelInstruction.Controls.Add(this.txtOIT);
            this.panelInstruction.Controls.Add(this.txtRS);
            this.panelInstruction.Controls.Add(this.label1);
            this.panelInstruction.LabelLayout = solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panelInstruction.Location = new System.Drawing.Point(1295, 8);
            this.panelInstruction.Name = "panelInstruction";
            this.panelInstruction.Size = new System.Drawing.Size(21, 199);
            this.panelInstruction.TabIndex = 4;
            this.panelInstruction.Text = "说明";
            this.panelInstruction.Visible = false;
            //
            // txtOI
            //
            this.txtOI.Anchor = ((AnchorStyles.Left | AnchorStyles.Right));
            this.txtOI.BorderStyle = BorderStyle.None;
            this.txtOI.Enabled = false;
            this.txtOI.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            this.txtOI.Location = new Point(5, 0x15);
            this.txtOI.Multiline = true;
            this.txtOI.Name = "txtOI";
            this.txtOI.ReadOnly = true;
            this.txtOI.Size = new Size(13, 0x75);
            this.txtOI.TabIndex = 0;
            //
            // txtOIT
            //
            this.txtOIT.Anchor = ((AnchorStyles.Left | AnchorStyles.Right));
            this.txtOIT.BorderStyle = BorderStyle.None;
            this.txtOIT.Enabled = false;
            this.txtOIT.Font = new Font("Arial", 14F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.txtOIT.Location = new Point(0x29, -24);
            this.txtOIT.Name = "txtOIT";
            this.txtOIT.ReadOnly = true;
            this.txtOIT.Size = new Size(0, 0x11);
            this.txtOIT.TabIndex = 1;
            this.txtOIT.TextAlign = HorizontalAlignment.Center;
            //
            // txtRS
            //
            this.txtRS.Anchor = ((AnchorStyles.Left | AnchorStyles.Right));
            this.txtRS.BorderStyle = BorderStyle.None;
            this.txtRS.Enabled = false;
            this.txtRS.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.txtRS.Location = new Point(5, 0x97);
            this.txtRS.Name = "txtRS";
            this.txtRS.ReadOnly = true;
            this.txtRS.Size = new Size(13, 14);
            this.txtRS.TabIndex = 3;
            this.txtRS.TextAlign = HorizontalAlignment.Center;
            //
            // label1
            //
            this.label1.BorderStyle = BorderStyle.Fixed3D;
            this.label1.Location = new Point(3, 0x97);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x11e, 2);
            this.label1.TabIndex = 2;
            //
            // lmDEQ1
            //
            this.lmDEQ1.BackColor = Color.White;
            this.lmDEQ1.controlMode = renleTec.lmDEQControlMode.Off;
            this.lmDEQ1.currEQIsPass = false;
            this.lmDEQ1.isOpen = true;
            this.lmDEQ1.isPass = false;
            this.lmDEQ1.Location = new Point(6, 8);
            this.lmDEQ1.Name = "lmDEQ1";
            this.lmDEQ1.Size = new Size(0x13e, 0xf2);
            this.lmDEQ1.TabIndex = 0;
            //
            // lmDEQ2
            //
            this.lmDEQ2.BackColor = Color.White;
            this.lmDEQ2.controlMode = renleTec.lmDEQControlMode.Off;
            this.lmDEQ2.currEQIsPass = false;
            this.lmDEQ2.isOpen = true;
            this.lmDEQ2.isPass = false;
            this.lmDEQ2.Location = new Point(0x142, 8);
            this.lmDEQ2.Name = "lmDEQ2";
            this.lmDEQ2.Size = new Size(0x13e, 0xf2);
            this.lmDEQ2.TabIndex = 1;
            //
            // lmDEQ3
            //
            this.lmDEQ3.BackColor = Color.White;
            this.lmDEQ3.controlMode = renleTec.lmDEQControlMode.Off;
            this.lmDEQ3.currEQIsPass = false;
            this.lmDEQ3.isOpen = true;
            this.lmDEQ3.isPass = false;
            this.lmDEQ3.Location = new Point(0x27e, 8);
            this.lmDEQ3.Name = "lmDEQ3";
            this.lmDEQ3.Size = new Size(0x13e, 0xf2);
            this.lmDEQ3.TabIndex = 2;
            //
            // picInstruction
            //
            this.picInstruction.BackgroundImage = Properties.Resources.Instruction_en;
            this.picInstruction.BackgroundImageLayout = ImageLayout.None;
            this.picInstruction.Location = new Point(0x3c6, 7);
            this.picInstruction.Margin = new Padding(0);
            this.picInstruction.Name = "picInstruction";
            this.picInstruction.Size = new Size(0x126, 0xd5);
            this.picInstruction.TabIndex = 6;
            this.picInstruction.TabStop = false;
            //
            // audioRTAPanel
            //
            this.audioRTAPanel.BackColor = System.Drawing.Color.Transparent;
            this.audioRTAPanel.Location = new System.Drawing.Point(1088, 226);
            this.audioRTAPanel.Name = "audioRTAPanel";
            this.audioRTAPanel.Size = new System.Drawing.Size(168, 24);
            this.audioRTAPanel.TabIndex = 5;
            //
            // FormDEQ
            //

            activeEQIndex = 0;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1315, 255);
            this.Controls.Add(this.buttonM1);
            this.Controls.Add(this.audioRTAPanel);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panelInstruction);
            this.Controls.Add(this.lmDEQ3);
            this.Controls.Add(this.lmDEQ2);
            this.Controls.Add(this.lmDEQ1);
            this.Controls.Add(this.picInstruction);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Name = "FormDEQ";
            this.Text = "FormDEQ";
            this.Load += new System.EventHandler(this.FormDEQ_Load);

            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelInstruction.ResumeLayout(false);
            this.panelInstruction.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInstruction)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
