 using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace renbeRen.AudioAnalysis
{
    public class Display:ThreadBase
    {
        /// <summary>
        /// Smallest horizontal distance, in panel pixels, allowed between the x positions of two
        /// successive key frequencies. GenKeyFreqsIndex widens its bin step until this holds, so
        /// only a few key frequencies share one pixel column.
        /// </summary>
        const float MinKeyFreqGap = 0.5f;
        #region STATIC FIELD

        /// <summary>
        /// Lower end of the plotted range in Hz. Key indices start at the first bin at or above it,
        /// and FPPO points keep only frequencies strictly above it.
        /// </summary>
        static readonly float MinFreq = 10.0f;

        /// <summary>
        /// Upper end of the plotted range in Hz. It bounds the key index scan and the last bin
        /// range in CalcKeyPoints.
        /// </summary>
        static readonly float MaxFreq = 21500.0f;

        /// <summary>
        /// Number of FFT bins the first band must span before CalcBandLevel sums native bins for
        /// every band. With fewer bins, the low bands are summed over linearly interpolated points
        /// instead. It is also the target point count per band when the interpolation factor is
        /// chosen.
        /// </summary>
        static readonly float MinPointCalcOctave = 32;

        /// <summary>
        /// Because this lock is static, every Display instance guards its paramIsChanged flag with
        /// the same lock.
        /// </summary>
        static object paramLock=new object();

        /// <summary>
        /// This mutex is shared by all instances. Input methods copy new frames into signalAmp and
        /// freqResp while holding it, and the key-point generators read those buffers while holding
        /// it. Inputs only try it with a zero timeout, so a frame that arrives during point
        /// generation is dropped rather than queued. A System.Threading.Mutex is owned by a thread,
        /// so each WaitOne must be paired with ReleaseMutex on the same thread.
        /// </summary>
        static System.Threading.Mutex dataLock=new System.Threading.Mutex();

        /// <summary>
        /// Guards the live point and rectangle arrays: Run holds it while regenerating them, and
        /// the spectrum and transfer draw methods wait on it while painting. Run only tries it, so
        /// a generation pass is skipped while a paint is in progress. When both mutexes are held,
        /// Run's path takes this one first and dataLock second.
        /// </summary>
        static System.Threading.Mutex spectrumLock = new System.Threading.Mutex();

        public static Color backColor=Color.Black;

        /// <summary>
        /// The channel colours use alpha 128 so the left and right traces stay visible where they
        /// overlap. The pens and brushes below are built from these values once, so reassigning a
        /// colour later does not change them.
        /// </summary>
        public static Color leftChColor=Color.FromArgb(128, 0, 192, 0);

        public static Color rightChColor=Color.FromArgb(128, 0, 192, 192);

        /// <summary>
        /// The transfer colours use alpha 168, so the magnitude and phase curves stay translucent
        /// over the reference traces drawn beneath them.
        /// </summary>
        public static Color transferMagColor=Color.FromArgb(168,192,192,0);

        public static Color transferPhaseColor=Color.FromArgb(168,192,0,192);

        public static Pen grayPen=new Pen(Color.Gray, 1.0f);

        public static Brush labelbrush = new SolidBrush(Color.White);

        public static Font labelFont = new Font("微软雅黑", 13);

        public static Pen LChSignalLinePen = new Pen(leftChColor, 1);

        public static Pen RChSignalLinePen = new Pen(rightChColor, 1);

        public static Pen TransferMagPen = new Pen(transferMagColor, 1);

        public static Pen TransferPhasePen = new Pen(transferPhaseColor, 1);

        public static Brush backgroundBrush = new SolidBrush(backColor);
        public static Brush leftChBrush = new SolidBrush(leftChColor);
        public static Brush rightChBrush = new SolidBrush(rightChColor);
        public static Brush transferMagBrush = new SolidBrush(transferMagColor);
        public static Brush transferPhaseBrush = new SolidBrush(transferPhaseColor);
        
        
        public static Font showInfoFont = new Font("微软雅黑", 16);

        public static Pen crossPen = new Pen(Color.White, 1);
        #endregion    

   

        #region FIELD
        /// <summary>
        /// Selects spectrum or transfer processing in Run, in RTADataHandler and in every draw and
        /// cursor method.
        /// </summary>
        public RTAMode _rtaMode;
        /// <summary>
        /// Holds the latest per-channel linear amplitudes, fftSize/2 bins each, copied in by
        /// InputDoubleChAmpData. The dB conversion and CalcBandLevel read from it.
        /// </summary>
        public StereoBuffer signalAmp;
        /// <summary>
        /// Holds dB values derived from signalAmp by GenKeySpectrumPoints, kept per bin so the
        /// cursor readout can look up any bin. UpdateParams resets every entry to RTA.ZERO_MAG_DB.
        /// </summary>
        public StereoBuffer signalMag;

        /// <summary>
        /// left right channle octave level for draw 
        /// </summary>
        public StereoOctaveLevel signalOctaveLevel;

        /// <summary>
        /// Holds the latest transfer-function amplitude and phase per bin, fftSize/2 long, filled
        /// by InputTransferData.
        /// </summary>
        public FrequencyResponse freqResp { get; private set; }

        /// <summary>
        /// UpdateParams and UpdateDisplaySize set this flag, and InitKeyFreqPoint clears it once
        /// _keyFreqIndex is rebuilt. It starts false, so _keyFreqIndex stays null until one of
        /// those two methods has been called.
        /// </summary>
        bool _paramIsChanged;
        /// <summary>
        /// Ascending FFT bin indices chosen for the live display. Each entry starts a range of bins
        /// that CalcKeyPoints collapses into one or two points, and GetFreqFromCursorX clamps the
        /// cursor to the first and last entries.
        /// </summary>
        List<int> _keyFreqIndex;

        /// <summary>
        /// Live spectrum polylines per channel, rebuilt by GenKeySpectrumPoints and painted by
        /// DrawLeftSpectrum and DrawRightSpectrum.
        /// </summary>
        public Point[] _spectrumLeftChPoint;
        public Point[] _spectrumRightChPoint;

        /// <summary>
        /// Live transfer curves, filled by GenKeyTransferPoints for bin data or by
        /// FPPOFreqRespToPoints for FPPO data, and painted by DrawRTATransfer.
        /// </summary>
        public Point[] _transfer_mag_Point;
        public Point[] _transfer_phase_Point;

        /// <summary>
        /// One rectangle per band of octave._entity, rebuilt by GenOctaveBandsRect from
        /// signalOctaveLevel.
        /// </summary>
        public Rectangle[] leftOctaveBands;

        public Rectangle[] rightOctaveBands;


        /// <summary>
        /// Multicast delegate raised after each generation pass in Run, and by DisplayOutput.
        /// </summary>
        EventHandler DisplayHandler;

        /// <summary>
        /// 绘制图形在此画布上
        /// </summary>
        public BufferedGraphics bufferedGraphics;
        /// <summary>
        /// Coordinate mappers supplied by the owner: dB to panel y, frequency to panel x, panel x
        /// back to frequency, and phase angle to panel y. The point generators, GenKeyFreqsIndex
        /// and the cursor methods all call them, so they must be assigned before the first
        /// generation pass.
        /// </summary>
        public CalcCoorHandler CalcYdB2Panle;

        public CalcCoorHandler CalcXFreq2Panel;

        public CalcCoorHandler CalcPanelX2Freq;

        public CalcCoorHandler CalcYAngle2Panle;

        /// <summary>
        /// Gate for live data. When it is false, Run leaves the live arrays untouched and
        /// DrawRTAData paints nothing live, while reference traces are still processed and drawn.
        /// Every read and write goes through rta_lock.
        /// </summary>
        public bool rta_is_open
        {
            get
            { bool ret;
                lock(rta_lock)
                { ret = _rta_is_open; }
               return ret;
            }
            set
            {
                lock (rta_lock)
                {
                    _rta_is_open = value;
                }
            }
        }


        /// <summary>
        /// Chooses which channel or channels the live spectrum, octave and cursor methods show.
        /// </summary>
        SpectrumMap _spectrumMap;

        /// <summary>
        /// Chooses whether the transfer view shows magnitude, phase or both, for live curves,
        /// reference traces and the cursor.
        /// </summary>
        FreqRespMap _freqRespMap;

        /// <summary>
        /// Width of one FFT bin in Hz, SampleFreq / fftSize, set by UpdateParams. It stays 1 until
        /// UpdateParams is first called.
        /// </summary>
        float curr_FR = 1;

        public System.Threading.Mutex graphicLock=new System.Threading.Mutex();

        public ReferenceTrace refTrace;

  
        /// <summary>
        /// Cursor state: _x holds the cursor's panel x, and _isShow gates every cursor readout.
        /// </summary>
        public showCross currCross=new showCross();

        #endregion



        #region FIELD2

        object rta_lock = new object();

        bool _rta_is_open;

        /// <summary>
        /// Each flag becomes true once the first frame of its kind has arrived through
        /// RTADataHandler, and nothing here clears it. Until then, Run produces no live points for
        /// that mode.
        /// </summary>
        bool _sp_input_data_is_valid;
        bool _tf_input_data_is_valid;


        /// <summary>
        /// Holds the current frequency scale and, for band scales, the band table _entity used by
        /// the octave bar and cursor code. Run refreshes its scale from audioParam.sp_scale on each
        /// spectrum pass.
        /// </summary>
        Octave octave=new Octave();

        /// <summary>
        /// dB value mapped to the bottom edge of every octave bar. It stays -999 until the
        /// octave_bottom setter is used.
        /// </summary>
        int _octave_bottom=-999;
        /// <summary>
        /// Centred on both axes by the constructor, so each readout string sits in the middle of
        /// its rectangle.
        /// </summary>
        System.Drawing.StringFormat sf=new StringFormat();

        /// <summary>
        /// Pixels left between the two side-by-side cursor readouts.
        /// </summary>
        int gap=10;

        #endregion



        #region INIT

        public Display()
        {
            // Buffers are sized from the current fftSize. curr_FR and _keyFreqIndex are not set up
            // here, so UpdateParams must run before live key points can be generated.
            signalAmp = new StereoBuffer(fftSize/2);
            signalMag = new StereoBuffer(fftSize/2);
            signalOctaveLevel = new StereoOctaveLevel();
            freqResp = new FrequencyResponse(fftSize/2);
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            LoadRefTrace();
        }



        /// <summary>
        /// 注册时域波画板事件处理函数与相关函数
        /// </summary>
        /// <param name="handler"></param>
        public void RegisterDisplayHandler(EventHandler handler)
        {
           DisplayHandler += handler;
        }

        /// <summary>
        /// 移除时域波画板事件处理函数
        /// </summary>
        /// <param name="handler"></param>
        public void RemoveDisplayHandler(EventHandler handler)
        {
           DisplayHandler -= handler;
        }


        /// <summary>
        /// fftSize and SampleFreq are read from the shared audio parameters on every access, so
        /// they reflect a change at once. The buffers and curr_FR keep their old sizes and values
        /// until UpdateParams runs.
        /// </summary>
        private int fftSize { get { return AudioAnalysis.audioParam.fftSize; } }

        int SampleFreq { get { return AudioAnalysis.audioParam.samplingFreq; } }


        public FFTSize tf_fftSize { get { return AudioAnalysis.audioParam.tf_fftSize; } }

        /// <summary>
        /// True only in transfer mode with the FPPO size, where frequencies come as an explicit
        /// list rather than as FFT bins.
        /// </summary>
        public bool isFPPO { get { return _rtaMode == RTAMode.Transfer && tf_fftSize == FFTSize.FPPO; } }

        public SpectrumMap spectrumMap
        {
            get { return _spectrumMap; }

            set { _spectrumMap = value; }
        }

        public FreqRespMap freqRespMap
        {
            get { return _freqRespMap; }
            set { _freqRespMap = value; }
        }


        bool paramIsChanged
        {
            get
            {  bool ret;
                lock (paramLock)
                {
                    ret = _paramIsChanged;
                }
                return ret;
            }

            set
            {
                lock (paramLock)
                {
                    _paramIsChanged=value;
                }
            }
        }
        #endregion

        #region GRAPHIC
     
        public int octave_bottom
        {
            set { _octave_bottom = value; }
        }


        #endregion



        /// <summary>
        /// 数据显示在线程上执行
        /// </summary>
        public void RunOnce()
        {
            ExecuteOnce();
        }

        /// <summary>
        /// One generation pass. WaitOne(0) returns at once if a draw method holds spectrumLock; in
        /// that case this pass does nothing and DisplayHandler is not raised.
        /// </summary>
        protected override void Run()
        {
            if (spectrumLock.WaitOne(0))
            {
                if (_rtaMode == RTAMode.Spectrum)
                {
                    // Refreshing the scale first makes the Log or band choice below, and
                    // octave._entity, match the current setting.
                    octave.UpdateScale(AudioAnalysis.audioParam.sp_scale);

                    GenRTASpectrumMapData();

                    // Live data is generated before reference traces. Reference work is limited to
                    // groups flagged isNeedtoUpdate, so most passes do little for them.
                    GenRefTraceSpectrumMapData();

                 

                }
                else
                {
                    GenRTATransferFunctionData();
                    GenRefTraceTransferFunctionData();
                }    
                // The mutex is released before the handler is raised, so drawing code that waits
                // on spectrumLock can take it.
                spectrumLock.ReleaseMutex();

                if (DisplayHandler != null)
                {
                    DisplayHandler(this, EventArgs.Empty);
                }
            }
        }


        /// <summary>
        /// On the Log scale the live spectrum becomes a polyline through key bins; on any other
        /// scale it becomes one bar per band of octave._entity.
        /// </summary>
        private void GenRTASpectrumMapData()
        {
            if (rta_is_open && _sp_input_data_is_valid)
            {
                if (octave._scale == SpectrumScale.Log)
                {
                    InitKeyFreqPoint();
                    GenKeySpectrumPoints();
                }
                else
                {
                    CalcOctaveBandsLevel();
                    GenOctaveBandsRect();
                }
            }
     
   
        }



        /// <summary>
        /// In each branch, the first call fills per-group data without clearing isNeedtoUpdate, and
        /// the second call consumes the flag and clears it. The order of each pair must not change,
        /// or the second step would find no flagged groups.
        /// </summary>
        private void GenRefTraceSpectrumMapData()
        {
            if (refTrace._isShowSpectrum)
            {
                if (octave._scale == SpectrumScale.Log)
                {
                    InitRefTraceKeyFreqPoint(refTrace.spGroups);
                    GenRefTraceKeySpectrumPoints();
                }
                else
                {
                    CalcRefTraceOctaveBandsLevel();
                    GenRefTraceOctaveBandsRect();
                }
            }
        }





        /// <summary>
        /// Bin-based transfer data goes through the key index path. FPPO data, which carries its
        /// own frequency list, is converted point by point.
        /// </summary>
        private void GenRTATransferFunctionData()
        {

            if (rta_is_open && _tf_input_data_is_valid)
            {
                if (tf_fftSize != FFTSize.FPPO)
                {
                    InitKeyFreqPoint();

                    GenKeyTransferPoints();

                }
                else
                {
                    GenFPPOTransferFunctionData();
                }

            }

        }


        private void GenFPPOTransferFunctionData()
        {

            // The checks are repeated here because this method can be reached directly. dataLock
            // is held while the live transfer arrays are replaced.
            if (rta_is_open && _tf_input_data_is_valid && fppoFreqResp != null)
            {
               
                dataLock.WaitOne();
                FPPOFreqRespToPoints(fppoFreqResp, out _transfer_mag_Point, out _transfer_phase_Point);
                dataLock.ReleaseMutex();    

            }

        }




        /// <summary>
        /// Converts an FPPO response into one magnitude point and one phase point per listed
        /// frequency above MinFreq, with no thinning. As a side effect, it stores the index of the
        /// first kept frequency in the passed response's startIndex, which GetFPPOFreqFromCursorX
        /// relies on. If no frequency exceeds MinFreq, both arrays are empty and startIndex is left
        /// unchanged.
        /// </summary>
        public void FPPOFreqRespToPoints(FPPO.FreqResp fppo_freqResp, out Point[] mag_points, out Point[] phase_points)
        {
            List<Point> list1 = new List<Point>();
            List<Point> list2 = new List<Point>();
            bool isSetStartIndex=false;

            for (int i = 0; i < fppo_freqResp.freqs.Length; i++)
            {
                if (fppo_freqResp.freqs[i] > MinFreq)
                {
                    int x = (int)CalcXFreq2Panel(fppo_freqResp.freqs[i]);
                    int y = (int)CalcYdB2Panle((float)fppo_freqResp.magnitudes[i]);
                    int y2 = (int)CalcYAngle2Panle((float)fppo_freqResp.phases[i]);
                    list1.Add(new Point(x, y));
                    list2.Add(new Point(x, y2));

                    if (!isSetStartIndex)
                    {
                        fppo_freqResp.startIndex = i;

                        isSetStartIndex = true;
                    }
                 
                }
                    
            }

            mag_points = list1.ToArray();
            phase_points = list2.ToArray();
             
        }

        private void GenRefTraceTransferFunctionData()
        {

            if (refTrace._isShowTransfer)
            { 
                GenRefTracePoints();
            }
        }


        /// <summary>
        /// For each flagged transfer group, builds magnitude and phase points from the group's
        /// current trace. Non-FPPO traces reuse a copy of the live _keyFreqIndex when the sample
        /// rate and FFT size match, since the same bins then map to the same pixels; otherwise
        /// indices are built for the trace's own bin width.
        /// </summary>
        private void GenRefTracePoints()
        {
            for (int i = 0; i < refTrace.tfGroups.Length; i++)
            {
                if (refTrace.tfGroups[i].isNeedtoUpdate)
                {
                    TransferInfo currTransfer = (TransferInfo)refTrace.tfGroups[i].GetCurrTrace();

                    if (currTransfer != null && currTransfer.isValid)
                    {
                        if (currTransfer.isFPPO)
                        {
                            FPPOFreqRespToPoints(currTransfer.fppoFreqResp, out refTrace.tfGroups[i].magPointList, out refTrace.tfGroups[i].phasePointList);
                        }
                        else
                        {

                            if (_keyFreqIndex != null && currTransfer.sample_freq == SampleFreq  && currTransfer.fft_size == fftSize)
                            {
                                refTrace.tfGroups[i]._keyFreqIndex = Utility.CopyList(_keyFreqIndex);
                            }
                            else
                            {
                                refTrace.tfGroups[i]._keyFreqIndex = GenKeyFreqsIndex(currTransfer.fr, currTransfer.fft_size);
                            }

                            // Both lists are replaced inside the group's data_lock, the same lock
                            // EraseTransferTrace holds while clearing them.
                            lock (refTrace.tfGroups[i].data_lock)
                            {

                                refTrace.tfGroups[i].magPointList = CalcKeyPoints(refTrace.tfGroups[i]._keyFreqIndex, currTransfer.transfer.amp, currTransfer.fr, false);
                                refTrace.tfGroups[i].phasePointList = CalcKeyPoints(refTrace.tfGroups[i]._keyFreqIndex, currTransfer.transfer.phase, currTransfer.fr, true);

                            }

                        }
                    }
                    // The flag is cleared even when the trace is null or invalid, so such a group
                    // is not retried until it is flagged again.
                    refTrace.tfGroups[i].isNeedtoUpdate = false;
                }
               
            }
     
        }



        /// <summary>
        /// Raises DisplayHandler without generating new points and without taking any lock.
        /// </summary>
        public void DisplayOutput()
        {
            if(DisplayHandler!=null)
            {
                DisplayHandler(this, EventArgs.Empty);
            }
        }


        /// <summary>
        /// call it when the fft size changed
        /// </summary>
        public void UpdateParams()
        {
            // Buffers are reallocated only when their length has changed.
            if (signalAmp.length != fftSize / 2)
            {
                signalAmp = new StereoBuffer(fftSize / 2);
            }

            if (signalMag.length != fftSize / 2)
            {
                signalMag = new StereoBuffer(fftSize / 2);
            }

            // signalMag is refilled with the floor value in every case, so the cursor readout,
            // which skips floor values, shows nothing stale from the previous size.
            for (int i = 0; i < signalMag.length; i++)
            {
                signalMag.left[i] = RTA.ZERO_MAG_DB;
                signalMag.right[i] = RTA.ZERO_MAG_DB;
            }

            if (freqResp.length != fftSize / 2)
            {
                freqResp = new FrequencyResponse(fftSize / 2);
            }

            // Bin width in Hz: at 48000 Hz with an FFT size of 4096 this gives 48000 / 4096 =
            // 11.71875.
            curr_FR = (float)SampleFreq / (float)fftSize;

            // Makes the next InitKeyFreqPoint rebuild _keyFreqIndex for the new bin width.
            paramIsChanged = true;
        }


        /// <summary>
        /// call it when the graphic size changed
        /// </summary>
        public void UpdateDisplaySize()
        {
            // A new panel size changes every x from CalcXFreq2Panel, so the key indices are
            // rebuilt. Only the visible reference groups of the current mode are flagged for
            // regeneration; hidden groups and the other mode's groups keep their old points.
            paramIsChanged = true;

            if (_rtaMode == RTAMode.Spectrum)
            {
                if (refTrace._isShowSpectrum)
                {
                    for (int i = 0; i < refTrace.spGroups.Length; i++)
                    {
                        if (refTrace.spGroups[i].isShow)
                        {
                            refTrace.spGroups[i].isNeedtoUpdate = true;
                        }

                    }
                  
                }
            }
            else
            {

                if (refTrace._isShowTransfer)
                {
                    for (int i = 0; i < refTrace.tfGroups.Length; i++)
                    {
                        if (refTrace.tfGroups[i].isShow)
                        {
                            refTrace.tfGroups[i].isNeedtoUpdate = true;
                        }

                    }
                    
                }

            }
               

          
        }

        #region REF TRACE

        public void LoadRefTrace()
        {
            // Groups marked visible in the loaded data are flagged so their points are built on
            // the first pass. A loaded set whose group counts differ from RefTraceBase.TraceLength
            // is replaced by an empty ReferenceTrace, and so is a null load, so refTrace is set to
            // an object whenever this method returns.
            refTrace = ReferenceTrace.LoadTraceFromFile();
            if (refTrace != null)
            {
              foreach(RefTraceGroupNum gn in  RefTraceBase.all_group  )
              {
                  if (refTrace.GetSpectrumGroup(gn).isShow)
                  {
                      refTrace.GetSpectrumGroup(gn).isNeedtoUpdate = true;
                  }
                  if (refTrace.GetTransferGroup(gn).isShow)
                  {
                      refTrace.GetTransferGroup(gn).isNeedtoUpdate = true;
                  }
              }

              if (refTrace.spGroups.Length != RefTraceBase.TraceLength || refTrace.tfGroups.Length != RefTraceBase.TraceLength)
              {
                  refTrace = new ReferenceTrace();
              }

            }
            else
            {
                refTrace = new ReferenceTrace();
            }

        }


        public void SaveRefTrace()
        {
           
            ReferenceTrace.SaveTraceToFile(refTrace);
    
        }



        /// <summary>
        /// Resets the group's current trace and clears its cached drawing data inside the group's
        /// data_lock, so nothing is drawn for that group until new data is stored.
        /// </summary>
        public void EraseSpectrumTrace(RefTraceGroupNum gn)
        {
            SpectrumGroupTrace gTrace = refTrace.GetSpectrumGroup(gn);
            lock (gTrace.data_lock)
            {
                gTrace.GetCurrTrace().Reset();
                gTrace.pointList = null;
                gTrace.octaveBands = null;
            }
        }


        public void EraseTransferTrace(RefTraceGroupNum gn)
        {
            TransferGroupTrace gTrace = refTrace.GetTransferGroup(gn);
            lock (gTrace.data_lock)
            {
                gTrace.GetCurrTrace().Reset();
                gTrace.magPointList = null;
                gTrace.phasePointList = null;
            }
        }

        /// <summary>
        /// Turns the bandLevels that CalcRefTraceOctaveBandsLevel just computed into rectangles for
        /// each flagged group, then clears the group's flag.
        /// </summary>
        private void GenRefTraceOctaveBandsRect()
        {
            OctaveEntity entity = octave._entity;

            if (entity == null)
            {
                return;
            }

            for (int i = 0; i < refTrace.spGroups.Length;i++)
            {
                if (refTrace.spGroups[i].isNeedtoUpdate)
                {
                    SpectrumGroupTrace sg_trace = refTrace.spGroups[i];

                    SpectrumInfo sp_info = (SpectrumInfo)refTrace.spGroups[i].GetCurrTrace();

                    if (sp_info.isValid && sg_trace.bandLevels != null)
                    {
                        lock (refTrace.spGroups[i].data_lock)
                        {
                            // bandLevels is checked again under the group's lock; if it is null at
                            // that point, the group's rectangles are cleared instead.
                            if (sg_trace.bandLevels != null)
                            {
                                sg_trace.octaveBands = GenBandsRect(entity, sg_trace.bandLevels);
                            }
                            else
                            {
                                sg_trace.octaveBands = null;
                            }
                        }
                        
                    }

                    refTrace.spGroups[i].isNeedtoUpdate = false;
                }

            }

        }


        /// <summary>
        /// Builds one rectangle per band of entity. Its x spans the band's lower to upper frequency
        /// on the panel, made one pixel narrower so adjacent bars keep a gap, and its y spans the
        /// band level down to _octave_bottom. Example: a lower edge at x 100 and an upper edge at x
        /// 120 give X 100 and Width 19. octaveLevel must have at least entity.bandCount entries.
        /// </summary>
        private Rectangle[] GenBandsRect(OctaveEntity entity, double[] octaveLevel)
        {
            Rectangle[] bands = new Rectangle[entity.bandCount];

            for (int i = 0; i < entity.bandCount; i++)
            {
                int lf = (int)CalcXFreq2Panel(entity.bands[i].lower);
                int rf = (int)CalcXFreq2Panel(entity.bands[i].upper);

                int bottom = (int)CalcYdB2Panle(_octave_bottom);
                int top = (int)CalcYdB2Panle((float)octaveLevel[i]);

                bands[i].X = lf;
                bands[i].Width = rf - lf - 1;
                bands[i].Y = top;
                bands[i].Height = bottom - top;
            }


            return bands;

        }

        private void GenOctaveBandsRect()
        {
            OctaveEntity entity = octave._entity;

            // Both channels must already have levels; otherwise the previous rectangles are kept.
            if (entity == null || signalOctaveLevel.left == null || signalOctaveLevel.right == null)
            {
                return;
            }

            leftOctaveBands = GenBandsRect(entity, signalOctaveLevel.left);
            rightOctaveBands = GenBandsRect(entity, signalOctaveLevel.right);             
        }

        /// <summary>
        /// Computes bandLevels for each flagged group with a valid trace, using that trace's own
        /// bin width. It leaves isNeedtoUpdate set for GenRefTraceOctaveBandsRect, which runs next
        /// and clears it.
        /// </summary>
        private void CalcRefTraceOctaveBandsLevel()
        {
            OctaveEntity entity = octave._entity;

            if (entity == null)
            {
                return;
            }

            for (int i = 0; i < refTrace.spGroups.Length;i++)
            {
                if (refTrace.spGroups[i].isNeedtoUpdate)
                {
                    SpectrumGroupTrace sg_trace = refTrace.spGroups[i];

                    SpectrumInfo sp_info = (SpectrumInfo)refTrace.spGroups[i].GetCurrTrace();

                    if (sp_info.isValid)
                    {
                        sg_trace.bandLevels = CalcBandLevel(entity, sp_info.amp, sp_info.fr);
                    }

                }
            }    
        }




        #endregion
        #region === Octave or FFT Points  ===


        /// <summary>
        /// Returns one dB level per band of entity, from per-bin amplitudes amp with a bin width of
        /// fr Hz. A band's energy is the sum of the squared amplitudes of its bins, given as
        /// 10·log10 of that sum, or RTA.ZERO_MAG_DB when the sum is zero. Only band 0's bin count
        /// decides whether interpolation is used.
        /// </summary>
        private static double[] CalcBandLevel(OctaveEntity entity, double[] amp, double fr)
        {
            double[] ret = new double[entity.bandCount];

            OctaveBand band0 = entity.bands[0];

            float fBandWidth = band0.upper - band0.lower;

            // A band holds the bins k with lower < k·fr <= upper, that is, floor(lower/fr)+1
            // through floor(upper/fr). Example with fr = 10 Hz and a band from 20 to 30 Hz: first
            // 3, last 3, so a single bin.
            int firstFreqFFTIndex = (int)(band0.lower / fr) + 1; //FFT points start
            int lastFreqFFTIndex = (int)(band0.upper / fr);  //FFT points end

            int bandIndexCount = lastFreqFFTIndex - firstFreqFFTIndex + 1;

            // With too few bins, the low bands are measured on a finer grid made by linear
            // interpolation between neighbouring bins.
            if (bandIndexCount < MinPointCalcOctave)
            {
                // new_fr is the spacing that would put MinPointCalcOctave points in band 0, and
                // newFFTSize is how many interpolated points replace each original bin. Continuing
                // the example: new_fr = 10 / 32 = 0.3125, newFFTSize = (int)(10 / 0.3125) + 1 =
                // 33, and curr_fr = 10 / 33 ≈ 0.303 Hz.
                float new_fr = fBandWidth / MinPointCalcOctave;
                int newFFTSize = (int)(fr / new_fr) + 1 ;                      
                double curr_fr = fr/newFFTSize;

                int firstEqIndex=0;
                // Finds the first band after band 0 whose width exceeds MinPointCalcOctave bins;
                // that band and all later ones are summed on native bins. If no band qualifies,
                // firstEqIndex stays 0 and no band is interpolated.
                for (int i = 1; i < entity.bandCount;i++ )
                {
                    float xlen = entity.bands[i].bandWidth;
                    if (xlen / fr > MinPointCalcOctave)
                    {
                         firstEqIndex = i;
                        break;
                    }
                }

                // Only original bins from band 0's lower edge up to just below the first native
                // band are interpolated. new_points[k] stands for frequency k·curr_fr, and entries
                // below band 0 stay zero.
                int firstBand_lower_index=(int)(entity.bands[0].lower/fr);
                int firstEqBand_lower_index = (int)(entity.bands[firstEqIndex].lower / fr)+1;

                double[] new_points = new double[firstEqBand_lower_index * newFFTSize];

                for (int i = firstBand_lower_index; i <= firstEqBand_lower_index - 1; i++)
                {
                    double low_value = amp[i];
                    double high_value = amp[i+1];


                    // Point j of bin i moves from amp[i] at j = 0 toward amp[i + 1], splitting
                    // each gap between two bins into newFFTSize equal steps. amp must hold one
                    // entry past the last interpolated bin.
                    for (int j = 0; j < newFFTSize; j++)
                    {
                        new_points[newFFTSize * i + j] = low_value * (newFFTSize - j) / newFFTSize + high_value * j / newFFTSize;

                    }

                }

                double ee = 0;
                for (int i = 0; i < firstEqIndex; i++)
                {
                    ee = 0;
                    int fft_start = (int)(entity.bands[i].lower / curr_fr)+1;
                    int fft_end = (int)(entity.bands[i].upper / curr_fr);

                    for (int j = fft_start; j <= fft_end;j++ )
                    {
                        ee += new_points[j] * new_points[j];
                    }

                    // Dividing by newFFTSize keeps an interpolated sum on the same scale as a
                    // native sum, because each original bin contributes newFFTSize points. In the
                    // example, band 0 covers roughly 33 interpolated points, which is about one
                    // original bin's worth of energy.
                    ret[i] = ee > 0 ? (10 * Math.Log10(ee / newFFTSize)) : RTA.ZERO_MAG_DB;
                }


                for (int i = firstEqIndex; i < entity.bandCount;i++ )
                {
                    ee = 0;

                    int fft_start = (int)(entity.bands[i].lower / fr) + 1;
                    int fft_end = (int)(entity.bands[i].upper / fr);

                    for (int j = fft_start; j <= fft_end; j++)
                    {
                        ee += amp[j] * amp[j];
                    }

                    ret[i] = ee > 0 ? (10 * Math.Log10(ee)) : RTA.ZERO_MAG_DB;
                }


            }
            else
            {     
                // Every band has enough bins here, so each band is summed directly over its native
                // bins.
                for (int i = 0; i < entity.bandCount;i++)
                {
                    double ee=0;


                    int fft_start = (int)(entity.bands[i].lower / fr) + 1;
                    int fft_end = (int)(entity.bands[i].upper / fr);

                    for (int j = fft_start; j <= fft_end;j++ )
                    {
                        ee += amp[j] * amp[j];
                    }

                    ret[i] = ee > 0 ? (10 * Math.Log10(ee)) : RTA.ZERO_MAG_DB;
                }
            }


            return ret;
            
        }


        /// <summary>
        /// Uses the live bin width curr_FR for both channels. Each level array is replaced whole,
        /// and the octave bar and cursor code check those arrays for null.
        /// </summary>
        private void CalcOctaveBandsLevel()
        {
            OctaveEntity entity = octave._entity;

            if (entity == null)
            {
                return;
            }

            signalOctaveLevel.left = CalcBandLevel(entity, signalAmp.left,curr_FR);
            signalOctaveLevel.right = CalcBandLevel(entity, signalAmp.right,curr_FR);

        }

        /// <summary>
        /// Runs key index setup and point generation for the live and reference spectra in one
        /// call. Unlike the Run path, it does not check rta_is_open or the input-valid flag.
        /// </summary>
        private void GenSpectrumMapData()
        {
            InitKeyFreqPoint();

            GenKeySpectrumPoints();

            if (refTrace._isShowSpectrum)
            {
                InitRefTraceKeyFreqPoint(refTrace.spGroups);

                GenRefTraceKeySpectrumPoints();

            }

        }

        /// <summary>
        /// The transfer counterpart of GenSpectrumMapData. InitRefTraceKeyFreqPoint must run before
        /// GenKeyTransferTracePoints so each flagged group has its own _keyFreqIndex.
        /// </summary>
        private void GenTransferFunctionData()
        {
            InitKeyFreqPoint();

            GenKeyTransferPoints();

            if (refTrace._isShowTransfer)
            {
                InitRefTraceKeyFreqPoint(refTrace.tfGroups);

                GenKeyTransferTracePoints();
            }
        }

        /// <summary>
        /// 得到显示更新区域的频率ARRAY 
        /// </summary>
        /// <returns></returns>
        public void InitKeyFreqPoint()
        {
            // Rebuilds the list only after a parameter or size change, then clears the flag, so
            // ordinary passes reuse the existing list.
            if (paramIsChanged)
            {
                _keyFreqIndex = GenKeyFreqsIndex(curr_FR, fftSize);
                paramIsChanged = false;
            }
        }

        /// <summary>
        /// Makes the same selection as InitRefTraceKeyFreqPoint, but only for the spectrum groups.
        /// </summary>
        public void InitSpectrumTraceKeyFreqPoint()
        {
            for (int i = 0; i < refTrace.spGroups.Length; i++)
            {
                if (refTrace.spGroups[i].isNeedtoUpdate)
                {
                    RefTraceInfoBase tInfo = refTrace.spGroups[i].GetCurrTrace();
                    if (tInfo.isValid)
                    {
                        if (_keyFreqIndex != null && tInfo.sample_freq == SampleFreq && tInfo.fft_size == fftSize)
                        {
                            refTrace.spGroups[i]._keyFreqIndex = Utility.CopyList(_keyFreqIndex);
                        }
                        else
                        {
                            refTrace.spGroups[i]._keyFreqIndex = GenKeyFreqsIndex(tInfo.fr, tInfo.fft_size);
                        }
                    }
                }                
            }
        }

        /// <summary>
        /// Gives each flagged group with a valid trace its own key index list. It is a copy of the
        /// live list when the sample rate and FFT size match, since the same bins then land on the
        /// same pixels; otherwise it is built for the trace's bin width. The flag is left set so
        /// the point generator that runs next still processes the group.
        /// </summary>
        public void InitRefTraceKeyFreqPoint(TraceGroupBase[] groups)
        {
            for (int i = 0; i < groups.Length; i++)
            {
                if (groups[i].isNeedtoUpdate)
                {
                    RefTraceInfoBase tInfo = groups[i].GetCurrTrace();
                    if (tInfo.isValid)
                    {
                        if (_keyFreqIndex != null && tInfo.sample_freq == SampleFreq && tInfo.fft_size == fftSize)
                        {
                            groups[i]._keyFreqIndex = Utility.CopyList(_keyFreqIndex);
                        }
                        else
                        {
                            groups[i]._keyFreqIndex = GenKeyFreqsIndex(tInfo.fr, tInfo.fft_size);
                        }

                    }
                }
            }
        }

        #endregion



        #region REF TRACE SPECTRUM

        /// <summary>
        /// call it if need to update the map
        /// </summary>
        private void GenRefTraceKeySpectrumPoints()
        {
            // Stored trace amplitudes are converted to dB on each pass, into a temporary array
            // sized by the trace's own FFT size. The points use the group's _keyFreqIndex set by
            // InitRefTraceKeyFreqPoint. The flag is cleared whether or not the trace was valid.
            for (int i = 0; i < refTrace.spGroups.Length; i++)
            {
                if (refTrace.spGroups[i].isNeedtoUpdate)
                {
                    SpectrumInfo tInfo = (SpectrumInfo)refTrace.spGroups[i].GetCurrTrace();

                    if (tInfo.isValid)
                    {

                        double[] mag = new Double[tInfo.fft_size / 2];
                        CalcSignaldBFromAmp(tInfo.amp, mag);

                        lock (refTrace.spGroups[i].data_lock)
                        {
                            refTrace.spGroups[i].pointList = CalcKeyPoints(refTrace.spGroups[i]._keyFreqIndex, mag, tInfo.fr, false);

                        }
                    }

                    refTrace.spGroups[i].isNeedtoUpdate = false;
                }
            }
        }

        /// <summary>
        /// call it if need to update the map
        /// </summary>
        private void GenKeyTransferTracePoints()
        {
            // Builds magnitude and phase points for each flagged transfer group, using the group's
            // _keyFreqIndex. It clears the flag whether or not the trace was valid.
            for (int i = 0; i < refTrace.tfGroups.Length; i++)
            {
                if (refTrace.tfGroups[i].isNeedtoUpdate)
                {
                    TransferInfo tInfo = (TransferInfo)refTrace.tfGroups[i].GetCurrTrace();

                    if (tInfo.isValid)
                    {
                        lock (refTrace.tfGroups[i].data_lock)
                        {
                            refTrace.tfGroups[i].magPointList = CalcKeyPoints(refTrace.tfGroups[i]._keyFreqIndex, tInfo.transfer.amp, tInfo.fr, false);
                            refTrace.tfGroups[i].phasePointList = CalcKeyPoints(refTrace.tfGroups[i]._keyFreqIndex, tInfo.transfer.phase, tInfo.fr, true);

                        }
                    }

                    refTrace.tfGroups[i].isNeedtoUpdate = false;

                }

            }
        }
        #endregion





        #region SPECTRUM

        /// <summary>
        /// 得到多频率点谱线数据
        /// </summary>
        /// <returns></returns>
        private void GenKeySpectrumPoints()
        {
            // dataLock is held so the input side cannot overwrite signalAmp between the dB
            // conversion and point generation. An input arriving meanwhile fails its zero-timeout
            // WaitOne and is dropped.
            if (_keyFreqIndex != null)
            {
       

                dataLock.WaitOne();

                CalcSignaldBFromAmp(signalAmp.left, signalMag.left);
                CalcSignaldBFromAmp(signalAmp.right, signalMag.right);

                _spectrumLeftChPoint = CalcKeyPoints(_keyFreqIndex, signalMag.left,curr_FR);
                _spectrumRightChPoint = CalcKeyPoints(_keyFreqIndex, signalMag.right,curr_FR);


                dataLock.ReleaseMutex();
            }
        }





        /// <summary>
        /// 20·log10 turns an amplitude into dB: 0.1 gives -20 dB and 1 gives 0 dB. Zero or negative
        /// amplitudes get the floor RTA.ZERO_MAG_DB instead of the -Infinity or NaN that Math.Log10
        /// would return. mag must be at least as long as amp.
        /// </summary>
        private void CalcSignaldBFromAmp(double[] amp, double[] mag)
        {
            for (int i = 0; i < amp.Length; i++)
            {
                if (amp[i] > 0)
                {
                    mag[i] = 20 * Math.Log10(amp[i]);
                }
                else
                {
                    mag[i] = RTA.ZERO_MAG_DB;
                }
            }
        }


        #endregion
        #region TRANSFER


        /// <summary>
        /// Uses the same locking as the spectrum path. freqResp.amp is passed to the dB mapper as
        /// it is, with no 20·log10 step, and the phase goes through the angle mapper.
        /// </summary>
        private void GenKeyTransferPoints()
        {
            if (_keyFreqIndex != null)
            {

                dataLock.WaitOne();
                _transfer_mag_Point = CalcKeyPoints(_keyFreqIndex, freqResp.amp, curr_FR, false);
                _transfer_phase_Point = CalcKeyPoints(_keyFreqIndex, freqResp.phase, curr_FR, true);
                dataLock.ReleaseMutex();
            }
        }

     
        #endregion

        #region === Calc Point ===

        /// <summary>
        /// Reduces bin-indexed data to a polyline. For each key index, the bins from it up to the
        /// next key index become one range; for the last key index the range ends at the bin for
        /// MaxFreq, capped at data.Length. A single-bin range gives one point; a longer range gives
        /// two points at its maximum and minimum, which keeps peaks and dips that share a few
        /// pixels. isPhase selects the angle mapper for y instead of the dB mapper.
        /// </summary>
        private Point[] CalcKeyPoints(List<int> keyFreqIndex, double[] data, float fr,bool isPhase=false)
        {
            List<Point> list = new List<Point>();
            // Point is a struct, so reusing this variable after each Add does not change the
            // points already in the list.
            Point point = new Point();

            for (int i = 0; i < keyFreqIndex.Count; i++)
            {
              
         
                int startIndex = keyFreqIndex[i];
                int endIndex = 0;

                if (i < keyFreqIndex.Count - 1)
                {
                    endIndex = keyFreqIndex[i + 1];
                }
                else
                {
                    endIndex = Math.Min((int)Math.Ceiling(MaxFreq / fr), data.Length);
                }


                //一个点
                float maxX = startIndex * fr;
                float minX = maxX;



                float maxValue = (float)(data[startIndex]);
                float minValue = maxValue;
                // A range of one bin contributes a single point at that bin's frequency and value.
                if (endIndex - startIndex <= 1)
                {
                    point.X = (int)CalcXFreq2Panel(maxX);

                    if (!isPhase)
                    {
                        point.Y = (int)CalcYdB2Panle(maxValue);
                    }
                    else
                    {
                        point.Y = (int)CalcYAngle2Panle(maxValue);
                    }

                    list.Add(point);
                }
                else
                {
                    // Scans the rest of the range and records the largest and smallest values with
                    // their frequencies; the first bin is the starting value for both.
                    for (int j = startIndex + 1; j < endIndex; j++)
                    {
                        float dB = (float)(data[j]);

                        if (dB > maxValue)
                        {
                            maxValue = dB;
                            maxX = j * fr;
                        }
                        if (dB < minValue)
                        {
                            minValue = dB;
                            minX = j * fr;
                        }
                    }

                    // The two extremes are emitted in frequency order so the line never runs
                    // backwards. Example with fr = 10 and range bins 5–8 holding -40, -30, -50,
                    // -35: the max -30 is at 60 Hz and the min -50 at 70 Hz, so the max point goes
                    // first. A flat range has maxX equal to minX and yields two identical points
                    // from the else branch.
                    if (maxX < minX)
                    {
                        point.X = (int)CalcXFreq2Panel(maxX);

                        if (!isPhase)
                        {
                            point.Y = (int)CalcYdB2Panle(maxValue);
                        }
                        else
                        {
                            point.Y = (int)CalcYAngle2Panle(maxValue);
                        }

                        list.Add(point);

                        point.X = (int)CalcXFreq2Panel(minX);

                        if (!isPhase)
                        {
                            point.Y = (int)CalcYdB2Panle(minValue);
                        }
                        else
                        {
                            point.Y = (int)CalcYAngle2Panle(minValue);
                        }

                        list.Add(point);
                    }
                    else
                    {
                        point.X = (int)CalcXFreq2Panel(minX);

                        if (!isPhase)
                        {
                            point.Y = (int)CalcYdB2Panle(minValue);
                        }
                        else
                        {
                            point.Y = (int)CalcYAngle2Panle(minValue);
                        }

                        list.Add(point);

                        point.X = (int)CalcXFreq2Panel(maxX);

                        if (!isPhase)
                        {
                            point.Y = (int)CalcYdB2Panle(maxValue);
                        }
                        else
                        {
                            point.Y = (int)CalcYAngle2Panle(maxValue);
                        }

                        list.Add(point);
                    }
                }
            }

            return list.ToArray();
        }






        #endregion

        #region RTA DATA

        public void RTADataHandler(object sender, EventArgs e)
        {

            // sender must be the RTA that produced the frame; if the cast fails, rta is null and
            // the property reads below throw.
            RTA rta = sender as RTA;
            if (_rtaMode == RTAMode.Spectrum)
            {
                InputDoubleChAmpData(rta.stereoAmp);

                // The valid flag is set after the input call whether or not that call managed to
                // copy the frame.
                _sp_input_data_is_valid = true;
            }
            else
            {
                if (tf_fftSize != FFTSize.FPPO)
                {
                    InputTransferData(rta.freqResp);

                }
                else
                {
                    InputFPPOTransferData(rta.fppoFreqResp);
                }

                _tf_input_data_is_valid = true;
                
            }



        }




        private void InputDoubleChAmpData(StereoBuffer stereoAmp)
        {

            // WaitOne(0) skips this frame at once if point generation holds dataLock, instead of
            // blocking the producer.
            if (dataLock.WaitOne(0))
            {
                // BlockCopy counts bytes: signalAmp.length doubles of 8 bytes each. The source
                // must hold at least that many entries, or the copy throws.
                Buffer.BlockCopy(stereoAmp.left, 0, signalAmp.left, 0, signalAmp.length * 8);
                Buffer.BlockCopy(stereoAmp.right, 0, signalAmp.right, 0, signalAmp.length * 8);
     

                dataLock.ReleaseMutex();

                // Called only when the copy took place, so a dropped frame starts no generation
                // pass.
                ExecuteOnce();


            }
        }


        public void InputTransferData(FrequencyResponse freq_resp)
        {

            if (dataLock.WaitOne(0))
            {
                Buffer.BlockCopy(freq_resp.amp, 0, freqResp.amp, 0, freqResp.length * 8);
                Buffer.BlockCopy(freq_resp.phase, 0, freqResp.phase, 0, freqResp.length * 8);
                dataLock.ReleaseMutex();

                ExecuteOnce();
            }

        }

        public FPPO.FreqResp fppoFreqResp { get; private set; }

        private void InputFPPOTransferData(FPPO.FreqResp freqResp)
        {

            // The stored response is reallocated only when the frequency count changes. The copy
            // below does not take dataLock.
            if (fppoFreqResp == null || fppoFreqResp.length!=freqResp.length)
            {
                fppoFreqResp = new FPPO.FreqResp(freqResp.freqs);
            }

            Array.Copy(freqResp.magnitudes, fppoFreqResp.magnitudes, freqResp.length);
            Array.Copy(freqResp.phases, fppoFreqResp.phases, freqResp.length);

       

            ExecuteOnce();

        }



     

        #endregion




        #region DRAW METHOD

        #region DRAW 



        /// <summary>
        /// Reference traces are painted first, so the live data is drawn on top of them.
        /// </summary>
        public void DrawData(Graphics g)
        {
            DrawRefTraceData(g);
            DrawRTAData(g);
        }



        private void DrawRTAData(Graphics g)
        {
            if (rta_is_open )
            {
                if (_rtaMode == RTAMode.Spectrum)
                {
                   DrawRTASpectrum(g);
                }
                else
                {
                    DrawRTATransfer(g);
                }
            }
        }




        private void DrawRefTraceData(Graphics g)
        {
            if (_rtaMode == RTAMode.Spectrum)
            {
                DrawRefTraceSpectrum(g);
            }
            else
            {
                DrawRefTraceTransfer(g);
            }
        }





        private void DrawRTASpectrum(Graphics g)
        {
            if (octave == null)
            {
                return;
            }

            if (octave._scale == SpectrumScale.Log)
            {
                DrawSpectrumMap(g);

            }
            else
            {
                DrawSpectrumOctave(g);
            }
        }


        private void DrawRTATransfer(Graphics g)
        {
            // Waits for the generation pass to finish, so a half-replaced pair of arrays is never
            // painted.
            spectrumLock.WaitOne();
            switch (_freqRespMap)
            {
                case FreqRespMap.AmpRespAndPhaseResp:
                 
                    if (_transfer_mag_Point != null && _transfer_mag_Point.Length > 0)
                    {
                        g.DrawLines(TransferMagPen, _transfer_mag_Point);
                    }


                    if (_transfer_phase_Point != null && _transfer_phase_Point.Length > 0)
                    {
                        g.DrawLines(TransferPhasePen, _transfer_phase_Point);
                    }
                 
                    break;
                case FreqRespMap.AmpResp:

                    if (_transfer_mag_Point != null && _transfer_mag_Point.Length > 0)
                    {
                        g.DrawLines(TransferMagPen, _transfer_mag_Point);
                    }
                    break;
                case FreqRespMap.PhaseResp:

                    if (_transfer_phase_Point != null && _transfer_phase_Point.Length > 0)
                    {
                        g.DrawLines(TransferPhasePen, _transfer_phase_Point);
                    }

                    break;
            }
            spectrumLock.ReleaseMutex();
        }




        /// <summary>
        /// Reference spectrum drawing does not take spectrumLock; each group's own draw method
        /// receives its pen or brush.
        /// </summary>
        private void DrawRefTraceSpectrum(Graphics g)
        {
         
            if (octave == null)
            {
                return;
            }

            if (octave._scale == SpectrumScale.Log)
            {
                DrawSpectrumTraceMap(g);

            }
            else
            {
                DrawRefTraceSpectrumOctave(g);
            }
            

        }


        private void DrawRefTraceTransfer(Graphics g)
        {
            if (refTrace._isShowTransfer)
            {
                switch (_freqRespMap)
                {
                    case FreqRespMap.AmpRespAndPhaseResp:       
                        DrawTransferTraceAmpAndPhase(g);
                        break;
                    case FreqRespMap.AmpResp:
                        DrawTransferTraceAmp(g);
                        break;
                    case FreqRespMap.PhaseResp:
                        DrawTransferTracePhase(g);
                        break;
                    default: return;
                }
            }
        }



        /// <summary>
        /// Brushes are indexed by group position, so group i always paints in the i-th style;
        /// RefTraceBase.trace_brush needs an entry for each group.
        /// </summary>
        public void DrawRefTraceSpectrumOctave(Graphics g)
        {
            if (refTrace._isShowSpectrum)
            {
                for (int i = 0; i < refTrace.spGroups.Length; i++)
                {
               
                    refTrace.spGroups[i].DrawOctaves(g, RefTraceBase.trace_brush[i]);
                  
                }

            }

        }

        #region DRAW SPECTRUM OCTAVE


        /// <summary>
        /// Like DrawSpectrumMap, this holds spectrumLock while the bars are painted, so Run cannot
        /// replace them mid-paint.
        /// </summary>
        public void DrawSpectrumOctave(Graphics g)
        {
            spectrumLock.WaitOne();

            switch (_spectrumMap)
            {

                case SpectrumMap.DoubleCh:
                    DrawLeftAndRightOctave(g);
                    break;
                case SpectrumMap.LeftCh:
                    DrawLeftOctave(g);
                    break;
                case SpectrumMap.RightCh:
                    DrawRightOctave(g);
                    break;
            }

            spectrumLock.ReleaseMutex();
        }

    

        private void DrawLeftOctave(Graphics g)
        {
            if (leftOctaveBands != null)
            {
             
                g.FillRectangles(leftChBrush, leftOctaveBands);
            }
        }

        private void DrawRightOctave(Graphics g)
        {
            if (rightOctaveBands != null)
            {
          
                g.FillRectangles(rightChBrush, rightOctaveBands);
            }
        }

        private void DrawLeftAndRightOctave(Graphics g)
        {
            DrawLeftOctave(g);
            DrawRightOctave(g);
        }

        #endregion
  

        #region DRAW SPECTRUM MAP
        public void DrawSpectrumTraceMap(Graphics g)
        {

            if (refTrace._isShowSpectrum)
            {
                for(int i=0;i<refTrace.spGroups.Length;i++)
                {
                    refTrace.spGroups[i].DrawSpectrum(g, RefTraceBase.trace_pen[i]);
                    
                }

            }
     
        }

        public void DrawSpectrumMap(Graphics g)
        {
            spectrumLock.WaitOne();
            switch (_spectrumMap)
            {

                case SpectrumMap.DoubleCh:
                    DrawLeftAndRightSpectrum(g);
                    break;
                case SpectrumMap.LeftCh:
                    DrawLeftSpectrum(g);
                    break;
                case SpectrumMap.RightCh:
                    DrawRightSpectrum(g);
                    break;
            }
            spectrumLock.ReleaseMutex();
        }





        private void DrawLeftSpectrum(Graphics g)
        {
            if (_spectrumLeftChPoint != null && _spectrumLeftChPoint.Length > 0)
            {
                g.DrawLines(LChSignalLinePen, _spectrumLeftChPoint);
            }
        }

        private void DrawRightSpectrum(Graphics g)
        {
            if (_spectrumRightChPoint != null && _spectrumRightChPoint.Length > 0)
            {
                g.DrawLines(RChSignalLinePen, _spectrumRightChPoint);
            }
        }

        /// <summary>
        /// The right channel is drawn first, so the left channel's line lies on top where the two
        /// cross.
        /// </summary>
        private void DrawLeftAndRightSpectrum(Graphics g)
        {
            DrawRightSpectrum(g);
            DrawLeftSpectrum(g);
        }
        #endregion       
   

        #region TRANSFER FUNCTION 

        private void DrawTransferTraceAmp(Graphics g)
        {
            if (refTrace._isShowTransfer)
            {
                for (int i = 0; i < refTrace.tfGroups.Length; i++)
                {
                    refTrace.tfGroups[i].DrawAmp(g, RefTraceBase.trace_pen[i]);
                }

            }
   
        }

        private void DrawTransferTracePhase(Graphics g)
        {
            if (refTrace._isShowTransfer)
            {
                for (int i = 0; i < refTrace.tfGroups.Length; i++)
                {
                    refTrace.tfGroups[i].DrawPhase(g, RefTraceBase.trace_pen[i]);
                }

            }
          
        }

        private void DrawTransferTraceAmpAndPhase(Graphics g)
        {
            DrawTransferTraceAmp(g);
            DrawTransferTracePhase(g);
        }



        #endregion



        #endregion




        #region CURSOR
        public void DrawSpectrumCursorData(Graphics g, Rectangle top)
        {


            if (octave == null)
            {
                return;
            }

            if (octave._scale == SpectrumScale.Log)
            {
                DrawSpectrumMapCursorData(g, top);

            }
            else
            {
                DrawSpectrumOctaveCursorData(g, top);
            }

        }


        /// <summary>
        /// Snaps the cursor to an FFT bin and shows the stored dB for the channel or channels in
        /// view. A value at or below the floor means there is no data for that bin, so nothing is
        /// drawn; in the two-channel view, either channel at the floor suppresses both.
        /// </summary>
        public void DrawSpectrumMapCursorData(Graphics g, Rectangle top)
        {
            if (_keyFreqIndex == null)
            {
                return;
            }

            int x;
            float freq;


            freq = GetFreqFromCursorX(out x);

            switch (spectrumMap)
            {

                case SpectrumMap.LeftCh:


                    // x is an FFT bin index from GetFreqFromCursorX, not a pixel.
                    float left = (float)(signalMag.left[x]);

                    if (left <= RTA.ZERO_MAG_DB)
                        return;

                    DrawDBInfo(g, top, freq, left, leftChBrush);

                    DrawCross(g, freq, left);
                      
                    break;
                case SpectrumMap.RightCh:

                    float right = (float)(signalMag.right[x]);
                    if (right <= RTA.ZERO_MAG_DB)
                        return;

                    DrawDBInfo(g, top, freq, right, rightChBrush);

                    DrawCross(g, freq, right);

                    break;
                case SpectrumMap.DoubleCh:
                    float lv = (float)(signalMag.left[x]);
                    float rv = (float)(signalMag.right[x]);
                    if (lv <= RTA.ZERO_MAG_DB || rv <= RTA.ZERO_MAG_DB)
                        return;

                    DrawDoubleDBInfo(g, top, freq, lv, rv);

                    DrawCross(g, freq, lv);
                    DrawCross(g, freq, rv);

                    break;

            }

        }



        private void DrawSpectrumOctaveCursorData(Graphics g, Rectangle top)
        {
            // The index test comes first in the condition below, because a null octave or entity
            // yields -1 and the method returns before octave._entity is dereferenced.
            int octaveIndex = CalcOctaveIndexFromCursorX();

            if (octaveIndex < 0 || octaveIndex >= octave._entity.bandCount || signalOctaveLevel.left == null || signalOctaveLevel.right == null)
            {
                return;
            }



            // The readout shows the band's nominal frequency rather than the frequency under the
            // cursor.
            float freq = octave._entity.bands[octaveIndex].nominal;





            float left = (float)signalOctaveLevel.left[octaveIndex];
            float right = (float)signalOctaveLevel.right[octaveIndex];


            switch (spectrumMap)
            {

                case SpectrumMap.LeftCh:

                    if (left <= RTA.ZERO_MAG_DB)
                        return;

                    DrawDBInfo(g, top, freq, left, leftChBrush);

                    DrawCross(g, freq, left);
                    break;

                case SpectrumMap.RightCh:

                    if (right <= RTA.ZERO_MAG_DB)
                        return;

                    DrawDBInfo(g, top, freq, right, rightChBrush);

                    DrawCross(g, freq, right);

                    break;
                case SpectrumMap.DoubleCh:

                    if (left <= RTA.ZERO_MAG_DB || right <= RTA.ZERO_MAG_DB)
                        return;

                    DrawDoubleDBInfo(g, top, freq, left, right);

                    DrawCross(g, freq, left);
                    DrawCross(g, freq, right);

                    break;

            }


        }




        /// <summary>
        /// The format yields text such as "996.1Hz, -20.0dB", or "1.50KHz, -20.0dB" above 1000 Hz
        /// through Freq2String.
        /// </summary>
        private void DrawDBInfo(Graphics g, Rectangle top, float freq, float db, Brush brush)
        {

            string strW = string.Format("{0}Hz, {1:0.0}dB", Freq2String(freq), db);
            g.DrawString(strW, showInfoFont, brush, top, sf);

        }

        private void DrawAngleInfo(Graphics g, Rectangle top, float freq, float angle, Brush brush)
        {

            string strW = string.Format("{0}Hz, {1:0.0}°", Freq2String(freq), angle);
            g.DrawString(strW, showInfoFont, brush, top, sf);

            DrawAngleCross(g, freq, angle);

        }


        /// <summary>
        /// Centres the two readouts side by side with gap pixels between them. Example: with a
        /// width of 400 and text widths of 120 and 130, start = (400 - 120 - 130 - 10) / 2 = 70 and
        /// startT = 70 + 120 + 10 = 200. The x positions are measured from 0, not from top.X.
        /// </summary>
        private void DrawDoubleDBInfo(Graphics g, Rectangle top, float freq, float left_db, float right_db)
        {


            string strW = string.Format("{0}Hz, {1:0.0}dB", Freq2String(freq), left_db);
            string strT = string.Format("{0}Hz, {1:0.0}dB", Freq2String(freq), right_db);

            Size ss = Size.Ceiling(g.MeasureString(strW, showInfoFont));
            Size ss2 = Size.Ceiling(g.MeasureString(strT, showInfoFont));

            //总宽度一半
            int start = (top.Width - ss.Width - ss2.Width - gap) / 2;
            int startT = start + ss.Width + gap;



            Rectangle left = new Rectangle(start, top.Y, ss.Width, top.Height);
            Rectangle right = new Rectangle(startT, top.Y, ss2.Width, top.Height);


            g.DrawString(strW, showInfoFont, leftChBrush, left, sf);
            g.DrawString(strT, showInfoFont, rightChBrush, right, sf);
        }

        /// <summary>
        /// Places the magnitude text so it ends gap/2 left of the centre and the phase text so it
        /// starts gap/2 right of it. With a width of 400, the magnitude text ends at 195 and the
        /// phase text starts at 205. The rectangles use y 0, not top.Y.
        /// </summary>
        private void DrawAmpAndPhaseInfo(Graphics g, Rectangle top, float freq, float amp, float phase)
        {


            string strW = string.Format("{0}Hz, {1:0.0}dB", Freq2String(freq), amp);
            string strT = string.Format("{0}Hz, {1:0.0}°", Freq2String(freq), phase);

            Size ss = Size.Ceiling(g.MeasureString(strW, showInfoFont));
            Size ss2 = Size.Ceiling(g.MeasureString(strT, showInfoFont));

            //总宽度一半
            int start = (top.Width - gap) / 2 - ss.Width;
            int startT = (top.Width + gap) / 2;



            Rectangle left = new Rectangle(start, 0, ss.Width, top.Height);
            Rectangle right = new Rectangle(startT, 0, ss2.Width, top.Height);


            g.DrawString(strW, showInfoFont, transferMagBrush, left, sf);
            g.DrawString(strT, showInfoFont, transferPhaseBrush, right, sf);
        }







        /// <summary>
        /// Draws nothing unless the cursor is shown, then dispatches by mode and, in transfer mode,
        /// by whether the data is FPPO or bin-based.
        /// </summary>
        public void DrawCursorData(Graphics g, Rectangle top)
        {

            if (!currCross._isShow)
            {
                return;
            }


            if (_rtaMode == RTAMode.Spectrum)
            {
                DrawSpectrumCursorData(g, top);
            }
            else
            {
                if (tf_fftSize != FFTSize.FPPO)
                {
                    DrawTransferCursorData(g, top);
                }
                else
                {
                    DrawFPPOCursorData(g, top);
                }
                
                
            }
        }




        #region TRANSFER_CUSOR

        /// <summary>
        /// Uses fppoFreqResp's own frequency list: the cursor is matched to the nearest listed
        /// frequency, and that entry's magnitude and phase are shown.
        /// </summary>
        private void DrawFPPOCursorData(Graphics g, Rectangle top)
        {
            if (!currCross._isShow || fppoFreqResp == null)
            {
                return;
            }


           int x = GetFPPOFreqFromCursorX();


            float freq = fppoFreqResp.freqs[x];

        


            switch (freqRespMap)
            {

                case FreqRespMap.AmpRespAndPhaseResp:

                    float amp = (float)fppoFreqResp.magnitudes[x];
                    float phase = (float)fppoFreqResp.phases[x];

                    DrawAmpAndPhaseInfo(g, top, freq,amp,phase);

                    DrawCross(g, freq, amp);
                    DrawAngleCross(g, freq, phase);

                 
                    break;

                case FreqRespMap.AmpResp:
                    float ampP = (float)fppoFreqResp.magnitudes[x];


                    DrawDBInfo(g, top, freq,ampP, transferMagBrush);

                    DrawCross(g, freq, ampP);

                    break;

                case FreqRespMap.PhaseResp:

                    float phaseP = (float)fppoFreqResp.phases[x];



                    DrawAngleInfo(g, top, freq, phaseP, transferPhaseBrush);

                    DrawAngleCross(g, freq, phaseP); 
                    break;

            }


        }



        /// <summary>
        /// The cursor is snapped to an FFT bin, and freqResp's amplitude and phase at that bin are
        /// printed and marked as stored, labelled in dB and degrees.
        /// </summary>
        private void DrawTransferCursorData(Graphics g, Rectangle top)
        {
            if (!currCross._isShow || _keyFreqIndex == null)
            {
                return;
            }

            int x;
            float freq;
  

            freq = GetFreqFromCursorX(out x);



            switch (freqRespMap)
            {

                case FreqRespMap.AmpRespAndPhaseResp:

                    float amp = (float)freqResp.amp[x];
                    float phase = (float)freqResp.phase[x];

                    DrawAmpAndPhaseInfo(g, top, freq,amp,phase);

                    DrawCross(g, freq, amp);
                    DrawAngleCross(g, freq, phase);

                 
                    break;

                case FreqRespMap.AmpResp:
                    float ampP = (float)freqResp.amp[x];


                    DrawDBInfo(g, top, freq,ampP, transferMagBrush);

                    DrawCross(g, freq, ampP);

                    break;

                case FreqRespMap.PhaseResp:

                    float phaseP = (float)freqResp.phase[x];



                    DrawAngleInfo(g, top, freq, phaseP, transferPhaseBrush);

                    DrawAngleCross(g, freq, phaseP); 
                    break;

            }



        }

        #endregion


        #region GET OCTAVE AND

        /// <summary>
        /// 需要考虑边界条件
        /// </summary>
        /// <returns></returns>
        private int CalcOctaveIndexFromCursorX()
        {
            // Returns the index of the band under the cursor. Frequencies below band 0's upper
            // edge give 0, and those at or above the last band's lower edge give the last index.
            // Between those, a binary search looks for the band whose [lower, upper) contains the
            // frequency. Example with four bands of 20–30, 30–40, 40–50 and 50–60 Hz and a cursor
            // at 45 Hz: the search moves start to 1, then middle 2 contains 45 and is returned. A
            // frequency in a gap between bands returns the lower band.
            if (octave == null)
            {
                return -1;
            }

            OctaveEntity entity = octave._entity;

            if (entity == null)
            {
                return -1;
            }


            float panelFreq = CalcPanelX2Freq(currCross._x);

            //BOUNDARY
            if (panelFreq < entity.bands[0].upper)
            {
                return 0;
            }

            if (panelFreq >= entity.bands[entity.bandCount - 1].lower)
            {
                return entity.bandCount - 1;
            }

            int start = 0;
            int end = entity.bandCount - 1;

            while (end - start > 1)
            {
                int middle = (start + end) / 2;

                if(middle==end)
                {
                    return middle;
                }

              

                if (panelFreq < entity.bands[middle].lower)
                {
                    end = middle;
                }
                else if (panelFreq >= entity.bands[middle].upper)
                {
                    start = middle;
                }
                else
                {
                    return middle;
                }
            }

            return start;

        }



        /// <summary>
        /// Returns the index of the listed frequency nearest the cursor, searching only from
        /// startIndex, the first entry kept by FPPOFreqRespToPoints. The search treats freqs as
        /// sorted ascending. It narrows start and end until freqs[start] &lt;= f &lt; freqs[end],
        /// then picks the closer of the two. Example with freqs 100, 200, 300 and 400 and a cursor
        /// at 260: start becomes 1 and end 2; 260 - 200 = 60 exceeds 300 - 260 = 40, so 2 is
        /// returned.
        /// </summary>
        private int GetFPPOFreqFromCursorX()
        {
            float panelFreq = CalcPanelX2Freq(currCross._x);

            int startIndex = fppoFreqResp.startIndex;

            if (panelFreq <= fppoFreqResp.minFreq)
            {
                startIndex = fppoFreqResp.startIndex;

                return startIndex;
            }

             if (panelFreq >= fppoFreqResp.maxFreq)
             {
                 startIndex = fppoFreqResp.freqs.Length - 1;

                return startIndex;
             }




            int start = fppoFreqResp.startIndex;
            int end = fppoFreqResp.freqs.Length - 1;

            while (end - start > 1)
            {
                int middle = (start + end) / 2;

                if (middle == end)
                {
                    startIndex = middle;

                    return startIndex;
                }



                if (panelFreq < fppoFreqResp.freqs[middle])
                {
                    end = middle;
                }
                else if (panelFreq >= fppoFreqResp.freqs[middle])
                {
                    start = middle;
                }
                else
                {
                    startIndex = middle;
                    return startIndex; ;
                }
            }

            float preFreq = fppoFreqResp.freqs[start]; 
            float endFreq = fppoFreqResp.freqs[end];

            if ((panelFreq - preFreq) <= (endFreq - panelFreq))
            {
                return start;
            }
            else
            {
                return end;
            }


           

   
        }

        /// <summary>
        /// Snaps the cursor to an FFT bin, returning the bin through index and its frequency as the
        /// result. Outside the key range, it clamps to the first or last key bin; inside, it rounds
        /// to the nearest bin. Example at 11.71875 Hz per bin with the cursor at 1000 Hz: 1000 /
        /// 11.71875 ≈ 85.33 rounds to bin 85, which is 996.09 Hz. _keyFreqIndex must hold at least
        /// one entry.
        /// </summary>
        private float GetFreqFromCursorX(out int index)
        {
            float freq = CalcPanelX2Freq(currCross._x);

            if (freq <= _keyFreqIndex[0] * curr_FR)
            {
                index = _keyFreqIndex[0];

                freq = _keyFreqIndex[0] * curr_FR;
            }
            else if (freq >= _keyFreqIndex[_keyFreqIndex.Count - 1] * curr_FR)
            {
                index = _keyFreqIndex[_keyFreqIndex.Count - 1];

                freq = _keyFreqIndex[_keyFreqIndex.Count - 1] * curr_FR;

            }
            else
            {
                index = (int)Math.Round(freq / curr_FR);
                freq = index * curr_FR;
            }


            return freq;
        }


        /// <summary>
        /// Draws a plus sign whose arms reach showCross.crossLength pixels each way from the point
        /// for (freq, dB).
        /// </summary>
        private void DrawCross(Graphics g, float freq, float dB)
        {

            Point centerPT = new Point();

            centerPT.X = (int)CalcXFreq2Panel(freq);
            centerPT.Y = (int)CalcYdB2Panle(dB);
            Point hPoint1 = new Point(centerPT.X - showCross.crossLength, centerPT.Y);
            Point hPoint2 = new Point(centerPT.X + showCross.crossLength, centerPT.Y);
            Point vPoint1 = new Point(centerPT.X, centerPT.Y - showCross.crossLength);
            Point vPoint2 = new Point(centerPT.X, centerPT.Y + showCross.crossLength);
            g.DrawLine(crossPen, hPoint1, hPoint2);
            g.DrawLine(crossPen, vPoint1, vPoint2);

        }

        /// <summary>
        /// The same cross as DrawCross, but y comes from the angle mapper, so it marks a phase
        /// value.
        /// </summary>
        private void DrawAngleCross(Graphics g, float freq, float angle)
        {

            Point centerPT = new Point();

            centerPT.X = (int)CalcXFreq2Panel(freq);
            centerPT.Y = (int)CalcYAngle2Panle(angle);
            Point hPoint1 = new Point(centerPT.X - showCross.crossLength, centerPT.Y);
            Point hPoint2 = new Point(centerPT.X + showCross.crossLength, centerPT.Y);
            Point vPoint1 = new Point(centerPT.X, centerPT.Y - showCross.crossLength);
            Point vPoint2 = new Point(centerPT.X, centerPT.Y + showCross.crossLength);
            g.DrawLine(crossPen, hPoint1, hPoint2);
            g.DrawLine(crossPen, vPoint1, vPoint2);
        }


        private void DrawCross(Graphics g, Point cross)
        {

            Point hPoint1 = new Point(cross.X - showCross.crossLength, cross.Y);
            Point hPoint2 = new Point(cross.X + showCross.crossLength, cross.Y);
            Point vPoint1 = new Point(cross.X, cross.Y - showCross.crossLength);
            Point vPoint2 = new Point(cross.X, cross.Y + showCross.crossLength);
            g.DrawLine(crossPen, hPoint1, hPoint2);
            g.DrawLine(crossPen, vPoint1, vPoint2);

        }

        /// <summary>
        /// Picks the FFT bins that get their own stretch of the live polyline, so that successive
        /// picks are at least MinKeyFreqGap pixels apart on the panel. It scans from the bin at
        /// MinFreq to lastIndex, the smaller of the bin at MaxFreq and sample_size / 2, in steps of
        /// numOfFreqsIndex bins. The step starts at 1 and only grows. The result is ascending,
        /// every entry is below lastIndex, and it is empty when low exceeds lastIndex.
        /// </summary>
        private List<int> GenKeyFreqsIndex(float fr, int sample_size)
        {
            List<int> xs = new List<int>();

            // With fr = 11.71875 Hz (48000 / 4096): low = ceil(10 / 11.71875) = 1, and hi =
            // ceil(21500 / 11.71875) = 1835, which is below 4096 / 2 = 2048, so lastIndex = 1835.
            int low = (int)Math.Ceiling(MinFreq / fr);
            int hi = (int)Math.Ceiling(MaxFreq / fr);


            int numOfFreqsIndex = 1;
  
            bool isTail = false;

            int lastIndex = hi <= sample_size / 2 ? hi : sample_size / 2;

            for (int i = low; i <= lastIndex; )
            {
                float dF = i * fr;
                float currX = CalcXFreq2Panel(dF);

                // Grows the step until the bin one step ahead lies at least MinKeyFreqGap pixels
                // right of bin i. If that bin would reach lastIndex, the scan ends with no more
                // entries.
                while (true)
                {
                    int preIndex = i + numOfFreqsIndex;
                    float preF = preIndex * fr;
                    if (preIndex >= lastIndex)
                    {
                        isTail = true;
                        break;
                    }
                    float    nextX = CalcXFreq2Panel(preF);
                    if (nextX - currX >= MinKeyFreqGap)
                    {
                        break;
                    }
                    
                    numOfFreqsIndex++;

                   

                }

                if (isTail)
                {
                    break;
                }


           


                // Walks forward by the current step, keeping bin j when the bin one step ahead is
                // far enough right of j. Where adjacent bins sit far apart in pixels, such as at
                // low frequencies on a logarithmic axis, the step stays 1 and every bin is kept.
                // Once a step no longer spans the gap, i moves to j and the outer loop widens the
                // step.
                for (int j = i; j < lastIndex; j = j +numOfFreqsIndex)
                {
                    int finalIndex =j+numOfFreqsIndex;

                    // Reaching lastIndex ends the whole scan once this entry has been tested.
                    if(finalIndex>=lastIndex)
                    {
                        isTail = true;
                    }

                    float preF = finalIndex * fr;


                    float preX=CalcXFreq2Panel(preF);
                    float gapX = preX-currX  ;

                    if (gapX >= MinKeyFreqGap)
                    {
                        xs.Add(j);
                    }
                    else
                    {
                        i = j;
                        break;
                    }

                    currX = preX;
            
                   
                
                }

                if (isTail)
                {
                    break;
                }


            }

           
            return xs;
        }

        #endregion


        #region Common Method

        /// <summary>
        /// Frequencies below 1000 get one decimal, as in "996.1". Higher ones are shown in
        /// thousands with two decimals and a K suffix: 1500 becomes "1.50K".
        /// </summary>
        public static string Freq2String(float freq)
        {
            return freq < 1000 ? freq.ToString("0.0"): (freq/1000).ToString("0.00")+ "K";
            
        }
        #endregion
    }
    #endregion
}

#endregion
