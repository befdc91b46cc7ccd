/*
 * Settings window for a real-time audio analyser. It edits the shared AudioAnalysis.audioParam
 * values, starts, pauses and restarts capture on the AudioAnalysis singleton, drives a test-signal
 * generator, measures delay and manages five reference-trace groups. On Load it fills the controls
 * from audioParam, then attaches most change handlers, then mirrors the running state. Most
 * parameter changes go through TryStart, which suspends analysis, writes audioParam, calls
 * UpdateParams and resumes capture, and many end with lmConfig.SaveToConfigFile. Level, progress
 * and delay results from other threads are marshalled onto the UI thread with BeginInvoke. Closing
 * only hides the form unless ForceClose is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using renbeRen.solvaTor;
using renbeRen.solvaTor.Controls;
using renleTec;
using renbeRen.Gui;

using System.Threading;

namespace renbeRen.AudioAnalysis {
    /// <summary>
    /// Because FormClosing cancels user closes, one instance is kept and re-shown through
    /// ShowSetting, and its control state survives between openings. ForceClose is the only path
    /// that lets Close finish.
    /// </summary>
    public class FormAudioAnalysisSetting : Form {
        /// <summary>
        /// These delegate types let the three cross-thread callbacks re-post themselves onto the UI
        /// thread through BeginInvoke, carrying their typed argument.
        /// </summary>
        private delegate void DelayHandler(Delay dr);
        private delegate void RecvDataProgressHandler(MeasDelayAudioDataBuffer buffer);
        private delegate void SignalLevelHandler(SteroLevel stero);

        /// <summary>
        /// The magnitude-offset slider counts tenths of a dB, so its -360..360 range covers -36.0
        /// to +36.0 dB.
        /// </summary>
        private const int MagOffsetScale = 10;
        /// <summary>
        /// Default generator level in dB. It is added to the last index of the -96..0 dB list, so
        /// (97 - 1) + (-15) = 81 selects the "-15dB" entry.
        /// </summary>
        private const int DefOutputSignalLevel = -15;
        /// <summary>
        /// Singleton shared with the rest of the program. Every capture, display and trace call
        /// here goes through it, so changes made here are seen by anything else holding the
        /// instance.
        /// </summary>
        AudioAnalysis audioAnalysis = AudioAnalysis.GetInstance();

        /// <summary>
        /// Only ForceClose sets this. While it is false, the FormClosing handler cancels the close
        /// and only hides the window.
        /// </summary>
        private bool isForceClose = false;

        private lmResource resource = lmResource.GetInstance();

        /// <summary>
        /// The FFT-size list differs by mode. UpdateRTAOptionUI binds either the spectrum list or
        /// the transfer list into cmbFFTSize, and the selected value is cast straight to FFTSize.
        /// </summary>
        private SPFFTSizeCmbDT spFFTSizeCmbDT = new SPFFTSizeCmbDT();
        private TFFFTSizeCmbDT tfFFTSizeCmbDT = new TFFFTSizeCmbDT();
        /// <summary>
        /// Chinese and English variants of the average and smooth lists. LoadLanguage rebinds the
        /// combos through currAverageModeDT and currSmoothModeDT, which choose between them by
        /// lmConfig.isChinese.
        /// </summary>
        private ComboBoxDT cnAverageModeDT = new cnAverageModeCmbDT();
        private ComboBoxDT enAverageModeDT = new enAverageModeCmbDT();
        private ComboBoxDT cnSmoothModeDT = new cnSmoothModeCmbDT();
        private ComboBoxDT enSmoothModeDT = new enSmoothModeCmbDT();
        /// <summary>
        /// Main display panel. UpdateEQPanelMode switches its displayMode between EQ and the two
        /// RTA views.
        /// </summary>
        private lmEQPanel EQPanel;

        /// <summary>
        /// The skin colour is applied before the controls are built. The constructor then copies
        /// the analyser's current mode into the reference-trace object and hides the smooth
        /// controls; UpdateRTAOptionUI shows them again only in transfer mode.
        /// </summary>
        public FormAudioAnalysisSetting(lmEQPanel panel) {
            this.BackColor = SkinManager.CurrentSkin.ThemeColor;

            InitializeComponent();

            EQPanel = panel;
            
            audioAnalysis._display.refTrace.rtaMode = audioAnalysis.rtaMode;
            SmoothVisible = false;
        }

        /// <summary>
        /// InitUI sets all initial selections while the handlers from RegisterEvents are still
        /// detached, so filling the combos does not restart capture or save the config. UpdateUI
        /// then reflects an analysis that is already running. Handlers wired in InitializeComponent
        /// (sliders, accuracy and graph radios, level box, output switch) are already attached when
        /// InitUI runs.
        /// </summary>
        private void FormMICAudioFFTSetting_Load(object sender, EventArgs e) {
            InitUI();
            RegisterEvents();
            UpdateUI();
        }

        /// <summary>
        /// Hides the window first, then cancels the close unless ForceClose set the flag. A user
        /// close therefore keeps the instance and its state for the next ShowSetting.
        /// </summary>
        private void FormMICAudioFFTSetting_FormClosing(object sender, FormClosingEventArgs e) {
            Visible = false;
            if (!isForceClose)
                e.Cancel = true;
        }

        /// <summary>
        /// The flag makes the FormClosing handler let this Close proceed instead of cancelling it.
        /// </summary>
        public void ForceClose() {
            isForceClose = true;
            this.Close();
        }

        /// <summary>
        /// Only the on state is pushed to the controls. When analysis is off, the defaults from
        /// InitializeComponent and InitUI stand.
        /// </summary>
        private void UpdateUI() {
            if (audioAnalysis.isON) {
                UpdateRTAState(true);
            }
        }

        /// <summary>
        /// Builds every control from the stored audioParam and the analyser state. The index-based
        /// combos (sampling rate, window, scale, output signal) depend on the item order added here
        /// matching the stored indices; for example, sp_window_index 0 is the Hann entry.
        /// </summary>
        private void InitUI() {
            chkRTASwitch.Enabled = true;
            chkBoxPause.Enabled = false;

            if (audioAnalysis.rtaMode == RTAMode.Spectrum) {
                rdoBoxSpectrum.Checked = true;
            } else {
                rdoBoxTransfer.Checked = true;
            }

            InitRefTracePanel();

            // Both refreshes reselect the saved input and output devices by description and fall
            // back to the first entry.
            RefreshInputDevice();
            RefreshOutputDevice();
            
            // Sampling-rate items are the dictionary keys in enumeration order, and sf_index is a
            // position in that list. The selected key text is later looked up in sampleFreqDict to
            // get the rate value.
            foreach (KeyValuePair<string, int> kvp in AudioAnalysis.sampleFreqDict) {
                this.cmbSamplingRate.Items.Add(kvp.Key);
            }
            this.cmbSamplingRate.SelectedIndex = AudioAnalysis.audioParam.sf_index;

            // Any index other than the 16-bit one selects 24-bit.
            if (AudioAnalysis.audioParam.sa_index == (int)SamplingAccuracy.SamplingAccuracy_16Bit)
                rdo16Bit.Check();
            else 
                rdo24Bit.Check();

            // The spectrum FFT list and sp_fftSize are bound here whatever the mode. The transfer
            // list and tf_fftSize are loaded only by UpdateRTAOptionUI, which runs from
            // rdoBox_CheckedChanged.
            spFFTSizeCmbDT.BindListControl(cmbFFTSize);
            ComboBoxDT.SelectValue(cmbFFTSize, AudioAnalysis.audioParam.sp_fftSize);

            cnAverageModeDT.BindListControl(cmbAverage);
            ComboBoxDT.SelectValue(cmbAverage, AudioAnalysis.audioParam.sp_average);

            cnSmoothModeDT.BindListControl(cmbSmooth);
            ComboBoxDT.SelectValue(cmbSmooth, AudioAnalysis.audioParam.tf_smooth);

            // Window names come from the resource string table. LoadLanguage later rewrites these
            // seven entries in place by position.
            this.cmbWindowFunction.Items.Add(this.resource._strDict["HannWindow"]);
            this.cmbWindowFunction.Items.Add(this.resource._strDict["HammingWindow"]);
            this.cmbWindowFunction.Items.Add(this.resource._strDict["RectangleWindow"]);
            this.cmbWindowFunction.Items.Add(this.resource._strDict["GaussianWindow"]);
            this.cmbWindowFunction.Items.Add(this.resource._strDict["BlackmanWindow"]);
            this.cmbWindowFunction.Items.Add(this.resource._strDict["BlackmanHarrisWindow"]);
            this.cmbWindowFunction.Items.Add(this.resource._strDict["FlatTopWindow"]);
            this.cmbWindowFunction.SelectedIndex = AudioAnalysis.audioParam.sp_window_index;

            // Scale labels are fixed text. sp_scale_index is their position, from 0 for Log
            // through 5 for 1/24 Octave.
            this.cmbScale.Items.Add("Log");
            this.cmbScale.Items.Add("Octave");
            this.cmbScale.Items.Add("1/3 Octave");
            this.cmbScale.Items.Add("1/6 Octave");
            this.cmbScale.Items.Add("1/12 Octave");
            this.cmbScale.Items.Add("1/24 Octave");
            this.cmbScale.SelectedIndex = AudioAnalysis.audioParam.sp_scale_index;

            // A map value outside the three cases leaves all channel radios unchecked.
            SpectrumMap map = AudioAnalysis.audioParam.spectrumMap;
            switch (map) {
                case SpectrumMap.DoubleCh:
                    rdoDoubleCh.Check();
                    break;
                case SpectrumMap.LeftCh:
                    rdoLeftCh.Check();
                    break;
                case SpectrumMap.RightCh:
                    rdoRightCh.Check();
                    break;
            }

            // A range of ±360 tenths gives ±36 dB; a stored tfMagOffset of 2.5 becomes slider
            // value 25. UpdateTransferMagOffset is then called directly, so the analyser and the
            // text box are set from the stored value.
            lmHSliderMagOffset.Minimum = -360;
            lmHSliderMagOffset.Maximum = 360;
            lmHSliderMagOffset.Value = (int)(AudioAnalysis.audioParam.tfMagOffset * MagOffsetScale);
            UpdateTransferMagOffset();

            FreqRespMap freqRespMap = AudioAnalysis.audioParam.freqRespMap;
            switch (freqRespMap) {
                case FreqRespMap.AmpRespAndPhaseResp:
                    rdoAmpAndPhaseResp.Check();
                    break;
                case FreqRespMap.AmpResp:
                    rdoAmpResp.Check();
                    break;
                case FreqRespMap.PhaseResp:
                    rdoPhaseResp.Check();
                    break;
            }

            // The delay panel starts reset. CurrDelayBox shows the buffer's current delay, and the
            // slider range depends on that delay's sample rate through SliderDelayMax.
            ResetDelayPanel();
            CurrDelayBox.UpdateDelay(audioAnalysis._audioBuffer.Delay);
            lmHSliderDelay.Minimum = 0;
            lmHSliderDelay.Maximum = SliderDelayMax;
            // The slider position is the delay in samples, narrowed to short.
            lmHSliderDelay.currIndex = (short) audioAnalysis._audioBuffer.Delay.delay;

            // Fixed English names. LoadLanguage replaces them with localised strings at the same
            // two positions: 0 for pink noise and 1 for pink sweep.
            this.cmbOutputSignal.Items.Add("Pink Noise");
            this.cmbOutputSignal.Items.Add("Pink Sweep");
            this.cmbOutputSignal.SelectedIndex = AudioAnalysis.audioParam.output_signal_type_index;

            // The list has 97 entries, from -96dB at index 0 to 0dB at index 96. An index
            // therefore maps back to dB as index - 96, which OutputSignalFromGenerator relies on.
            List<string> levels = new List<string>();
            for (int i = -96; i <= 0; i++) {
                levels.Add(string.Format("{0}dB", i));
            }
            udbSignalLevel.BindingList(levels.ToArray());
            udbSignalLevel.SelectedIndex = (short) ((levels.Count - 1) + DefOutputSignalLevel);
        }

        /// <summary>
        /// Upper bound of the delay slider in samples, scaled so it is 8192 at 48000. An fs of
        /// 96000 gives 16384, and 44100 gives 361267200 / 48000 = 7526 after integer division.
        /// Multiplying first keeps precision and stays within int for fs up to 262143.
        /// </summary>
        public int SliderDelayMax {
            get {
                return 8192 * audioAnalysis._audioBuffer.Delay.fs / 48000;
            }
        }

        /// <summary>
        /// Both the power and pause check boxes and the ref-trace box share chkBox_CheckedChanged,
        /// and both mode radios share rdoBox_CheckedChanged; each handler tells the sender apart by
        /// reference. All five trace groups report show toggles and index changes to the same two
        /// handlers, which read the group from the event args.
        /// </summary>
        private void RegisterEvents() {
            this.chkRTASwitch.CheckedChanged += new EventHandler<EventArgs>(chkBox_CheckedChanged);
            this.chkBoxPause.CheckedChanged += new EventHandler<EventArgs>(chkBox_CheckedChanged);
            this.rdoBoxSpectrum.CheckedChanged += new EventHandler<EventArgs>(rdoBox_CheckedChanged);
            this.rdoBoxTransfer.CheckedChanged += new EventHandler<EventArgs>(rdoBox_CheckedChanged);

            this.chkBoxRefTrace.CheckedChanged += new EventHandler<EventArgs>(chkBox_CheckedChanged);

            traceGroupA.GroupShowChangedHandler += new EventHandler(GroupShowChanged);
            traceGroupA.GroupCurrIndexChangedHandler += new EventHandler(GroupCurrIndexChanged);
            traceGroupB.GroupShowChangedHandler += new EventHandler(GroupShowChanged);
            traceGroupB.GroupCurrIndexChangedHandler += new EventHandler(GroupCurrIndexChanged);
            traceGroupC.GroupShowChangedHandler += new EventHandler(GroupShowChanged);
            traceGroupC.GroupCurrIndexChangedHandler += new EventHandler(GroupCurrIndexChanged);
            traceGroupD.GroupShowChangedHandler += new EventHandler(GroupShowChanged);
            traceGroupD.GroupCurrIndexChangedHandler += new EventHandler(GroupCurrIndexChanged);
            traceGroupE.GroupShowChangedHandler += new EventHandler(GroupShowChanged);
            traceGroupE.GroupCurrIndexChangedHandler += new EventHandler(GroupCurrIndexChanged);

            RegisterCmbSelectedChangedHandlder();
        }

        /// <summary>
        /// Index-based combos go to cmb_SelectedIndexChanged and data-bound combos to
        /// cmb_SelectedValueChanged. This must stay symmetric with RemoveCmbSelectedChangedHnalder:
        /// removing a new delegate for the same method detaches one earlier subscription, and
        /// adding twice without removing would run each handler twice.
        /// </summary>
        private void RegisterCmbSelectedChangedHandlder() {
            this.cmbWaveInDevice.SelectedIndexChanged += new EventHandler(cmb_SelectedIndexChanged);
            this.cmbWaveOutDevice.SelectedIndexChanged += new EventHandler(cmb_SelectedIndexChanged);
            this.cmbSamplingRate.SelectedIndexChanged += new EventHandler(cmb_SelectedIndexChanged);
            this.cmbWindowFunction.SelectedIndexChanged += new EventHandler(cmb_SelectedIndexChanged);
            this.cmbScale.SelectedIndexChanged += new EventHandler(cmb_SelectedIndexChanged);
            this.cmbOutputSignal.SelectedIndexChanged += new EventHandler(cmb_SelectedIndexChanged);

            this.cmbFFTSize.SelectedValueChanged += new EventHandler(cmb_SelectedValueChanged);
            this.cmbAverage.SelectedValueChanged += new EventHandler(cmb_SelectedValueChanged);
            this.cmbSmooth.SelectedValueChanged += new EventHandler(cmb_SelectedValueChanged);
        }

        /// <summary>
        /// Called before LoadLanguage repopulates the combos, so rebuilding the items is not
        /// handled as a user choice.
        /// </summary>
        private void RemoveCmbSelectedChangedHnalder() {
            this.cmbWaveInDevice.SelectedIndexChanged -= new EventHandler(cmb_SelectedIndexChanged);
            this.cmbWaveOutDevice.SelectedIndexChanged -= new EventHandler(cmb_SelectedIndexChanged);
            this.cmbSamplingRate.SelectedIndexChanged -= new EventHandler(cmb_SelectedIndexChanged);
            this.cmbWindowFunction.SelectedIndexChanged -= new EventHandler(cmb_SelectedIndexChanged);
            this.cmbScale.SelectedIndexChanged -= new EventHandler(cmb_SelectedIndexChanged);
            this.cmbOutputSignal.SelectedIndexChanged -= new EventHandler(cmb_SelectedIndexChanged);

            this.cmbFFTSize.SelectedValueChanged -= new EventHandler(cmb_SelectedValueChanged);
            this.cmbAverage.SelectedValueChanged -= new EventHandler(cmb_SelectedValueChanged);
            this.cmbSmooth.SelectedValueChanged -= new EventHandler(cmb_SelectedValueChanged);
        }

        /// <summary>
        /// Shortcut to the reference-trace state held by the analyser's display. Every trace
        /// handler below reads and writes through it.
        /// </summary>
        public ReferenceTrace refTrace {
            get {
                return audioAnalysis._display.refTrace;
            }
        }

        /// <summary>
        /// The flag lives on the shared reference-trace object, not in the form, so the display
        /// code sees the same value.
        /// </summary>
        public bool isShowRefTrace {
            get {
                return audioAnalysis._display.refTrace.isShowRefTrace;
            }
            set {
                audioAnalysis._display.refTrace.isShowRefTrace = value;
            }
        }

        /// <summary>
        /// Re-shows the hidden instance and reapplies the language strings on every call, so a
        /// language change made while the form was hidden appears on the next open.
        /// </summary>
        public void ShowSetting() {
            Visible = true;
            LoadLanguage();
            this.Show();
        }

        public void InitUIFormData() {
        }

        /// <summary>
        /// Loads localised control text and shows an error box on failure, but continues either
        /// way. It then rebuilds the combo items whose text is built in code. The combo handlers
        /// stay detached for the whole rebuild, so changing items and selections does not restart
        /// capture, save the config or restart the output.
        /// </summary>
        public void LoadLanguage() {
            string msg = "";
            if (!lmLanguage.LoadLanguage(this, out msg)) {
                MessageBox.Show(
                    msg + Environment.NewLine + lmResource.GetInstance()._strDict["LoadLanguageFailed"],
                    lmResource.GetInstance()._strDict["LoadLanguage"],
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                    );
            }

            this.Text = resource._strDict["RTAOptionCaption"];
            
            RemoveCmbSelectedChangedHnalder();
            // With exactly seven items, the entries are overwritten in place, which keeps the
            // current selection. Otherwise the list is rebuilt and the stored window index is
            // reselected.
            if (this.cmbWindowFunction.Items.Count != 7) {
                this.cmbWindowFunction.Items.Clear();
                this.cmbWindowFunction.Items.Add(this.resource._strDict["HannWindow"]);
                this.cmbWindowFunction.Items.Add(this.resource._strDict["HammingWindow"]);
                this.cmbWindowFunction.Items.Add(this.resource._strDict["RectangleWindow"]);
                this.cmbWindowFunction.Items.Add(this.resource._strDict["GaussianWindow"]);
                this.cmbWindowFunction.Items.Add(this.resource._strDict["BlackmanWindow"]);
                this.cmbWindowFunction.Items.Add(this.resource._strDict["BlackmanHarrisWindow"]);
                this.cmbWindowFunction.Items.Add(this.resource._strDict["FlatTopWindow"]);
                this.cmbWindowFunction.SelectedIndex = AudioAnalysis.audioParam.sp_window_index;
            } else {
                this.cmbWindowFunction.Items[0] = this.resource._strDict["HannWindow"];
                this.cmbWindowFunction.Items[1] = this.resource._strDict["HammingWindow"];
                this.cmbWindowFunction.Items[2] = this.resource._strDict["RectangleWindow"];
                this.cmbWindowFunction.Items[3] = this.resource._strDict["GaussianWindow"];
                this.cmbWindowFunction.Items[4] = this.resource._strDict["BlackmanWindow"];
                this.cmbWindowFunction.Items[5] = this.resource._strDict["BlackmanHarrisWindow"];
                this.cmbWindowFunction.Items[6] = this.resource._strDict["FlatTopWindow"];
            }

            // Rebinding the average and smooth combos to the language-specific lists, then
            // reselecting the stored values.
            currAverageModeDT.BindListControl(cmbAverage);
            ComboBoxDT.SelectValue(cmbAverage, AudioAnalysis.audioParam.rta_average);

            currSmoothModeDT.BindListControl(cmbSmooth);
            ComboBoxDT.SelectValue(cmbSmooth, AudioAnalysis.audioParam.tf_smooth);

            // Same in-place replacement for the two output-signal entries. The rebuild path sets
            // no selection.
            if (this.cmbOutputSignal.Items.Count != 2) {
                this.cmbOutputSignal.Items.Clear();
                this.cmbOutputSignal.Items.Add(this.resource._strDict["PinkNoise"]);
                this.cmbOutputSignal.Items.Add(this.resource._strDict["PinkSweep"]);
            } else {
                this.cmbOutputSignal.Items[0] = this.resource._strDict["PinkNoise"];
                this.cmbOutputSignal.Items[1] = this.resource._strDict["PinkSweep"];
            }

            // Sets grey placeholder text in the trace comment box.
            Win32Utility.SetCueText(txtTraceComment, resource._strDict["TraceComment"]);
            // Reattaching after the rebuild, matching the removal above.
            RegisterCmbSelectedChangedHandlder();
        }

        private bool isChinese {
            get {
                return lmConfig.GetInstance().isChinese;
            }
        }

        /// <summary>
        /// Chooses the list by the configured language each time it is read.
        /// </summary>
        public ComboBoxDT currAverageModeDT {
            get {
                if (isChinese) {
                    return cnAverageModeDT;
                } else {
                    return enAverageModeDT;
                }
            }
        }

        public ComboBoxDT currSmoothModeDT {
            get {
                if (isChinese) {
                    return cnSmoothModeDT;
                } else {
                    return enSmoothModeDT;
                }
            }
        }

        public string FFTONState {
            get {
                return this.resource._strDict["RTAON"];
            }
        }

        public string FFTOFFState {
            get {
                return this.resource._strDict["RTAOFF"];
            }
        }

        /// <summary>
        /// Reverse lookup from a rate value to its display key by linear scan. Returns an empty
        /// string when no entry matches.
        /// </summary>
        public string SampleFreq2Str(int sf) {
            foreach (KeyValuePair<string, int> kvp in AudioAnalysis.sampleFreqDict) {
                if (kvp.Value == sf) {
                    return kvp.Key;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Static, so subscribers are shared by every instance. They are invoked after each
        /// TryStart and TurnOff, and nothing here removes them.
        /// </summary>
        public static void RegisterUpdateStatusHandler(UpdateStatusHandler handler) {
            UpdateStatus += handler;
        }
        private static UpdateStatusHandler UpdateStatus;

        /// <summary>
        /// Routes each index-based combo by reference. An input-device change restarts capture only
        /// while the RTA switch is on. An output-device change restarts the generator only if it is
        /// playing.
        /// </summary>
        private void cmb_SelectedIndexChanged(object sender, EventArgs e) {
            if (sender.Equals(cmbWaveInDevice)) {
                if (chkRTASwitch.Checked) {
                    TryStart();
                }
            } else if (sender.Equals(cmbWaveOutDevice)) {
                ReOutputSignal();
            } else if (sender.Equals(cmbSamplingRate)) {
                // Order matters here. The generator restarts at the new rate first, then the delay
                // is converted to that rate, then capture restarts with the same rate read from
                // the combo text.
                ReOutputSignal();
                UpdateDelayWithSamplingRateChanged();
                if (chkRTASwitch.Checked) {
                    TryStart();
                }
            } else if (sender.Equals(cmbWindowFunction)) {
                AudioAnalysis.audioParam.rta_window_index = cmbWindowFunction.SelectedIndex;
                if (chkRTASwitch.Checked) {
                    TryStart();
                }
            } else if (sender.Equals(cmbScale)) {
                // In spectrum reference view, only shown groups whose current trace is valid are
                // flagged for redraw, then one display pass runs. Otherwise, a running but paused
                // analysis gets one pass so the new scale appears while frozen.
                AudioAnalysis.audioParam.sp_scale_index = cmbScale.SelectedIndex;
                if (audioAnalysis._display.refTrace._isShowSpectrum) {
                    for (int i = 0; i < refTrace.spGroups.Length; i++) {
                        if (refTrace.spGroups[i].isShow) {
                            if (refTrace.spGroups[i].CurrTraceIsValid) {
                                refTrace.spGroups[i].isNeedtoUpdate = true;
                            }
                        }
                    }
                    audioAnalysis.RunOnceDisplay();
                } else if (audioAnalysis.isON) {
                    if (audioAnalysis.isPause) {
                        audioAnalysis.RunOnceDisplay();
                    }
                }
                
                // 保留设置。
                lmConfig.GetInstance().SaveToConfigFile();
            } else if (sender.Equals(cmbOutputSignal)) {
                // Stored and saved before ReOutputSignal, which regenerates the signal from the
                // combo's index.
                AudioAnalysis.audioParam.output_signal_type_index = cmbOutputSignal.SelectedIndex;
                lmConfig.GetInstance().SaveToConfigFile();
                ReOutputSignal();
            }
        }

        /// <summary>
        /// Only the newly checked radio acts. The bit depth is written and capture restarted only
        /// while the RTA switch is on; when it is off, TryStart later derives the accuracy from
        /// rdo16Bit directly.
        /// </summary>
        private void rdoAccuracy_CheckedChanged(object sender, EventArgs e) {
            RdoBox rdo = sender as RdoBox;
            if (rdo.Checked) {
                if (rdo == rdo16Bit) {
                    if (chkRTASwitch.Checked) {
                        AudioAnalysis.audioParam.samplingAccuracy = 16;
                        TryStart();
                    }
                } else if (rdo == rdo24Bit) {
                    if (chkRTASwitch.Checked) {
                        AudioAnalysis.audioParam.samplingAccuracy = 24;
                        TryStart();
                    }
                }
            }
        }

        /// <summary>
        /// Shared handler for both sliders, told apart by reference.
        /// </summary>
        private void lmHSlider_ValueChanged(object sender, EventArgs e) {
            if (sender.Equals(lmHSliderDelay)) {
                UpdateDelay();
            } else if (sender.Equals(lmHSliderMagOffset)) {
                UpdateTransferMagOffset();
            }
        }

        /// <summary>
        /// Builds a fresh Delay at the buffer's current sample rate, using the slider position as
        /// the sample count. It applies this to the buffer and the display, then saves the delay's
        /// time value to the config.
        /// </summary>
        private void UpdateDelay() {
            Delay sliderDelay = new Delay(audioAnalysis._audioBuffer.Delay.fs);
            sliderDelay.delay = lmHSliderDelay.currIndex;
            audioAnalysis._audioBuffer.UpdateDelay(sliderDelay);
            CurrDelayBox.UpdateDelay(sliderDelay);

            SaveDelayParam(sliderDelay);
        }

        /// <summary>
        /// Changes the buffer's own Delay object through UpdateFs. SliderDelayMax reads the same
        /// object, so it already sees the new rate when the maximum is reset. The slider then moves
        /// to the converted sample count.
        /// </summary>
        private void UpdateDelayWithSamplingRateChanged() {
            Delay delay = audioAnalysis._audioBuffer.Delay;
            int selectedSampleFreq = AudioAnalysis.sampleFreqDict[cmbSamplingRate.Text];
            delay.UpdateFs(selectedSampleFreq);
            CurrDelayBox.UpdateDelay(delay);
            lmHSliderDelay.Maximum = SliderDelayMax;
            lmHSliderDelay.currIndex = (short)delay.delay;
        }

        /// <summary>
        /// Slider value 25 gives 2.5 and "+2.5dB", and -15 gives "-1.5dB". Zero gives "+0.0dB"
        /// because the plus sign is added for values &gt;= 0.
        /// </summary>
        private void UpdateTransferMagOffset() {
            audioAnalysis._rta.magOffset = (float)lmHSliderMagOffset.Value / MagOffsetScale;
            string strMagOffset = string.Format("{0:0.0}dB", audioAnalysis._rta.magOffset);
            if (audioAnalysis._rta.magOffset >= 0)
                strMagOffset = "+" + strMagOffset;
            txtMagOffset.Text = strMagOffset;

            // 保留设置。
            if (audioAnalysis.isON)
                lmConfig.GetInstance().SaveToConfigFile();
        }

        /// <summary>
        /// Restarts capture with the UI's current settings. When running, it suspends, sleeps,
        /// waits for idle and sleeps again before reconfiguring. It returns false only when no
        /// capture device is selected; Resume's result decides only whether the capture panel is
        /// enabled and the config saved.
        /// </summary>
        private bool TryStart() {
            if (audioAnalysis.isON) {
                audioAnalysis.Suspend();
                Thread.Sleep(30);
                audioAnalysis.WaitIdle();
                Thread.Sleep(100);
            }
            CaptureDevice selectedDevice = this.cmbWaveInDevice.SelectedItem as CaptureDevice;
            if (selectedDevice == null)
                return false;
            int selectedSampleFreq = AudioAnalysis.sampleFreqDict[cmbSamplingRate.Text];
            int selectedWindowFuncIndex = cmbWindowFunction.SelectedIndex;
            // Maps the radio pair onto the enum, and from there to 16 or 24 bits stored in
            // audioParam.
            SamplingAccuracy selectedSampleAccuracy = (SamplingAccuracy)(rdo16Bit.Checked ? 0 : 1);

            AudioAnalysis.audioParam.inputDeviceDescription = selectedDevice.description;
            AudioAnalysis.audioParam.samplingFreq = selectedSampleFreq;
            AudioAnalysis.audioParam.samplingAccuracy = (selectedSampleAccuracy == SamplingAccuracy.SamplingAccuracy_16Bit ? (short)16 : (short)24);
            // Input mode becomes Sweep only while the generator is playing a pink sweep. Every
            // other case, including a stopped generator, is Normal.
            if (audioAnalysis._audioOutput.isPlaying && AudioAnalysis.audioParam.output_signal_type == OutputSignalType.PinkSweep) {
                AudioAnalysis.audioParam.input_signal = InputSignal.Sweep;
            } else {
                AudioAnalysis.audioParam.input_signal = InputSignal.Normal;
            }
            // UpdateParams runs before Resume. The new device and format are handed to Resume
            // separately.
            audioAnalysis.UpdateParams();

            CaptureFormat format = new CaptureFormat();
            format.sampleFreq = selectedSampleFreq;
            format.sampleAccuracy = AudioAnalysis.audioParam.samplingAccuracy;

            if (audioAnalysis.Resume(selectedDevice, format)) {
                panelCapture.Enabled = true;
                lmConfig.GetInstance().SaveToConfigFile();
            }

            // A restart always clears pause. Callers that need to keep a pause must restore it
            // afterwards, as OutputSignalFromGenerator does.
            chkBoxPause.Uncheck();
            chkBoxPause.Enabled = true;
            if (UpdateStatus != null)
                UpdateStatus();

            return true;
        }

        /// <summary>
        /// Updates the controls for an on or off analyser. Unlike TurnOn and TurnOff, it does not
        /// call TryStart or Suspend itself.
        /// </summary>
        public void UpdateRTAState(bool isON) {
            if (isON) {
                chkRTASwitch.Check();
                chkBoxPause.Uncheck();
                chkBoxPause.Enabled = true;
                StartMeasSignalLevel();
                InitDelayPanel();

                btnRefreshInputDevice.Enabled = false;

                panelCapture.Enabled = true;
            } else {
                chkRTASwitch.Uncheck();
                chkBoxPause.Uncheck();
                chkBoxPause.Enabled = false;
                StopMeasSignalLevel();
                ResetDelayPanel();

                btnRefreshInputDevice.Enabled = true;

                panelCapture.Enabled = false;
            }
        }

        /// <summary>
        /// Turning the reference trace on or off first stores the flag. It then refreshes the group
        /// panel and the EQ display mode, and finally shows or hides the traces.
        /// </summary>
        private void chkBox_CheckedChanged(object sender, EventArgs e) {
            ChkBox chk = sender as ChkBox;
            if (chk == chkRTASwitch) {
                if (chkRTASwitch.Checked)
                    TurnOn();
                else
                    TurnOff();
            }
            else if (chk == chkBoxPause) {
                Pause();
            }
            else if (chk == chkBoxRefTrace) {
                isShowRefTrace = chkBoxRefTrace.Checked;
                InitRefTracePanel();
                UpdateEQPanelMode();

                if (isShowRefTrace) {
                    DoShowRefTrace();
                } else {
                    DoHideRefTrace();
                }
            }
        }

        /// <summary>
        /// Only the newly checked radio acts. Capture is suspended around the mode change, the
        /// option panels and reference groups are rebuilt for the new mode, and capture resumes
        /// only if it was running before. In transfer mode with the FPPO FFT size, the output
        /// signal is forced to index 0 and its combo locked.
        /// </summary>
        private void rdoBox_CheckedChanged(object sender, EventArgs args) {
            RdoBox rdo = sender as RdoBox;
            if (rdo.Checked) {
                bool isAudioAnalysisON = audioAnalysis.isON;
                if (isAudioAnalysisON) {
                    audioAnalysis.Suspend();
                    Thread.Sleep(30);
                    audioAnalysis.WaitIdle();
                    Thread.Sleep(100);
                }

                if (rdo == rdoBoxSpectrum) {
                    audioAnalysis.rtaMode = RTAMode.Spectrum;
                } else if(rdo == rdoBoxTransfer){
                    audioAnalysis.rtaMode = RTAMode.Transfer;
                }

                UpdateRTAOptionUI();

                InitRefTracePanel();
                UpdateEQPanelMode();

                if (isShowRefTrace) {
                    DoShowRefTrace();
                } else {
                    DoHideRefTrace();
                }

                if (isAudioAnalysisON)
                    TryStart();

                if (audioAnalysis.rtaMode == RTAMode.Transfer) {
                    if (AudioAnalysis.audioParam.tf_fftSize == FFTSize.FPPO) {
                        cmbOutputSignal.SelectedIndex = 0;
                        cmbOutputSignal.Enabled = false;
                    } else {
                        cmbOutputSignal.Enabled = true;
                    }
                } else {
                    cmbOutputSignal.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Detaches the FFT-size, average and window handlers while rebinding. Loading the mode's
        /// stored values then neither writes them back nor restarts capture. Spectrum mode reads
        /// the sp_ values and transfer mode reads the tf_ values.
        /// </summary>
        private void UpdateRTAOptionUI() {
            this.cmbFFTSize.SelectedValueChanged -= new EventHandler(cmb_SelectedValueChanged);
            this.cmbAverage.SelectedValueChanged -= new EventHandler(cmb_SelectedValueChanged);
            this.cmbWindowFunction.SelectedIndexChanged -= new EventHandler(cmb_SelectedIndexChanged);
            if (audioAnalysis.rtaMode == RTAMode.Spectrum) {
                panelSPParam.Visible = true;
                panelTFParam.Visible = false;
                
                SmoothVisible = false;

                spFFTSizeCmbDT.BindListControl(cmbFFTSize);
                ComboBoxDT.SelectValue(this.cmbFFTSize, AudioAnalysis.audioParam.sp_fftSize);
                this.cmbWindowFunction.SelectedIndex = AudioAnalysis.audioParam.sp_window_index;
                ComboBoxDT.SelectValue(this.cmbAverage, AudioAnalysis.audioParam.sp_average);
            } else {
                panelSPParam.Visible = false;
                panelTFParam.Visible = true;

                SmoothVisible = true;
               
                tfFFTSizeCmbDT.BindListControl(cmbFFTSize);
                ComboBoxDT.SelectValue(this.cmbFFTSize, AudioAnalysis.audioParam.tf_fftSize);
                this.cmbWindowFunction.SelectedIndex = AudioAnalysis.audioParam.tf_window_index;
                ComboBoxDT.SelectValue(this.cmbAverage, AudioAnalysis.audioParam.tf_average);
            }
            this.cmbFFTSize.SelectedValueChanged += new EventHandler(cmb_SelectedValueChanged);
            this.cmbAverage.SelectedValueChanged += new EventHandler(cmb_SelectedValueChanged);
            this.cmbWindowFunction.SelectedIndexChanged += new EventHandler(cmb_SelectedIndexChanged);
        }

        /// <summary>
        /// Write-only property that shows or hides the smooth label and combo together.
        /// </summary>
        private bool SmoothVisible {
            set {
                this.labelSmooth.Visible = value;
                this.cmbSmooth.Visible = value;
            }
        }

        /// <summary>
        /// Starts capture, then enables level metering and the delay-measure button. It locks
        /// input-device refresh while running and switches the EQ panel to the RTA view.
        /// </summary>
        public void TurnOn() {
            TryStart();

            StartMeasSignalLevel();
            InitDelayPanel();
            btnRefreshInputDevice.Enabled = false;

            UpdateEQPanelMode();
        }

        /// <summary>
        /// Suspends capture and resets everything TurnOn enabled. If reference traces are shown,
        /// the display is redrawn once after the live analysis stops.
        /// </summary>
        public void TurnOff() {
            audioAnalysis.Suspend();

            StopMeasSignalLevel();
            StopMeasDelay();
            ResetDelayPanel();

            chkBoxPause.Uncheck();
            chkBoxPause.Enabled = false;

            btnRefreshInputDevice.Enabled = true;

            UpdateEQPanelMode();
            if (isShowRefTrace)
                audioAnalysis.DoUpdateDisplay();

            panelCapture.Enabled = false;

            if (UpdateStatus != null)
                UpdateStatus();
        }

        /// <summary>
        /// Mirrors the pause check box into the analyser flag.
        /// </summary>
        private void Pause() {
            audioAnalysis.isPause = chkBoxPause.Checked;
        }

        /// <summary>
        /// Entry point for level updates, which can arrive off the UI thread. The sender carries
        /// the left and right levels.
        /// </summary>
        public void UpdateSignalLevelUI(object sender, EventArgs e) {
            SteroLevel stero = sender as SteroLevel;
            UpdateSignalLevelHandler(stero);
        }

        /// <summary>
        /// When called off the UI thread, it re-posts itself with BeginInvoke and returns. The post
        /// does not wait, so the calling thread is not held. The second pass runs on the UI thread
        /// and updates the meter.
        /// </summary>
        private void UpdateSignalLevelHandler(SteroLevel stero) {
            if (InvokeRequired) {
                SignalLevelHandler handler = new SignalLevelHandler(UpdateSignalLevelHandler);
                this.BeginInvoke(handler, stero);
                return;
            }

            UpdateSignalLevel(stero);
        }

        private void UpdateSignalLevel(SteroLevel stero) {
            signalLevelPanel.UpdateLevel(stero.leftCh, stero.rightCh);
        }

        private void StopMeasSignalLevel() {
            signalLevelPanel.DonotUpdateLevel();
        }

        private void StartMeasSignalLevel() {
            signalLevelPanel.AllowUpdateLevel();
        }

        /// <summary>
        /// Shared click handler for the measure, apply and decline buttons.
        /// </summary>
        private void buttonDelay_Click(object sender, EventArgs e) {
            if (sender.Equals(buttonDelay)) {
                StartMeasDelay();
            } else if (sender.Equals(buttonApplyMeasResult)) {
                ApplayMeasDelayResult();
            } else if (sender.Equals(buttonDeclineMeasResult)) {
                DeclineMeasDelayResult();
            }
        }

        /// <summary>
        /// Ignored while analysis is off. It disables the three buttons until a result arrives,
        /// sizes the progress bar and asks the buffer to start collecting. The target excludes half
        /// an FFT when longer than that: audioLength 65536 with fftSize 16384 gives 57344.
        /// </summary>
        private void StartMeasDelay() {
            if (!audioAnalysis.isON)
                return;

            buttonDelay.Enabled = false;
            buttonApplyMeasResult.Enabled = false;
            buttonDeclineMeasResult.Enabled = false;
            
            MeasDelayBox.Clear();

            int len = audioAnalysis._audioBuffer.measDelayAudioDataBuffer.audioLength;
            if (len > (AudioAnalysis.audioParam.fftSize / 2)) {
                len -= (AudioAnalysis.audioParam.fftSize / 2);
            }

            progressBarMeasDelay.Maximum = len;
            progressBarMeasDelay.Value = 0;
            
            audioAnalysis._audioBuffer.StartRecvDataToMeasDelay();
        }
        
        /// <summary>
        /// Disables apply and decline first, so they cannot be pressed again until
        /// CompleteMeasDelay re-enables them. It then pushes the pending result to slider, buffer,
        /// display and config; with no result it only clears the panel.
        /// </summary>
        private void ApplayMeasDelayResult() {
            buttonApplyMeasResult.Enabled = false;
            buttonDeclineMeasResult.Enabled = false;

            progressBarMeasDelay.Value = 0;
            MeasDelayBox.Clear();

            if (currMeasResult != null) {
                lmHSliderDelay.currIndex = (short)currMeasResult.delay;
                audioAnalysis._audioBuffer.UpdateDelay(currMeasResult);
                CurrDelayBox.UpdateDelay(currMeasResult);

                SaveDelayParam(currMeasResult);
            }
        }

        private void DeclineMeasDelayResult() {
            buttonApplyMeasResult.Enabled = false;
            buttonDeclineMeasResult.Enabled = false;

            progressBarMeasDelay.Value = 0;
            MeasDelayBox.Clear();
        }

        /// <summary>
        /// Same pattern as the level updates. The Delay arrives as the sender and is marshalled
        /// onto the UI thread.
        /// </summary>
        public void MeasDelayComplete(object sender, EventArgs e) {
            Delay dr = sender as Delay;
            MeasDelayCompleteHandler(dr);
        }

        private void MeasDelayCompleteHandler(Delay dr) {
            if (this.InvokeRequired) {
                DelayHandler delayHandler = new DelayHandler(MeasDelayCompleteHandler);
                this.BeginInvoke(delayHandler, dr);
                return;
            }

            CompleteMeasDelay(dr);
        }

        /// <summary>
        /// Last measured delay, kept until the next measurement replaces it. ApplayMeasDelayResult
        /// reads it.
        /// </summary>
        private Delay currMeasResult;
        /// <summary>
        /// Results that arrive after analysis was turned off are dropped, and the buttons stay as
        /// ResetDelayPanel left them.
        /// </summary>
        private void CompleteMeasDelay(Delay delay) {
            if (!audioAnalysis.isON)
                return;

            currMeasResult = delay;

            buttonDelay.Enabled = true;
            buttonApplyMeasResult.Enabled = true;
            buttonDeclineMeasResult.Enabled = true;
            MeasDelayBox.UpdateDelay(currMeasResult);
        }

        /// <summary>
        /// Resets the panel, then enables only the measure button.
        /// </summary>
        private void InitDelayPanel() {
            ResetDelayPanel();
            buttonDelay.Enabled = true;
        }

        /// <summary>
        /// Returns the panel to idle, with nothing to measure, apply or decline.
        /// </summary>
        private void ResetDelayPanel() {
            buttonDelay.Enabled = false;
            progressBarMeasDelay.Value = 0;
            buttonApplyMeasResult.Enabled = false;
            buttonDeclineMeasResult.Enabled = false;
            MeasDelayBox.Clear();
        }

        private void StopMeasDelay() {

        }

        /// <summary>
        /// Receive-progress callback from the buffer, marshalled the same way.
        /// </summary>
        public void UpdateRecvDataProgressUI(object sender, EventArgs e) {
            MeasDelayAudioDataBuffer buffer = sender as MeasDelayAudioDataBuffer;
            UpdateRecvDataProgressHandler(buffer);
        }

        private void UpdateRecvDataProgressHandler(MeasDelayAudioDataBuffer buffer) {
            if (this.InvokeRequired) {
                RecvDataProgressHandler progressHandler = new RecvDataProgressHandler(UpdateRecvDataProgressHandler);
                this.BeginInvoke(progressHandler, buffer);
                return;
            }
            
            UpdateRecvDataProgress(buffer);
        }

        /// <summary>
        /// The received length is clamped to the bar maximum, because the target set in
        /// StartMeasDelay can be shorter than what the buffer reports. ProgressBar throws on values
        /// above Maximum.
        /// </summary>
        private void UpdateRecvDataProgress(MeasDelayAudioDataBuffer buffer) {
            int val = buffer.recvDataLength;
            if (val > progressBarMeasDelay.Maximum) {
                val = progressBarMeasDelay.Maximum;
            }
            
            progressBarMeasDelay.Value = val;
        }

        /// <summary>
        /// Persists the delay's time value rather than its sample count, then saves the config.
        /// </summary>
        private void SaveDelayParam(Delay delay) {
            AudioAnalysis.audioParam.delay = delay.time;
            lmConfig.GetInstance().SaveToConfigFile();
        }

        /// <summary>
        /// Acts only while the generator is playing. It stops the output and starts it again with
        /// the current device, rate, signal type and level.
        /// </summary>
        private void ReOutputSignal() {
            if (audioAnalysis._audioOutput.isPlaying) {
                audioAnalysis._audioOutput.StopOutput();
                OutputSignal();
            }
        }

        private void udbSignalLevel_SelectedIndexChanged(object sender, EventArgs e) {
            ReOutputSignal();
        }

        /// <summary>
        /// Turning the switch off stops output, unlocks device refresh and re-enables the window
        /// combo, which OutputSignal may have disabled.
        /// </summary>
        private void chkOutputSignal_CheckedChanged(object sender, EventArgs e) {
            if (chkOutputSignal.Checked) {
                OutputSignal();
            } else {
                audioAnalysis._audioOutput.StopOutput();
                btnRefreshOutputDevice.Enabled = true;
                cmbWindowFunction.Enabled = true;
            }
        }

        /// <summary>
        /// On success, the window combo is enabled only for pink noise, the switch shows on, device
        /// refresh is locked and the output device is remembered by description. On failure, the
        /// switch is unchecked.
        /// </summary>
        private void OutputSignal() {
            if (OutputSignalFromGenerator()) {
                cmbWindowFunction.Enabled = AudioAnalysis.audioParam.output_signal_type == OutputSignalType.PinkNoise;
                chkOutputSignal.Check();

                btnRefreshOutputDevice.Enabled = false;

                OutputDevice selectedDevice = cmbWaveOutDevice.SelectedItem as OutputDevice;
                if (selectedDevice != null) {
                    AudioAnalysis.audioParam.outputDeviceDescription = selectedDevice.description;
                    lmConfig.GetInstance().SaveToConfigFile();
                }
            } else {
                cmbWindowFunction.Enabled = true;
                chkOutputSignal.Uncheck();
            }
        }

        /// <summary>
        /// Needs a selected output device and a successful Init at the chosen rate; otherwise it
        /// returns false and nothing plays. Level index 81 becomes 81 - 96 = -15 dB. Pink noise is
        /// generated as 262144 samples, while a sweep is sized by the FFT size in the combo.
        /// </summary>
        private bool OutputSignalFromGenerator() {
            OutputDevice selectedDevice = cmbWaveOutDevice.SelectedItem as OutputDevice;
            int selectedSampleFreq = AudioAnalysis.sampleFreqDict[cmbSamplingRate.Text];
            FFTSize selectedSampleSize = GetCurrFFTSizeFromUI();
            if (selectedDevice != null) {                
                if (audioAnalysis._audioOutput.Init(selectedDevice, selectedSampleFreq)) {
                    short level = (short) (udbSignalLevel.currIndex - 96);
                    short[] signal = null;
                    OutputSignalType signalType = (OutputSignalType) cmbOutputSignal.SelectedIndex;
                    if (signalType == OutputSignalType.PinkNoise) {
                        signal = SignalGenerator.GenPinkNoiseSignal(262144, level);
                    } else {
                        signal = SignalGenerator.GenPinkSweepSignal(selectedSampleSize, level);
                    }

                    audioAnalysis._audioOutput.OutputSignal(signal);
                    // A running analysis is restarted so TryStart picks up the sweep or normal
                    // input mode. TryStart clears pause, so an earlier pause is restored
                    // afterwards.
                    if (audioAnalysis.isON) {
                        bool isAnalysisPause = audioAnalysis.isPause;
                        TryStart();
                        if (isAnalysisPause) {
                            audioAnalysis.isPause = isAnalysisPause;
                            chkBoxPause.Check();
                        }
                    }
                    
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Falls back to the 32K size when the combo has no selected value.
        /// </summary>
        private FFTSize GetCurrFFTSizeFromUI() {
            if (cmbFFTSize.SelectedValue != null)
                return (FFTSize)cmbFFTSize.SelectedValue;
            return FFTSize.FFTSize32K;
        }

        private void btnRefreshDevice_Click(object sender, EventArgs e) {
            if (sender.Equals(btnRefreshInputDevice)) {
                RefreshInputDevice();
            } else if (sender.Equals(btnRefreshOutputDevice)) {
                RefreshOutputDevice();
            }
        }

        /// <summary>
        /// Rebuilds the list and selects the entry whose description matches the saved one, or else
        /// the first entry; if several match, the last one wins. With no devices, the RTA switch is
        /// disabled.
        /// </summary>
        private void RefreshInputDevice() {
            this.cmbWaveInDevice.Items.Clear();
            List<CaptureDevice> waveInDevices = DSAudioIn.GetCaptureDevicesInfo();
            if (waveInDevices.Count > 0) {
                foreach (CaptureDevice device in waveInDevices) {
                    this.cmbWaveInDevice.Items.Add(device);
                    if (device.description == AudioAnalysis.audioParam.inputDeviceDescription) {
                        this.cmbWaveInDevice.SelectedItem = device;
                    }
                }

                if (this.cmbWaveInDevice.SelectedItem == null) {
                    this.cmbWaveInDevice.SelectedIndex = 0;
                }

                chkRTASwitch.Enabled = true;
            } else {
                chkRTASwitch.Enabled = false;
            }
        }

        /// <summary>
        /// Same rebuild for outputs, enabling or disabling the generator switch instead.
        /// </summary>
        private void RefreshOutputDevice() {
            cmbWaveOutDevice.Items.Clear();
            List<OutputDevice> waveOutDevices = AudioOut.GetOutputDevicesInfo();
            if (waveOutDevices.Count > 0) {
                foreach (OutputDevice device in waveOutDevices) {
                    this.cmbWaveOutDevice.Items.Add(device);
                    if (device.description == AudioAnalysis.audioParam.outputDeviceDescription) {
                        this.cmbWaveOutDevice.SelectedItem = device;
                    }
                }

                if (this.cmbWaveOutDevice.SelectedItem == null) {
                    this.cmbWaveOutDevice.SelectedIndex = 0;
                }

                chkOutputSignal.Enabled = true;
            } else {
                chkOutputSignal.Enabled = false;
            }
        }

        /// <summary>
        /// Only the checked radio acts. Channel radios change the spectrum map and redraw only a
        /// running, paused analysis. Response radios change the frequency-response map and redraw
        /// when reference traces are shown. Both kinds save the config.
        /// </summary>
        private void rdoGraph_CheckedChanged(object sender, EventArgs e) {
            RdoBox rdo = sender as RdoBox;
            if (!rdo.Checked) return;


            if (rdo == rdoDoubleCh) {
                AudioAnalysis.audioParam.spectrumMap = SpectrumMap.DoubleCh;
                audioAnalysis.UpdateDisplayMap(AudioAnalysis.audioParam.spectrumMap);
            } else if (rdo == rdoLeftCh) {
                AudioAnalysis.audioParam.spectrumMap = SpectrumMap.LeftCh;
                audioAnalysis.UpdateDisplayMap(AudioAnalysis.audioParam.spectrumMap);
            } else if (rdo == rdoRightCh) {
                AudioAnalysis.audioParam.spectrumMap = SpectrumMap.RightCh;
                audioAnalysis.UpdateDisplayMap(AudioAnalysis.audioParam.spectrumMap);
            } else if (rdo == rdoAmpAndPhaseResp) {
                AudioAnalysis.audioParam.freqRespMap = FreqRespMap.AmpRespAndPhaseResp;
            } else if (rdo == rdoAmpResp) {
                AudioAnalysis.audioParam.freqRespMap = FreqRespMap.AmpResp;
            } else if (rdo == rdoPhaseResp) {
                AudioAnalysis.audioParam.freqRespMap = FreqRespMap.PhaseResp;
            }

            if ((rdo == rdoDoubleCh || rdo == rdoLeftCh || rdo == rdoRightCh)) {
                if (audioAnalysis.isON && audioAnalysis.isPause) {
                    audioAnalysis.DoUpdateDisplay();
                }
            } else if ((rdo == rdoAmpAndPhaseResp || rdo == rdoAmpResp || rdo == rdoPhaseResp)) {
                audioAnalysis.UpdateFreqRespMap(AudioAnalysis.audioParam.freqRespMap);
                if (isShowRefTrace) {
                    audioAnalysis.DoUpdateDisplay();
                }
            }
            
            lmConfig.GetInstance().SaveToConfigFile();
        }

        /// <summary>
        /// Any value outside the five cases falls back to group A.
        /// </summary>
        private TraceGroup GetGroup(RefTraceGroupNum gn) {
            switch(gn){
                case RefTraceGroupNum.GroupA:
                    return this.traceGroupA;
                case RefTraceGroupNum.GroupB:
                    return this.traceGroupB;
                case RefTraceGroupNum.GroupC:
                    return this.traceGroupC;
                case RefTraceGroupNum.GroupD:
                    return this.traceGroupD;
                case RefTraceGroupNum.GroupE:
                    return this.traceGroupE;
                default:
                    return traceGroupA;
            }
        }

        /// <summary>
        /// Resyncs the check box and the five group panels from refTrace, starting with capture and
        /// delete disabled. When traces are shown, the current group is used if visible; otherwise
        /// the first visible group in all_group order becomes current. With no visible group, both
        /// buttons stay disabled.
        /// </summary>
        private void InitRefTracePanel() {
            chkBoxRefTrace.UpdateCheck(isShowRefTrace);
            
            traceGroupA.Enabled = isShowRefTrace;
            traceGroupB.Enabled = isShowRefTrace;
            traceGroupC.Enabled = isShowRefTrace;
            traceGroupD.Enabled = isShowRefTrace;
            traceGroupE.Enabled = isShowRefTrace;
            
            btnCapture.Enabled = false;
            BtnDeleteEnabled = false;

            traceGroupA.UpdateGroupTraceUI(refTrace.GetGroup(RefTraceGroupNum.GroupA));
            traceGroupB.UpdateGroupTraceUI(refTrace.GetGroup(RefTraceGroupNum.GroupB));
            traceGroupC.UpdateGroupTraceUI(refTrace.GetGroup(RefTraceGroupNum.GroupC));
            traceGroupD.UpdateGroupTraceUI(refTrace.GetGroup(RefTraceGroupNum.GroupD));
            traceGroupE.UpdateGroupTraceUI(refTrace.GetGroup(RefTraceGroupNum.GroupE));

            if (isShowRefTrace) {
                if (refTrace.GetCurrGroup().isShow) {
                    GetGroup(refTrace.CurrGroup).isActive = true;
                    btnCapture.Enabled = true;
                    if (refTrace.GetCurrGroup().CurrTraceIsValid) {
                        BtnDeleteEnabled = true;
                    }
                } else {
                    foreach (RefTraceGroupNum gn in RefTraceBase.all_group) {
                        if (refTrace.GetGroup(gn).isShow) {
                            refTrace.CurrGroup = gn;
                            GetGroup(gn).isActive = true;
                            btnCapture.Enabled = true;
                            if (refTrace.GetGroup(gn).CurrTraceIsValid) {
                                BtnDeleteEnabled = true;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A group being shown becomes current, enables capture and runs one display pass. Hiding
        /// any group moves currency to the first still-visible group, or leaves capture and delete
        /// disabled if none remain, then redraws.
        /// </summary>
        public void GroupShowChanged(object sender, EventArgs e) {
            ShowChangedEventArgs args = e as ShowChangedEventArgs;
            refTrace.GetGroup(args._gn).isShow = args._isShow;
            
            GetGroup(args._gn).isActive = args._isShow;
            
            if (args._isShow) {
                refTrace.CurrGroup = args._gn;
                    
                btnCapture.Enabled = true;
                BtnDeleteEnabled = refTrace.GetCurrGroup().CurrTraceIsValid;
                audioAnalysis.RunOnceDisplay();
            } else {
                btnCapture.Enabled = false;
                BtnDeleteEnabled = false;
                
                foreach (RefTraceGroupNum gn in RefTraceBase.all_group) {
                    if (refTrace.GetGroup(gn).isShow) {
                        refTrace.CurrGroup = gn;
                        
                        GetGroup(gn).isActive = true;

                        btnCapture.Enabled = true;
                        BtnDeleteEnabled = refTrace.GetGroup(gn).CurrTraceIsValid;
                        break;
                    }
                }

                audioAnalysis.DoUpdateDisplay();
            }
        }

        /// <summary>
        /// Choosing a trace slot also shows and activates its group and makes it current. A valid
        /// slot is flagged for redraw; an empty slot has its graphic cleared before the display
        /// refresh.
        /// </summary>
        public void GroupCurrIndexChanged(object sender, EventArgs e) {
            GroupCurrIndexChangedEventArgs args = e as GroupCurrIndexChangedEventArgs;
            
            GetGroup(args._gn).isActive = true;
            GetGroup(args._gn).isShowGroup = true;

            refTrace.CurrGroup = args._gn;
            refTrace.GetGroup(args._gn).isShow = true;
            refTrace.GetGroup(args._gn).currIndex = args._currIndex;
            
            btnCapture.Enabled = true;
            BtnDeleteEnabled = refTrace.GetGroup(args._gn).CurrTraceIsValid;

            if (refTrace.GetGroup(args._gn).CurrTraceIsValid) {
                refTrace.GetGroup(args._gn).isNeedtoUpdate = true;
                audioAnalysis.RunOnceDisplay();
            } else {
                refTrace.GetGroup(args._gn).ClearGraphicData();
                audioAnalysis.DoUpdateDisplay();
            }
        }

        /// <summary>
        /// Shared click handler for capture and delete.
        /// </summary>
        public void buttonTrace_Click(object sender, EventArgs e) {
            if (sender.Equals(btnCapture)){
                CaptureTrace();
            }else if(sender.Equals(btnDelete)){
                DeleteTrace();
            }
        }

        /// <summary>
        /// Captures into the current group only when that group is shown. With both channels on the
        /// spectrum graph, the user picks a channel in a dialog, and choosing none aborts.
        /// Otherwise the displayed channel is used, left by default. Transfer mode captures without
        /// a channel.
        /// </summary>
        private void CaptureTrace() {
            if (audioAnalysis.rtaMode == RTAMode.Spectrum) {
                if (refTrace.GetCurrGroup().isShow) {
                    AudioChannel ch = AudioChannel.LeftCh;
                    if (AudioAnalysis.audioParam.spectrumMap == SpectrumMap.DoubleCh) {
                        FormSelectChannel f = new FormSelectChannel(btnCapture);

                        SelectChannel result = f.ShowDialog();
                        if (result == SelectChannel.LeftCh)
                            ch = AudioChannel.LeftCh;
                        else if (result == SelectChannel.RightCh)
                            ch = AudioChannel.RightCh;
                        else if (result == SelectChannel.None)
                            return;
                    } else {
                        if (AudioAnalysis.audioParam.spectrumMap == SpectrumMap.RightCh) {
                            ch = AudioChannel.RightCh;
                        }
                    }

                    audioAnalysis.CaptureSpectrum(refTrace.CurrGroup, ch);
                    GetGroup(refTrace.CurrGroup).UpdateCurrTrace(true);
                    BtnDeleteEnabled = true;
                }
            } else {
                if (refTrace.GetCurrGroup().isShow) {
                    audioAnalysis.CaptureTransfer(refTrace.CurrGroup);
                    GetGroup(refTrace.CurrGroup).UpdateCurrTrace(true);
                    BtnDeleteEnabled = true;
                }
            }
        }

        /// <summary>
        /// Erases the current slot, marks its panel empty, blanks the comment and redraws.
        /// </summary>
        private void DeleteTrace() {
            audioAnalysis.EraseTrace(refTrace.CurrGroup);
            GetGroup(refTrace.CurrGroup).UpdateCurrTrace(false);

            BtnDeleteEnabled = false;
            audioAnalysis.DoUpdateDisplay();
        }

        /// <summary>
        /// Enabling also loads the current trace's comment when that trace is valid; disabling
        /// blanks the box. The text goes through UpdateTraceComment so it is not written back into
        /// the trace.
        /// </summary>
        private bool BtnDeleteEnabled {
            set {
                this.btnDelete.Enabled = value;
                this.txtTraceComment.Enabled = value;
                if (value) {
                    if(refTrace.GetCurrGroup().GetCurrTrace().isValid){
                        UpdateTraceComment(refTrace.GetCurrGroup().GetCurrTrace().comment);
                    }
                } else {
                    UpdateTraceComment(string.Empty);
                }
            }
        }

        /// <summary>
        /// TextChanged is detached while the text is set, so a programmatic update is not stored as
        /// the trace's comment.
        /// </summary>
        private void UpdateTraceComment(string comment) {
            txtTraceComment.TextChanged -= new EventHandler(txtTraceComment_TextChanged);
            this.txtTraceComment.Text = comment;
            txtTraceComment.TextChanged += new EventHandler(txtTraceComment_TextChanged);
        }

        /// <summary>
        /// User edits are kept only on a valid current trace.
        /// </summary>
        private void txtTraceComment_TextChanged(object sender, EventArgs e) {
            if (refTrace.GetCurrGroup().GetCurrTrace().isValid) {
                refTrace.GetCurrGroup().GetCurrTrace().comment = txtTraceComment.Text;
            }
        }

        /// <summary>
        /// The EQ view is used only when the RTA switch is off and no reference traces are shown.
        /// Otherwise the view follows the spectrum or transfer mode.
        /// </summary>
        private void UpdateEQPanelMode() {
            if (audioAnalysis.rtaMode == RTAMode.Spectrum) {
                if (chkRTASwitch.Checked || refTrace.isShowRefTrace) {
                    EQPanel.displayMode = DisplayMode.RTA_SPECTRUM;
                } else {
                    EQPanel.displayMode = DisplayMode.EQ;
                }
            } else {
                if (chkRTASwitch.Checked || refTrace.isShowRefTrace) {
                    EQPanel.displayMode = DisplayMode.RTA_TRANSFER;
                } else {
                    EQPanel.displayMode = DisplayMode.EQ;
                }
            }
        }

        /// <summary>
        /// The update flag is always set. A one-off display pass runs unless the analysis is
        /// running and unpaused.
        /// </summary>
        private void DoShowRefTrace() {
            if (audioAnalysis.isON) {
                if (audioAnalysis.isPause) {
                    audioAnalysis.SetUpdateRefTrace();
                    audioAnalysis.RunOnceDisplay();
                } else {
                    audioAnalysis.SetUpdateRefTrace();
                }
            } else {
                audioAnalysis.SetUpdateRefTrace();
                audioAnalysis.RunOnceDisplay();
            }
        }

        private void DoHideRefTrace() {
            audioAnalysis.DoUpdateDisplay();
        }

        /// <summary>
        /// For FFT size, the mode decides which stored size changes. Spectrum restarts the
        /// generator. In transfer mode, FPPO forces output index 0 and locks the combo; when that
        /// index actually changes, cmb_SelectedIndexChanged saves and restarts the output. Any size
        /// change restarts capture while the switch is on.
        /// </summary>
        private void cmb_SelectedValueChanged(object sender, EventArgs e) {
            if (sender.Equals(cmbFFTSize)) {
                if (cmbFFTSize.SelectedValue == null) return;
                if (AudioAnalysis.audioParam.rtaMode == RTAMode.Spectrum) {
                    AudioAnalysis.audioParam.sp_fftSize = (FFTSize)cmbFFTSize.SelectedValue;
                    ReOutputSignal();
                } else {
                    AudioAnalysis.audioParam.tf_fftSize = (FFTSize)cmbFFTSize.SelectedValue;
                    if (AudioAnalysis.audioParam.tf_fftSize == FFTSize.FPPO) {
                        cmbOutputSignal.SelectedIndex = 0;
                        cmbOutputSignal.Enabled = false;
                    } else {
                        cmbOutputSignal.Enabled = true;
                        ReOutputSignal();
                    }
                }
                if (chkRTASwitch.Checked) {
                    TryStart();
                }
            } else if (sender.Equals(cmbAverage)) {
                if (cmbAverage.SelectedValue != null) {
                    AudioAnalysis.audioParam.rta_average = (Averager.AverageMode)cmbAverage.SelectedValue;
                }
            } else if (sender.Equals(cmbSmooth)) {
                if (cmbSmooth.SelectedValue != null) {
                    AudioAnalysis.audioParam.tf_smooth = (Smoother.SmoothPoint)cmbSmooth.SelectedValue;
                }
            }
        }

        /// <summary>
        /// Designer component container, released in Dispose.
        /// </summary>
        private IContainer components = null;
        private Label labelSamplingRate;
        private Label labelWaveIn;
        private Label labelWindowFunction;
        private Label labelSpectrumGraph;
        private Label labelSamplingSize;
        private lmComboBox cmbWaveInDevice;
        private lmComboBox cmbWindowFunction;
        private lmComboBox cmbFFTSize;
        private lmComboBox cmbSamplingRate;
        private Label labelSamplingAccuracy;
        private Panel panel1;
        private ProgressBar progressBarMeasDelay;
        private Label labelMeasDelayResult;
        private Label labelDelay;
        private Label labelWaveOut;
        private lmComboBox cmbWaveOutDevice;
        private UpDownBox udbSignalLevel;
        private lmHSlider lmHSliderMagOffset;
        private lmHSlider lmHSliderDelay;
        private lmPanelWithLabel panelDevice;
        private lmPanelWithLabel panelRTAParams;
        private lmPanelWithLabel panelDelay;
        private Label labelFreqResp;
        private lmPanelWithLabel panelLevel;
        private Label labelRightChLevel;
        private Label labelLeftChLevel;
        private lmPanelWithLabel panelSignalGenerator;
        private SignalLevelPanel signalLevelPanel;
        private lmButton buttonDelay;
        private lmButton buttonDeclineMeasResult;
        private lmButton buttonApplyMeasResult;
        private DelayBox MeasDelayBox;
        private DelayBox CurrDelayBox;
        private ChkBox chkOutputSignal;
        private Label labelSignalType;
        private Panel panelRTASelect;
        private RdoBox rdoBoxTransfer;
        private RdoBox rdoBoxSpectrum;
        private ChkBox chkRTASwitch;
        private ChkBox chkBoxPause;
        private BtnBase btnRefreshInputDevice;
        private BtnBase btnRefreshOutputDevice;
        private Label labelMagOffset;
        private ROTextBox txtMagOffset;
        private Panel panel4;
        private Panel panel3;
        private RdoBox rdoRightCh;
        private RdoBox rdoLeftCh;
        private RdoBox rdoDoubleCh;
        private RdoBox rdoPhaseResp;
        private RdoBox rdoAmpAndPhaseResp;
        private RdoBox rdoAmpResp;
        private RdoBox rdo24Bit;
        private RdoBox rdo16Bit;
        private lmComboBox cmbScale;
        private Label labelScale;
        private lmPanelWithLabel panelRefTrace;
        private ChkBox chkBoxRefTrace;
        private lmButton btnDelete;
        private lmButton btnCapture;
        private TraceGroup traceGroupB;
        private TraceGroup traceGroupA;
        private TraceGroup traceGroupC;
        private TraceGroup traceGroupE;
        private TraceGroup traceGroupD;
        private Panel panelCapture;
        private lmComboBox cmbOutputSignal;
        private Label labelSignalLevel;
        private TextBox txtTraceComment;
        private Panel panelSPParam;
        private Panel panelTFParam;
        private lmComboBox cmbSmooth;
        private Label labelSmooth;
        private lmComboBox cmbAverage;
        private Label labelAverage;

        /// <summary>
        /// Disposes the designer components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It builds and positions every control and wires the handlers that
        /// RegisterEvents does not attach, including Load and FormClosing.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormAudioAnalysisSetting));
            this.panelRTASelect = new Panel();
            this.panelRefTrace = new lmPanelWithLabel();
            this.txtTraceComment = new TextBox();
            this.panelCapture = new Panel();
            this.btnCapture = new lmButton();
            this.traceGroupC = new TraceGroup();
            this.traceGroupE = new TraceGroup();
            this.traceGroupD = new TraceGroup();
            this.traceGroupA = new TraceGroup();
            this.traceGroupB = new TraceGroup();
            this.chkBoxRefTrace = new ChkBox();
            this.btnDelete = new lmButton();
            this.chkBoxPause = new ChkBox();
            this.chkRTASwitch = new ChkBox();
            this.rdoBoxTransfer = new RdoBox();
            this.rdoBoxSpectrum = new RdoBox();
            this.panelSignalGenerator = new lmPanelWithLabel();
            this.labelSignalLevel = new Label();
            this.labelSignalType = new Label();
            this.chkOutputSignal = new ChkBox();
            this.udbSignalLevel = new UpDownBox();
            this.cmbOutputSignal = new lmComboBox();
            this.panelLevel = new lmPanelWithLabel();
            this.signalLevelPanel = new SignalLevelPanel();
            this.labelRightChLevel = new Label();
            this.labelLeftChLevel = new Label();
            this.panelDelay = new lmPanelWithLabel();
            this.CurrDelayBox = new DelayBox();
            this.MeasDelayBox = new DelayBox();
            this.buttonDeclineMeasResult = new lmButton();
            this.buttonApplyMeasResult = new lmButton();
            this.buttonDelay = new lmButton();
            this.progressBarMeasDelay = new ProgressBar();
            this.labelMeasDelayResult = new Label();
            this.labelDelay = new Label();
            this.lmHSliderDelay = new lmHSlider();
            this.panelRTAParams = new lmPanelWithLabel();
            this.panelTFParam = new Panel();
            this.lmHSliderMagOffset = new lmHSlider();
            this.panel4 = new Panel();
            this.rdoPhaseResp = new RdoBox();
            this.rdoAmpAndPhaseResp = new RdoBox();
            this.rdoAmpResp = new RdoBox();
            this.labelMagOffset = new Label();
            this.labelFreqResp = new Label();
            this.txtMagOffset = new ROTextBox();
            this.panelSPParam = new Panel();
            this.labelScale = new Label();
            this.labelSpectrumGraph = new Label();
            this.panel3 = new Panel();
            this.rdoRightCh = new RdoBox();
            this.rdoDoubleCh = new RdoBox();
            this.rdoLeftCh = new RdoBox();
            this.cmbScale = new lmComboBox();
            this.cmbWindowFunction = new lmComboBox();
            this.labelWindowFunction = new Label();
            this.cmbSmooth = new lmComboBox();
            this.labelSmooth = new Label();
            this.cmbAverage = new lmComboBox();
            this.labelAverage = new Label();
            this.cmbFFTSize = new lmComboBox();
            this.labelSamplingSize = new Label();
            this.panelDevice = new lmPanelWithLabel();
            this.btnRefreshOutputDevice = new BtnBase();
            this.btnRefreshInputDevice = new BtnBase();
            this.cmbWaveInDevice = new lmComboBox();
            this.labelWaveIn = new Label();
            this.panel1 = new Panel();
            this.rdo24Bit = new RdoBox();
            this.rdo16Bit = new RdoBox();
            this.cmbSamplingRate = new lmComboBox();
            this.cmbWaveOutDevice = new lmComboBox();
            this.labelWaveOut = new Label();
            this.labelSamplingRate = new Label();
            this.labelSamplingAccuracy = new Label();
            this.panelRTASelect.SuspendLayout();
            this.panelRefTrace.SuspendLayout();
            this.panelCapture.SuspendLayout();
            this.panelSignalGenerator.SuspendLayout();
            this.panelLevel.SuspendLayout();
            this.panelDelay.SuspendLayout();
            this.panelRTAParams.SuspendLayout();
            this.panelTFParam.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panelSPParam.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelDevice.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelRTASelect
            // 
            this.panelRTASelect.Controls.Add(this.rdoBoxTransfer);
            this.panelRTASelect.Controls.Add(this.rdoBoxSpectrum);
            this.panelRTASelect.Location = new Point(726, 9);
            this.panelRTASelect.Name = "panelRTASelect";
            this.panelRTASelect.Size = new Size(354, 46);
            this.panelRTASelect.TabIndex = 22;
            // 
            // panelRefTrace
            // 
            this.panelRefTrace.Controls.Add(this.txtTraceComment);
            this.panelRefTrace.Controls.Add(this.panelCapture);
            this.panelRefTrace.Controls.Add(this.traceGroupC);
            this.panelRefTrace.Controls.Add(this.traceGroupE);
            this.panelRefTrace.Controls.Add(this.traceGroupD);
            this.panelRefTrace.Controls.Add(this.traceGroupA);
            this.panelRefTrace.Controls.Add(this.traceGroupB);
            this.panelRefTrace.Controls.Add(this.chkBoxRefTrace);
            this.panelRefTrace.Controls.Add(this.btnDelete);
            this.panelRefTrace.LabelLayout = lmLabelLayout.TopLeft;
            this.panelRefTrace.Location = new Point(15, 398);
            this.panelRefTrace.Name = "panelRefTrace";
            this.panelRefTrace.Size = new Size(1065, 76);
            this.panelRefTrace.TabIndex = 25;
            this.panelRefTrace.Text = "参考曲线";
            // 
            // txtTraceComment
            // 
            this.txtTraceComment.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtTraceComment.Location = new Point(900, 8);
            this.txtTraceComment.Name = "txtTraceComment";
            this.txtTraceComment.Size = new Size(155, 26);
            this.txtTraceComment.TabIndex = 19;
            this.txtTraceComment.TextChanged += new EventHandler(this.txtTraceComment_TextChanged);
            // 
            // panelCapture
            // 
            this.panelCapture.Controls.Add(this.btnCapture);
            this.panelCapture.Enabled = false;
            this.panelCapture.Location = new Point(892, 39);
            this.panelCapture.Margin = new Padding(0);
            this.panelCapture.Name = "panelCapture";
            this.panelCapture.Size = new Size(87, 28);
            this.panelCapture.TabIndex = 18;
            // 
            // btnCapture
            // 
            this.btnCapture.CornerRadius = 3;
            this.btnCapture.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.btnCapture.Image = null;
            this.btnCapture.Location = new Point(8, 1);
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.Size = new Size(74, 26);
            this.btnCapture.TabIndex = 14;
            this.btnCapture.Text = "Capture";
            this.btnCapture.UseVisualStyleBackColor = true;
            this.btnCapture.Click += new EventHandler(this.buttonTrace_Click);
            // 
            // traceGroupC
            // 
            this.traceGroupC.BackColor = Color.Transparent;
            this.traceGroupC.group = RefTraceGroupNum.GroupC;
            this.traceGroupC.isActive = false;
            this.traceGroupC.isShowGroup = false;
            this.traceGroupC.Location = new Point(415, 37);
            this.traceGroupC.Margin = new Padding(48, 24, 48, 24);
            this.traceGroupC.Name = "traceGroupC";
            this.traceGroupC.Size = new Size(153, 36);
            this.traceGroupC.TabIndex = 17;
            // 
            // traceGroupE
            // 
            this.traceGroupE.BackColor = Color.Transparent;
            this.traceGroupE.group = RefTraceGroupNum.GroupE;
            this.traceGroupE.isActive = false;
            this.traceGroupE.isShowGroup = false;
            this.traceGroupE.Location = new Point(732, 37);
            this.traceGroupE.Margin = new Padding(48, 24, 48, 24);
            this.traceGroupE.Name = "traceGroupE";
            this.traceGroupE.Size = new Size(153, 36);
            this.traceGroupE.TabIndex = 16;
            // 
            // traceGroupD
            // 
            this.traceGroupD.BackColor = Color.Transparent;
            this.traceGroupD.group = RefTraceGroupNum.GroupD;
            this.traceGroupD.isActive = false;
            this.traceGroupD.isShowGroup = false;
            this.traceGroupD.Location = new Point(574, 37);
            this.traceGroupD.Margin = new Padding(48, 24, 48, 24);
            this.traceGroupD.Name = "traceGroupD";
            this.traceGroupD.Size = new Size(153, 36);
            this.traceGroupD.TabIndex = 16;
            // 
            // traceGroupA
            // 
            this.traceGroupA.BackColor = Color.Transparent;
            this.traceGroupA.group = RefTraceGroupNum.GroupA;
            this.traceGroupA.isActive = false;
            this.traceGroupA.isShowGroup = false;
            this.traceGroupA.Location = new Point(90, 37);
            this.traceGroupA.Margin = new Padding(48, 24, 48, 24);
            this.traceGroupA.Name = "traceGroupA";
            this.traceGroupA.Size = new Size(153, 36);
            this.traceGroupA.TabIndex = 17;
            // 
            // traceGroupB
            // 
            this.traceGroupB.BackColor = Color.Transparent;
            this.traceGroupB.group = RefTraceGroupNum.GroupB;
            this.traceGroupB.isActive = false;
            this.traceGroupB.isShowGroup = false;
            this.traceGroupB.Location = new Point(250, 37);
            this.traceGroupB.Margin = new Padding(48, 24, 48, 24);
            this.traceGroupB.Name = "traceGroupB";
            this.traceGroupB.Size = new Size(153, 36);
            this.traceGroupB.TabIndex = 16;
            // 
            // chkBoxRefTrace
            // 
            this.chkBoxRefTrace.autoCheck = true;
            this.chkBoxRefTrace.BackColor = Color.Transparent;
            this.chkBoxRefTrace.Checked = false;
            this.chkBoxRefTrace.checkedBack = Properties.Resources.ref_trace_on;
            this.chkBoxRefTrace.CornerRadius = 16;
            this.chkBoxRefTrace.disabledBack = Properties.Resources.ref_trace_disabled;
            this.chkBoxRefTrace.IgnoreDisabled = false;
            this.chkBoxRefTrace.Location = new Point(8, 36);
            this.chkBoxRefTrace.Name = "chkBoxRefTrace";
            this.chkBoxRefTrace.Size = new Size(78, 32);
            this.chkBoxRefTrace.TabIndex = 14;
            this.chkBoxRefTrace.textAlign = TextAlign.Middle;
            this.chkBoxRefTrace.uncheckedBack = Properties.Resources.ref_trace_off;
            // 
            // btnDelete
            // 
            this.btnDelete.CornerRadius = 3;
            this.btnDelete.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.btnDelete.Image = null;
            this.btnDelete.Location = new Point(982, 39);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(74, 26);
            this.btnDelete.TabIndex = 14;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.buttonTrace_Click);
            // 
            // chkBoxPause
            // 
            this.chkBoxPause.autoCheck = true;
            this.chkBoxPause.BackColor = Color.Transparent;
            this.chkBoxPause.Checked = false;
            this.chkBoxPause.checkedBack = Properties.Resources.pause_checked;
            this.chkBoxPause.CornerRadius = 20;
            this.chkBoxPause.disabledBack = Properties.Resources.pause_disabled;
            this.chkBoxPause.IgnoreDisabled = false;
            this.chkBoxPause.Location = new Point(647, 7);
            this.chkBoxPause.Name = "chkBoxPause";
            this.chkBoxPause.Size = new Size(48, 48);
            this.chkBoxPause.TabIndex = 23;
            this.chkBoxPause.textAlign = TextAlign.Middle;
            this.chkBoxPause.uncheckedBack = Properties.Resources.pause_normal;
            // 
            // chkRTASwitch
            // 
            this.chkRTASwitch.autoCheck = true;
            this.chkRTASwitch.BackColor = Color.Transparent;
            this.chkRTASwitch.Checked = false;
            this.chkRTASwitch.checkedBack = Properties.Resources.power_off;
            this.chkRTASwitch.CornerRadius = 20;
            this.chkRTASwitch.disabledBack = null;
            this.chkRTASwitch.IgnoreDisabled = false;
            this.chkRTASwitch.Location = new Point(572, 7);
            this.chkRTASwitch.Name = "chkRTASwitch";
            this.chkRTASwitch.Size = new Size(48, 48);
            this.chkRTASwitch.TabIndex = 23;
            this.chkRTASwitch.textAlign = TextAlign.Middle;
            this.chkRTASwitch.uncheckedBack = Properties.Resources.power_on;
            // 
            // rdoBoxTransfer
            // 
            this.rdoBoxTransfer.autoCheck = true;
            this.rdoBoxTransfer.BackColor = Color.Transparent;
            this.rdoBoxTransfer.Checked = false;
            this.rdoBoxTransfer.checkedBack = Properties.Resources.green_back;
            this.rdoBoxTransfer.CornerRadius = 15;
            this.rdoBoxTransfer.disabledBack = null;
            this.rdoBoxTransfer.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.rdoBoxTransfer.IgnoreDisabled = false;
            this.rdoBoxTransfer.Location = new Point(184, 6);
            this.rdoBoxTransfer.Name = "rdoBoxTransfer";
            this.rdoBoxTransfer.Size = new Size(160, 36);
            this.rdoBoxTransfer.TabIndex = 0;
            this.rdoBoxTransfer.Text = "传递函数";
            this.rdoBoxTransfer.textAlign = TextAlign.Middle;
            this.rdoBoxTransfer.uncheckedBack = Properties.Resources.gray_back;
            // 
            // rdoBoxSpectrum
            // 
            this.rdoBoxSpectrum.autoCheck = true;
            this.rdoBoxSpectrum.BackColor = Color.Transparent;
            this.rdoBoxSpectrum.Checked = false;
            this.rdoBoxSpectrum.checkedBack = Properties.Resources.green_back;
            this.rdoBoxSpectrum.CornerRadius = 15;
            this.rdoBoxSpectrum.disabledBack = null;
            this.rdoBoxSpectrum.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.rdoBoxSpectrum.IgnoreDisabled = false;
            this.rdoBoxSpectrum.Location = new Point(12, 6);
            this.rdoBoxSpectrum.Name = "rdoBoxSpectrum";
            this.rdoBoxSpectrum.Size = new Size(160, 36);
            this.rdoBoxSpectrum.TabIndex = 0;
            this.rdoBoxSpectrum.Text = "频谱";
            this.rdoBoxSpectrum.textAlign = TextAlign.Middle;
            this.rdoBoxSpectrum.uncheckedBack = Properties.Resources.gray_back;
            // 
            // panelSignalGenerator
            // 
            this.panelSignalGenerator.Controls.Add(this.labelSignalLevel);
            this.panelSignalGenerator.Controls.Add(this.labelSignalType);
            this.panelSignalGenerator.Controls.Add(this.chkOutputSignal);
            this.panelSignalGenerator.Controls.Add(this.udbSignalLevel);
            this.panelSignalGenerator.Controls.Add(this.cmbOutputSignal);
            this.panelSignalGenerator.LabelLayout = lmLabelLayout.TopLeft;
            this.panelSignalGenerator.Location = new Point(557, 312);
            this.panelSignalGenerator.Name = "panelSignalGenerator";
            this.panelSignalGenerator.Size = new Size(523, 76);
            this.panelSignalGenerator.TabIndex = 21;
            this.panelSignalGenerator.Text = "信号发生器";
            // 
            // labelSignalLevel
            // 
            this.labelSignalLevel.AutoSize = true;
            this.labelSignalLevel.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.labelSignalLevel.Location = new Point(347, 43);
            this.labelSignalLevel.Name = "labelSignalLevel";
            this.labelSignalLevel.Size = new Size(51, 20);
            this.labelSignalLevel.TabIndex = 15;
            this.labelSignalLevel.Text = "Level:";
            // 
            // labelSignalType
            // 
            this.labelSignalType.AutoSize = true;
            this.labelSignalType.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.labelSignalType.Location = new Point(128, 43);
            this.labelSignalType.Name = "labelSignalType";
            this.labelSignalType.Size = new Size(57, 20);
            this.labelSignalType.TabIndex = 15;
            this.labelSignalType.Text = "Signal:";
            // 
            // chkOutputSignal
            // 
            this.chkOutputSignal.autoCheck = true;
            this.chkOutputSignal.BackColor = Color.Transparent;
            this.chkOutputSignal.Checked = false;
            this.chkOutputSignal.checkedBack = Properties.Resources.on;
            this.chkOutputSignal.CornerRadius = 5;
            this.chkOutputSignal.disabledBack = Properties.Resources.off_disabled;
            this.chkOutputSignal.IgnoreDisabled = false;
            this.chkOutputSignal.Location = new Point(27, 28);
            this.chkOutputSignal.Name = "chkOutputSignal";
            this.chkOutputSignal.Size = new Size(88, 40);
            this.chkOutputSignal.TabIndex = 14;
            this.chkOutputSignal.textAlign = TextAlign.Middle;
            this.chkOutputSignal.uncheckedBack = Properties.Resources.off;
            this.chkOutputSignal.CheckedChanged += new EventHandler<EventArgs>(this.chkOutputSignal_CheckedChanged);
            // 
            // udbSignalLevel
            // 
            this.udbSignalLevel.BackColor = Color.White;
            this.udbSignalLevel.currIndex = -1;
            this.udbSignalLevel.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.udbSignalLevel.Location = new Point(418, 38);
            this.udbSignalLevel.Name = "udbSignalLevel";
            this.udbSignalLevel.SelectedIndex = -1;
            this.udbSignalLevel.Size = new Size(88, 27);
            this.udbSignalLevel.TabIndex = 11;
            this.udbSignalLevel.SelectedIndexChanged += new EventHandler<EventArgs>(this.udbSignalLevel_SelectedIndexChanged);
            // 
            // cmbOutputSignal
            // 
            this.cmbOutputSignal.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbOutputSignal.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cmbOutputSignal.FormattingEnabled = true;
            this.cmbOutputSignal.Location = new Point(208, 39);
            this.cmbOutputSignal.Name = "cmbOutputSignal";
            this.cmbOutputSignal.Size = new Size(117, 28);
            this.cmbOutputSignal.TabIndex = 7;
            // 
            // panelLevel
            // 
            this.panelLevel.Controls.Add(this.signalLevelPanel);
            this.panelLevel.Controls.Add(this.labelRightChLevel);
            this.panelLevel.Controls.Add(this.labelLeftChLevel);
            this.panelLevel.LabelLayout = lmLabelLayout.TopLeft;
            this.panelLevel.Location = new Point(557, 67);
            this.panelLevel.Name = "panelLevel";
            this.panelLevel.Size = new Size(523, 103);
            this.panelLevel.TabIndex = 20;
            this.panelLevel.Text = "信号电平";
            // 
            // signalLevelPanel
            // 
            this.signalLevelPanel.BackColor = Color.Transparent;
            this.signalLevelPanel.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.signalLevelPanel.Location = new Point(172, 23);
            this.signalLevelPanel.Margin = new Padding(2);
            this.signalLevelPanel.Name = "signalLevelPanel";
            this.signalLevelPanel.Size = new Size(339, 72);
            this.signalLevelPanel.TabIndex = 4;
            // 
            // labelRightChLevel
            // 
            this.labelRightChLevel.AutoSize = true;
            this.labelRightChLevel.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.labelRightChLevel.Location = new Point(11, 74);
            this.labelRightChLevel.Name = "labelRightChLevel";
            this.labelRightChLevel.Size = new Size(148, 20);
            this.labelRightChLevel.TabIndex = 3;
            this.labelRightChLevel.Text = "Right Ch(Ref Signal):";
            // 
            // labelLeftChLevel
            // 
            this.labelLeftChLevel.AutoSize = true;
            this.labelLeftChLevel.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.labelLeftChLevel.Location = new Point(12, 31);
            this.labelLeftChLevel.Name = "labelLeftChLevel";
            this.labelLeftChLevel.Size = new Size(151, 20);
            this.labelLeftChLevel.TabIndex = 3;
            this.labelLeftChLevel.Text = "Left Ch(Meas Signal):";
            // 
            // panelDelay
            // 
            this.panelDelay.Controls.Add(this.CurrDelayBox);
            this.panelDelay.Controls.Add(this.MeasDelayBox);
            this.panelDelay.Controls.Add(this.buttonDeclineMeasResult);
            this.panelDelay.Controls.Add(this.buttonApplyMeasResult);
            this.panelDelay.Controls.Add(this.buttonDelay);
            this.panelDelay.Controls.Add(this.progressBarMeasDelay);
            this.panelDelay.Controls.Add(this.labelMeasDelayResult);
            this.panelDelay.Controls.Add(this.labelDelay);
            this.panelDelay.Controls.Add(this.lmHSliderDelay);
            this.panelDelay.LabelLayout = lmLabelLayout.TopLeft;
            this.panelDelay.Location = new Point(557, 178);
            this.panelDelay.Name = "panelDelay";
            this.panelDelay.Size = new Size(523, 125);
            this.panelDelay.TabIndex = 19;
            this.panelDelay.Text = "延时";
            // 
            // CurrDelayBox
            // 
            this.CurrDelayBox.BackColor = Color.Transparent;
            this.CurrDelayBox.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.CurrDelayBox.Location = new Point(150, 87);
            this.CurrDelayBox.Name = "CurrDelayBox";
            this.CurrDelayBox.Size = new Size(175, 28);
            this.CurrDelayBox.TabIndex = 15;
            this.CurrDelayBox.Text = "delayBox1";
            // 
            // MeasDelayBox
            // 
            this.MeasDelayBox.BackColor = Color.Transparent;
            this.MeasDelayBox.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.MeasDelayBox.Location = new Point(150, 53);
            this.MeasDelayBox.Name = "MeasDelayBox";
            this.MeasDelayBox.Size = new Size(175, 28);
            this.MeasDelayBox.TabIndex = 15;
            this.MeasDelayBox.Text = "delayBox1";
            // 
            // buttonDeclineMeasResult
            // 
            this.buttonDeclineMeasResult.CornerRadius = 3;
            this.buttonDeclineMeasResult.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.buttonDeclineMeasResult.Image = null;
            this.buttonDeclineMeasResult.Location = new Point(427, 54);
            this.buttonDeclineMeasResult.Name = "buttonDeclineMeasResult";
            this.buttonDeclineMeasResult.Size = new Size(79, 24);
            this.buttonDeclineMeasResult.TabIndex = 14;
            this.buttonDeclineMeasResult.Text = "Decline";
            this.buttonDeclineMeasResult.UseVisualStyleBackColor = true;
            this.buttonDeclineMeasResult.Click += new EventHandler(this.buttonDelay_Click);
            // 
            // buttonApplyMeasResult
            // 
            this.buttonApplyMeasResult.CornerRadius = 3;
            this.buttonApplyMeasResult.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.buttonApplyMeasResult.Image = null;
            this.buttonApplyMeasResult.Location = new Point(342, 54);
            this.buttonApplyMeasResult.Name = "buttonApplyMeasResult";
            this.buttonApplyMeasResult.Size = new Size(79, 24);
            this.buttonApplyMeasResult.TabIndex = 14;
            this.buttonApplyMeasResult.Text = "Applay";
            this.buttonApplyMeasResult.UseVisualStyleBackColor = true;
            this.buttonApplyMeasResult.Click += new EventHandler(this.buttonDelay_Click);
            // 
            // buttonDelay
            // 
            this.buttonDelay.CornerRadius = 3;
            this.buttonDelay.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.buttonDelay.Image = null;
            this.buttonDelay.Location = new Point(27, 21);
            this.buttonDelay.Name = "buttonDelay";
            this.buttonDelay.Size = new Size(96, 24);
            this.buttonDelay.TabIndex = 14;
            this.buttonDelay.Text = "Meas Delay";
            this.buttonDelay.UseVisualStyleBackColor = true;
            this.buttonDelay.Click += new EventHandler(this.buttonDelay_Click);
            // 
            // progressBarMeasDelay
            // 
            this.progressBarMeasDelay.Location = new Point(149, 21);
            this.progressBarMeasDelay.MarqueeAnimationSpeed = 0;
            this.progressBarMeasDelay.Name = "progressBarMeasDelay";
            this.progressBarMeasDelay.Size = new Size(176, 24);
            this.progressBarMeasDelay.TabIndex = 7;
            // 
            // labelMeasDelayResult
            // 
            this.labelMeasDelayResult.AutoSize = true;
            this.labelMeasDelayResult.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.labelMeasDelayResult.Location = new Point(46, 66);
            this.labelMeasDelayResult.Name = "labelMeasDelayResult";
            this.labelMeasDelayResult.Size = new Size(82, 17);
            this.labelMeasDelayResult.TabIndex = 8;
            this.labelMeasDelayResult.Text = "Meas Result:";
            // 
            // labelDelay
            // 
            this.labelDelay.AutoSize = true;
            this.labelDelay.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.labelDelay.Location = new Point(82, 94);
            this.labelDelay.Name = "labelDelay";
            this.labelDelay.Size = new Size(43, 17);
            this.labelDelay.TabIndex = 8;
            this.labelDelay.Text = "Delay:";
            // 
            // lmHSliderDelay
            // 
            this.lmHSliderDelay.BackColor = Color.Transparent;
            this.lmHSliderDelay.currIndex = 0;
            this.lmHSliderDelay.LargeChange = 1;
            this.lmHSliderDelay.Location = new Point(337, 94);
            this.lmHSliderDelay.Name = "lmHSliderDelay";
            this.lmHSliderDelay.Orientation = Orientation.Vertical;
            this.lmHSliderDelay.Size = new Size(173, 16);
            this.lmHSliderDelay.TabIndex = 13;
            this.lmHSliderDelay.TickFrequency = 0;
            this.lmHSliderDelay.TickStyle = TickStyle.None;
            this.lmHSliderDelay.Value = 0;
            this.lmHSliderDelay.ValueChanged += new EventHandler<EventArgs>(this.lmHSlider_ValueChanged);
            // 
            // panelRTAParams
            // 
            this.panelRTAParams.Controls.Add(this.panelTFParam);
            this.panelRTAParams.Controls.Add(this.panelSPParam);
            this.panelRTAParams.Controls.Add(this.cmbWindowFunction);
            this.panelRTAParams.Controls.Add(this.labelWindowFunction);
            this.panelRTAParams.Controls.Add(this.cmbSmooth);
            this.panelRTAParams.Controls.Add(this.labelSmooth);
            this.panelRTAParams.Controls.Add(this.cmbAverage);
            this.panelRTAParams.Controls.Add(this.labelAverage);
            this.panelRTAParams.Controls.Add(this.cmbFFTSize);
            this.panelRTAParams.Controls.Add(this.labelSamplingSize);
            this.panelRTAParams.LabelLayout = lmLabelLayout.TopLeft;
            this.panelRTAParams.Location = new Point(15, 171);
            this.panelRTAParams.Name = "panelRTAParams";
            this.panelRTAParams.Size = new Size(529, 217);
            this.panelRTAParams.TabIndex = 18;
            this.panelRTAParams.Text = "实时分析参数";
            // 
            // panelTFParam
            // 
            this.panelTFParam.Controls.Add(this.lmHSliderMagOffset);
            this.panelTFParam.Controls.Add(this.panel4);
            this.panelTFParam.Controls.Add(this.labelMagOffset);
            this.panelTFParam.Controls.Add(this.labelFreqResp);
            this.panelTFParam.Controls.Add(this.txtMagOffset);
            this.panelTFParam.Location = new Point(8, 121);
            this.panelTFParam.Name = "panelTFParam";
            this.panelTFParam.Size = new Size(518, 87);
            this.panelTFParam.TabIndex = 17;
            this.panelTFParam.Visible = false;
            // 
            // lmHSliderMagOffset
            // 
            this.lmHSliderMagOffset.BackColor = Color.Transparent;
            this.lmHSliderMagOffset.currIndex = 0;
            this.lmHSliderMagOffset.LargeChange = 1;
            this.lmHSliderMagOffset.Location = new Point(131, 17);
            this.lmHSliderMagOffset.Name = "lmHSliderMagOffset";
            this.lmHSliderMagOffset.Orientation = Orientation.Vertical;
            this.lmHSliderMagOffset.Size = new Size(173, 16);
            this.lmHSliderMagOffset.TabIndex = 13;
            this.lmHSliderMagOffset.TickFrequency = 0;
            this.lmHSliderMagOffset.TickStyle = TickStyle.None;
            this.lmHSliderMagOffset.Value = 0;
            this.lmHSliderMagOffset.ValueChanged += new EventHandler<EventArgs>(this.lmHSlider_ValueChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.rdoPhaseResp);
            this.panel4.Controls.Add(this.rdoAmpAndPhaseResp);
            this.panel4.Controls.Add(this.rdoAmpResp);
            this.panel4.Location = new Point(134, 47);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(381, 32);
            this.panel4.TabIndex = 16;
            // 
            // rdoPhaseResp
            // 
            this.rdoPhaseResp.autoCheck = true;
            this.rdoPhaseResp.BackColor = Color.Transparent;
            this.rdoPhaseResp.Checked = false;
            this.rdoPhaseResp.checkedBack = Properties.Resources.rdo_back_checked;
            this.rdoPhaseResp.CornerRadius = 5;
            this.rdoPhaseResp.disabledBack = null;
            this.rdoPhaseResp.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.rdoPhaseResp.IgnoreDisabled = false;
            this.rdoPhaseResp.Location = new Point(290, 1);
            this.rdoPhaseResp.Name = "rdoPhaseResp";
            this.rdoPhaseResp.Size = new Size(89, 30);
            this.rdoPhaseResp.TabIndex = 0;
            this.rdoPhaseResp.Text = "Phase Resp";
            this.rdoPhaseResp.textAlign = TextAlign.Middle;
            this.rdoPhaseResp.uncheckedBack = Properties.Resources.rdo_back_normal;
            this.rdoPhaseResp.CheckedChanged += new EventHandler<EventArgs>(this.rdoGraph_CheckedChanged);
            // 
            // rdoAmpAndPhaseResp
            // 
            this.rdoAmpAndPhaseResp.autoCheck = true;
            this.rdoAmpAndPhaseResp.BackColor = Color.Transparent;
            this.rdoAmpAndPhaseResp.Checked = false;
            this.rdoAmpAndPhaseResp.checkedBack = Properties.Resources.rdo_back_checked;
            this.rdoAmpAndPhaseResp.CornerRadius = 5;
            this.rdoAmpAndPhaseResp.disabledBack = null;
            this.rdoAmpAndPhaseResp.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.rdoAmpAndPhaseResp.IgnoreDisabled = false;
            this.rdoAmpAndPhaseResp.Location = new Point(1, 1);
            this.rdoAmpAndPhaseResp.Name = "rdoAmpAndPhaseResp";
            this.rdoAmpAndPhaseResp.Size = new Size(188, 30);
            this.rdoAmpAndPhaseResp.TabIndex = 0;
            this.rdoAmpAndPhaseResp.Text = "Amp And Phase Resp";
            this.rdoAmpAndPhaseResp.textAlign = TextAlign.Middle;
            this.rdoAmpAndPhaseResp.uncheckedBack = Properties.Resources.rdo_back_normal;
            this.rdoAmpAndPhaseResp.CheckedChanged += new EventHandler<EventArgs>(this.rdoGraph_CheckedChanged);
            // 
            // rdoAmpResp
            // 
            this.rdoAmpResp.autoCheck = true;
            this.rdoAmpResp.BackColor = Color.Transparent;
            this.rdoAmpResp.Checked = false;
            this.rdoAmpResp.checkedBack = Properties.Resources.rdo_back_checked;
            this.rdoAmpResp.CornerRadius = 5;
            this.rdoAmpResp.disabledBack = null;
            this.rdoAmpResp.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.rdoAmpResp.IgnoreDisabled = false;
            this.rdoAmpResp.Location = new Point(195, 1);
            this.rdoAmpResp.Name = "rdoAmpResp";
            this.rdoAmpResp.Size = new Size(89, 30);
            this.rdoAmpResp.TabIndex = 0;
            this.rdoAmpResp.Text = "Amp Resp";
            this.rdoAmpResp.textAlign = TextAlign.Middle;
            this.rdoAmpResp.uncheckedBack = Properties.Resources.rdo_back_normal;
            this.rdoAmpResp.CheckedChanged += new EventHandler<EventArgs>(this.rdoGraph_CheckedChanged);
            // 
            // labelMagOffset
            // 
            this.labelMagOffset.AutoSize = true;
            this.labelMagOffset.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.labelMagOffset.Location = new Point(38, 14);
            this.labelMagOffset.Name = "labelMagOffset";
            this.labelMagOffset.Size = new Size(88, 20);
            this.labelMagOffset.TabIndex = 3;
            this.labelMagOffset.Text = "Amp Offset:";
            // 
            // labelFreqResp
            // 
            this.labelFreqResp.AutoSize = true;
            this.labelFreqResp.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.labelFreqResp.Location = new Point(4, 52);
            this.labelFreqResp.Name = "labelFreqResp";
            this.labelFreqResp.Size = new Size(122, 20);
            this.labelFreqResp.TabIndex = 3;
            this.labelFreqResp.Text = "Freq Resp Graph:";
            // 
            // txtMagOffset
            // 
            this.txtMagOffset.BackColor = Color.White;
            this.txtMagOffset.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtMagOffset.Location = new Point(312, 12);
            this.txtMagOffset.Name = "txtMagOffset";
            this.txtMagOffset.Size = new Size(75, 24);
            this.txtMagOffset.TabIndex = 15;
            // 
            // panelSPParam
            // 
            this.panelSPParam.Controls.Add(this.labelScale);
            this.panelSPParam.Controls.Add(this.labelSpectrumGraph);
            this.panelSPParam.Controls.Add(this.panel3);
            this.panelSPParam.Controls.Add(this.cmbScale);
            this.panelSPParam.Location = new Point(8, 121);
            this.panelSPParam.Name = "panelSPParam";
            this.panelSPParam.Size = new Size(518, 87);
            this.panelSPParam.TabIndex = 18;
            // 
            // labelScale
            // 
            this.labelScale.AutoSize = true;
            this.labelScale.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.labelScale.Location = new Point(79, 14);
            this.labelScale.Name = "labelScale";
            this.labelScale.Size = new Size(47, 20);
            this.labelScale.TabIndex = 3;
            this.labelScale.Text = "Scale:";
            // 
            // labelSpectrumGraph
            // 
            this.labelSpectrumGraph.AutoSize = true;
            this.labelSpectrumGraph.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.labelSpectrumGraph.Location = new Point(9, 55);
            this.labelSpectrumGraph.Name = "labelSpectrumGraph";
            this.labelSpectrumGraph.Size = new Size(121, 20);
            this.labelSpectrumGraph.TabIndex = 3;
            this.labelSpectrumGraph.Text = "Spectrum Graph:";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rdoRightCh);
            this.panel3.Controls.Add(this.rdoDoubleCh);
            this.panel3.Controls.Add(this.rdoLeftCh);
            this.panel3.Location = new Point(133, 50);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(381, 32);
            this.panel3.TabIndex = 16;
            // 
            // rdoRightCh
            // 
            this.rdoRightCh.autoCheck = true;
            this.rdoRightCh.BackColor = Color.Transparent;
            this.rdoRightCh.Checked = false;
            this.rdoRightCh.checkedBack = Properties.Resources.rdo_back_checked;
            this.rdoRightCh.CornerRadius = 5;
            this.rdoRightCh.disabledBack = null;
            this.rdoRightCh.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.rdoRightCh.IgnoreDisabled = false;
            this.rdoRightCh.Location = new Point(275, 1);
            this.rdoRightCh.Name = "rdoRightCh";
            this.rdoRightCh.Size = new Size(104, 30);
            this.rdoRightCh.TabIndex = 0;
            this.rdoRightCh.Text = "Right Ch";
            this.rdoRightCh.textAlign = TextAlign.Middle;
            this.rdoRightCh.uncheckedBack = Properties.Resources.rdo_back_normal;
            this.rdoRightCh.CheckedChanged += new EventHandler<EventArgs>(this.rdoGraph_CheckedChanged);
            // 
            // rdoDoubleCh
            // 
            this.rdoDoubleCh.autoCheck = true;
            this.rdoDoubleCh.BackColor = Color.Transparent;
            this.rdoDoubleCh.Checked = false;
            this.rdoDoubleCh.checkedBack = Properties.Resources.rdo_back_checked;
            this.rdoDoubleCh.CornerRadius = 5;
            this.rdoDoubleCh.disabledBack = null;
            this.rdoDoubleCh.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.rdoDoubleCh.IgnoreDisabled = false;
            this.rdoDoubleCh.Location = new Point(1, 1);
            this.rdoDoubleCh.Name = "rdoDoubleCh";
            this.rdoDoubleCh.Size = new Size(158, 30);
            this.rdoDoubleCh.TabIndex = 0;
            this.rdoDoubleCh.Text = "Left And Rigth Ch";
            this.rdoDoubleCh.textAlign = TextAlign.Middle;
            this.rdoDoubleCh.uncheckedBack = Properties.Resources.rdo_back_normal;
            this.rdoDoubleCh.CheckedChanged += new EventHandler<EventArgs>(this.rdoGraph_CheckedChanged);
            // 
            // rdoLeftCh
            // 
            this.rdoLeftCh.autoCheck = true;
            this.rdoLeftCh.BackColor = Color.Transparent;
            this.rdoLeftCh.Checked = false;
            this.rdoLeftCh.checkedBack = Properties.Resources.rdo_back_checked;
            this.rdoLeftCh.CornerRadius = 5;
            this.rdoLeftCh.disabledBack = null;
            this.rdoLeftCh.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.rdoLeftCh.IgnoreDisabled = false;
            this.rdoLeftCh.Location = new Point(165, 1);
            this.rdoLeftCh.Name = "rdoLeftCh";
            this.rdoLeftCh.Size = new Size(104, 30);
            this.rdoLeftCh.TabIndex = 0;
            this.rdoLeftCh.Text = "Left Ch";
            this.rdoLeftCh.textAlign = TextAlign.Middle;
            this.rdoLeftCh.uncheckedBack = Properties.Resources.rdo_back_normal;
            this.rdoLeftCh.CheckedChanged += new EventHandler<EventArgs>(this.rdoGraph_CheckedChanged);
            // 
            // cmbScale
            // 
            this.cmbScale.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbScale.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cmbScale.FormattingEnabled = true;
            this.cmbScale.Location = new Point(136, 11);
            this.cmbScale.Name = "cmbScale";
            this.cmbScale.Size = new Size(142, 28);
            this.cmbScale.TabIndex = 7;
            // 
            // cmbWindowFunction
            // 
            this.cmbWindowFunction.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbWindowFunction.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cmbWindowFunction.FormattingEnabled = true;
            this.cmbWindowFunction.Location = new Point(144, 56);
            this.cmbWindowFunction.Name = "cmbWindowFunction";
            this.cmbWindowFunction.Size = new Size(189, 28);
            this.cmbWindowFunction.TabIndex = 7;
            // 
            // labelWindowFunction
            // 
            this.labelWindowFunction.AutoSize = true;
            this.labelWindowFunction.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.labelWindowFunction.Location = new Point(3, 60);
            this.labelWindowFunction.Name = "labelWindowFunction";
            this.labelWindowFunction.Size = new Size(131, 20);
            this.labelWindowFunction.TabIndex = 3;
            this.labelWindowFunction.Text = "Window Function:";
            // 
            // cmbSmooth
            // 
            this.cmbSmooth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSmooth.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cmbSmooth.FormattingEnabled = true;
            this.cmbSmooth.Location = new Point(371, 92);
            this.cmbSmooth.Name = "cmbSmooth";
            this.cmbSmooth.Size = new Size(99, 28);
            this.cmbSmooth.TabIndex = 7;
            // 
            // labelSmooth
            // 
            this.labelSmooth.AutoSize = true;
            this.labelSmooth.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.labelSmooth.Location = new Point(289, 96);
            this.labelSmooth.Name = "labelSmooth";
            this.labelSmooth.Size = new Size(73, 20);
            this.labelSmooth.TabIndex = 3;
            this.labelSmooth.Text = "  Smooth:";
            // 
            // cmbAverage
            // 
            this.cmbAverage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAverage.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cmbAverage.FormattingEnabled = true;
            this.cmbAverage.Location = new Point(144, 92);
            this.cmbAverage.Name = "cmbAverage";
            this.cmbAverage.Size = new Size(99, 28);
            this.cmbAverage.TabIndex = 7;
            // 
            // labelAverage
            // 
            this.labelAverage.AutoSize = true;
            this.labelAverage.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.labelAverage.Location = new Point(67, 96);
            this.labelAverage.Name = "labelAverage";
            this.labelAverage.Size = new Size(67, 20);
            this.labelAverage.TabIndex = 3;
            this.labelAverage.Text = "Average:";
            // 
            // cmbFFTSize
            // 
            this.cmbFFTSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFFTSize.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cmbFFTSize.FormattingEnabled = true;
            this.cmbFFTSize.Location = new Point(144, 21);
            this.cmbFFTSize.Name = "cmbFFTSize";
            this.cmbFFTSize.Size = new Size(99, 28);
            this.cmbFFTSize.TabIndex = 7;
            // 
            // labelSamplingSize
            // 
            this.labelSamplingSize.AutoSize = true;
            this.labelSamplingSize.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.labelSamplingSize.Location = new Point(69, 25);
            this.labelSamplingSize.Name = "labelSamplingSize";
            this.labelSamplingSize.Size = new Size(65, 20);
            this.labelSamplingSize.TabIndex = 3;
            this.labelSamplingSize.Text = "FFT Size:";
            // 
            // panelDevice
            // 
            this.panelDevice.Controls.Add(this.btnRefreshOutputDevice);
            this.panelDevice.Controls.Add(this.btnRefreshInputDevice);
            this.panelDevice.Controls.Add(this.cmbWaveInDevice);
            this.panelDevice.Controls.Add(this.labelWaveIn);
            this.panelDevice.Controls.Add(this.panel1);
            this.panelDevice.Controls.Add(this.cmbSamplingRate);
            this.panelDevice.Controls.Add(this.cmbWaveOutDevice);
            this.panelDevice.Controls.Add(this.labelWaveOut);
            this.panelDevice.Controls.Add(this.labelSamplingRate);
            this.panelDevice.Controls.Add(this.labelSamplingAccuracy);
            this.panelDevice.LabelLayout = lmLabelLayout.TopLeft;
            this.panelDevice.Location = new Point(15, 10);
            this.panelDevice.Name = "panelDevice";
            this.panelDevice.Size = new Size(529, 153);
            this.panelDevice.TabIndex = 17;
            this.panelDevice.Text = "音频输入输出设备";
            // 
            // btnRefreshOutputDevice
            // 
            this.btnRefreshOutputDevice.autoCheck = true;
            this.btnRefreshOutputDevice.BackColor = Color.Transparent;
            this.btnRefreshOutputDevice.Checked = false;
            this.btnRefreshOutputDevice.checkedBack = null;
            this.btnRefreshOutputDevice.CornerRadius = 5;
            this.btnRefreshOutputDevice.disabledBack = Properties.Resources.refresh_disabled;
            this.btnRefreshOutputDevice.IgnoreDisabled = false;
            this.btnRefreshOutputDevice.Location = new Point(490, 56);
            this.btnRefreshOutputDevice.Name = "btnRefreshOutputDevice";
            this.btnRefreshOutputDevice.Size = new Size(24, 24);
            this.btnRefreshOutputDevice.TabIndex = 8;
            this.btnRefreshOutputDevice.textAlign = TextAlign.Middle;
            this.btnRefreshOutputDevice.uncheckedBack = Properties.Resources.refresh;
            this.btnRefreshOutputDevice.Click += new EventHandler(this.btnRefreshDevice_Click);
            // 
            // btnRefreshInputDevice
            // 
            this.btnRefreshInputDevice.autoCheck = true;
            this.btnRefreshInputDevice.BackColor = Color.Transparent;
            this.btnRefreshInputDevice.Checked = false;
            this.btnRefreshInputDevice.checkedBack = null;
            this.btnRefreshInputDevice.CornerRadius = 5;
            this.btnRefreshInputDevice.disabledBack = Properties.Resources.refresh_disabled;
            this.btnRefreshInputDevice.IgnoreDisabled = false;
            this.btnRefreshInputDevice.Location = new Point(490, 21);
            this.btnRefreshInputDevice.Name = "btnRefreshInputDevice";
            this.btnRefreshInputDevice.Size = new Size(24, 24);
            this.btnRefreshInputDevice.TabIndex = 8;
            this.btnRefreshInputDevice.textAlign = TextAlign.Middle;
            this.btnRefreshInputDevice.uncheckedBack = Properties.Resources.refresh;
            this.btnRefreshInputDevice.Click += new EventHandler(this.btnRefreshDevice_Click);
            // 
            // cmbWaveInDevice
            // 
            this.cmbWaveInDevice.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbWaveInDevice.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cmbWaveInDevice.FormattingEnabled = true;
            this.cmbWaveInDevice.Location = new Point(181, 19);
            this.cmbWaveInDevice.Name = "cmbWaveInDevice";
            this.cmbWaveInDevice.Size = new Size(302, 28);
            this.cmbWaveInDevice.TabIndex = 7;
            // 
            // labelWaveIn
            // 
            this.labelWaveIn.AutoSize = true;
            this.labelWaveIn.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.labelWaveIn.Location = new Point(20, 22);
            this.labelWaveIn.Name = "labelWaveIn";
            this.labelWaveIn.Size = new Size(142, 20);
            this.labelWaveIn.TabIndex = 3;
            this.labelWaveIn.Text = "Audio Input Device:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdo24Bit);
            this.panel1.Controls.Add(this.rdo16Bit);
            this.panel1.Location = new Point(179, 115);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(324, 32);
            this.panel1.TabIndex = 6;
            // 
            // rdo24Bit
            // 
            this.rdo24Bit.autoCheck = true;
            this.rdo24Bit.BackColor = Color.Transparent;
            this.rdo24Bit.Checked = false;
            this.rdo24Bit.checkedBack = Properties.Resources.rdo_back_checked;
            this.rdo24Bit.CornerRadius = 5;
            this.rdo24Bit.disabledBack = null;
            this.rdo24Bit.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.rdo24Bit.IgnoreDisabled = false;
            this.rdo24Bit.Location = new Point(110, 1);
            this.rdo24Bit.Name = "rdo24Bit";
            this.rdo24Bit.Size = new Size(104, 28);
            this.rdo24Bit.TabIndex = 0;
            this.rdo24Bit.Text = "24 Bit";
            this.rdo24Bit.textAlign = TextAlign.Middle;
            this.rdo24Bit.uncheckedBack = Properties.Resources.rdo_back_normal;
            this.rdo24Bit.CheckedChanged += new EventHandler<EventArgs>(this.rdoAccuracy_CheckedChanged);
            // 
            // rdo16Bit
            // 
            this.rdo16Bit.autoCheck = true;
            this.rdo16Bit.BackColor = Color.Transparent;
            this.rdo16Bit.Checked = false;
            this.rdo16Bit.checkedBack = Properties.Resources.rdo_back_checked;
            this.rdo16Bit.CornerRadius = 5;
            this.rdo16Bit.disabledBack = null;
            this.rdo16Bit.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.rdo16Bit.IgnoreDisabled = false;
            this.rdo16Bit.Location = new Point(0, 1);
            this.rdo16Bit.Name = "rdo16Bit";
            this.rdo16Bit.Size = new Size(104, 28);
            this.rdo16Bit.TabIndex = 0;
            this.rdo16Bit.Text = "16 Bit";
            this.rdo16Bit.textAlign = TextAlign.Middle;
            this.rdo16Bit.uncheckedBack = Properties.Resources.rdo_back_normal;
            this.rdo16Bit.CheckedChanged += new EventHandler<EventArgs>(this.rdoAccuracy_CheckedChanged);
            // 
            // cmbSamplingRate
            // 
            this.cmbSamplingRate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSamplingRate.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cmbSamplingRate.FormattingEnabled = true;
            this.cmbSamplingRate.Location = new Point(181, 85);
            this.cmbSamplingRate.Name = "cmbSamplingRate";
            this.cmbSamplingRate.Size = new Size(99, 28);
            this.cmbSamplingRate.TabIndex = 7;
            // 
            // cmbWaveOutDevice
            // 
            this.cmbWaveOutDevice.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbWaveOutDevice.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cmbWaveOutDevice.FormattingEnabled = true;
            this.cmbWaveOutDevice.Location = new Point(181, 52);
            this.cmbWaveOutDevice.Name = "cmbWaveOutDevice";
            this.cmbWaveOutDevice.Size = new Size(302, 28);
            this.cmbWaveOutDevice.TabIndex = 7;
            // 
            // labelWaveOut
            // 
            this.labelWaveOut.AutoSize = true;
            this.labelWaveOut.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.labelWaveOut.Location = new Point(8, 55);
            this.labelWaveOut.Name = "labelWaveOut";
            this.labelWaveOut.Size = new Size(154, 20);
            this.labelWaveOut.TabIndex = 3;
            this.labelWaveOut.Text = "Audio Output Device:";
            // 
            // labelSamplingRate
            // 
            this.labelSamplingRate.AutoSize = true;
            this.labelSamplingRate.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.labelSamplingRate.Location = new Point(52, 89);
            this.labelSamplingRate.Name = "labelSamplingRate";
            this.labelSamplingRate.Size = new Size(110, 20);
            this.labelSamplingRate.TabIndex = 3;
            this.labelSamplingRate.Text = "Sampling Rate:";
            // 
            // labelSamplingAccuracy
            // 
            this.labelSamplingAccuracy.AutoSize = true;
            this.labelSamplingAccuracy.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.labelSamplingAccuracy.Location = new Point(22, 121);
            this.labelSamplingAccuracy.Name = "labelSamplingAccuracy";
            this.labelSamplingAccuracy.Size = new Size(140, 20);
            this.labelSamplingAccuracy.TabIndex = 3;
            this.labelSamplingAccuracy.Text = "Sampling Accuracy:";
            // 
            // FormAudioAnalysisSetting
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1094, 481);
            this.Controls.Add(this.panelRefTrace);
            this.Controls.Add(this.chkBoxPause);
            this.Controls.Add(this.chkRTASwitch);
            this.Controls.Add(this.panelRTASelect);
            this.Controls.Add(this.panelSignalGenerator);
            this.Controls.Add(this.panelLevel);
            this.Controls.Add(this.panelDelay);
            this.Controls.Add(this.panelRTAParams);
            this.Controls.Add(this.panelDevice);
            this.ForeColor = Color.Black;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAudioAnalysisSetting";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Audio RTA Options";
            this.FormClosing += new FormClosingEventHandler(this.FormMICAudioFFTSetting_FormClosing);
            this.Load += new EventHandler(this.FormMICAudioFFTSetting_Load);
            this.panelRTASelect.ResumeLayout(false);
            this.panelRefTrace.ResumeLayout(false);
            this.panelRefTrace.PerformLayout();
            this.panelCapture.ResumeLayout(false);
            this.panelSignalGenerator.ResumeLayout(false);
            this.panelSignalGenerator.PerformLayout();
            this.panelLevel.ResumeLayout(false);
            this.panelLevel.PerformLayout();
            this.panelDelay.ResumeLayout(false);
            this.panelDelay.PerformLayout();
            this.panelRTAParams.ResumeLayout(false);
            this.panelRTAParams.PerformLayout();
            this.panelTFParam.ResumeLayout(false);
            this.panelTFParam.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panelSPParam.ResumeLayout(false);
            this.panelSPParam.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panelDevice.ResumeLayout(false);
            this.panelDevice.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
