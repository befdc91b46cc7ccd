/*
 * Edits an echo effect, a reverb effect and the echo effect's EQ bands, all taken from the shared
 * lmModules instance. The constructor sets the slider ranges. InitUIFormData and UpdateEffect then
 * copy the module values into the controls. Each user change goes through EchoSliderValueChanged,
 * ReverbSliderValueChanged or PhaseValueChanged, which pick the target property by comparing the
 * sender with each slider field. The echo HPF and LPF sliders and the base class's EQPanel stay in
 * step in both directions: slider moves redraw the panel's filter points, and FilterChanged copies
 * dragged points back into the sliders and the echo module.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lmEQ;
using norviNo;
using renleTec;
using solvaTor = renbeRen.solvaTor;

namespace renbeRen
{
    /// <summary>
    /// The overrides of InitEQs, InitEQParams and InitEQOption below fill the base class's EQ state
    /// from echoEffect, so the EQ part of this form always shows the echo module's bands.
    /// </summary>
    public class FormEffect : solvaTor.lmFormBase
    {
        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelEchoRCHDelayTime;
        private System.Windows.Forms.Label labelEchoRCHPreDelay;
        private System.Windows.Forms.Label labelEchoRepeat;
        private System.Windows.Forms.Label labelEchoDelayTime;
        private System.Windows.Forms.Label labelEchoPreDelay;
        private System.Windows.Forms.Label labelEchoLPF;
        private System.Windows.Forms.Label labelEchoHPF;
        private System.Windows.Forms.Label labelMICEchoDirectLevel;
        private System.Windows.Forms.Label labelMICEchoLevel;
        /// <summary>
        /// Echo controls, going by UpdateEffect: PNP1 and PNP2 hold the echo and direct levels with
        /// their phases, Freq1 and Freq2 hold the HPF and LPF indices, Time1 and Time2 hold the
        /// pre-delay and delay time, and P1 to P3 hold the repeat and the two right-channel values.
        /// </summary>
        private solvaTor.lmSliderPNP lmSliderPNP1;
        private solvaTor.lmSliderPNP lmSliderPNP2;
        private solvaTor.lmSliderFreq lmSliderFreq1;
        private solvaTor.lmSliderFreq lmSliderFreq2;
        private solvaTor.lmSliderTime lmSliderTime1;
        private solvaTor.lmSliderTime lmSliderTime2;
        private solvaTor.lmSliderP lmSliderP3;
        private solvaTor.lmSliderP lmSliderP2;
        private solvaTor.lmSliderP lmSliderP1;
        private System.Windows.Forms.Label labelMusic2Reverb;
        private System.Windows.Forms.Label labelReverbBassDamp;
        /// <summary>
        /// Reverb controls: PNP3, PNP4 and PNP5 hold the mic, direct-mic and music levels with
        /// phases; Freq3 to Freq6 hold the mic and music HPF/LPF indices; Time3 and Time4 hold the
        /// pre-delay and reverb time; Damp1 and Damp2 hold the bass and treble damping.
        /// </summary>
        private solvaTor.lmSliderTime lmSliderTime3;
        private solvaTor.lmSliderFreq lmSliderFreq4;
        private solvaTor.lmSliderFreq lmSliderFreq3;
        private solvaTor.lmSliderPNP lmSliderPNP4;
        private solvaTor.lmSliderPNP lmSliderPNP3;
        private System.Windows.Forms.Label labelReverbTrebleDamp;
        private System.Windows.Forms.Label labelReverbTime;
        private System.Windows.Forms.Label labelReverbPreDelay;
        private System.Windows.Forms.Label labelReverbMusicLPF;
        private System.Windows.Forms.Label labelReverbMusicHPF;
        private System.Windows.Forms.Label labelReverbMICLPF;
        private System.Windows.Forms.Label labelReverbMICHPF;
        private System.Windows.Forms.Label labelMICReverbDirectLevel;
        private System.Windows.Forms.Label labelMICReverbLevel;
        private solvaTor.lmSliderFreq lmSliderFreq6;
        private solvaTor.lmSliderFreq lmSliderFreq5;
        private solvaTor.lmSliderPNP lmSliderPNP5;
        private solvaTor.lmEQParamLabel lmEQParamLabel;
        private solvaTor.lmEQOption EQOption;
        private solvaTor.lmSliderDamp lmSliderDamp2;
        private solvaTor.lmSliderDamp lmSliderDamp1;
        /// <summary>
        /// Re-initialised from data by InitUIFormData and UpdateFFTStatus, and given its own
        /// language load in LoadLanguage.
        /// </summary>
        private AudioAnalysis.AudioRTAPanel audioRTAPanel;
        private solvaTor.Controls.lmPanelWithLabel panelEQs;
        private solvaTor.Controls.lmPanelWithLabel panelEcho;
        private solvaTor.Controls.lmPanelWithLabel panelReverb;
        /// <summary>
        /// This is a DelayTime rather than an lmSliderTime, and it is the only time slider that
        /// receives the fractional ReverbDelayStep.
        /// </summary>
        private solvaTor.DelayTime lmSliderTime4;

        /// <summary>
        /// These are field initialisers, so both references are fetched from the singleton before
        /// the constructor body runs. Every handler in this form writes straight into these two
        /// objects.
        /// </summary>
        public lmEchoEffect echoEffect = lmModules.GetInstance().echoEffect;
        public lmReverbEffect reverbEffect = lmModules.GetInstance().reverbEffect;

        private static lmComboBoxDT echohpf_dt = new effectHPFDT();
        private static lmComboBoxDT echolpf_dt = new effectLPFDT();
        private static lmComboBoxDT michpf_dt = new effectHPFDT();
        private static lmComboBoxDT miclpf_dt = new effectLPFDT();
        private static lmComboBoxDT musichpf_dt = new effectHPFDT();
        private static lmComboBoxDT musiclpf_dt = new effectLPFDT();

        /// <summary>
        /// Step and maximum for each time slider, in that slider's units. Reverb time moves in
        /// steps of 62.5 up to 5000, which is 5000 / 62.5 = 80 steps. Echo delay moves in steps of
        /// 2 up to 350, which is 175 steps.
        /// </summary>
        private static readonly int EchoPreDelayStep = 1;
        private static readonly int MaxEchoPreDelay = 175;
        private static readonly int EchoDelayStep = 2;
        private static readonly int MaxEchoDelayTime = 350;
        private static readonly int ReverbPreDelayStep = 1;
        private static readonly int MaxReverbPreDelay = 200;
        private static readonly float ReverbDelayStep = 62.5f;
        private static readonly int MaxReverbTime = 5000;

        /// <summary>
        /// InitializeComponent must run first, because Init(panel) and the slider setup below work
        /// on controls it creates.
        /// </summary>
        public FormEffect(solvaTor.lmEQPanel panel)
        {
            InitializeComponent();
            Init(panel);

            // Ties this form's module index to the echo effect, not the reverb effect.
            this._currModuleIndex = echoEffect.ModuleIndex;

            //echo
            lmSliderFreq1.BindingList(lmEchoEffect.EFFECT_HPFFreqs);
            // Each frequency slider is bound to a list and later receives an index into that list
            // through currIndex. HPF and LPF sliders use separate lists.
            lmSliderFreq2.BindingList(lmEchoEffect.EFFECT_LPFFreqs);
            lmSliderTime1.SetStep(EchoPreDelayStep);
            lmSliderTime1.SetMaxTime(MaxEchoPreDelay);
            lmSliderTime2.SetStep(EchoDelayStep);
            lmSliderTime2.SetMaxTime(MaxEchoDelayTime);
            // Ranges for repeat and the two right-channel values. P3 is the only one of the three
            // that allows negative values, from -50 to 50.
            lmSliderP1.SetMinAndMax(0, 90);
            lmSliderP2.SetMinAndMax(0, 50);
            lmSliderP3.SetMinAndMax(-50, 50);

            //reverb
            lmSliderFreq3.BindingList(lmEchoEffect.EFFECT_HPFFreqs);
            // The reverb filter sliders, including Freq3 on the line above, reuse the echo
            // effect's HPF and LPF frequency lists.
            lmSliderFreq4.BindingList(lmEchoEffect.EFFECT_LPFFreqs);
            lmSliderFreq5.BindingList(lmEchoEffect.EFFECT_HPFFreqs);
            lmSliderFreq6.BindingList(lmEchoEffect.EFFECT_LPFFreqs);
            lmSliderTime3.SetStep(ReverbPreDelayStep);
            lmSliderTime3.SetMaxTime(MaxReverbPreDelay);
            // ReverbDelayStep is a float (62.5), so this call gets a fractional step, unlike the
            // integer steps above.
            lmSliderTime4.SetStep(ReverbDelayStep);
            lmSliderTime4.SetMaxTime(MaxReverbTime);

            //eq
            EQOption.onlyShowResetAndPass = true;

        }

        /// <summary>
        /// InitEQParams and base.InitEQParams read EQNum and EQs, so these must be taken from
        /// echoEffect first.
        /// </summary>
        protected override void InitEQs()
        {
            EQNum = echoEffect.BandCount;
            EQs = echoEffect.EQs;
        }

        protected override void InitEQParams()
        {
            // Builds one lmEQParam per echo band. The bands are placed in a row to the right of
            // lmEQParamLabel with a 6-pixel gap. For example, the label is at X=13 with width 60;
            // with a param width W, band 0 sits at X=73 and band 1 at X=73+W+6.
            EQParams = new solvaTor.lmEQParam[EQNum];
            for (int i = 0; i < EQNum; i++)
            {
                EQParams[i] = new solvaTor.lmEQParam();
                EQParams[i].BindingEQ(EQs[i]);
                EQParams[i].Location = new Point(lmEQParamLabel.Location.X + lmEQParamLabel.Width + i * (EQParams[i].Width + 6), lmEQParamLabel.Location.Y);
                // The names run from EQ1 to EQn, one-based, while the array index is zero-based.
                EQParams[i].Name = "EQ" + (i + 1).ToString();
                EQParams[i].RegisterValueChanged(new EventHandler(EQValueChanged));
            }

            // The params are added to panelEQs, so disabling that panel in EQPass or
            // UpdateEQOption disables every band editor at once.
            this.panelEQs.Controls.AddRange(EQParams);

            // The base step runs only after EQParams is filled and bound.
            base.InitEQParams();
        }

        protected override void InitEQOption()
        {
            // Routes the option strip's reset and pass actions to EQOptionChanged.
            EQOption.RegisterEvent(new EventHandler(EQOptionChanged));
        }
        #region Interface
        public void EQOptionChanged(object sender, EventArgs e)
        {
            // Expects EQOptionEventArgs. Only EQReset and EQPass do anything; every other option
            // falls through to the empty default case.
            EQOptionEventArgs arg = e as EQOptionEventArgs;
            lmEQOptions eqo = arg.option;
            switch (eqo)
            {
                case lmEQOptions.EQReset:
                    ResetEQ();
                    break;
                case lmEQOptions.EQPass:
                    EQPass(EQOption.isPass);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Resets the module's EQs, re-runs the base param setup, rebinds EQPanel to both effects,
        /// then reselects the band stored in activeEQIndex.
        /// </summary>
        public void ResetEQ()
        {
            echoEffect.ResetEQs();
            base.InitEQParams();
            this.EQPanel.BindingEffectModule(echoEffect, reverbEffect);

            EQPanel.ActiveEQ(this.activeEQIndex);
        }

        /// <summary>
        /// Pass state is written in three places: the module, the EQ panel and the enabled state of
        /// the band editors. They are inverted, so pass on means the editors are off.
        /// </summary>
        public void EQPass(bool isPass)
        {
            echoEffect.isPass = isPass;
            this.EQPanel.isEQPass = isPass;
            this.panelEQs.Enabled = !isPass;
        }

        /// <summary>
        /// Refreshes the form from the modules. EQs are re-read before the base param init, so the
        /// editors bind to the current bands. Then the selected band and the pass option are
        /// restored, the sliders are filled and the RTA panel is refreshed.
        /// </summary>
        public override void  InitUIFormData()
        {
 	        InitEQs();
            base.InitEQParams();
            ActiveEQParam((int)echoEffect.currEQIndex);
            UpdateEQOption();
            // Only an active form binds and selects on the shared EQPanel. An inactive form
            // refreshes its own controls only.
            if (this.isActive)
            {
                this.EQPanel.BindingEffectModule(echoEffect, reverbEffect);
                this.EQPanel.ActiveEQ(echoEffect.currEQIndex);
            }

            UpdateEffect();

            this.audioRTAPanel.InitUIFromData();
        }

        /// <summary>
        /// Mirrors UpdateEQOption's state in the same way EQPass does, but reads it from the module
        /// instead of the UI.
        /// </summary>
        public void UpdateEQOption()
        {
            EQOption.isPass = echoEffect.isPass;
            panelEQs.Enabled = !echoEffect.isPass;
        }

        /// <summary>
        /// Copies every echo and reverb value into its slider. For each PNP slider the phase is set
        /// before the value.
        /// </summary>
        public void UpdateEffect()
        {
            //echo
            lmSliderPNP1.phase = echoEffect.echoLevelPhase;
            lmSliderPNP1.value = echoEffect.echoLevel;
            lmSliderPNP2.phase = echoEffect.directLevelPhase;
            lmSliderPNP2.value = echoEffect.directLevel;
            lmSliderFreq1.currIndex = echoEffect.echoHPF;
            lmSliderFreq2.currIndex = echoEffect.echoLPF;
            lmSliderTime1.value = echoEffect.echoPreDelay;
            lmSliderTime2.value = echoEffect.echoDelayTime;
            lmSliderP1.currIndex = echoEffect.echoRepeat;
            lmSliderP2.currIndex = echoEffect.echoRChPreDelay;
            lmSliderP3.currIndex = echoEffect.echoRChDelayTime;

            //reverb
            lmSliderPNP3.phase = reverbEffect.reverbMicLevelPhase;
            lmSliderPNP3.value = reverbEffect.reverbMicLevel;
            lmSliderPNP4.phase = reverbEffect.directMicLevelPhase;
            lmSliderPNP4.value = reverbEffect.directMicLevel;
            lmSliderFreq3.currIndex = reverbEffect.reverbMicHPF;
            lmSliderFreq4.currIndex = reverbEffect.reverbMicLPF;
            lmSliderFreq5.currIndex = reverbEffect.reverbMusicHPF;
            lmSliderFreq6.currIndex = reverbEffect.reverbMusicLPF;
            lmSliderTime3.value = reverbEffect.reverbPreDelay;
            lmSliderTime4.value = reverbEffect.reverbTime;
            lmSliderDamp1.currIndex = reverbEffect.reverbBassDamp;
            lmSliderDamp2.currIndex = reverbEffect.reverbTrebleDamp;
            lmSliderPNP5.phase = reverbEffect.reverbMusicLevelPhase;
            lmSliderPNP5.value = reverbEffect.reverbMusicLevel;
        }

        #endregion

        #region Events

        /// <summary>
        /// Attached only to lmSliderPNP1.Load in InitializeComponent, yet it registers the handlers
        /// for every slider in both panels. Slider events are routed only once this control has
        /// loaded.
        /// </summary>
        private void lmSliderPNP1_Load(object sender, EventArgs e)
        {
            lmSliderPNP1.RegisterSliderValueChangedHandler(new EventHandler(EchoSliderValueChanged));
            lmSliderPNP1.RegisterPhaseValueChangedHandler(new EventHandler(PhaseValueChanged));
            lmSliderPNP2.RegisterSliderValueChangedHandler(new EventHandler(EchoSliderValueChanged));
            lmSliderPNP2.RegisterPhaseValueChangedHandler(new EventHandler(PhaseValueChanged));           
            lmSliderFreq1.RegisterValueChanged(new EventHandler(EchoSliderValueChanged));
            lmSliderFreq2.RegisterValueChanged(new EventHandler(EchoSliderValueChanged));
            lmSliderTime1.RegisterValueChanged(new EventHandler(EchoSliderValueChanged));
            lmSliderTime2.RegisterValueChanged(new EventHandler(EchoSliderValueChanged));
            lmSliderP1.RegisterValueChanged(new EventHandler(EchoSliderValueChanged));
            lmSliderP2.RegisterValueChanged(new EventHandler(EchoSliderValueChanged));
            lmSliderP3.RegisterValueChanged(new EventHandler(EchoSliderValueChanged));

            lmSliderPNP3.RegisterSliderValueChangedHandler(new EventHandler(ReverbSliderValueChanged));
            lmSliderPNP3.RegisterPhaseValueChangedHandler(new EventHandler(PhaseValueChanged));
            lmSliderPNP4.RegisterSliderValueChangedHandler(new EventHandler(ReverbSliderValueChanged));
            lmSliderPNP4.RegisterPhaseValueChangedHandler(new EventHandler(PhaseValueChanged));
            lmSliderPNP5.RegisterSliderValueChangedHandler(new EventHandler(ReverbSliderValueChanged));
            lmSliderPNP5.RegisterPhaseValueChangedHandler(new EventHandler(PhaseValueChanged));
            lmSliderFreq3.RegisterValueChanged(new EventHandler(ReverbSliderValueChanged));
            lmSliderFreq4.RegisterValueChanged(new EventHandler(ReverbSliderValueChanged));
            lmSliderFreq5.RegisterValueChanged(new EventHandler(ReverbSliderValueChanged));
            lmSliderFreq6.RegisterValueChanged(new EventHandler(ReverbSliderValueChanged));
            lmSliderTime3.RegisterValueChanged(new EventHandler(ReverbSliderValueChanged));
            lmSliderTime4.RegisterValueChanged(new EventHandler(ReverbSliderValueChanged));
            lmSliderDamp1.RegisterValueChanged(new EventHandler(ReverbSliderValueChanged));
            lmSliderDamp2.RegisterValueChanged(new EventHandler(ReverbSliderValueChanged));
            // Only the two echo filter sliders report focus, because only they map to filter
            // points on EQPanel.
            lmSliderFreq1.GotFocusHandler += new EventHandler(lmSliderFilter_GotFocus);
            lmSliderFreq2.GotFocusHandler += new EventHandler(lmSliderFilter_GotFocus);
        }

        /// <summary>
        /// Maps Freq1 to filter 0 and Freq2 to filter 1, the same indices EchoSliderValueChanged
        /// and FilterChanged store in activeFilterIndex. Nothing happens while EQPanel is null.
        /// </summary>
        private void lmSliderFilter_GotFocus(object sender, EventArgs e)
        {
            if (this.EQPanel != null)
            {
                if (sender.Equals(lmSliderFreq1))
                {
                    EQPanel.ActiveFilter(0);
                }
                else if (sender.Equals(lmSliderFreq2))
                {
                    EQPanel.ActiveFilter(1);
                }
            }
        }

        private void EchoSliderValueChanged(object sender, EventArgs e)
        {
            // The slider args carry the new value as a short. The sender is matched by equality
            // against each slider field in turn, and an unmatched sender changes nothing.
            lmSliderValueEventArgs arg = e as lmSliderValueEventArgs;
            short newValue = arg._value;
            if (object.Equals(sender, lmSliderPNP1))
            {
                echoEffect.echoLevel = newValue;
            }
            else if (object.Equals(sender, lmSliderPNP2))
            {
                echoEffect.directLevel = newValue;
            }
            else if (object.Equals(sender, lmSliderFreq1))
            {
                // Unlike the other branches, the filter branches also mark the slider focused,
                // record the active filter and redraw EQPanel's filter point, so the graph follows
                // the slider.
                lmSliderFreq1.Focused = true;
                this.activeFilterIndex = 0;
                echoEffect.echoHPF = newValue;
                EQPanel.UpdateFilterPoint();
                EQPanel.UpdateDisplay();
            }
            else if (object.Equals(sender, lmSliderFreq2))
            {
                lmSliderFreq2.Focused = true;
                this.activeFilterIndex = 1;
                echoEffect.echoLPF = newValue;
                EQPanel.UpdateFilterPoint();
                EQPanel.UpdateDisplay();
            }
            else if (object.Equals(sender, lmSliderTime1))
            {
                echoEffect.echoPreDelay = newValue;
            }
            else if (object.Equals(sender, lmSliderTime2))
            {
                echoEffect.echoDelayTime = newValue;
            }
            else if (object.Equals(sender, lmSliderP1))
            {
                echoEffect.echoRepeat = newValue;
            }
            else if (object.Equals(sender, lmSliderP2))
            {
                echoEffect.echoRChPreDelay = newValue;
            }
            else if (object.Equals(sender, lmSliderP3))
            {
                echoEffect.echoRChDelayTime = newValue;
            }
        }

        /// <summary>
        /// Same pattern as the echo handler, but it writes only to reverbEffect. No branch here
        /// touches EQPanel, so moving a reverb filter slider does not change the graph.
        /// </summary>
        private void ReverbSliderValueChanged(object sender, EventArgs e)
        {
            lmSliderValueEventArgs arg = e as lmSliderValueEventArgs;
            short newValue = arg._value;

            if (object.Equals(sender, lmSliderPNP3))
            {
                reverbEffect.reverbMicLevel = newValue;
            }
            else if (object.Equals(sender, lmSliderPNP4))
            {
                reverbEffect.directMicLevel = newValue;
            }
            else if (object.Equals(sender, lmSliderPNP5))
            {
                reverbEffect.reverbMusicLevel = newValue;
            }
            else if (object.Equals(sender, lmSliderFreq3))
            {
                reverbEffect.reverbMicHPF = newValue;
            }
            else if (object.Equals(sender, lmSliderFreq4))
            {
                reverbEffect.reverbMicLPF = newValue;
            }
            else if (object.Equals(sender, lmSliderFreq5))
            {
                reverbEffect.reverbMusicHPF = newValue;
            }
            else if (object.Equals(sender, lmSliderFreq6))
            {
                reverbEffect.reverbMusicLPF = newValue;
            }
            else if (object.Equals(sender, lmSliderTime3))
            {
                reverbEffect.reverbPreDelay = newValue;
            }
            else if (object.Equals(sender, lmSliderTime4))
            {
                reverbEffect.reverbTime = newValue;
            }
            else if (object.Equals(sender, lmSliderDamp1))
            {
                reverbEffect.reverbBassDamp = newValue;
            }
            else if (object.Equals(sender, lmSliderDamp2))
            {
                reverbEffect.reverbTrebleDamp = newValue;
            }
        }

        /// <summary>
        /// Shared by all five PNP sliders. It carries a bool phase instead of a level and routes it
        /// to the echo or reverb phase property for that sender.
        /// </summary>
        private void PhaseValueChanged(object sender, EventArgs e)
        {
            lmPhaseValueEventArgs arg = e as lmPhaseValueEventArgs;
            bool phase = arg._phase;

            if (object.Equals(sender, lmSliderPNP1))
            {
                echoEffect.echoLevelPhase = phase;
            }
            else if (object.Equals(sender, lmSliderPNP2))
            {
                echoEffect.directLevelPhase = phase;
            }
            else if (object.Equals(sender, lmSliderPNP3))
            {
                reverbEffect.reverbMicLevelPhase = phase;
            }
            else if (object.Equals(sender, lmSliderPNP4))
            {
                reverbEffect.directMicLevelPhase = phase;
            }
            else if (object.Equals(sender, lmSliderPNP5))
            {
                reverbEffect.reverbMusicLevelPhase = phase;
            }
        }

        /// <summary>
        /// Reverse of the slider path: a filter point dragged on EQPanel updates the matching
        /// slider, the echo module and activeFilterIndex. A Highpass point's freqIndex is used as
        /// is; any other type is treated as the LPF.
        /// </summary>
        public void FilterChanged(object sender,EventArgs e)
        {
            FilterChangedEventArgs arg = e as FilterChangedEventArgs;
            if (arg._fPoint.fType==lmFPointType.Highpass)
            {
                lmSliderFreq1.currIndex = arg._fPoint.EQ.freqIndex;
                echoEffect.echoHPF = arg._fPoint.EQ.freqIndex;

                lmSliderFreq1.Focused = true;
                this.activeFilterIndex = 0;
            }
            else
            {
                // LPF points report an index offset by lpfIndexOffset, so the offset is removed to
                // get an index into the LPF list. For example, freqIndex 40 with offset 30 gives
                // slider index 10.
                short freqIndex = (short)(arg._fPoint.EQ.freqIndex - echoEffect.lpfIndexOffset);
                lmSliderFreq2.currIndex = freqIndex;
                echoEffect.echoLPF = freqIndex;

                lmSliderFreq2.Focused = true;
                this.activeFilterIndex = 1;
            }
        }

        /// <summary>
        /// If loading fails, the returned message and the localized failure text are shown in one
        /// error box. The RTA panel still loads its own language afterwards.
        /// </summary>
        public void LoadLanguage()
        {
            string strMessage = "";
            if (!lmLanguage.LoadLanguage(this, out strMessage))
                MessageBox.Show(strMessage + Environment.NewLine + 
                                lmResource.GetInstance()._strDict["LoadLanguageFailed"],
                                lmResource.GetInstance()._strDict["LoadLanguage"], 
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            this.audioRTAPanel.LoadLanguage();
        }
        /// <summary>
        /// Re-reads the RTA panel's state from data, the same call InitUIFormData ends with.
        /// </summary>
        public void UpdateFFTStatus()
        {
            this.audioRTAPanel.InitUIFromData();
        }
        #endregion

        /// <summary>
        /// Applies the language when the form loads.
        /// </summary>
        private void FormEffect_Load(object sender, EventArgs e)
        {
            LoadLanguage();
        }

        /// <summary>
        /// Disposes components only on an explicit dispose, then lets the base class release its
        /// resources.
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
        /// Layout: echo panel at (8,8), reverb panel at (393,8), EQ band panel at (777,8), with the
        /// EQ option strip and RTA panel below it. The frequency sliders start at currIndex -1 and
        /// the others at 0 until UpdateEffect fills them. lmSliderPNP1 is the only control given a
        /// Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelReverb = new solvaTor.Controls.lmPanelWithLabel();
            this.lmSliderTime4 = new solvaTor.DelayTime();
            this.lmSliderDamp2 = new solvaTor.lmSliderDamp();
            this.labelMICReverbLevel = new System.Windows.Forms.Label();
            this.lmSliderDamp1 = new solvaTor.lmSliderDamp();
            this.labelMICReverbDirectLevel = new System.Windows.Forms.Label();
            this.lmSliderFreq6 = new solvaTor.lmSliderFreq();
            this.labelReverbMICHPF = new System.Windows.Forms.Label();
            this.lmSliderFreq5 = new solvaTor.lmSliderFreq();
            this.labelReverbMICLPF = new System.Windows.Forms.Label();
            this.labelMusic2Reverb = new System.Windows.Forms.Label();
            this.labelReverbMusicHPF = new System.Windows.Forms.Label();
            this.labelReverbBassDamp = new System.Windows.Forms.Label();
            this.labelReverbMusicLPF = new System.Windows.Forms.Label();
            this.labelReverbPreDelay = new System.Windows.Forms.Label();
            this.lmSliderTime3 = new solvaTor.lmSliderTime();
            this.labelReverbTime = new System.Windows.Forms.Label();
            this.lmSliderFreq4 = new solvaTor.lmSliderFreq();
            this.labelReverbTrebleDamp = new System.Windows.Forms.Label();
            this.lmSliderFreq3 = new solvaTor.lmSliderFreq();
            this.lmSliderPNP3 = new solvaTor.lmSliderPNP();
            this.lmSliderPNP5 = new solvaTor.lmSliderPNP();
            this.lmSliderPNP4 = new solvaTor.lmSliderPNP();
            this.panelEcho = new solvaTor.Controls.lmPanelWithLabel();
            this.lmSliderP3 = new solvaTor.lmSliderP();
            this.labelMICEchoLevel = new System.Windows.Forms.Label();
            this.lmSliderP2 = new solvaTor.lmSliderP();
            this.labelMICEchoDirectLevel = new System.Windows.Forms.Label();
            this.lmSliderP1 = new solvaTor.lmSliderP();
            this.labelEchoHPF = new System.Windows.Forms.Label();
            this.lmSliderTime2 = new solvaTor.lmSliderTime();
            this.labelEchoLPF = new System.Windows.Forms.Label();
            this.lmSliderTime1 = new solvaTor.lmSliderTime();
            this.labelEchoPreDelay = new System.Windows.Forms.Label();
            this.lmSliderFreq2 = new solvaTor.lmSliderFreq();
            this.labelEchoDelayTime = new System.Windows.Forms.Label();
            this.lmSliderFreq1 = new solvaTor.lmSliderFreq();
            this.labelEchoRepeat = new System.Windows.Forms.Label();
            this.lmSliderPNP2 = new solvaTor.lmSliderPNP();
            this.labelEchoRCHPreDelay = new System.Windows.Forms.Label();
            this.lmSliderPNP1 = new solvaTor.lmSliderPNP();
            this.labelEchoRCHDelayTime = new System.Windows.Forms.Label();
            this.panelEQs = new solvaTor.Controls.lmPanelWithLabel();
            this.lmEQParamLabel = new solvaTor.lmEQParamLabel();
            this.audioRTAPanel = new AudioAnalysis.AudioRTAPanel();
            this.EQOption = new solvaTor.lmEQOption();
            this.panelReverb.SuspendLayout();
            this.panelEcho.SuspendLayout();
            this.panelEQs.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelReverb
            // 
            this.panelReverb.Controls.Add(this.lmSliderTime4);
            this.panelReverb.Controls.Add(this.lmSliderDamp2);
            this.panelReverb.Controls.Add(this.labelMICReverbLevel);
            this.panelReverb.Controls.Add(this.lmSliderDamp1);
            this.panelReverb.Controls.Add(this.labelMICReverbDirectLevel);
            this.panelReverb.Controls.Add(this.lmSliderFreq6);
            this.panelReverb.Controls.Add(this.labelReverbMICHPF);
            this.panelReverb.Controls.Add(this.lmSliderFreq5);
            this.panelReverb.Controls.Add(this.labelReverbMICLPF);
            this.panelReverb.Controls.Add(this.labelMusic2Reverb);
            this.panelReverb.Controls.Add(this.labelReverbMusicHPF);
            this.panelReverb.Controls.Add(this.labelReverbBassDamp);
            this.panelReverb.Controls.Add(this.labelReverbMusicLPF);
            this.panelReverb.Controls.Add(this.labelReverbPreDelay);
            this.panelReverb.Controls.Add(this.lmSliderTime3);
            this.panelReverb.Controls.Add(this.labelReverbTime);
            this.panelReverb.Controls.Add(this.lmSliderFreq4);
            this.panelReverb.Controls.Add(this.labelReverbTrebleDamp);
            this.panelReverb.Controls.Add(this.lmSliderFreq3);
            this.panelReverb.Controls.Add(this.lmSliderPNP3);
            this.panelReverb.Controls.Add(this.lmSliderPNP5);
            this.panelReverb.Controls.Add(this.lmSliderPNP4);
            this.panelReverb.LabelLayout = solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panelReverb.Location = new System.Drawing.Point(393, 8);
            this.panelReverb.Name = "panelReverb";
            this.panelReverb.Size = new System.Drawing.Size(378, 243);
            this.panelReverb.TabIndex = 14;
            // 
            // lmSliderTime4
            // 
            this.lmSliderTime4.currIndex = 0;
            this.lmSliderTime4.Location = new System.Drawing.Point(140, 154);
            this.lmSliderTime4.Name = "lmSliderTime4";
            this.lmSliderTime4.Size = new System.Drawing.Size(226, 18);
            this.lmSliderTime4.TabIndex = 8;
            this.lmSliderTime4.value = 0;
            // 
            // lmSliderDamp2
            // 
            this.lmSliderDamp2.currIndex = 0;
            this.lmSliderDamp2.Location = new System.Drawing.Point(140, 196);
            this.lmSliderDamp2.Name = "lmSliderDamp2";
            this.lmSliderDamp2.Size = new System.Drawing.Size(221, 18);
            this.lmSliderDamp2.TabIndex = 12;
            this.lmSliderDamp2.value = 0;
            // 
            // labelMICReverbLevel
            // 
            this.labelMICReverbLevel.AutoSize = true;
            this.labelMICReverbLevel.Location = new System.Drawing.Point(10, 6);
            this.labelMICReverbLevel.Name = "labelMICReverbLevel";
            this.labelMICReverbLevel.Size = new System.Drawing.Size(101, 12);
            this.labelMICReverbLevel.TabIndex = 0;
            this.labelMICReverbLevel.Text = "MIC Reverb Level";
            // 
            // lmSliderDamp1
            // 
            this.lmSliderDamp1.currIndex = 0;
            this.lmSliderDamp1.Location = new System.Drawing.Point(140, 175);
            this.lmSliderDamp1.Name = "lmSliderDamp1";
            this.lmSliderDamp1.Size = new System.Drawing.Size(221, 18);
            this.lmSliderDamp1.TabIndex = 11;
            this.lmSliderDamp1.value = 0;
            // 
            // labelMICReverbDirectLevel
            // 
            this.labelMICReverbDirectLevel.AutoSize = true;
            this.labelMICReverbDirectLevel.Location = new System.Drawing.Point(10, 26);
            this.labelMICReverbDirectLevel.Name = "labelMICReverbDirectLevel";
            this.labelMICReverbDirectLevel.Size = new System.Drawing.Size(101, 12);
            this.labelMICReverbDirectLevel.TabIndex = 0;
            this.labelMICReverbDirectLevel.Text = "MIC Direct Level";
            // 
            // lmSliderFreq6
            // 
            this.lmSliderFreq6.currIndex = -1;
            this.lmSliderFreq6.Location = new System.Drawing.Point(140, 111);
            this.lmSliderFreq6.Name = "lmSliderFreq6";
            this.lmSliderFreq6.Size = new System.Drawing.Size(235, 22);
            this.lmSliderFreq6.TabIndex = 10;
            // 
            // labelReverbMICHPF
            // 
            this.labelReverbMICHPF.AutoSize = true;
            this.labelReverbMICHPF.Location = new System.Drawing.Point(10, 48);
            this.labelReverbMICHPF.Name = "labelReverbMICHPF";
            this.labelReverbMICHPF.Size = new System.Drawing.Size(89, 12);
            this.labelReverbMICHPF.TabIndex = 0;
            this.labelReverbMICHPF.Text = "Reverb Mic HPF";
            // 
            // lmSliderFreq5
            // 
            this.lmSliderFreq5.currIndex = -1;
            this.lmSliderFreq5.Location = new System.Drawing.Point(140, 88);
            this.lmSliderFreq5.Name = "lmSliderFreq5";
            this.lmSliderFreq5.Size = new System.Drawing.Size(235, 22);
            this.lmSliderFreq5.TabIndex = 9;
            // 
            // labelReverbMICLPF
            // 
            this.labelReverbMICLPF.AutoSize = true;
            this.labelReverbMICLPF.Location = new System.Drawing.Point(10, 71);
            this.labelReverbMICLPF.Name = "labelReverbMICLPF";
            this.labelReverbMICLPF.Size = new System.Drawing.Size(89, 12);
            this.labelReverbMICLPF.TabIndex = 0;
            this.labelReverbMICLPF.Text = "Reverb Mic LPF";
            // 
            // labelMusic2Reverb
            // 
            this.labelMusic2Reverb.AutoSize = true;
            this.labelMusic2Reverb.Location = new System.Drawing.Point(10, 221);
            this.labelMusic2Reverb.Name = "labelMusic2Reverb";
            this.labelMusic2Reverb.Size = new System.Drawing.Size(95, 12);
            this.labelMusic2Reverb.TabIndex = 8;
            this.labelMusic2Reverb.Text = "Music to Reverb";
            // 
            // labelReverbMusicHPF
            // 
            this.labelReverbMusicHPF.AutoSize = true;
            this.labelReverbMusicHPF.Location = new System.Drawing.Point(10, 94);
            this.labelReverbMusicHPF.Name = "labelReverbMusicHPF";
            this.labelReverbMusicHPF.Size = new System.Drawing.Size(101, 12);
            this.labelReverbMusicHPF.TabIndex = 0;
            this.labelReverbMusicHPF.Text = "Reverb Music HPF";
            // 
            // labelReverbBassDamp
            // 
            this.labelReverbBassDamp.AutoSize = true;
            this.labelReverbBassDamp.Location = new System.Drawing.Point(10, 179);
            this.labelReverbBassDamp.Name = "labelReverbBassDamp";
            this.labelReverbBassDamp.Size = new System.Drawing.Size(101, 12);
            this.labelReverbBassDamp.TabIndex = 8;
            this.labelReverbBassDamp.Text = "Reverb Bass Damp";
            // 
            // labelReverbMusicLPF
            // 
            this.labelReverbMusicLPF.AutoSize = true;
            this.labelReverbMusicLPF.Location = new System.Drawing.Point(10, 117);
            this.labelReverbMusicLPF.Name = "labelReverbMusicLPF";
            this.labelReverbMusicLPF.Size = new System.Drawing.Size(101, 12);
            this.labelReverbMusicLPF.TabIndex = 0;
            this.labelReverbMusicLPF.Text = "Reverb Music LPF";
            // 
            // labelReverbPreDelay
            // 
            this.labelReverbPreDelay.AutoSize = true;
            this.labelReverbPreDelay.Location = new System.Drawing.Point(10, 138);
            this.labelReverbPreDelay.Name = "labelReverbPreDelay";
            this.labelReverbPreDelay.Size = new System.Drawing.Size(101, 12);
            this.labelReverbPreDelay.TabIndex = 0;
            this.labelReverbPreDelay.Text = "Reverb Pre Delay";
            // 
            // lmSliderTime3
            // 
            this.lmSliderTime3.currIndex = 0;
            this.lmSliderTime3.Location = new System.Drawing.Point(140, 134);
            this.lmSliderTime3.Name = "lmSliderTime3";
            this.lmSliderTime3.Size = new System.Drawing.Size(216, 18);
            this.lmSliderTime3.TabIndex = 5;
            this.lmSliderTime3.value = 0;
            // 
            // labelReverbTime
            // 
            this.labelReverbTime.AutoSize = true;
            this.labelReverbTime.Location = new System.Drawing.Point(10, 159);
            this.labelReverbTime.Name = "labelReverbTime";
            this.labelReverbTime.Size = new System.Drawing.Size(71, 12);
            this.labelReverbTime.TabIndex = 0;
            this.labelReverbTime.Text = "Reverb Time";
            // 
            // lmSliderFreq4
            // 
            this.lmSliderFreq4.currIndex = -1;
            this.lmSliderFreq4.Location = new System.Drawing.Point(140, 65);
            this.lmSliderFreq4.Name = "lmSliderFreq4";
            this.lmSliderFreq4.Size = new System.Drawing.Size(235, 22);
            this.lmSliderFreq4.TabIndex = 4;
            // 
            // labelReverbTrebleDamp
            // 
            this.labelReverbTrebleDamp.AutoSize = true;
            this.labelReverbTrebleDamp.Location = new System.Drawing.Point(10, 199);
            this.labelReverbTrebleDamp.Name = "labelReverbTrebleDamp";
            this.labelReverbTrebleDamp.Size = new System.Drawing.Size(113, 12);
            this.labelReverbTrebleDamp.TabIndex = 0;
            this.labelReverbTrebleDamp.Text = "Reverb Treble Damp";
            // 
            // lmSliderFreq3
            // 
            this.lmSliderFreq3.currIndex = -1;
            this.lmSliderFreq3.Location = new System.Drawing.Point(140, 41);
            this.lmSliderFreq3.Name = "lmSliderFreq3";
            this.lmSliderFreq3.Size = new System.Drawing.Size(235, 22);
            this.lmSliderFreq3.TabIndex = 3;
            // 
            // lmSliderPNP3
            // 
            this.lmSliderPNP3.Location = new System.Drawing.Point(140, 2);
            this.lmSliderPNP3.Name = "lmSliderPNP3";
            this.lmSliderPNP3.phase = false;
            this.lmSliderPNP3.Size = new System.Drawing.Size(225, 18);
            this.lmSliderPNP3.TabIndex = 1;
            this.lmSliderPNP3.value = 0;
            // 
            // lmSliderPNP5
            // 
            this.lmSliderPNP5.Location = new System.Drawing.Point(140, 218);
            this.lmSliderPNP5.Name = "lmSliderPNP5";
            this.lmSliderPNP5.phase = false;
            this.lmSliderPNP5.Size = new System.Drawing.Size(225, 18);
            this.lmSliderPNP5.TabIndex = 2;
            this.lmSliderPNP5.value = 0;
            // 
            // lmSliderPNP4
            // 
            this.lmSliderPNP4.Location = new System.Drawing.Point(140, 22);
            this.lmSliderPNP4.Name = "lmSliderPNP4";
            this.lmSliderPNP4.phase = false;
            this.lmSliderPNP4.Size = new System.Drawing.Size(225, 18);
            this.lmSliderPNP4.TabIndex = 2;
            this.lmSliderPNP4.value = 0;
            // 
            // panelEcho
            // 
            this.panelEcho.Controls.Add(this.lmSliderP3);
            this.panelEcho.Controls.Add(this.labelMICEchoLevel);
            this.panelEcho.Controls.Add(this.lmSliderP2);
            this.panelEcho.Controls.Add(this.labelMICEchoDirectLevel);
            this.panelEcho.Controls.Add(this.lmSliderP1);
            this.panelEcho.Controls.Add(this.labelEchoHPF);
            this.panelEcho.Controls.Add(this.lmSliderTime2);
            this.panelEcho.Controls.Add(this.labelEchoLPF);
            this.panelEcho.Controls.Add(this.lmSliderTime1);
            this.panelEcho.Controls.Add(this.labelEchoPreDelay);
            this.panelEcho.Controls.Add(this.lmSliderFreq2);
            this.panelEcho.Controls.Add(this.labelEchoDelayTime);
            this.panelEcho.Controls.Add(this.lmSliderFreq1);
            this.panelEcho.Controls.Add(this.labelEchoRepeat);
            this.panelEcho.Controls.Add(this.lmSliderPNP2);
            this.panelEcho.Controls.Add(this.labelEchoRCHPreDelay);
            this.panelEcho.Controls.Add(this.lmSliderPNP1);
            this.panelEcho.Controls.Add(this.labelEchoRCHDelayTime);
            this.panelEcho.LabelLayout = solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panelEcho.Location = new System.Drawing.Point(8, 8);
            this.panelEcho.Name = "panelEcho";
            this.panelEcho.Size = new System.Drawing.Size(378, 243);
            this.panelEcho.TabIndex = 13;
            // 
            // lmSliderP3
            // 
            this.lmSliderP3.currIndex = 0;
            this.lmSliderP3.Location = new System.Drawing.Point(141, 181);
            this.lmSliderP3.Name = "lmSliderP3";
            this.lmSliderP3.Size = new System.Drawing.Size(216, 18);
            this.lmSliderP3.TabIndex = 7;
            this.lmSliderP3.value = 0;
            // 
            // labelMICEchoLevel
            // 
            this.labelMICEchoLevel.AutoSize = true;
            this.labelMICEchoLevel.Location = new System.Drawing.Point(4, 11);
            this.labelMICEchoLevel.Name = "labelMICEchoLevel";
            this.labelMICEchoLevel.Size = new System.Drawing.Size(89, 12);
            this.labelMICEchoLevel.TabIndex = 0;
            this.labelMICEchoLevel.Text = "MIC Echo Level";
            // 
            // lmSliderP2
            // 
            this.lmSliderP2.currIndex = 0;
            this.lmSliderP2.Location = new System.Drawing.Point(141, 160);
            this.lmSliderP2.Name = "lmSliderP2";
            this.lmSliderP2.Size = new System.Drawing.Size(216, 18);
            this.lmSliderP2.TabIndex = 7;
            this.lmSliderP2.value = 0;
            // 
            // labelMICEchoDirectLevel
            // 
            this.labelMICEchoDirectLevel.AutoSize = true;
            this.labelMICEchoDirectLevel.Location = new System.Drawing.Point(4, 29);
            this.labelMICEchoDirectLevel.Name = "labelMICEchoDirectLevel";
            this.labelMICEchoDirectLevel.Size = new System.Drawing.Size(101, 12);
            this.labelMICEchoDirectLevel.TabIndex = 0;
            this.labelMICEchoDirectLevel.Text = "MIC Direct Level";
            // 
            // lmSliderP1
            // 
            this.lmSliderP1.currIndex = 0;
            this.lmSliderP1.Location = new System.Drawing.Point(141, 139);
            this.lmSliderP1.Name = "lmSliderP1";
            this.lmSliderP1.Size = new System.Drawing.Size(216, 18);
            this.lmSliderP1.TabIndex = 7;
            this.lmSliderP1.value = 0;
            // 
            // labelEchoHPF
            // 
            this.labelEchoHPF.AutoSize = true;
            this.labelEchoHPF.Location = new System.Drawing.Point(4, 54);
            this.labelEchoHPF.Name = "labelEchoHPF";
            this.labelEchoHPF.Size = new System.Drawing.Size(53, 12);
            this.labelEchoHPF.TabIndex = 0;
            this.labelEchoHPF.Text = "Echo HPF";
            // 
            // lmSliderTime2
            // 
            this.lmSliderTime2.currIndex = 0;
            this.lmSliderTime2.Location = new System.Drawing.Point(141, 118);
            this.lmSliderTime2.Name = "lmSliderTime2";
            this.lmSliderTime2.Size = new System.Drawing.Size(216, 18);
            this.lmSliderTime2.TabIndex = 6;
            this.lmSliderTime2.value = 0;
            // 
            // labelEchoLPF
            // 
            this.labelEchoLPF.AutoSize = true;
            this.labelEchoLPF.Location = new System.Drawing.Point(4, 78);
            this.labelEchoLPF.Name = "labelEchoLPF";
            this.labelEchoLPF.Size = new System.Drawing.Size(53, 12);
            this.labelEchoLPF.TabIndex = 0;
            this.labelEchoLPF.Text = "Echo LPF";
            // 
            // lmSliderTime1
            // 
            this.lmSliderTime1.currIndex = 0;
            this.lmSliderTime1.Location = new System.Drawing.Point(141, 97);
            this.lmSliderTime1.Name = "lmSliderTime1";
            this.lmSliderTime1.Size = new System.Drawing.Size(216, 18);
            this.lmSliderTime1.TabIndex = 5;
            this.lmSliderTime1.value = 0;
            // 
            // labelEchoPreDelay
            // 
            this.labelEchoPreDelay.AutoSize = true;
            this.labelEchoPreDelay.Location = new System.Drawing.Point(4, 100);
            this.labelEchoPreDelay.Name = "labelEchoPreDelay";
            this.labelEchoPreDelay.Size = new System.Drawing.Size(89, 12);
            this.labelEchoPreDelay.TabIndex = 0;
            this.labelEchoPreDelay.Text = "Echo Pre Delay";
            // 
            // lmSliderFreq2
            // 
            this.lmSliderFreq2.currIndex = -1;
            this.lmSliderFreq2.Location = new System.Drawing.Point(141, 72);
            this.lmSliderFreq2.Name = "lmSliderFreq2";
            this.lmSliderFreq2.Size = new System.Drawing.Size(235, 22);
            this.lmSliderFreq2.TabIndex = 4;
            // 
            // labelEchoDelayTime
            // 
            this.labelEchoDelayTime.AutoSize = true;
            this.labelEchoDelayTime.Location = new System.Drawing.Point(4, 122);
            this.labelEchoDelayTime.Name = "labelEchoDelayTime";
            this.labelEchoDelayTime.Size = new System.Drawing.Size(95, 12);
            this.labelEchoDelayTime.TabIndex = 0;
            this.labelEchoDelayTime.Text = "Echo Delay Time";
            // 
            // lmSliderFreq1
            // 
            this.lmSliderFreq1.currIndex = -1;
            this.lmSliderFreq1.Location = new System.Drawing.Point(141, 47);
            this.lmSliderFreq1.Name = "lmSliderFreq1";
            this.lmSliderFreq1.Size = new System.Drawing.Size(235, 22);
            this.lmSliderFreq1.TabIndex = 3;
            // 
            // labelEchoRepeat
            // 
            this.labelEchoRepeat.AutoSize = true;
            this.labelEchoRepeat.Location = new System.Drawing.Point(4, 143);
            this.labelEchoRepeat.Name = "labelEchoRepeat";
            this.labelEchoRepeat.Size = new System.Drawing.Size(71, 12);
            this.labelEchoRepeat.TabIndex = 0;
            this.labelEchoRepeat.Text = "Echo Repeat";
            // 
            // lmSliderPNP2
            // 
            this.lmSliderPNP2.Location = new System.Drawing.Point(141, 26);
            this.lmSliderPNP2.Name = "lmSliderPNP2";
            this.lmSliderPNP2.phase = false;
            this.lmSliderPNP2.Size = new System.Drawing.Size(225, 18);
            this.lmSliderPNP2.TabIndex = 2;
            this.lmSliderPNP2.value = 0;
            // 
            // labelEchoRCHPreDelay
            // 
            this.labelEchoRCHPreDelay.AutoSize = true;
            this.labelEchoRCHPreDelay.Location = new System.Drawing.Point(4, 163);
            this.labelEchoRCHPreDelay.Name = "labelEchoRCHPreDelay";
            this.labelEchoRCHPreDelay.Size = new System.Drawing.Size(119, 12);
            this.labelEchoRCHPreDelay.TabIndex = 0;
            this.labelEchoRCHPreDelay.Text = "Echo R CH Pre Delay";
            // 
            // lmSliderPNP1
            // 
            this.lmSliderPNP1.Location = new System.Drawing.Point(141, 5);
            this.lmSliderPNP1.Name = "lmSliderPNP1";
            this.lmSliderPNP1.phase = false;
            this.lmSliderPNP1.Size = new System.Drawing.Size(225, 18);
            this.lmSliderPNP1.TabIndex = 1;
            this.lmSliderPNP1.value = 0;
            this.lmSliderPNP1.Load += new System.EventHandler(this.lmSliderPNP1_Load);
            // 
            // labelEchoRCHDelayTime
            // 
            this.labelEchoRCHDelayTime.AutoSize = true;
            this.labelEchoRCHDelayTime.Location = new System.Drawing.Point(4, 183);
            this.labelEchoRCHDelayTime.Name = "labelEchoRCHDelayTime";
            this.labelEchoRCHDelayTime.Size = new System.Drawing.Size(125, 12);
            this.labelEchoRCHDelayTime.TabIndex = 0;
            this.labelEchoRCHDelayTime.Text = "Echo R CH Delay Time";
            // 
            // panelEQs
            // 
            this.panelEQs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEQs.Controls.Add(this.lmEQParamLabel);
            this.panelEQs.LabelLayout = solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panelEQs.Location = new System.Drawing.Point(777, 8);
            this.panelEQs.Name = "panelEQs";
            this.panelEQs.Size = new System.Drawing.Size(448, 208);
            this.panelEQs.TabIndex = 12;
            this.panelEQs.Text = "5段回声EQ";
            // 
            // lmEQParamLabel
            // 
            this.lmEQParamLabel.Location = new System.Drawing.Point(13, 18);
            this.lmEQParamLabel.Name = "lmEQParamLabel";
            this.lmEQParamLabel.Size = new System.Drawing.Size(60, 186);
            this.lmEQParamLabel.TabIndex = 0;
            // 
            // audioRTAPanel
            // 
            this.audioRTAPanel.BackColor = System.Drawing.Color.Transparent;
            this.audioRTAPanel.Location = new System.Drawing.Point(1057, 226);
            this.audioRTAPanel.Name = "audioRTAPanel";
            this.audioRTAPanel.Size = new System.Drawing.Size(169, 24);
            this.audioRTAPanel.TabIndex = 11;
            // 
            // EQOption
            // 
            this.EQOption.isPass = false;
            this.EQOption.Location = new System.Drawing.Point(777, 224);
            this.EQOption.Name = "EQOption";
            this.EQOption.Size = new System.Drawing.Size(434, 29);
            this.EQOption.TabIndex = 10;
            this.EQOption.workMode = lmWorkMode.Manual;
            this.EQOption.workSelect = lmWorkSelect.Sing;
            // 
            // FormEffect
            // 
            this.activeEQIndex = 0;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1237, 258);
            this.Controls.Add(this.panelReverb);
            this.Controls.Add(this.panelEcho);
            this.Controls.Add(this.panelEQs);
            this.Controls.Add(this.audioRTAPanel);
            this.Controls.Add(this.EQOption);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Name = "FormEffect";
            this.Text = "FormEffect";
            this.Load += new System.EventHandler(this.FormEffect_Load);
            this.panelReverb.ResumeLayout(false);
            this.panelReverb.PerformLayout();
            this.panelEcho.ResumeLayout(false);
            this.panelEcho.PerformLayout();
            this.panelEQs.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
