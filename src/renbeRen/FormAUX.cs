/*
 * Hosts the editing view for one AUX output module: an embedded 7-band EQ form, two output level
 * views, delay sliders, mute and linkage checkboxes and a work-mode option, all bound to the AUX
 * object passed in. The constructor builds the EQ form and binds the output views. The Load
 * handler embeds the EQ form, attaches the control handlers, then fills the controls and loads
 * translated text. Control events write into the shared module objects from the lmModules
 * singleton, and the Update methods copy those objects back into the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using renleTec;
using renbeRen.solvaTor;
using lmComm;
using norviNo;

namespace renbeRen
{
    public partial class FormAUX : Form
    {
        public solvaTor.lmAUX7BandEQ EQForm;
        /// <summary>
        /// _aux is the module this form edits and is set in the constructor. _aux1 and _aux2 are
        /// the two shared modules, used by the per-AUX delay and mute controls that are shown while
        /// the outputs are linked.
        /// </summary>
        renleTec.lmAUX _aux, _aux1 = lmModules.GetInstance().aux1, _aux2 = lmModules.GetInstance().aux2;
        renleTec.lmMusicModule _music = lmModules.GetInstance().music;
        renleTec.lmSystemModule _system = lmModules.GetInstance().system;
        private EventHandler AUXLinkageChanged;
        public FormAUX(renbeRen.solvaTor.lmEQPanel panel, renleTec.lmAUX aux)
        {
            this.BackColor = solvaTor.SkinManager.CurrentSkin.ThemeColor;
            InitializeComponent();
            _aux = aux;
            EQForm = new solvaTor.lmAUX7BandEQ(panel, aux);
            // A work-select change inside the EQ form refreshes the level parameters of
            // lmOutput11.
            this.EQForm.RegisterWorkSelectChangedHandler(new System.EventHandler(this.WorkSelectChanged));
            this.lmOutput11.BindingOutputBase(aux);
            this.lmOutput21.BindingOutputBase(aux);
        }

        private void FormAUX_Load(object sender, EventArgs e)
        {
            // With TopLevel off, the EQ form can be added as a child control of panel1, where it
            // fills the panel; it still has to be shown explicitly.
            this.EQForm.FormBorderStyle = FormBorderStyle.None;
            this.EQForm.TopLevel = false;
            this.EQForm.Dock = DockStyle.Fill;
            this.panel1.Controls.Add(EQForm);
            this.EQForm.Show();

            this.lmDelay1.lmSliderTime1.RegisterValueChanged(new EventHandler(SliderValueChanged));
            this.lmAUXDelay.lmSliderTime1.RegisterValueChanged(new EventHandler(SliderValueChanged));
            this.lmAUXDelay.lmSliderTime2.RegisterValueChanged(new EventHandler(SliderValueChanged));

            // The four checkboxes share one handler, which tells them apart by sender.
            this.chkMute.CheckedChanged += new EventHandler(checkBox_CheckedChanged);
            this.chkAUX1Mute.RegisterCheckedChangedHandler(new EventHandler(checkBox_CheckedChanged));
            this.chkAUX2Mute.RegisterCheckedChangedHandler(new EventHandler(checkBox_CheckedChanged));
            this.chkLinkage.CheckedChanged += new EventHandler(checkBox_CheckedChanged);
            this.outputOption.RegisterEventHandler(new EventHandler(OptionChanged));
            InitUIFormData();
            LoadLanguage();
        }

        private void OptionChanged(object sender, EventArgs e)
        {
            // Manual and Auto set the music module's work mode, while Sing and Disco set its work
            // selection. Any other option changes nothing but still refreshes the level view.
            EQOptionEventArgs ev = e as EQOptionEventArgs;
            switch (ev.option)
            { 
                case norviNo.lmEQOptions.Manual:
                    _music.workMode = renleTec.lmWorkMode.Manual;
                    break;
                case norviNo.lmEQOptions.Auto:
                    _music.workMode = renleTec.lmWorkMode.Auto;
                    break;
                case norviNo.lmEQOptions.Sing:
                    _music.workSelect = renleTec.lmWorkSelect.Sing;
                    break;
                case norviNo.lmEQOptions.Disco:
                    _music.workSelect = renleTec.lmWorkSelect.Disco;
                    break;
                default:
                    break;
            }
            this.lmOutput11.UpdateLevelParams();
        }

        void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // MUTE
            if (Object.Equals(sender, this.chkMute))
                _aux.mute = chkMute.Checked;
            if (Object.Equals(sender, this.chkAUX1Mute))
                _aux1.mute = chkAUX1Mute.Checked;
            if (Object.Equals(sender, this.chkAUX2Mute))
                _aux2.mute = chkAUX2Mute.Checked;
            if (Object.Equals(sender, this.chkLinkage))
            {
                // Linkage is stored on the lmAUX type rather than on one module, and the layout is
                // refreshed right after so that the linked or single controls appear.
                lmAUX._auxIsLinkage = chkLinkage.Checked;
                UpdateButtonState();
                UpdateAUXUI();
                if (lmAUX._auxIsLinkage)
                {
                    anthor_aux.CopyFromAUX(_aux);
                    lmCommService.GetInstance().WriteAUXModuleData(anthor_aux.ModuleIndex);
                }
                if (AUXLinkageChanged != null)
                {
                    AUXLinkageChanged(this, EventArgs.Empty);
                }
            }
        }

        public void RegisterAUXLinkageChangedHandler(EventHandler handler)
        {
            this.AUXLinkageChanged += handler;
        }

        /// <summary>
        /// The AUX module this form does not edit: aux2 when _aux is the same object as aux1,
        /// otherwise aux1. For example, FormAUX1 gets aux2.
        /// </summary>
        renleTec.lmAUX anthor_aux
        {
            get
            {
                return object.ReferenceEquals(_aux, lmModules.GetInstance().aux1) ?
                    (renleTec.lmAUX)lmModules.GetInstance().aux2 : lmModules.GetInstance().aux1;
            }
        }

        /// <summary>
        /// lmDelay1 drives the delay of the edited module, while the two sliders in lmAUXDelay
        /// drive aux1 and aux2 separately.
        /// </summary>
        private void SliderValueChanged(object sender, EventArgs e)
        {
            lmSliderValueEventArgs sv = e as lmSliderValueEventArgs;
            if (Object.Equals(sender, this.lmDelay1.lmSliderTime1))
                _aux.delay = sv._value;
            if (Object.Equals(sender, this.lmAUXDelay.lmSliderTime1))
                _aux1.delay = sv._value;
            if (Object.Equals(sender, this.lmAUXDelay.lmSliderTime2))
                _aux2.delay = sv._value;
        }

        public void BandingPanel(renbeRen.solvaTor.lmEQPanel panel)
        {
            this.EQForm.BandingPanel(panel);
        }

        public bool isActive
        {
            set
            {
                this.EQForm.isActive = value;
            }
            get
            {
                return this.EQForm.isActive;
            }
        }
        public void InitUIFormData()
        {
            this.EQForm.InitUIFormData();
            this.lmOutput11.InitUIFormData();
            this.lmOutput21.InitUIFormData();
            UpdateButtonState();
            UpdateAUXUI();
            this.audioRTAPanel.InitUIFromData();
        }

        private void UpdateAUXUI()
        {
            this.lmDelay1.lmSliderTime1.currIndex = _aux.delay;
            this.lmAUXDelay.lmSliderTime1.currIndex = _aux1.delay;
            this.lmAUXDelay.lmSliderTime2.currIndex = _aux2.delay;

            this.chkMute.isMute = _aux.mute;
            this.chkAUX1Mute.isMute = _aux1._mute;
            this.chkAUX2Mute.isMute = _aux2._mute;

            this.outputOption.workMode = _music._workMode;
            this.outputOption.workSelect = _music._workSelect;
        }
        private void WorkSelectChanged(object sender, EventArgs e)
        {
            this.lmOutput11.UpdateLevelParams();
        }

        /// <summary>
        /// Refreshes only the parts tied to the work mode, leaving delays, mutes and layout
        /// untouched.
        /// </summary>
        public void UpdateWorkStatus()
        {
            this.lmOutput11.UpdateLevelParams();
            this.EQForm.InitUIFormData();
            this.outputOption.workMode = _music._workMode;
            this.outputOption.workSelect = _music._workSelect;
        }

        /// <summary>
        /// The K100 model hides linkage and the per-AUX controls, and puts the single delay and
        /// mute back at their designer positions. Other models show the linkage box, synced to the
        /// lmModules flag. When linked, the single controls give way to the per-AUX ones; otherwise
        /// the single delay and mute are shown at 324,194 and 385,225.
        /// </summary>
        public void UpdateButtonState()
        {
            if (_system._deviceModel == lmSystemModule.DeviceModel.K100)
            {
                this.lmOutput21.isShowCorner = false;
                this.chkMute.Location = new System.Drawing.Point(422, 217);
                this.lmDelay1.Location = new System.Drawing.Point(324, 184);
                this.chkLinkage.Visible = false;
                this.lmAUXDelay.Visible = false;
                this.chkAUX1Mute.Visible = false;
                this.chkAUX2Mute.Visible = false;
            }
            else
            {
                this.lmOutput21.isShowCorner = true;

                this.chkLinkage.Visible = true;
                this.chkLinkage.isChecked = lmModules.GetInstance().auxIsLinkage;

                if (lmModules.GetInstance().auxIsLinkage)
                {
                    this.chkMute.Visible = false;
                    this.lmDelay1.Visible = false;
                    this.lmAUXDelay.Visible = true;
                    this.chkAUX1Mute.Visible = true;
                    this.chkAUX2Mute.Visible = true;
                }
                else
                {
                    this.lmDelay1.Location = new System.Drawing.Point(324, 194);
                    this.chkMute.Location = new System.Drawing.Point(385, 225);
                    this.lmAUXDelay.Visible = false;
                    this.chkAUX1Mute.Visible = false;
                    this.chkAUX2Mute.Visible = false;
                    this.lmDelay1.Visible = true;
                    this.chkMute.Visible = true;
                }
            }
            
            
        }

        /// <summary>
        /// lmOutput21 reads from this panel and is notified through FilterChanged on every filter
        /// change there.
        /// </summary>
        public void RegisterFilterChangedHandler(lmEQPanel panel)
        {
            this.lmOutput21.BindingEQPanel(panel);
            panel.RegisterFilterChangeEventHandler(
                new EventHandler(lmOutput21.FilterChanged));
        }

        /// <summary>
        /// The form and the EQ form are translated separately. A failure shows the failing text
        /// with a localized message, and loading still goes on to the next form.
        /// </summary>
        public void LoadLanguage()
        {
            string failedStr = "";
            if (!lmLanguage.LoadLanguage(this, out failedStr))
            {
                MessageBox.Show(failedStr + Environment.NewLine + renleTec.lmResource.GetInstance()._strDict["LoadLanguageFailed"],
                    renleTec.lmResource.GetInstance()._strDict["LoadLanguage"],
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (!lmLanguage.LoadLanguage(EQForm, out failedStr))
            {
                MessageBox.Show(failedStr + Environment.NewLine + renleTec.lmResource.GetInstance()._strDict["LoadLanguageFailed"],
                    renleTec.lmResource.GetInstance()._strDict["LoadLanguage"],
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.audioRTAPanel.LoadLanguage();
        }

        public void UpdateFFTStatus()
        {
            this.audioRTAPanel.InitUIFromData();
        }

        public int activeFilterIndex
        {
            get { return this.lmOutput21.activeFilterIndex; }
        }
    }

    /// <summary>
    /// Fixes the form to the shared aux1 module; FormAUX2 does the same for aux2.
    /// </summary>
    public class FormAUX1 : FormAUX
    {
        public FormAUX1(solvaTor.lmEQPanel panel)
            : base(panel, renleTec.lmModules.GetInstance().aux1)
        {
        }
    }

    public class FormAUX2 : FormAUX
    {
        public FormAUX2(solvaTor.lmEQPanel panel)
            : base(panel, renleTec.lmModules.GetInstance().aux2)
        {
        }
    }
}
