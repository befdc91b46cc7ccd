/*
 * Starts or stops live spectrum analysis from a sound capture device and opens the analysis
 * settings window, both acting on one shared equalizer panel. The click handler sends each button
 * to its own path. Starting picks the capture device whose description matches the saved one,
 * resumes analysis, saves the device it used and switches the display mode. Stopping suspends
 * analysis and returns the view to EQ. The static EQPanel must be assigned before either button is
 * used.
 */
using System;
using System.Windows.Forms;
using renbeRen.solvaTor;
using renleTec;
using System.Collections.Generic;
using renbeRen.Properties;

namespace renbeRen.AudioAnalysis
{
    public partial class AudioRTAPanel : UserControl
    {
        /// <summary>
        /// Shared by every instance and used on the toggle path without a null check.
        /// </summary>
        public static lmEQPanel EQPanel;

        private AudioAnalysis audioAnalysis = AudioAnalysis.GetInstance();
        private lmResource resource = lmResource.GetInstance();

        public AudioRTAPanel()
        {
            InitializeComponent();
        }

        private void AudioRTAPanel_Load(object sender, EventArgs e)
        {
        }

        public void InitUIFromData()
        {
            LoadLanguage();
        }

        private void btn_Click(object sender, EventArgs e)
        {
            if (sender.Equals(btnRTAON))
            {
                FFTON();
            }
            else if (sender.Equals(btnRTASetting))
            {
                FFTOption();
            }
        }

        private void FFTOption()
        {
            // The settings window is kept in a static field, so its delay, signal-level and
            // progress handlers are registered only when it is first created.
            if (AudioAnalysis.formFFTSetting == null)
            {
                AudioAnalysis.formFFTSetting = new FormAudioAnalysisSetting(EQPanel);
                audioAnalysis._delay.RegisterMeasDelayCompleteHandler(new EventHandler(AudioAnalysis.formFFTSetting.MeasDelayComplete));
                audioAnalysis._audioBuffer.RegisterUpdateSignalLevelUIHandler(new EventHandler(AudioAnalysis.formFFTSetting.UpdateSignalLevelUI));
                audioAnalysis._audioBuffer.RegisterRecvMeasDelayDataProgressHandler(new EventHandler(AudioAnalysis.formFFTSetting.UpdateRecvDataProgressUI));
            }

            AudioAnalysis.formFFTSetting.Activate();
            AudioAnalysis.formFFTSetting.ShowSetting();
        }

        private void FFTON()
        {
            if (!audioAnalysis.isON)
            {
                if (FFTStart())
                {
                    // Analyzer mode shows the RTA view, and every other mode shows the microphone
                    // view.
                    EQPanel.displayMode = audioAnalysis.rtaMode == RTAMode.Spectrum ? DisplayMode.RTA_SPECTRUM : DisplayMode.RTA_TRANSFER;

                    // The label is read back from isON, so it reflects the state Resume actually
                    // left.
                    btnRTAON.Text = audioAnalysis.isON ? FFTOFFState : FFTONState;
                    if (AudioAnalysis.formFFTSetting != null)
                    {
                        AudioAnalysis.formFFTSetting.UpdateRTAState(true);
                    }
                }
            }
            else
            {
                audioAnalysis.Suspend();
                // While a reference trace is shown, the display mode is left unchanged.
                if (!audioAnalysis.refTrace.isShowRefTrace)
                {
                    EQPanel.displayMode = DisplayMode.EQ;
                }

                btnRTAON.Text = audioAnalysis.isON ? FFTOFFState : FFTONState;
                if (AudioAnalysis.formFFTSetting != null)
                {
                    AudioAnalysis.formFFTSetting.UpdateRTAState(false);
                }
            }

            // Both paths end here because the display mode may have changed.
            EQPanel.UpdateAllPointPos();
            EQPanel.UpdateDisplay();
        }

        private bool FFTStart()
        {
            // If analysis is already running, this returns true at once without reopening a
            // device.
            if (!audioAnalysis.isON)
            {
                List<CaptureDevice> CaptureDevices;

                CaptureDevices = DSAudioIn.GetCaptureDevicesInfo();

                if (CaptureDevices.Count > 0)
                {
                    string inputDeviceDescription = AudioAnalysis.audioParam.inputDeviceDescription;
                    int sampleFreq = AudioAnalysis.audioParam.samplingFreq;
                    short sampleAccuracy = AudioAnalysis.audioParam.samplingAccuracy;

                    int devIndex = 0;
                    // Falls back to index 0 when no description is saved or none matches, and if
                    // several match, the last one wins. For example, a saved "Mic B" with devices
                    // [Mic A, Mic B] gives index 1.
                    if (inputDeviceDescription != string.Empty)
                    {
                        for (int i = 0; i < CaptureDevices.Count; i++)
                        {
                            if (CaptureDevices[i].description == inputDeviceDescription)
                            {
                                devIndex = i;
                            }
                        }
                    }

                    audioAnalysis.UpdateParams();

                    CaptureFormat format = new CaptureFormat();
                    format.sampleFreq = sampleFreq;
                    format.sampleAccuracy = sampleAccuracy;

                    if (audioAnalysis.Resume(CaptureDevices[devIndex], format))
                    {
                        // The device is stored and the config file written only after a successful
                        // Resume, so a failed start keeps the earlier saved choice.
                        AudioAnalysis.audioParam.inputDeviceDescription = CaptureDevices[devIndex].description;
                        lmConfig.GetInstance().SaveToConfigFile();

                        return true;
                    }
                }

                // Also reached when no capture device exists.
                return false;
            }

            return true;
        }

        public void LoadLanguage()
        {
            btnRTAON.Text = audioAnalysis.isON ? FFTOFFState : FFTONState;
        }

        /// <summary>
        /// Text comes from the resource dictionary, so LoadLanguage refreshes the label after a
        /// language change.
        /// </summary>
        public string FFTONState
        {
            get { return resource._strDict["RTAON"]; }
        }

        public string FFTOFFState
        {
            get { return resource._strDict["RTAOFF"]; }
        }
    }
}
