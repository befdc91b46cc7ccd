/*
 * Singleton that builds and drives the analysis pipeline: captured audio goes into the buffer, the
 * buffer feeds the _rta stage and the delay measurement, and _rta output goes to the display,
 * which draws on the bound EQ panel. Init must run before any other member, because nearly every
 * member dereferences the components it creates. BindEQPanel connects the panel's coordinate
 * conversions and mouse events. Start, Resume, Suspend and Stop control the worker threads and the
 * capture. Settings are shared through the static audioParam, and reference traces are snapshotted
 * from the display's current results.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;

using renbeRen.solvaTor;

namespace renbeRen.AudioAnalysis
{
    /// <summary>
    /// Analysis Main Class
    /// </summary>
    public class AudioAnalysis
    {
        // singleton object
        private static AudioAnalysis _instance = null;
                
        /// <summary>
        /// Each rate has a display key and a value in Hz. Only the 48 kHz and 96 kHz pairs are put
        /// into sampleFreqDict, so a lookup of 192000 finds no key.
        /// </summary>
        public const string SF48KHz = "48KHz";
        public const int SF48K = 48000;

        public const string SF96KHz = "96KHz";
        public const int SF96K = 96000;

        public const string SF192KHz = "192KHz";
        public const int SF192K = 192000;

        /// <summary>
        /// Shared settings object: Init reads the sampling frequency, delay and maps from it, the
        /// capture methods record it into traces, and the rtaMode setter writes back into it.
        /// </summary>
        public static AudioParams audioParam = new AudioParams();
                
        // Audio Device class
        public DSAudioIn _audioCapture;
     
        public AudioBuffer _audioBuffer;
        public RTA _rta;
        public MeasDelay _delay;
        public Display _display;
        public AudioOut _audioOutput;
        private RTAMode _rtaMode;

        public static Dictionary<string, int> sampleFreqDict = new Dictionary<string, int>();
        public string currDeviceDescription = string.Empty;
        public static FormAudioAnalysisSetting formFFTSetting;
        public int currSampleFreq;

        /// <summary>
        /// Private, so the only instance is the one GetInstance creates.
        /// </summary>
        private AudioAnalysis()
        {          
        
        }

        static AudioAnalysis()
        {
            sampleFreqDict.Add( SF48KHz, SF48K );
            sampleFreqDict.Add( SF96KHz, SF96K );
        }

        /// <summary>
        /// Each call creates new components and registers fresh handlers between them, so any
        /// component references held elsewhere from an earlier call no longer take part in the
        /// pipeline.
        /// </summary>
        public void Init()
        {
                       
            _audioCapture = new DSAudioIn();

            _audioBuffer = new AudioBuffer();     
            _rta = new RTA();
            _delay = new MeasDelay();            
            _display = new Display();
            _audioOutput = new AudioOut();
                       

            // The delay stage gets the sampling frequency through UpdateFs before Init, which also
            // receives the configured delay.
            _audioBuffer.Delay.UpdateFs( AudioAnalysis.audioParam.samplingFreq );
            _audioBuffer.Delay.Init( AudioAnalysis.audioParam.samplingFreq, AudioAnalysis.audioParam.delay );
            

            // The display uses the map objects held in audioParam until UpdateDisplayMap or
            // UpdateFreqRespMap replaces them.
            _display.spectrumMap = audioParam.spectrumMap;
            _display.freqRespMap = audioParam.freqRespMap;                       
                                                 
            RegisterHandler();
                        
                        
        }

        

        /// <summary>
        /// Register data and events
        /// </summary>  
        private void RegisterHandler()
        {
            // Wiring order follows the data path: capture to buffer, buffer to _rta and delay
            // measurement, then _rta to display.
            _audioCapture.RegisterAudioDataHandler( _audioBuffer.RecvAudioDataHandler );           

            _audioBuffer.RegisterAudioDataHandler( _rta.AudioDataHandler );                                  
            _audioBuffer.RegisterMeasDelayHandler( _delay.MeasDelayHandler );

            _rta.RegisterOutputHandler( _display.RTADataHandler );  
                                 
            
        }

       
        private void RemoveHandler()
        {                       
            return;
        }

        /// <summary>
        /// Spectrum data is always drawn. The cursor readout is added only when a panel is bound
        /// and capture is open, and it is drawn in a strip across the panel's full width down to
        /// the top gap.
        /// </summary>
        public void DrawRTAMap( Graphics g )
        {
            g.SmoothingMode = SmoothingMode.None;
            _display.DrawData( g );

            if ( displayPanel != null && this.isON == true )
            {
                Rectangle cursorDataRectangle = new Rectangle( 0, 0, displayPanel.Width, lmEQPanel.gapYTop );
                _display.DrawCursorData( g, cursorDataRectangle );

            }
        }

        private lmEQPanel displayPanel;
        /// <summary>
        /// The panel's conversion methods become the display's delegates, so the display turns dB,
        /// frequency and angle values into panel pixels and panel X positions back into frequency.
        /// The display's output goes to the panel's UpdateRTADisplay. Calling this twice subscribes
        /// the resize and mouse events twice.
        /// </summary>
        public void BindEQPanel( FormMain formMain )
        {
            FormAudioAnalysisSetting.RegisterUpdateStatusHandler( new UpdateStatusHandler(formMain.UpdateFFTStatus) );
            
            lmEQPanel eqPanel = formMain.EQPanel;
            AudioRTAPanel.EQPanel = eqPanel;
            _display.CalcYdB2Panle = new CalcCoorHandler( eqPanel.CalcYdB2Panle );
            _display.CalcXFreq2Panel = new CalcCoorHandler( eqPanel.CalcXFreq2Panel );
            _display.CalcPanelX2Freq = new CalcCoorHandler(eqPanel.CalcPanle2Freq);

            _display.CalcYAngle2Panle = new CalcCoorHandler( eqPanel.CalcYAngle2Panle );

            _display.RegisterDisplayHandler( eqPanel.UpdateRTADisplay );

            // The octave display floor is set to the panel's minimum spectrum gain.
            _display.octave_bottom = lmEQPanel.SPECTRUM_MIN_GAIN;

            eqPanel.Resize += new EventHandler( EQPanel_Resize );

            eqPanel.MouseLeave += new EventHandler( EQPanel_MouseLeave );
            eqPanel.MouseMove += new MouseEventHandler( EQPanel_MouseMove );
            displayPanel = eqPanel;

        }

       

        /// <summary>
        /// Moves the cursor to the mouse X position while capture is open; Y is passed as -1.
        /// </summary>
        void EQPanel_MouseMove( object sender, MouseEventArgs e )
        {
            if ( isON == true && displayPanel != null )
            {
                Int32 p_val = e.X;                
                Int32 p_val_temp = displayPanel.SpectrumRectRight;
               
                
                // Example: with SpectrumRectRight at 700, a mouse X of 750 is treated as 700.
                if ( p_val > p_val_temp  )
                {
                    // 右はみ出して一番大きい周波数に。
                    p_val = p_val_temp;                   
                }

                // When paused, the change is drawn at once by the DisplayOutput call below.
                _display.currCross.Update( true, p_val, -1 );

                if ( isPause == true)
                    _display.DisplayOutput(); // 上の指令だけではUpdateしない。
            }
        }
               

        void EQPanel_MouseLeave( object sender, EventArgs e )
        {
            if ( isON == true && displayPanel != null )
            {
                _display.currCross.Update( false, -1, -1 ); // 負の値を入れて、引かなくてもいいように。
            }
        }

        void EQPanel_Resize( object sender, EventArgs e )
        {
            UpdateMapDisplaySize();
            return;
        }

        #region AudioDevice

        /// <summary>
        /// False before Init too, since _display is still null then.
        /// </summary>
        public bool isON
        {
            get { return this._display != null && this._display.rta_is_open == true; }
        }
        /// <summary>
        /// Do start event's thread
        /// </summary>
        public void Start()
        {
            // The display, delay and _rta stages start before the capture that feeds them.
            _display.Start();                       
            _delay.Start();            
            _rta.Start();
            
            _audioCapture.Start();
            
        }
        /// <summary>
        /// Do stop event's thread
        /// </summary>
        public void Stop()
        {
            // Shutdown order: stop any playback, suspend the capture first and then the stages
            // downstream of it, stop every thread, close the settings form once no capture block
            // can reach it any more, and finally save the reference traces.
            if ( this._audioOutput.isPlaying == true )
            {
                this._audioOutput.StopOutput();
            }
            _audioCapture.SuspendRun();            
            _rta.SuspendRun();              
            _display.SuspendRun();
            
            _display.Stop();
            _rta.Stop();
            _delay.Stop();            
            _audioCapture.Stop();

            if ( formFFTSetting != null )
            {
                formFFTSetting.ForceClose();
            }

            _display.SaveRefTrace();
        }

        
        /// <summary>
        /// Acts only while capture is open, so a second call does nothing. The buffer is reset so
        /// that stale samples are not processed after a later Resume.
        /// </summary>
        public void Suspend()
        {
            if ( _display.rta_is_open == true )
            {
                _audioCapture.StopCapture();
                _audioBuffer.Reset();
                _display.rta_is_open = false;
                this.isPause = false;

            }
            
        }

        /// <summary>
        /// Waits for the display, _rta and capture idle events one after another, up to 100 ms each
        /// (at most about 300 ms in all). The results are ignored, so the method returns even when
        /// a stage is still busy.
        /// </summary>
        public void WaitIdle()
        {
            EventWaitHandle[] idleEvents =
            {
                _display.idleEvent,
                _rta.idleEvent,                
                _audioCapture.idleEvent
            };

            idleEvents[0].WaitOne( 100 );
            idleEvents[1].WaitOne( 100 );
            idleEvents[2].WaitOne( 100 );
           
        }

        /// <summary>
        /// Returns true only when capture was closed and both Init and StartCapture succeed. If
        /// Init succeeds but StartCapture fails, rta_is_open stays false and false is returned. An
        /// already open capture also returns false without changes.
        /// </summary>
        public bool Resume(CaptureDevice device, CaptureFormat format)
        {
            if ( this._display.rta_is_open == false )
            {
                this.isPause = false; // 一時停止機能

                if ( _audioCapture.Init( device, format ) == true )
                {
                   if ( _audioCapture.StartCapture() == true )
                   {
                       this._display.rta_is_open = true;
                       return true;
                   }                         
                }
              
                return false;                
            }
            else
            {
                return false;
            }

               


        }

       

        
        public void UpdateDisplayMap( SpectrumMap spectrum )
        {
            _display.spectrumMap = spectrum;
        }

        public void UpdateFreqRespMap( FreqRespMap freqResp )
        {
            _display.freqRespMap = freqResp;
        }

        /// <summary>
        /// Parameters are pushed through the pipeline in data order: buffer, then _rta, then
        /// display. The delay stage is not updated here.
        /// </summary>
        public void UpdateParams()
        {
            _audioBuffer.UpdateParams();
            _rta.UpdateParams();
            _display.UpdateParams();
        }

        



        /// <summary>
        /// The getter returns the local field, which keeps its default enum value until first set.
        /// The setter copies the mode into audioParam, _rta, the display, its reference traces and,
        /// if one is bound, the panel.
        /// </summary>
        public RTAMode rtaMode
        {
            get { return this._rtaMode; }
            set
            {
                this._rtaMode = value;
                AudioAnalysis.audioParam.rtaMode = this._rtaMode;
                _rta._rtaMode = this._rtaMode;
                _display._rtaMode = this._rtaMode;
                _display.refTrace.rtaMode = this._rtaMode;
                if ( this.displayPanel != null )
                {
                    this.displayPanel.rtaMode = this._rtaMode;
                }
            }
        }

        /// <summary>
        /// After the display size is recomputed, a frame is redrawn even with capture off when
        /// reference traces are shown, after those traces are flagged for redraw. Otherwise a
        /// redraw happens only while capture is open.
        /// </summary>
        public void UpdateMapDisplaySize()
        {
            
            _display.UpdateDisplaySize();

            if (refTrace.isShowRefTrace)
            {
                SetUpdateRefTrace();
                RunOnceDisplay();
            }
            else
            {
                if (this.isON)
                {
                    RunOnceDisplay();
                }
            }
        }

     
        public void RunOnceDisplay()
        {

            _display.RunOnce();
        }

        public void DoUpdateDisplay()
        {
            _display.DisplayOutput();
        }

        /// <summary>
        /// Flags only the groups that are shown and whose current trace is valid. Hidden groups and
        /// empty traces are left unchanged.
        /// </summary>
        public void SetUpdateRefTrace()
        {
            foreach ( RefTraceGroupNum gn in RefTraceBase.all_group)
            {
                if ( refTrace.GetGroup( gn ).isShow == true
                    && refTrace.GetGroup( gn ).GetCurrTrace().isValid == true)
                {
                    refTrace.GetGroup( gn ).isNeedtoUpdate = true;
                }
            }
        }

        /// <summary>
        /// Pause state lives in the buffer, so reading or writing it before Init fails.
        /// </summary>
        public bool isPause
        {
            get { return _audioBuffer.isPause; }
            set { _audioBuffer.isPause = value; }
        }


        /// <summary>
        /// Created lazily on the first call. Later calls return the same object.
        /// </summary>
        public static AudioAnalysis GetInstance()
        {
            if ( _instance == null )
            {
                _instance = new AudioAnalysis();
            }

            return _instance;
        }


        /// <summary>
        /// Reverse lookup by linear search: 96000 gives "96KHz", and any rate not in the
        /// dictionary, such as 44100, gives an empty string.
        /// </summary>
        public static string GetKeyFreqValueFromDict( int freq )
        {
            foreach ( KeyValuePair<string, int> p in sampleFreqDict )
            {
                if ( p.Value == freq )
                {
                    return p.Key;
                }
            }

            return string.Empty;
        }

        #endregion

        // Reference Trace
        public ReferenceTrace refTrace
        {
            // Reference traces belong to the display, so this needs Init to have run.
            get { return this._display.refTrace; }
        }

        /// <summary>
        /// Under the group's data_lock, the chosen channel's current amplitudes go into the group's
        /// current trace, together with the channel, the present settings and the measured delay
        /// time. On the FFT scale the group's point list is set to the display's own list object.
        /// Otherwise the octave bands are passed through Utility.CopyRectArray.
        /// </summary>
        public void CaptureSpectrum( RefTraceGroupNum gn, AudioChannel chan )
        {
            SpectrumGroupTrace g = this.refTrace.GetSpectrumGroup( gn );
            lock ( g.data_lock )
            {
                SpectrumInfo sp = (SpectrumInfo)g.GetCurrTrace();
                if ( chan == AudioChannel.LeftCh ) sp.amp = Utility.CopyArray( this._display.signalAmp.left );
                else sp.amp = Utility.CopyArray( this._display.signalAmp.right );

                sp.chan = chan;
                sp.UpdateFromAudioParam( AudioAnalysis.audioParam );
                sp.delay_time = this._audioBuffer.Delay.time;

                if ( chan == AudioChannel.LeftCh )
                {
                    if ( AudioAnalysis.audioParam.sp_scale == SpectrumScale.Log )
                    {
                        g.pointList = this._display._spectrumLeftChPoint;
                    }          
                    else
                    {
                        g.octaveBands = Utility.CopyRectArray(this._display.leftOctaveBands);
                    }
                }
                else
                {
                    if ( AudioAnalysis.audioParam.sp_scale == SpectrumScale.Log )
                    {
                        g.pointList = this._display._spectrumRightChPoint;
                    }
                    else
                    {
                        g.octaveBands = Utility.CopyRectArray(this._display.rightOctaveBands);
                    }
                }
            }
        }

        /// <summary>
        /// Under the group's data_lock, the current trace takes the response kind from the display.
        /// For the FPPO kind a FreqResp is built over the display's frequencies and its magnitudes
        /// and phases are copied into it. Otherwise a FrequencyResponse of the display's length
        /// gets amp and phase copied in. Settings and delay time are recorded, and the magnitude
        /// and phase point lists are set to the display's own list objects.
        /// </summary>
        public void CaptureTransfer( RefTraceGroupNum gn )
        {
            TransferGroupTrace t = refTrace.GetTransferGroup( gn );

            lock ( t.data_lock )
            {
                TransferInfo ts = (TransferInfo)t.GetCurrTrace();

                ts.isFPPO = this._display.isFPPO;

                if ( ts.isFPPO == true )
                {
                    ts.fppoFreqResp = new FPPO.FreqResp( _display.fppoFreqResp.freqs );
                    Array.Copy( _display.fppoFreqResp.magnitudes, ts.fppoFreqResp.magnitudes, _display.fppoFreqResp.length );
                    Array.Copy( _display.fppoFreqResp.phases, ts.fppoFreqResp.phases, _display.fppoFreqResp.length );
                }
                else
                {
                    ts.transfer = new FrequencyResponse( _display.freqResp.length );
                    Array.Copy( _display.freqResp.amp, ts.transfer.amp, _display.freqResp.length );
                    Array.Copy( _display.freqResp.phase, ts.transfer.phase, _display.freqResp.length );
                }

                ts.UpdateFromAudioParam( AudioAnalysis.audioParam );
                ts.delay_time = _audioBuffer.Delay.time;
                t.magPointList = _display._transfer_mag_Point;
                t.phasePointList = _display._transfer_phase_Point;

            }
        
        }

        /// <summary>
        /// The current mode decides which kind of trace the group number refers to.
        /// </summary>
        public void EraseTrace( RefTraceGroupNum gn )
        {
            if ( _rtaMode == RTAMode.Spectrum )
            {                
                _display.EraseSpectrumTrace( gn );
            }
            else
            {
                _display.EraseTransferTrace( gn );
            }
        }

    }
}
