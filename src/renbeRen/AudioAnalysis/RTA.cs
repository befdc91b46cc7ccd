/*
 * Turns one stereo block of fftSize samples into either a per-channel amplitude spectrum or a
 * left-over-right frequency response, depending on _rtaMode. InputData copies a block into
 * inputSignal under fftLock, then Run, holding the same lock, transforms it, averages and smooths
 * the result, and calls the output listeners. Parameters are read from AudioAnalysis.audioParam on
 * every access. After fftSize changes, UpdateParams must reallocate the buffers, and its flag
 * makes the next Run choose the matching FFT helper. Averagers and smoothers are rebuilt whenever
 * their length or mode no longer matches the settings. Transfer mode with FPPO bypasses the FFT
 * helpers and uses an FPPO object instead.
 */
using System;
using FFTW;
using System.Threading;

namespace renbeRen.AudioAnalysis
{
    public class RTA : ThreadBase
    {
        public static readonly float ZERO_MAG_DB = -300f;

        /// <summary>
        /// Static, so all instances guard the plan-update flag with one shared lock.
        /// </summary>
        static object paramLock = new object();

        /// <summary>
        /// Replaces the -300 initializer with 20 × log10(1e-12) = -240 dB.
        /// </summary>
        static RTA()
        {
            ZERO_MAG_DB = (float)(20 * Math.Log10(1e-12));
        }

        /// <summary>
        /// One helper per supported size, created on first use and kept, so switching back to a
        /// size does not rebuild it.
        /// </summary>
        StereoFFTHelper stereoFFT32K, stereoFFT16K, stereoFFTK8K;
        StereoFFTHelper currStereoFFT;

        //inputs
        StereoBuffer inputSignal;

        /// <summary>
        /// Holds the scaled amplitude spectrum in amplitude mode and the raw per-bin magnitudes
        /// used for the ratio in transfer mode.
        /// </summary>
        public StereoBuffer stereoAmp{ get; private set; }
        StereoRMSAverager sp_stereoRMSAverager;
        StereoRMSAverager tf_stereoRMSAverager;

        public FrequencyResponse freqResp { get; private set; }
        /// <summary>
        /// Per-bin complex quotient left/right, averaged and then used for the phase.
        /// </summary>
        FFTW.Complex[] divisions;
        double[] tf_mag;
        MagSmoother tf_mag_smoother;
        AngleSmoother tf_angle_smoother;
        ComplexAverager tf_complexAverager;

        public FPPO.FreqResp fppoFreqResp { get; private set; }
        ComplexAverager fppo_complexAverager;

        FPPO fppo;

        /// <summary>
        /// Read from the shared parameters on every access, so it can differ from the buffer
        /// lengths until UpdateParams runs.
        /// </summary>
        private int fftSize { get { return AudioAnalysis.audioParam.fftSize; } }
        private SamplingFrequency sf { get { return AudioAnalysis.audioParam.sf; } }
        private FFTSize tf_fftSize { get { return AudioAnalysis.audioParam.tf_fftSize; } }
        bool isFPPO { get { return _rtaMode == RTAMode.Transfer && tf_fftSize == FFTSize.FPPO; } }
        /// <summary>
        /// A sweep input always uses a rectangular window; any other input uses the configured
        /// rta_window.
        /// </summary>
        private WindowFunction windowFunction
        {
            get
            {
                if (AudioAnalysis.audioParam.input_signal == InputSignal.Sweep)
                {
                    return WindowFunction.RectangleWindow;
                }
                else
                {
                    return AudioAnalysis.audioParam.rta_window;
                }
            }
        }
        public Averager.AverageMode sp_averageMode { get { return AudioAnalysis.audioParam.sp_average; } }  
        public Averager.AverageMode tf_averageMode { get { return AudioAnalysis.audioParam.tf_average; } }
        public Averager.AverageMode rta_averageMode { get { return AudioAnalysis.audioParam.rta_average; } }

        public Smoother.SmoothPoint tf_smoothMode { get { return AudioAnalysis.audioParam.tf_smooth; } }

        /// <summary>
        /// Writes go straight to the shared parameters, so they affect every reader of tfMagOffset.
        /// </summary>
        public float magOffset
        {
            get { return AudioAnalysis.audioParam.tfMagOffset; }
            set { AudioAnalysis.audioParam.tfMagOffset = value; }
        }

        private bool _isUpdateFFTPlan;
        /// <summary>
        /// 参数是否改变
        /// </summary>
        private bool isUpdateFFTPlan
        {
            // Set by UpdateParams or Entrance and cleared by Run, possibly on different threads,
            // so every access takes the lock.
            get
            {
                bool isUpdate;
                lock (paramLock)
                {
                    isUpdate = _isUpdateFFTPlan;
                }
                return isUpdate;
            }
            set
            {
                lock (paramLock)
                {
                    _isUpdateFFTPlan = value;
                }
            }
        }

        /// <summary>
        /// Selects the path in Run; any value other than Amplitude or Transfer makes Run only take
        /// and release the lock.
        /// </summary>
        public RTAMode _rtaMode;

        /// <summary>
        /// Held by Run for the whole analysis and by UpdateParams while it swaps buffers, and tried
        /// without waiting by InputData, so new input is never copied over a block that is being
        /// analysed.
        /// </summary>
        Mutex fftLock = new Mutex();

        #region 构造函数

        public RTA()
            : base()
        {
            // Buffers are sized to the fftSize current at construction; UpdateParams resizes them
            // later.
            inputSignal = new StereoBuffer(fftSize);
            stereoAmp = new StereoBuffer(fftSize);
            freqResp = new FrequencyResponse(fftSize);
            divisions = new FFTW.Complex[fftSize];
            tf_mag = new double[fftSize];
        }
        #endregion

        #region 参数配置

        public void UpdateParams()
        {     
            // Each buffer is replaced only when its length no longer matches, so buffers of the
            // right size keep their data. fftLock keeps a running Run from seeing the swap.
            fftLock.WaitOne();
            if (inputSignal.length != fftSize)
                inputSignal = new StereoBuffer(fftSize);
            if (stereoAmp.length != fftSize)
                stereoAmp = new StereoBuffer(fftSize);
            if (freqResp.length != fftSize)
                freqResp = new FrequencyResponse(fftSize);
            if (divisions.Length != fftSize)
                divisions = new FFTW.Complex[fftSize];
            if (tf_mag.Length != fftSize)
                tf_mag = new double[fftSize];
            fftLock.ReleaseMutex();

            // The FFT helper is chosen on the next Run, under fftLock, not here.
            isUpdateFFTPlan = true;
        }

        /// <summary>
        /// 更新FFT参数
        /// </summary>
        void UpdateFFTPlan()
        {
            // Skipped in FPPO mode, which does not use the FFT helpers; currStereoFFT then keeps
            // its previous choice.
            if (!isFPPO)
            { 
                //根据参数选择FFT方案
                switch (fftSize)
                {
                    case 8192:
                        if (stereoFFTK8K == null)
                            stereoFFTK8K = new StereoFFTHelper(8192);
                        currStereoFFT = stereoFFTK8K;
                        break;
                    case 16384:
                        if (stereoFFT16K == null)
                            stereoFFT16K = new StereoFFTHelper(16384);
                        currStereoFFT = stereoFFT16K;
                        break;
                    case 32768:
                        if (stereoFFT32K == null)
                            stereoFFT32K = new StereoFFTHelper(32768);
                        currStereoFFT = stereoFFT32K;
                        break;
                    // Only 8192, 16384 and 32768 are supported; any other size throws from Run.
                    default:
                        throw new Exception("FFT Size Exception!");
                }
                // The window is reassigned only when it differs, e.g. when the input switches to
                // Sweep.
                if (currStereoFFT.winFunction != windowFunction)
                    currStereoFFT.winFunction = windowFunction;
            }
        }
        #endregion

        protected override void Entrance()
        {
            // Makes the first Run choose an FFT helper before it uses currStereoFFT.
            isUpdateFFTPlan = true;
        }

        #region 执行RTA
        protected override void Run()
        {
            fftLock.WaitOne();

            //检查是否需要初始化FFTW方案
            if (isUpdateFFTPlan)
            { 
                UpdateFFTPlan();
                // The flag is cleared only after the new plan is in place.
                isUpdateFFTPlan = false;
            }
            if (_rtaMode == RTAMode.Spectrum)
            {
                //计算FFT方案
                currStereoFFT.DoFFT(inputSignal, 0);

                // Listeners are called while fftLock is still held, so they see a finished result,
                // and any InputData during the call is dropped.
                CalcSignalAmp();
                CalcSignalAmpAverage();
                if (OutputHandler != null)
                {
                    OutputHandler(this, EventArgs.Empty);
                }
            }
            else if (_rtaMode == RTAMode.Transfer)
            {
                if (tf_fftSize != FFTSize.FPPO)
                {
                    currStereoFFT.DoFFT(inputSignal, 0);
                    CalcFreqResp();
                    ProcessFreqRespResult();
                }
                else
                {
                    // A new FPPO is built whenever the sample rate or window has changed since the
                    // last one was made.
                    if (fppo == null || fppo.samplingFreq != sf || fppo.winFunction != windowFunction)
                    {
                        fppo = new FPPO(sf, windowFunction);
                    }
                    fppoFreqResp = fppo.Execute(inputSignal, tf_averageMode);
                    ProcessFPPOTransferResult();
                }
                if (OutputHandler != null)
                {
                    OutputHandler(this, EventArgs.Empty);
                }
            }
            fftLock.ReleaseMutex();
        }
        #endregion

        public void Preprocessing(double[] data)
        {
        }
        void CalcSignalAmp()
        {
            //根据峰值计算双声道直流值
            for (int i = 0; i < fftSize / 2; i++)
            {
                // Scales the magnitude to single-sided amplitude: a bin of magnitude 4096 in an
                // 8192-point transform gives 4096 × 2 / 8192 = 1. Only the first half of the bins
                // is filled.
                stereoAmp.left[i] = currStereoFFT.stereoResult.left[i].Magnitude * 2 / fftSize;
                stereoAmp.right[i] = currStereoFFT.stereoResult.right[i].Magnitude * 2 / fftSize;
            }
        }
        //计算双声道平均值
        void CalcSignalAmpAverage()
        {
            int halfFFTSize = fftSize / 2;
            // Rebuilt when the spectrum length or the sp average mode changes.
            if (sp_stereoRMSAverager == null || sp_stereoRMSAverager.length != halfFFTSize || sp_stereoRMSAverager.averageMode != sp_averageMode)
            {
                sp_stereoRMSAverager = new StereoRMSAverager(halfFFTSize, sp_averageMode);
            }
            sp_stereoRMSAverager.Excete(stereoAmp.left, stereoAmp.right);
        }
        //处理频率响应计算结果
        void ProcessFreqRespResult()
        {

            int halfFFTSize = fftSize / 2;
            if (tf_stereoRMSAverager == null || tf_stereoRMSAverager.length != halfFFTSize || tf_stereoRMSAverager.averageMode != tf_averageMode)
            {
                tf_stereoRMSAverager = new StereoRMSAverager(halfFFTSize, tf_averageMode);
            }
            // Both averagers run on stereoAmp and divisions before the ratio and phase below are
            // formed from those same arrays.
            tf_stereoRMSAverager.Excete(stereoAmp.left, stereoAmp.right);

            if (tf_complexAverager == null || tf_complexAverager._length != halfFFTSize || tf_complexAverager.mode != tf_averageMode)
            {
                tf_complexAverager = ComplexAverager.CreateComplexAverager(halfFFTSize, tf_averageMode);
            }
            tf_complexAverager.Execute(divisions);

            // Bin 0 is skipped because CalcFreqResp does not fill it.
            for (int i = 1; i < halfFFTSize; i++)
            {
                if (stereoAmp.left[i] > 0 && stereoAmp.right[i] > 0)
                {
                    // Magnitude ratio in dB plus the user offset, e.g. left 2 and right 1 gives 20
                    // × log10(2) ≈ 6.02 dB; a zero in either channel yields just the offset
                    // instead of an infinite value.
                    freqResp.amp[i] = 20 * Math.Log10(stereoAmp.left[i] / stereoAmp.right[i]) + magOffset;
                }
                else
                {
                    freqResp.amp[i] = magOffset;
                }

                //结果相位
                if (divisions[i].Magnitude > 0)
                {
                    // Converts radians to degrees, e.g. π/2 gives 90; a zero quotient gives phase
                    // 0.
                    freqResp.phase[i] = divisions[i].Phase * 180 / Math.PI;
                }
                else
                {
                    freqResp.phase[i] = 0;
                }
            }

            // Magnitude smoothing runs on the dB values and angle smoothing on the degree values;
            // each smoother is rebuilt when the length or smoothing mode changes.
            if (tf_mag_smoother == null || tf_mag_smoother.length != halfFFTSize || tf_mag_smoother.smoothPoint != tf_smoothMode)
            {
                tf_mag_smoother = MagSmoother.CreateMagSmoother(halfFFTSize, tf_smoothMode);
            }
            tf_mag_smoother.Execute(freqResp.amp);

            if (tf_angle_smoother == null || tf_angle_smoother.length != halfFFTSize || tf_angle_smoother.smoothPoint != tf_smoothMode)
            {
                tf_angle_smoother = AngleSmoother.CreateAngleSmoother(halfFFTSize, tf_smoothMode);
            }
            tf_angle_smoother.Execute(freqResp.phase);
        }

        void ProcessFPPOTransferResult()
        {
            if (fppoFreqResp == null)
            { 
                return;
            }
            // The result length comes from FPPO itself rather than from fftSize.
            int halfFFTSize = (int)fppoFreqResp.length;
            if (fppo_complexAverager == null || fppo_complexAverager._length != halfFFTSize || fppo_complexAverager.mode != tf_averageMode)
            {
                fppo_complexAverager = ComplexAverager.CreateComplexAverager(halfFFTSize, tf_averageMode);
            }
            // The complex responses are averaged before the phases below are derived from them.
            fppo_complexAverager.Execute(fppoFreqResp.signals);

            for (int i = 1; i < halfFFTSize; i++)
            {
                // Only the offset is added here; the magnitudes themselves come from FPPO.
                fppoFreqResp.magnitudes[i] += magOffset;
                //相位
                fppoFreqResp.phases[i] = fppoFreqResp.signals[i].Phase * 180 / Math.PI;
                // Infinite values are only logged with their bin index and passed on unchanged to
                // the smoother.
                if (Double.IsInfinity(fppoFreqResp.magnitudes[i]))
                { 
                    Console.WriteLine("幅值计算错误:{0}",i);
                }

                if (Double.IsInfinity(fppoFreqResp.phases[i]))
                {
                    Console.WriteLine("相位计算错误:{0}", i);
                }

            }

            // Shares tf_mag_smoother and tf_angle_smoother with the FFT path, so switching paths
            // rebuilds them when the lengths differ.
            if (tf_mag_smoother == null || tf_mag_smoother.length != halfFFTSize || tf_mag_smoother.smoothPoint != tf_smoothMode)
            {
                tf_mag_smoother = MagSmoother.CreateMagSmoother(halfFFTSize, tf_smoothMode);
            }
            tf_mag_smoother.Execute(fppoFreqResp.magnitudes);

            if (tf_angle_smoother == null || tf_angle_smoother.length != halfFFTSize || tf_angle_smoother.smoothPoint != tf_smoothMode)
            {
                tf_angle_smoother = AngleSmoother.CreateAngleSmoother(halfFFTSize, tf_smoothMode);
            }
            tf_angle_smoother.Execute(fppoFreqResp.phases);

        }

        void AddMagOffset(double[] mags, int length, float offset)
        {
            // Stops at whichever is shorter, the array or length.
            for (int i = 0; i < mags.Length && i < length; i++)
            {
                mags[i] += offset;
            }
        }

        

        void CalcFreqResp()
        {
            //计算复频响
            for (int i = 1; i < fftSize / 2; i++)
            {
                // Unscaled magnitudes are used here because the scale cancels in the left/right
                // ratio.
                stereoAmp.left[i] = currStereoFFT.stereoResult.left[i].Magnitude;
                stereoAmp.right[i] = currStereoFFT.stereoResult.right[i].Magnitude;
                // A zero right bin would mean dividing by zero, so the quotient is set to zero and
                // later yields phase 0.
                if (currStereoFFT.stereoResult.right[i].Magnitude == 0)
                {
                    divisions[i] = FFTW.Complex.Zero;
                }
                else
                {
                    divisions[i] = currStereoFFT.stereoResult.left[i] / currStereoFFT.stereoResult.right[i];
                }
            }
        }

        public void InputData(StereoBuffer stereoBuffer, object bufferLock)
        {
            // Tries the lock without waiting; if Run holds it, the block is dropped and a message
            // is written.
            if (fftLock.WaitOne(0))
            {
                // The producer's bufferLock keeps it from writing the source while the copy runs.
                lock (bufferLock)
                {
                    // BlockCopy needs a byte count: fftSize doubles of 8 bytes, e.g. 8192 × 8 =
                    // 65536 bytes per channel, so the source must hold at least fftSize samples.
                    int length = fftSize * sizeof(double);
                    Buffer.BlockCopy(stereoBuffer.left, 0, inputSignal.left, 0, length);
                    Buffer.BlockCopy(stereoBuffer.right, 0, inputSignal.right, 0, length);
                }
                // Released before ExecuteOnce so the analysis that follows can take the lock.
                fftLock.ReleaseMutex();
                ExecuteOnce();
            }
            else
            {
                Utility.OutputLine("Wait mutex failed!");
            }
        }
        public void AudioDataHandler(object sender, EventArgs e)
        {
            // The sender must be an AudioBuffer; its toBeProcessedData is copied under its own
            // bufferLock.
            AudioBuffer buffer = sender as AudioBuffer;
            InputData(buffer.toBeProcessedData, buffer.bufferLock);
        }

        //计算分贝值
        double Mag2dB(double mag)
        {
            // For example, 0.5 gives about -6.02 dB, and 0 gives negative infinity.
            return 20.0 * Math.Log10(mag);
        }


        /// <summary>
        /// Called with this RTA as sender after each completed Run in Amplitude or Transfer mode.
        /// </summary>
        EventHandler OutputHandler;
        public void RegisterOutputHandler(EventHandler handler)
        {
            OutputHandler += handler;
        }
    }
}
