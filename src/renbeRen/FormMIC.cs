/*
 * Edits the shared microphone module (the instance from lmModules.GetInstance().mic) through a
 * frequency-shift selector, a high-pass frequency slider, four compressor sliders and a bank of EQ
 * parameter controls. User edits flow through MICValueChanged, which writes each control's index
 * into micModule. UpdateMIC goes the other way and pushes module values back into the controls. It
 * detaches the handlers first so that this refresh does not write back into the module. The EQ
 * panel shares the high-pass filter as filter 0, and FilterChanged carries changes from that panel
 * back to the slider and module.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using renbeRen.solvaTor;
using renleTec;
using norviNo;



namespace renbeRen {
    /// <summary>
    /// MIC 编辑
    /// </summary>
    public class FormMIC : lmFormBase {
        /// <summary>
        /// MIC模块
        /// </summary>
        public lmMICModule micModule = lmModules.GetInstance().mic;
        micfsDT micfs_dt = new micfsDT();
        noiseGateDT noisegate_dt = new noiseGateDT();
        /// <summary>
        /// Only this table is consulted, in UpdateMIC, where its RowCount bounds the hpf index the
        /// slider will accept.
        /// </summary>
        micHPFDT michpf_dt = new micHPFDT();

        /// <summary>
        /// InitializeComponent must run first because every control used below is created there.
        /// Handlers are attached last, so any event raised while the lists and ranges are being set
        /// finds no handler and writes nothing into micModule.
        /// </summary>
        public FormMIC(lmEQPanel panel) {
            InitializeComponent();
            // Restricts the option bar to reset and pass, the only two options EQOptionChanged
            // acts on.
            this.EQOption.onlyShowResetAndPass = true;
            this.Init(panel);
            this.lmSliderTL1.SetLabel("dBu");
            this.lmSliderTL1.SetMinAndMax(-36, 0);
            lrbFBE.BindingTextList(lmMICModule.MIC_FBEs);
            lmSliderFreq.BindingList(lmMICModule.MIC_HPFFreqs);
            this._currModuleIndex = micModule.ModuleIndex;
            RegisterMICChangedHandler();
        }

        private void FormMIC_Load(object sender, EventArgs e) {
            this.LoadLanguage();
            // Focusing the frequency slider makes filter 0 the active filter on the EQ panel,
            // keeping the slider and the panel's filter point paired.
            this.lmSliderFreq.GotFocusHandler += lmSliderFilter_GotFocus;
        }

        # region "EVENTS"
        /// <summary>
        /// Keep this list matched to RemoveMICChangedHandler; UpdateMIC relies on the pair to
        /// silence and then restore every control.
        /// </summary>
        private void RegisterMICChangedHandler() {
            this.lrbFBE.SelectedIndexChanged += MICValueChanged;
            this.lmSliderFreq.RegisterValueChanged(MICValueChanged);
            this.lmSliderTL1.RegisterEventHandler(MICValueChanged);
            this.lmSliderAT1.RegisterEventHandler(MICValueChanged);
            this.lmSliderRT1.RegisterEventHandler(MICValueChanged);
            this.lmSliderRatio1.RegisterEventHandler(MICValueChanged);
        }
        private void RemoveMICChangedHandler() {
            this.lrbFBE.SelectedIndexChanged -= MICValueChanged;
            this.lmSliderFreq.RemoveValueChanged(MICValueChanged);
            this.lmSliderTL1.RemoveEventHandler(MICValueChanged);
            this.lmSliderAT1.RemoveEventHandler(MICValueChanged);
            this.lmSliderRT1.RemoveEventHandler(MICValueChanged);
            this.lmSliderRatio1.RemoveEventHandler(MICValueChanged);
        }

        /// <summary>
        /// Marks the wheel event handled so the default scrolling does not also run. Wheel up
        /// (Delta &gt; 0) steps to the next item and wheel down to the previous one, clamped at
        /// both ends. For example, with 3 items at index 2, a wheel up leaves the index at 2.
        /// </summary>
        private void comboBox_MouseWheel(object sender, MouseEventArgs e) {
            HandledMouseEventArgs h = e as HandledMouseEventArgs;
            if (h != null)
                h.Handled = true;

            ComboBox cb = sender as ComboBox;
            if (e.Delta > 0) {
                if (cb.SelectedIndex < cb.Items.Count - 1)
                    cb.SelectedIndex++;
            }
            else {
                if (cb.SelectedIndex > 0)
                    cb.SelectedIndex--;
            }

        }

        private void lmSliderFilter_GotFocus(object sender, EventArgs e) {
            if (this.EQPanel != null)
                this.EQPanel.ActiveFilter(0);
        }
        /// <summary>
        /// Dispatches on the sender. The first check stands alone, but an lrbFBE sender matches
        /// none of the later branches, so only one field is written per event.
        /// </summary>
        private void MICValueChanged(object sender, EventArgs e) {
            if (object.Equals(sender, lrbFBE)) {
                micModule.fbe = lrbFBE.SelectedIndex;
            }
            // Besides storing hpf, this makes filter 0 active and redraws the EQ panel so its
            // filter point follows the slider.
            if (object.Equals(sender, lmSliderFreq)) {
                lmSliderFreq.Focused = true;
                this.activeFilterIndex = 0;
                micModule.hpf = lmSliderFreq.currIndex;
                EQPanel.UpdateFilterPoint();
                EQPanel.UpdateDisplay();
            }
            else if (object.Equals(sender, lmSliderTL1)) {
                // Compressor indices are stored as short; the threshold slider's range was set to
                // -36..0 in the constructor.
                micModule.al = (short)lmSliderTL1.currIndex;
            }
            else if (object.Equals(sender, lmSliderAT1)) {
                micModule.at = (short)lmSliderAT1.currIndex;
            }
            else if (object.Equals(sender, lmSliderRT1)) {
                micModule.rt = (short)lmSliderRT1.currIndex;
            }
            else if (object.Equals(sender, lmSliderRatio1)) {
                micModule.ratio = (short)lmSliderRatio1.currIndex;
            }
        }
        #endregion

        # region "INIT UI"

        /// <summary>
        /// The form shows the module's own EQ array and count rather than copies of them.
        /// </summary>
        protected override void InitEQs() {
            this.EQNum = micModule.EQCount;
            this.EQs = micModule.EQs;
        }

        /// <summary>
        /// Controls are laid out in one row, each offset by its width plus a 6-pixel gap. With a
        /// width of 40, the control at i = 2 sits at x = 92. The scroll steps are set to that same
        /// stride, so one step moves by exactly one control.
        /// </summary>
        protected override void InitEQParams() {
            this.EQParams = new lmEQParam[this.EQNum];
            for (int i = 0; i < this.EQNum; i++) {
                EQParams[i] = new lmEQParam();
                System.Drawing.Point rPoint = new System.Drawing.Point(
                        (EQParams[i].Width + 6) * (i), 0);
                EQParams[i].Location = rPoint;
                EQParams[i].Name = "EQ" + (i + 1).ToString();
                EQParams[i].TabIndex = 1;
            }
            this.panelEQ.Controls.AddRange(this.EQParams);
            this.panelEQ.HorizontalScroll.LargeChange = this.EQParams[0].Width + 6;
            this.panelEQ.HorizontalScroll.SmallChange = this.EQParams[0].Width + 6;
            base.InitEQParams();
        }

        /// <summary>
        /// Calls base.InitEQParams directly rather than this class's override, so the EQ controls
        /// are not created and added to panelEQ a second time. The EQ panel is bound to the module
        /// only while the form is active.
        /// </summary>
        public override void InitUIFormData() {
            this.InitEQs();
            base.InitEQParams();
            this.ActiveEQParam((int)micModule._currEQIndex);
            this.UpdateEQOption();

            if (isActive) {
                EQPanel.BindingMICModule(micModule);
                EQPanel.ActiveEQ(this.activeEQIndex);
            }

            UpdateMIC();
            audioRTAPanel.InitUIFromData();
        }

        # endregion

        # region "EQ OPTION"

        protected override void InitEQOption() {
            this.EQOption.RegisterEvent(this.EQOptionChanged);

        }
        /// <summary>
        /// Any option other than reset or pass is ignored.
        /// </summary>
        public void EQOptionChanged(object sender, EventArgs e) {
            EQOptionEventArgs option = e as EQOptionEventArgs;
            switch (option.option) {
                case lmEQOptions.EQReset:
                    this.ResetEQ(); break;
                case lmEQOptions.EQPass:
                    this.EQPass(this.EQOption.isPass); break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Order matters here: the module is reset before the parameter controls and panel points
        /// are refreshed from it.
        /// </summary>
        public void ResetEQ() {
            micModule.Reset();  //重置模块
            base.InitEQParams(); //重置面板
            EQPanel.UpdateAllEQPoints();
            EQPanel.ActiveEQ(activeEQIndex);
        }
        /// <summary>
        /// Passing also disables panelEQ so the bypassed EQ cannot be edited.
        /// </summary>
        public void EQPass(bool isPass) {
            micModule.isPass = isPass;
            EQPanel.isEQPass = isPass;
            panelEQ.Enabled = !isPass;

        }

        /// <summary>
        /// Mirrors the module's pass state into the option bar and the panel's enabled state, as
        /// EQPass does from the other side.
        /// </summary>
        public void UpdateEQOption() {
            this.EQOption.isPass = micModule.isPass;
            panelEQ.Enabled = !micModule.isPass;
        }
        #endregion

        #region "OPEARTE UI"
        /// <summary>
        /// 更新EQ面板
        /// </summary>
        public void UpdateEQPanel() {
            EQPanel.BindingMICModule(micModule);
        }

        /// <summary>
        /// Handlers are removed while assigning so these updates do not reach MICValueChanged,
        /// which would write back, move focus and redraw the EQ panel. An hpf outside the table's
        /// rows leaves the slider at its previous index; the other values are assigned without a
        /// check.
        /// </summary>
        public void UpdateMIC() {
            RemoveMICChangedHandler();
            if (micModule.hpf >= 0 && micModule.hpf < michpf_dt.RowCount)
                lmSliderFreq.currIndex = micModule.hpf;
            lrbFBE.currIndex = micModule.fbe;
            lmSliderTL1.currIndex = micModule.al;
            lmSliderAT1.currIndex = micModule.at;
            lmSliderRT1.currIndex = micModule.rt;
            lmSliderRatio1.currIndex = micModule.ratio;
            RegisterMICChangedHandler();
        }
        /// <summary>
        /// Takes the frequency index from the EQ panel's filter point and applies it to both the
        /// slider and micModule.hpf, making filter 0 active as slider edits do.
        /// </summary>
        public void FilterChanged(object sender, EventArgs e) {
            FilterChangedEventArgs filterChanged = e as FilterChangedEventArgs;
            lmSliderFreq.Focused = true;
            this.activeFilterIndex = 0;
            float nowfreq = filterChanged._fPoint.EQ.freq;
            lmSliderFreq.currIndex = filterChanged._fPoint.EQ.freqIndex;
            micModule.hpf = filterChanged._fPoint.EQ.freqIndex;
        }
        #endregion


        #region "LANGUAGE"
        /// <summary>
        /// A failed load shows the returned error with a localized message. The RTA panel's
        /// language is loaded either way.
        /// </summary>
        public void LoadLanguage() {
            String errMsg;
            if (!lmLanguage.LoadLanguage(this, out errMsg))
                MessageBox.Show(errMsg + Environment.NewLine + lmResource.GetInstance()._strDict["LoadLanguageFailed"],
                    lmResource.GetInstance()._strDict["LoadLanguage"], MessageBoxButtons.OK, MessageBoxIcon.Error);
            
            audioRTAPanel.LoadLanguage();
        }
        #endregion

        public void UpdateFFTStatus() {
            this.audioRTAPanel.InitUIFromData();
        }
        #region "WINDOW UI"
        private System.ComponentModel.IContainer components;
        private renbeRen.solvaTor.lmEQParamLabel lmEQParamLabel;
        private System.Windows.Forms.Panel panelEQ;
        private renbeRen.solvaTor.lmEQOption EQOption;
        private renbeRen.AudioAnalysis.AudioRTAPanel audioRTAPanel;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelFrequenceShift;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelMICHPF;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelEQs;
        private renbeRen.solvaTor.Controls.LeftRightBox lrbFBE;
        private renbeRen.solvaTor.lmSliderFreq lmSliderFreq;
        private System.Windows.Forms.Label labelHPF;
        private System.Windows.Forms.Label labelAL;
        public renbeRen.solvaTor.lmSliderRatio lmSliderRatio1;
        private System.Windows.Forms.Label labelAT;
        public renbeRen.solvaTor.lmSliderRT lmSliderRT1;
        private System.Windows.Forms.Label labelLR;
        public renbeRen.solvaTor.lmSliderAT lmSliderAT1;
        public renbeRen.solvaTor.lmSliderTL lmSliderTL1;
        private System.Windows.Forms.Label labelRT;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelCompressor;

        /// <summary>
        /// Releases the designer's component container before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// lmSliderFreq and lrbFBE start at index -1 and are only given real values later, by
        /// UpdateMIC.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMIC));
            this.panelEQs = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.panelEQ = new System.Windows.Forms.Panel();
            this.lmEQParamLabel = new renbeRen.solvaTor.lmEQParamLabel();
            this.panelCompressor = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.labelAL = new System.Windows.Forms.Label();
            this.lmSliderTL1 = new renbeRen.solvaTor.lmSliderTL();
            this.lmSliderRatio1 = new renbeRen.solvaTor.lmSliderRatio();
            this.labelRT = new System.Windows.Forms.Label();
            this.labelAT = new System.Windows.Forms.Label();
            this.lmSliderAT1 = new renbeRen.solvaTor.lmSliderAT();
            this.lmSliderRT1 = new renbeRen.solvaTor.lmSliderRT();
            this.labelLR = new System.Windows.Forms.Label();
            this.panelMICHPF = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.labelHPF = new System.Windows.Forms.Label();
            this.lmSliderFreq = new renbeRen.solvaTor.lmSliderFreq();
            this.panelFrequenceShift = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.lrbFBE = new renbeRen.solvaTor.Controls.LeftRightBox();
            this.audioRTAPanel = new renbeRen.AudioAnalysis.AudioRTAPanel();
            this.EQOption = new renbeRen.solvaTor.lmEQOption();
            this.panelEQs.SuspendLayout();
            this.panelCompressor.SuspendLayout();
            this.panelMICHPF.SuspendLayout();
            this.panelFrequenceShift.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEQs
            // 
            this.panelEQs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEQs.Controls.Add(this.panelEQ);
            this.panelEQs.Controls.Add(this.lmEQParamLabel);
            this.panelEQs.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panelEQs.Location = new System.Drawing.Point(378, 3);
            this.panelEQs.Name = "panelEQs";
            this.panelEQs.Size = new System.Drawing.Size(844, 219);
            this.panelEQs.TabIndex = 7;
            this.panelEQs.Text = "15段EQ";
            // 
            // panelEQ
            // 
            this.panelEQ.AutoScroll = true;
            this.panelEQ.BackColor = System.Drawing.Color.Transparent;
            this.panelEQ.Location = new System.Drawing.Point(93, 4);
            this.panelEQ.Margin = new System.Windows.Forms.Padding(0);
            this.panelEQ.Name = "panelEQ";
            this.panelEQ.Size = new System.Drawing.Size(738, 211);
            this.panelEQ.TabIndex = 1;
            // 
            // lmEQParamLabel
            // 
            this.lmEQParamLabel.Location = new System.Drawing.Point(31, 24);
            this.lmEQParamLabel.Name = "lmEQParamLabel";
            this.lmEQParamLabel.Size = new System.Drawing.Size(60, 166);
            this.lmEQParamLabel.TabIndex = 0;
            // 
            // panelCompressor
            // 
            this.panelCompressor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelCompressor.Controls.Add(this.labelAL);
            this.panelCompressor.Controls.Add(this.lmSliderTL1);
            this.panelCompressor.Controls.Add(this.lmSliderRatio1);
            this.panelCompressor.Controls.Add(this.labelRT);
            this.panelCompressor.Controls.Add(this.labelAT);
            this.panelCompressor.Controls.Add(this.lmSliderAT1);
            this.panelCompressor.Controls.Add(this.lmSliderRT1);
            this.panelCompressor.Controls.Add(this.labelLR);
            this.panelCompressor.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelCompressor.Location = new System.Drawing.Point(7, 146);
            this.panelCompressor.Name = "panelCompressor";
            this.panelCompressor.Size = new System.Drawing.Size(362, 106);
            this.panelCompressor.TabIndex = 6;
            // 
            // labelAL
            // 
            this.labelAL.AutoSize = true;
            this.labelAL.Location = new System.Drawing.Point(7, 11);
            this.labelAL.Name = "labelAL";
            this.labelAL.Size = new System.Drawing.Size(95, 12);
            this.labelAL.TabIndex = 8;
            this.labelAL.Text = "Threshold level";
            // 
            // lmSliderTL1
            // 
            this.lmSliderTL1.currIndex = 0;
            this.lmSliderTL1.Location = new System.Drawing.Point(95, 5);
            this.lmSliderTL1.Name = "lmSliderTL1";
            this.lmSliderTL1.Size = new System.Drawing.Size(254, 23);
            this.lmSliderTL1.TabIndex = 12;
            // 
            // lmSliderRatio1
            // 
            this.lmSliderRatio1.currIndex = 0;
            this.lmSliderRatio1.Location = new System.Drawing.Point(95, 77);
            this.lmSliderRatio1.Name = "lmSliderRatio1";
            this.lmSliderRatio1.Size = new System.Drawing.Size(254, 23);
            this.lmSliderRatio1.TabIndex = 15;
            // 
            // labelRT
            // 
            this.labelRT.AutoSize = true;
            this.labelRT.Location = new System.Drawing.Point(7, 59);
            this.labelRT.Name = "labelRT";
            this.labelRT.Size = new System.Drawing.Size(77, 12);
            this.labelRT.TabIndex = 11;
            this.labelRT.Text = "Release Time";
            // 
            // labelAT
            // 
            this.labelAT.AutoSize = true;
            this.labelAT.Location = new System.Drawing.Point(7, 34);
            this.labelAT.Name = "labelAT";
            this.labelAT.Size = new System.Drawing.Size(71, 12);
            this.labelAT.TabIndex = 9;
            this.labelAT.Text = "Attack Time";
            // 
            // lmSliderAT1
            // 
            this.lmSliderAT1.currIndex = 0;
            this.lmSliderAT1.Location = new System.Drawing.Point(95, 29);
            this.lmSliderAT1.Name = "lmSliderAT1";
            this.lmSliderAT1.Size = new System.Drawing.Size(254, 23);
            this.lmSliderAT1.TabIndex = 13;
            // 
            // lmSliderRT1
            // 
            this.lmSliderRT1.currIndex = 0;
            this.lmSliderRT1.Location = new System.Drawing.Point(95, 54);
            this.lmSliderRT1.Name = "lmSliderRT1";
            this.lmSliderRT1.Size = new System.Drawing.Size(262, 23);
            this.lmSliderRT1.TabIndex = 14;
            // 
            // labelLR
            // 
            this.labelLR.AutoSize = true;
            this.labelLR.Location = new System.Drawing.Point(7, 81);
            this.labelLR.Name = "labelLR";
            this.labelLR.Size = new System.Drawing.Size(35, 12);
            this.labelLR.TabIndex = 10;
            this.labelLR.Text = "Ratio";
            // 
            // panelMICHPF
            // 
            this.panelMICHPF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMICHPF.Controls.Add(this.labelHPF);
            this.panelMICHPF.Controls.Add(this.lmSliderFreq);
            this.panelMICHPF.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelMICHPF.Location = new System.Drawing.Point(7, 75);
            this.panelMICHPF.Name = "panelMICHPF";
            this.panelMICHPF.Size = new System.Drawing.Size(362, 67);
            this.panelMICHPF.TabIndex = 6;
            // 
            // labelHPF
            // 
            this.labelHPF.AutoSize = true;
            this.labelHPF.Location = new System.Drawing.Point(10, 29);
            this.labelHPF.Name = "labelHPF";
            this.labelHPF.Size = new System.Drawing.Size(65, 12);
            this.labelHPF.TabIndex = 1;
            this.labelHPF.Text = "麦克风高通";
            // 
            // lmSliderFreq
            // 
            this.lmSliderFreq.currIndex = -1;
            this.lmSliderFreq.Location = new System.Drawing.Point(82, 23);
            this.lmSliderFreq.Name = "lmSliderFreq";
            this.lmSliderFreq.Size = new System.Drawing.Size(262, 23);
            this.lmSliderFreq.TabIndex = 0;
            // 
            // panelFrequenceShift
            // 
            this.panelFrequenceShift.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFrequenceShift.Controls.Add(this.lrbFBE);
            this.panelFrequenceShift.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelFrequenceShift.Location = new System.Drawing.Point(7, 4);
            this.panelFrequenceShift.Name = "panelFrequenceShift";
            this.panelFrequenceShift.Size = new System.Drawing.Size(362, 67);
            this.panelFrequenceShift.TabIndex = 5;
            this.panelFrequenceShift.Text = "麦克风移频";
            // 
            // lrbFBE
            // 
            this.lrbFBE.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lrbFBE.BackgroundImage")));
            this.lrbFBE.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.lrbFBE.currIndex = -1;
            this.lrbFBE.Location = new System.Drawing.Point(139, 28);
            this.lrbFBE.Name = "lrbFBE";
            this.lrbFBE.SelectedIndex = -1;
            this.lrbFBE.Size = new System.Drawing.Size(80, 21);
            this.lrbFBE.TabIndex = 4;
            // 
            // audioRTAPanel
            // 
            this.audioRTAPanel.BackColor = System.Drawing.Color.Transparent;
            this.audioRTAPanel.Location = new System.Drawing.Point(1041, 228);
            this.audioRTAPanel.Name = "audioRTAPanel";
            this.audioRTAPanel.Size = new System.Drawing.Size(169, 24);
            this.audioRTAPanel.TabIndex = 6;
            // 
            // EQOption
            // 
            this.EQOption.isPass = false;
            this.EQOption.Location = new System.Drawing.Point(378, 227);
            this.EQOption.Name = "EQOption";
            this.EQOption.Size = new System.Drawing.Size(502, 29);
            this.EQOption.TabIndex = 1;
            this.EQOption.workMode = renleTec.lmWorkMode.Manual;
            this.EQOption.workSelect = renleTec.lmWorkSelect.Sing;
            // 
            // FormMIC
            // 
            this.activeEQIndex = 0;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1427, 263);
            this.Controls.Add(this.panelEQs);
            this.Controls.Add(this.panelCompressor);
            this.Controls.Add(this.panelMICHPF);
            this.Controls.Add(this.panelFrequenceShift);
            this.Controls.Add(this.audioRTAPanel);
            this.Controls.Add(this.EQOption);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Name = "FormMIC";
            this.Text = "FormMIC";
            this.Load += new System.EventHandler(this.FormMIC_Load);
            this.panelEQs.ResumeLayout(false);
            this.panelCompressor.ResumeLayout(false);
            this.panelCompressor.PerformLayout();
            this.panelMICHPF.ResumeLayout(false);
            this.panelMICHPF.PerformLayout();
            this.panelFrequenceShift.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }

}
