/*
 * Connects a music settings form to the shared music and system modules through input port and
 * gain radio buttons, a high-pass frequency slider, an EQ option bar and a row of per-band EQ
 * controls that it lays out itself. The constructor wires events and binds the slider, and
 * InitUIFormData later copies module state into the controls. UpdateMusic detaches the radio
 * handlers while it sets the buttons, so a refresh does not write the same values back. The HPF
 * slider is kept in step with the EQ panel both ways: hpfFreq_Changed pushes the slider index into
 * filter point 0, and FilterChanged copies a filter point's index back to the slider.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using renbeRen.solvaTor;
using renbeRen.AudioAnalysis;
using renleTec;
using norviNo;

namespace renbeRen
{
    public partial class FormMusic : renbeRen.solvaTor.lmFormBase
    {
        /// <summary>
        /// Both fields are read from the lmModules singleton when the form is created, and every
        /// handler below writes settings into these module objects.
        /// </summary>
        public lmMusicModule musicModule = lmModules.GetInstance().music;
        public lmSystemModule systemModule  = lmModules.GetInstance().system;

        public FormMusic(lmEQPanel panel)
        {
            InitializeComponent();

            Init(panel);

            // EQOption is created by InitializeComponent, so registering its event must come after
            // that call.
            InitEQOption();

            RegisterRdoChangedHandler();

            // Slider positions are indices into this list; the same index is stored as
            // musicModule.hpfFreq and as filter point 0's freqIndex.
            lmSliderFreq.BindingList(lmMusicModule.MUSIC_HPFFreqs);

            lmSliderFreq.RegisterValueChanged(new EventHandler(hpfFreq_Changed));

            _currModuleIndex = (int)musicModule.ModuleIndex;
        }

        private void FormMusic_Load(object sender, EventArgs e)
        {
            LoadLanguage();
            // Focusing the slider makes filter 0 the active filter in the EQ panel, when one is
            // attached.
            lmSliderFreq.GotFocusHandler += new EventHandler(lmSliderFilter_GotFocus);
        }

        public void UpdateEQOption()
        {
            this.EQOption.workMode = this.musicModule.workMode;
            this.EQOption.workSelect = this.musicModule.workSelect;
            this.EQOption.isPass = this.musicModule.isPass;

            // Auto mode always disables the band controls; Manual disables them only while
            // pass-through is on, the same rule SetWorkMode applies.
            if (this.musicModule.workMode == lmWorkMode.Auto)
            {
                this.panelEQs.Enabled = false;
            }
            else
            {
                this.panelEQs.Enabled = !musicModule.isPass;
            }
        }

        /// <summary>
        /// Order matters: the EQ array is read from the module before the base parameter setup uses
        /// it, then the current band is selected. The EQ panel is only rebound while this form is
        /// active.
        /// </summary>
        public override void InitUIFormData()
        {
            this.InitEQs();

            base.InitEQParams();

            this.ActiveEQParam((int)this.musicModule.currEQIndex);

            this.UpdateEQOption();

            if (this.isActive)
            {
                this.UpdateEQPanel();
            }

            this.UpdateMusic();

            this.CheckPermissions();

            this.audioRTAPanel.InitUIFromData();
        }

        public void CheckPermissions()
        {
            lmSystemModule sm = lmModules.GetInstance().system;

            // panel2 holds the three gain buttons; the port buttons in panel1 stay enabled for
            // every user level.
            panel2.Enabled = !(sm.user == lmUser.User); // Only the admin could change gain.
        }

        private void rdo_CheckedChanged(Object sender, EventArgs e)
        {
            RadioButton rdo = sender as RadioButton;

            // CheckedChanged fires both for the button losing its check and the one gaining it;
            // only the newly checked one writes, so each switch makes one write.
            if (!rdo.Checked)
            {
                return;
            }

            // A sender matching none of the five buttons changes nothing.
            if (rdo == this.rdoPort1)
            {
                systemModule.musicInputPort = lmMusicInputPort.Port1;
            }
            else if (rdo == this.rdoPort2)
            {
                systemModule.musicInputPort = lmMusicInputPort.Port2;
            }
            else if (rdo == this.rdoGain0)
            {
                systemModule.musicInputGain = lmMusicInputGain.Input0dB;
            }
            else if (rdo == this.rdoGain3)
            {
                systemModule.musicInputGain = lmMusicInputGain.Input3dB;
            }
            else if (rdo == this.rdoGain6)
            {
                systemModule.musicInputGain = lmMusicInputGain.Input6dB;
            }
        }

        private void lmSliderFilter_GotFocus(object sender, EventArgs e)
        {
            if (EQPanel != null)
            {
                EQPanel.ActiveFilter(0);
            }
        }

        private void hpfFreq_Changed(object sender, EventArgs e)
        {
            // The high-pass filter is treated as filter point 0, so it becomes the active filter
            // before its value changes.
            lmSliderFreq.Focused = true;
            this.activeFilterIndex = 0;

            // The module is updated first, then filter point 0 mirrors it, then the EQ panel
            // redraws from those values.
            this.musicModule.hpfFreq = this.lmSliderFreq.currIndex;

            this.musicModule.FilterPoints[0].EQ.freqIndex = this.musicModule.hpfFreq;
            EQPanel.UpdateFilterPoint();
            EQPanel.UpdateDisplay();
        }

        private void RegisterRdoChangedHandler()
        {
            this.rdoPort1.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            this.rdoPort2.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);

            this.rdoGain0.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            this.rdoGain3.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            this.rdoGain6.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
        }

        private void RemoveRdoChangedHandler()
        {
            this.rdoPort1.CheckedChanged -= new System.EventHandler(this.rdo_CheckedChanged);
            this.rdoPort2.CheckedChanged -= new System.EventHandler(this.rdo_CheckedChanged);

            this.rdoGain0.CheckedChanged -= new System.EventHandler(this.rdo_CheckedChanged);
            this.rdoGain3.CheckedChanged -= new System.EventHandler(this.rdo_CheckedChanged);
            this.rdoGain6.CheckedChanged -= new System.EventHandler(this.rdo_CheckedChanged);
        }

        private void UpdateMusic()
        {
            // Handlers are detached so setting Checked from module state does not run
            // rdo_CheckedChanged and write back; removing before re-adding also keeps one
            // subscription per button.
            RemoveRdoChangedHandler();

            // Any port other than Port1 shows as Port2, and any gain other than 0 dB or 3 dB shows
            // as 6 dB.
            if (systemModule.musicInputPort == lmMusicInputPort.Port1)
            {
                this.rdoPort1.Checked = true;
            }
            else
            {
                this.rdoPort2.Checked = true;
            }

            if (systemModule.musicInputGain == lmMusicInputGain.Input0dB)
            {
                this.rdoGain0.Checked = true;
            }
            else if (systemModule.musicInputGain == lmMusicInputGain.Input3dB)
            {
                this.rdoGain3.Checked = true;
            }
            else
            {
                this.rdoGain6.Checked = true;
            }

            RegisterRdoChangedHandler();

            this.lmSliderFreq.currIndex = this.musicModule.hpfFreq;
        }

        public void UpdateEQPanel()
        {
            EQPanel.BindingMusicModule(musicModule);
            EQPanel.ActiveEQ(this.activeEQIndex);
        }

        protected override void InitEQs()
        {
            this.EQNum = this.musicModule.EQCount;
            this.EQs = musicModule.EQs;
        }

        protected override void InitEQParams()
        {
            // One lmEQParam per EQ, placed to the right of the label with a 6 pixel gap and 7
            // pixels higher. With the label at (3, 21) and width 60, band 0 sits at (63, 14) and
            // band 1 at 63 + width + 6.
            this.EQParams = new lmEQParam[this.EQNum];
            for (int i = 0; i < this.EQNum; i++)
            {
                this.EQParams[i] = new lmEQParam();

                Point pt = new Point(lmEQParamLabel.Location.X + lmEQParamLabel.Width + i * (EQParams[i].Width + 6),
                    lmEQParamLabel.Location.Y - 7);

                this.EQParams[i].Location = pt;
                // Names run EQ1 to EQn, one-based.
                this.EQParams[i].Name = "EQ" + (i + 1).ToString();
                this.EQParams[i].TabIndex = 1;
            }

            // InitUIFormData, UpdateUI and ResetEQ call base.InitEQParams directly, so they do not
            // rerun this override that creates and adds the controls.
            this.panelEQs.Controls.AddRange(this.EQParams);

            base.InitEQParams();
        }

        protected override void InitEQOption()
        {
            EQOption.RegisterEvent(new EventHandler(EQOptionChanged));
        }

        public void EQOptionChanged(Object sender, EventArgs e)
        {
            // The option carried by the event picks the action; options not listed in the switch
            // do nothing.
            norviNo.EQOptionEventArgs myEvent = (Object)e as norviNo.EQOptionEventArgs;

            lmEQOptions op = myEvent.option;

            switch (op)
            {
                case lmEQOptions.EQReset:
                    ResetEQ();
                    break;
                case lmEQOptions.EQPass:
                    // The pass state is read from the option bar itself, not from the event.
                    EQPass(EQOption.isPass);
                    break;
                case lmEQOptions.Manual:
                    SetWorkMode(lmWorkMode.Manual);
                    break;
                case lmEQOptions.Auto:
                    SetWorkMode(lmWorkMode.Auto);
                    break;
                case lmEQOptions.Sing:
                    SetWorkSelect(lmWorkSelect.Sing);
                    break;
                case lmEQOptions.Disco:
                    SetWorkSelect(lmWorkSelect.Disco);
                    break;
            }
        }

        private void SetWorkMode(lmWorkMode wm)
        {
            this.musicModule.workMode = wm;

            // Band controls are enabled only in manual mode with pass-through off.
            this.panelEQs.Enabled = !this.musicModule.isAuto && !this.musicModule.isPass;

            this.EQPanel.isAuto = this.musicModule.isAuto;
        }

        private void SetWorkSelect(lmWorkSelect ws)
        {
            this.musicModule.workSelect = ws;

            // After the selection changes, UpdateUI rereads the EQs, pass state and HPF index from
            // the module so the controls show what it now reports.
            this.UpdateUI();
        }

        private void UpdateUI()
        {
            this.InitEQs();

            base.InitEQParams();

            this.EQOption.isPass = this.musicModule.isPass;
            this.lmSliderFreq.currIndex = this.musicModule.hpfFreq;

            this.UpdateEQPanel();
        }

        public void ResetEQ()
        {
            // The module resets first so the parameter controls and the EQ panel redraw from the
            // reset values.
            this.musicModule.Reset();

            base.InitEQParams();

            this.EQPanel.UpdateAllEQ();
        }

        public void EQPass(bool isPass)
        {
            this.musicModule.isPass = isPass;
            this.EQPanel.isEQPass = isPass;

            this.panelEQs.Enabled = !isPass;
        }

        public void UpdateWorkStatus()
        {
            this.InitUIFormData();
        }

        public void LoadLanguage()
        {
            string errorMsg = "";
            // On failure the error text is shown with a localized message; the RTA panel still
            // loads its language either way.
            if (!lmLanguage.LoadLanguage(this, out errorMsg))
            {
                MessageBox.Show(errorMsg + Environment.NewLine + lmResource.GetInstance()._strDict["LoadLanguageFailed"],
                    lmResource.GetInstance()._strDict["LoadLanguage"],
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            this.audioRTAPanel.LoadLanguage();
        }

        public void UpdateFFTStatus()
        {
            this.audioRTAPanel.InitUIFromData();
        }

        public void FilterChanged(Object sender, EventArgs e)
        {
            // The slider and hpfFreq take the frequency index of the filter point in the event;
            // unlike hpfFreq_Changed, the EQ panel is not updated here.
            FilterChangedEventArgs myEvent = (Object)e as FilterChangedEventArgs;

            this.lmSliderFreq.Focused = true;
            this.activeFilterIndex = 0;

            this.lmSliderFreq.currIndex = myEvent._fPoint.EQ.freqIndex;

            this.musicModule.hpfFreq = myEvent._fPoint.EQ.freqIndex;
        }
    }
}
