using System;
using System.Windows.Forms;
using renleTec;
using renbeRen.solvaTor;
using norviNo;

namespace renbeRen
{
    public partial class FormOutput : Form
    {
        public solvaTor.lmOutput7BandEQ EQForm;
        renleTec.lmOutput _output;
        renleTec.lmMusicModule _music = lmModules.GetInstance().music;
        public FormOutput(renbeRen.solvaTor.lmEQPanel panel, renleTec.lmOutput output)
        {
            this.BackColor = solvaTor.SkinManager.CurrentSkin.ThemeColor;
            InitializeComponent();
            _output = output;
            EQForm = new solvaTor.lmOutput7BandEQ(panel, output);
            this.EQForm.RegisterWorkSelectChangedHandler(new System.EventHandler(this.WorkSelectChanged));
            this.lmOutput11.BindingOutputBase(output);
            this.lmOutput21.BindingOutputBase(output);
        }

        private void FormOutput_Load(object sender, EventArgs e)
        {
            this.EQForm.FormBorderStyle = FormBorderStyle.None;
            this.EQForm.TopLevel = false;
            this.EQForm.Dock = DockStyle.Fill;
            this.panel1.Controls.Add(EQForm);
            this.EQForm.Show();

            this.lmCHDelay1.lmSliderTime1.RegisterValueChanged(new EventHandler(SliderValueChanged));
            this.lmCHDelay1.lmSliderTime2.RegisterValueChanged(new EventHandler(SliderValueChanged));

            this.chkLeftMute.RegisterCheckedChangedHandler(new EventHandler(checkBox_CheckedChanged));
            this.chkRightMute.RegisterCheckedChangedHandler(new EventHandler(checkBox_CheckedChanged));
            this.lmEQLinkage1.RegisterEventHandler(new EventHandler(EQChChanged));
            this.outputOption.RegisterEventHandler(new EventHandler(OptionChanged));
            InitUIFormData();
            LoadLanguage();
        }

        private void OptionChanged(object sender, EventArgs e)
        {
            EQOptionEventArgs ev = e as norviNo.EQOptionEventArgs;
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
            if (Object.Equals(sender, this.chkLeftMute))
                _output.leftChMute = chkLeftMute.Checked;
            if (Object.Equals(sender, this.chkRightMute))
                _output.rightChMute = chkRightMute.Checked;
        }

        private void SliderValueChanged(object sender, EventArgs e)
        {
            lmSliderValueEventArgs sv = e as lmSliderValueEventArgs;
            if (Object.Equals(sender, this.lmCHDelay1.lmSliderTime1))
                _output.leftChDelay = sv._value;
            if (Object.Equals(sender, this.lmCHDelay1.lmSliderTime2))
                _output.rightChDelay = sv._value;
        }

        // 切换EQ声道: 左 / 右 / 左右联动
        private void EQChChanged(object sender, EventArgs e)
        {
            _output.cm = this.lmEQLinkage1.currMode;
            this.EQForm.InitUIFormData();
            this.EQForm.EQPanel.UpdateOutputCh(_output.cm);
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

            this.lmEQLinkage1.currMode = _output.cm;
            this.lmCHDelay1.lmSliderTime1.currIndex = _output.leftChDelay;
            this.lmCHDelay1.lmSliderTime2.currIndex = _output.rightChDelay;
            this.chkLeftMute.isMute = _output.leftChMute;
            this.chkRightMute.isMute = _output.rightChMute;
            this.outputOption.workMode = _music._workMode;
            this.outputOption.workSelect = _music._workSelect;
            this.audioRTAPanel.InitUIFromData();
        }

        private void WorkSelectChanged(object sender, EventArgs e)
        {
            this.lmOutput11.UpdateLevelParams();
        }

        public void UpdateWorkStatus()
        {
            this.lmOutput11.UpdateLevelParams();
            this.EQForm.InitUIFormData();
            this.outputOption.workMode = _music._workMode;
            this.outputOption.workSelect = _music._workSelect;
        }

        public void RegisterFilterChangedHandler(lmEQPanel panel)
        {
            this.lmOutput21.BindingEQPanel(panel);
            panel.RegisterFilterChangeEventHandler(
                new EventHandler(lmOutput21.FilterChanged));
        }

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

    public class FormMainOutput : FormOutput
    {
        public FormMainOutput(solvaTor.lmEQPanel panel)
            : base(panel, renleTec.lmModules.GetInstance().mainOutput)
        {
        }
    }

    public class FormSUROutput : FormOutput
    {
        public FormSUROutput(solvaTor.lmEQPanel panel)
            : base(panel, renleTec.lmModules.GetInstance().surOutput)
        {
        }
    }
}
