/*
 * Holds every user measurement setting: device names, sample rate, bit depth, the spectrum (sp_)
 * and transfer-function (tf_) analysis options, and the transfer magnitude offset and delay. Each
 * option is stored as an enum property. Most options are also exposed as an int index for list
 * controls, and each index setter either maps an out-of-range value to a default or leaves the
 * setting unchanged. The rta-prefixed properties and fftSize read from the spectrum set or the
 * transfer-function set according to rtaMode, so switching modes changes the window, averaging and
 * size the caller sees without any values being copied. The magnitude offset and delay are clamped
 * on write through ConstraintValue.
 */
using System;
using System.Linq;

namespace renbeRen.AudioAnalysis
{
    public class AudioParams
    {
        #region Variables

        public const int AUDIO_CHANNELS = 2;                ///< 采集声卡的通道个数
        public const string DEFAULT_DEVICE_DESCRIPTION = "";///< 缺省位置使用设备描述

        public const int FFT_SIZE_1K = 1024;            ///< 分析点数1024
        public const int MinSampleSize = 4800;              ///< 最小采样数据量（ = 48000 pts * 100ms）
        public const int SamplingFrequency_48K = 48000;     ///< 采样频率48K
        public const int SamplingFrequency_96K = 96000;     ///< 采样频率96K
        public const short SamplingAccuracy_16Bit = 16;     ///< 采样精度16bit
        public const short SamplingAccuracy_24Bit = 24;     ///< 采样精度24bit

        /// <summary>
        /// Full-scale magnitudes for signed integer samples: 2^15, 2^23 and 2^31, the largest
        /// absolute value a sample of that width can reach on its negative side.
        /// </summary>
        public const int MAX_MAGNITUDE_16Bit = 32768;       ///< 采样精度 > 16bit
        public const int MAX_MAGNITUDE_24Bit = 8388608;     ///< 采样精度 > 24bit
        public const long MAX_MAGNITUDE_32Bit = 2147483648; ///< 采样精度 > 32bit

        /// <summary>
        /// Point counts that fftSize returns for the three fixed FFT sizes.
        /// </summary>
        public const int FFTSize_32K = 32768;
        public const int FFTSize_16K = 16384;
        public const int FFTSize_8K = 8192;

        public string inputDeviceDescription { get; set; }  ///< 输入设备名称
        public string outputDeviceDescription{ get; set; }  ///< 输出设备名称
        /// <summary>
        /// sf and sa are the stored settings; samplingFreq and sf_index, and samplingAccuracy and
        /// sa_index, translate them to and from plain numbers and list positions.
        /// </summary>
        public SamplingFrequency sf{ get; set; }            ///< 采样频率
        public SamplingAccuracy sa{ get; set; }             ///< 采样精度
        public RTAMode rtaMode{ get; set; }                 ///< 测量模式
        public FFTSize sp_fftSize{ get; set; }              ///< 频谱分析点数
        public WindowFunction sp_window{ get; set; }        ///< 频谱窗函数
        public Averager.AverageMode sp_average{ get; set; } ///< 频谱平均模式
        public SpectrumScale sp_scale{ get; set; }          ///< 频谱刻度倍频程等
        public SpectrumMap sp_map{ get; set; }              ///< 频谱显示声道
        public FFTSize tf_fftSize{ get; set; }              ///< 传递函数分析点数
        public WindowFunction tf_window{ get; set; }        ///< 传递函数窗函数
        public Averager.AverageMode tf_average{ get; set; } ///< 传递函数平均模式
        public Smoother.SmoothPoint tf_smooth{ get; set; }  ///< 传递函数平滑模式
        public const float TransferMagOffsetMax = 36;       ///< 传递函数幅值最大偏移值
        public const float TransferMagOffsetMin = -36;      ///< 传递函数幅值最小偏移值
        private float tf_magOffset;                         ///< 传递函数幅值偏移变量值
        private float _delay;                                ///< 延迟
        public FreqRespMap tf_map{ get; set; }              ///< 传递函数显示幅值 or 相位
        public OutputSignalType output_signal_type{ get; set; } ///< 输出信号类型,粉红噪声、粉红扫频
        public InputSignal input_signal{ get; set; }        ///< 输入信号类型，左声道、右声道、双声道

        /// <summary>
        /// dB value used for zero magnitude, because 20*log10(0) has no finite value.
        /// </summary>
        public const double ZERO_MAG_DB = -300;             ///< 零幅值对应的dB值

        #endregion

        #region Property

        /// <summary>
        /// Get the sampling frequency
        /// </summary>
        public int samplingFreq
        {
            // Any sf other than SF96K, including an undefined enum value, reads as 48000.
            get
            {
                switch(sf)
                {
                    default:
                    case SamplingFrequency.SF48K:
                        return SamplingFrequency_48K;
                    case SamplingFrequency.SF96K:
                        return SamplingFrequency_96K;
                }
            }
            // Only 48000 and 96000 are recognized; any other rate, for example 44100, becomes
            // SF48K, so reading samplingFreq back can differ from what was written.
            set
            {
                switch(value)
                {
                    case SamplingFrequency_48K:
                        sf = SamplingFrequency.SF48K;
                        break;
                    case SamplingFrequency_96K:
                        sf = SamplingFrequency.SF96K;
                        break;
                    default:
                        sf = SamplingFrequency.SF48K;
                        break;
                }
            }
        }
        public int sf_index
        {
            // Returns the numeric enum value of sf, while the setter maps only 1 to SF96K and
            // every other value to SF48K.
            get
            {
                return (int)sf;
            }
            set
            {
                if (value == 1)
                {
                    sf = SamplingFrequency.SF96K;
                }
                else
                {
                    sf = SamplingFrequency.SF48K;
                }
            }
        }

        /// <summary>
        /// Get the sampling accuracy
        /// </summary>
        public short samplingAccuracy
        {
            // Anything other than the 16-bit enum value reads as 24.
            get
            {
                if (sa == SamplingAccuracy.SamplingAccuracy_16Bit)
                {
                    return SamplingAccuracy_16Bit;
                }
                else
                {
                    return SamplingAccuracy_24Bit;
                }
            }
            set
            {
                // Unknown bit depths fall back to 24-bit, whereas unknown rates in samplingFreq
                // fall back to 48K.
                switch(value)
                {
                    case SamplingAccuracy_16Bit:
                        sa = SamplingAccuracy.SamplingAccuracy_16Bit;
                        break;
                    case SamplingAccuracy_24Bit:
                        sa = SamplingAccuracy.SamplingAccuracy_24Bit;
                        break;
                    default:
                        sa = SamplingAccuracy.SamplingAccuracy_24Bit;
                        break;
                }
            }
        }
        public int sa_index
        {
            // Uses a fixed mapping, 0 for 16-bit and 1 for 24-bit, that does not depend on the
            // enum's numeric values; the setter treats every value except 1 as 16-bit.
            get
            {
                if (sa == SamplingAccuracy.SamplingAccuracy_24Bit)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                if (value == 1)
                {
                    sa = SamplingAccuracy.SamplingAccuracy_24Bit;
                }
                else
                {
                    sa = SamplingAccuracy.SamplingAccuracy_16Bit;
                }
            }
        }

        public int sp_fftSize_index
        {
            get
            {
                return (int)sp_fftSize;
            }
            set
            {
                // Indexes 0, 1 and 2 map to 32K, 16K and 8K; any other index leaves sp_fftSize
                // unchanged, so FPPO cannot be chosen for the spectrum through this index.
                switch(value)
                {
                    case 0:
                        sp_fftSize = FFTSize.FFTSize32K;
                        break;
                    case 1:
                        sp_fftSize = FFTSize.FFTSize16K;
                        break;
                    case 2:
                        sp_fftSize = FFTSize.FFTSize8K;
                        break;
                }
            }
        }

        public int sp_window_index
        {
            get
            {
                return (int)sp_window;
            }
            set
            {
                // Unknown indexes reach the default label, which shares the case-0 branch and
                // selects the Hann window.
                switch(value)
                {
                    default:
                    case 0:
                        sp_window = WindowFunction.HannWindow;
                        break;
                    case 1:
                        sp_window = WindowFunction.HammingWindow;
                        break;
                    case 2:
                        sp_window = WindowFunction.RectangleWindow;
                        break;
                    case 3:
                        sp_window = WindowFunction.GaussianWindow;
                        break;
                    case 4:
                        sp_window = WindowFunction.BlackmanWindow;
                        break;
                    case 5:
                        sp_window = WindowFunction.BlackmanHarrisWindow;
                        break;
                    case 6:
                        sp_window = WindowFunction.FlatTopWindow;
                        break;
                }
            }
        }

        public int sp_average_index
        {
            get
            {
                return (int)sp_average;
            }
            set
            {
                // Indexes 0..10 are cast straight to AverageMode, so index n selects the mode
                // whose numeric value is n; the combo tables list 11 modes, FIFO1 through SLOW.
                // Any other index becomes FIFO1.
                if (value >= 0 && value <= 10)
                {
                    sp_average = (Averager.AverageMode)value;
                }
                else
                {
                    sp_average = Averager.AverageMode.FIFO1;
                }
            }
        }

        public int sp_scale_index
        {
            get
            {
                return (int)sp_scale;
            }
            set
            {
                // Out-of-range indexes select the Log scale, the same as index 0.
                switch(value)
                {
                    default:
                    case 0:
                        sp_scale = SpectrumScale.Log;
                        break;
                    case 1:
                        sp_scale = SpectrumScale.Octave;
                        break;
                    case 2:
                        sp_scale = SpectrumScale.Octave3;
                        break;
                    case 3:
                        sp_scale = SpectrumScale.Octave6;
                        break;
                    case 4:
                        sp_scale = SpectrumScale.Octave12;
                        break;
                    case 5:
                        sp_scale = SpectrumScale.Octave24;
                        break;
                }
            }
        }
       
        public int sp_map_index
        {
            get
            {
                return (int)sp_map;
            }
            set
            {
                // Out-of-range indexes show both channels, the same as index 0.
                switch(value)
                {
                    default:
                    case 0:
                        sp_map = SpectrumMap.DoubleCh;
                        break;
                    case 1:
                        sp_map = SpectrumMap.LeftCh;
                        break;
                    case 2:
                        sp_map = SpectrumMap.RightCh;
                        break;
                }
            }
        }

        /// <summary>
        /// Enum-typed alias of sp_map with no range check, for callers that work with SpectrumMap
        /// directly.
        /// </summary>
        public SpectrumMap spectrumMap
        {
            get { return sp_map; }
            set { sp_map = value; }
        }


        public int tf_fftSize_index
        {
            get
            {
                return (int)tf_fftSize;
            }
            set
            {
                // Index 3 selects FPPO, which only the transfer function offers; out-of-range
                // indexes leave tf_fftSize unchanged.
                switch(value)
                {
                    case 0:
                        tf_fftSize = FFTSize.FFTSize32K;
                        break;
                    case 1:
                        tf_fftSize = FFTSize.FFTSize16K;
                        break;
                    case 2:
                        tf_fftSize = FFTSize.FFTSize8K;
                        break;
                    case 3:
                        tf_fftSize = FFTSize.FPPO;
                        break;
                }
            }
        }

        public int tf_window_index
        {
            get
            {
                return (int)tf_window;
            }
            set
            {
                // Uses the same index-to-window mapping as sp_window_index, including the Hann
                // fallback for unknown indexes.
                switch(value)
                {
                    default:
                    case 0:
                        tf_window = WindowFunction.HannWindow;
                        break;
                    case 1:
                        tf_window = WindowFunction.HammingWindow;
                        break;
                    case 2:
                        tf_window = WindowFunction.RectangleWindow;
                        break;
                    case 3:
                        tf_window = WindowFunction.GaussianWindow;
                        break;
                    case 4:
                        tf_window = WindowFunction.BlackmanWindow;
                        break;
                    case 5:
                        tf_window = WindowFunction.BlackmanHarrisWindow;
                        break;
                    case 6:
                        tf_window = WindowFunction.FlatTopWindow;
                        break;
                }
            }
        }

        public int tf_average_index
        {
            get
            {
                return (int)tf_average;
            }
            set
            {
                // Follows the same 0..10 cast and FIFO1 fallback as sp_average_index.
                if (value >= 0 && value <= 10)
                {
                    tf_average = (Averager.AverageMode)value;
                }
                else
                {
                    tf_average = Averager.AverageMode.FIFO1;
                }
            }
        }

        public int tf_smooth_index
        {
            get
            {
                return (int)tf_smooth;
            }
            set
            {
                // Indexes 0..4 are cast to SmoothPoint, covering None and the 3-, 5-, 7- and
                // 9-point modes; any other index turns smoothing off.
                if (value >= 0 && value <= 4)
                {
                    tf_smooth = (Smoother.SmoothPoint)value;
                }
                else
                {
                    tf_smooth = Smoother.SmoothPoint.None;
                }
            }
        }

        public float tfMagOffset
        {
            get { return tf_magOffset; }
            // Clamped to the range -36..36 dB: writing 50 stores 36, and writing -40 stores -36.
            set { tf_magOffset = ConstraintValue(value, TransferMagOffsetMin, TransferMagOffsetMax); }
        }

        public int tf_map_index
        {
            get
            {
                return (int)tf_map;
            }
            set
            {
                // Out-of-range indexes show both amplitude and phase, the same as index 0.
                switch (value)
                {
                    case 0:
                        tf_map = FreqRespMap.AmpRespAndPhaseResp;
                        break;
                    case 1:
                        tf_map = FreqRespMap.AmpResp;
                        break;
                    case 2:
                        tf_map = FreqRespMap.PhaseResp;
                        break;
                    default:
                        tf_map = FreqRespMap.AmpRespAndPhaseResp;
                        break;
                }
            }
        }

        public FreqRespMap freqRespMap
        {
            get { return tf_map; }
            set { tf_map = value; }
        }

        public int output_signal_type_index
        {
            get
            {
                return (int)output_signal_type;
            }
            set
            {
                // Only 0 selects pink noise; every other index, including negative ones, selects
                // the pink sweep.
                if (value == 0)
                {
                    output_signal_type = OutputSignalType.PinkNoise;
                }
                else
                {
                    output_signal_type = OutputSignalType.PinkSweep;
                }
            }
        }

        public float delay
        {
            get { return _delay; }
            set
            {
                // The upper bound is the duration of an 8K FFT at 48 kHz, 8192 * 1000 / 48000 ≈
                // 170.67 ms, and it stays fixed whatever the current rate or FFT size; a negative
                // delay is stored as 0.
                float maxDelayTime = FFTSize_8K * 1000.0f / SamplingFrequency_48K;

                _delay = ConstraintValue(value, 0, maxDelayTime);
            }
        }

        /// <summary>
        /// Returns the spectrum FFT size in Spectrum mode and the transfer-function size in every
        /// other mode.
        /// </summary>
        public FFTSize rtaFFTSize
        {
            get
            {
                if (rtaMode == RTAMode.Spectrum)
                {
                    return sp_fftSize;
                }
                else
                {
                    return tf_fftSize;
                }
            }
        }
        public int fftSize
        {
            get
            {
                FFTSize fftSize;
                if (rtaMode == RTAMode.Spectrum)
                {
                    fftSize = sp_fftSize;
                }
                else
                {
                    fftSize = tf_fftSize;
                }
                // FPPO has no fixed point count here and, like any unlisted value, falls to the
                // default of 32768; at 48 kHz that many points span about 683 ms.
                switch (fftSize)
                {
                    case FFTSize.FFTSize32K:
                    default:
                        return FFTSize_32K;
                    case FFTSize.FFTSize16K:
                        return FFTSize_16K;
                    case FFTSize.FFTSize8K:
                        return FFTSize_8K;
                }
            }
        }

        /// <summary>
        /// Reads and writes go to whichever set rtaMode selects, so rtaMode must be set before
        /// these calls for them to affect the intended measurement.
        /// </summary>
        public WindowFunction rta_window
        {
            get
            {
                if (rtaMode == RTAMode.Spectrum)
                {
                    return sp_window;
                }
                else
                {
                    return tf_window;
                }
            }
            set
            {
                if (rtaMode == RTAMode.Spectrum)
                {
                    sp_window = value;
                }
                else
                {
                    tf_window = value;
                }
            }
        }

        /// <summary>
        /// Delegates to the sp_ or tf_ index properties, so their range rules apply and unknown
        /// indexes select Hann.
        /// </summary>
        public int rta_window_index
        {
            get
            {
                if (rtaMode == RTAMode.Spectrum)
                {
                    return sp_window_index;
                }
                else
                {
                    return tf_window_index;
                }
            }
            set
            {
                if (rtaMode == RTAMode.Spectrum)
                {
                    sp_window_index = value;
                }
                else
                {
                    tf_window_index = value;
                }
            }
        }

        /// <summary>
        /// Stores the enum value as given, skipping the 0..10 check that sp_average_index and
        /// tf_average_index apply.
        /// </summary>
        public Averager.AverageMode rta_average
        {
            get
            {
                if (rtaMode == RTAMode.Spectrum)
                {
                    return sp_average;
                }
                else
                {
                    return tf_average;
                }
            }
            set
            {
                if (rtaMode == RTAMode.Spectrum)
                {
                    sp_average = value;
                }
                else
                {
                    tf_average = value;
                }
            }
        }

        #endregion

        #region public func

        /// <summary>
        /// Returns label text for an FFT size; unlisted values read as "32K", matching the fftSize
        /// fallback.
        /// </summary>
        public static string FFTSizeToString(FFTSize size)
        {
            switch(size)
            {
                case FFTSize.FFTSize32K:
                default:
                    return "32K";
                case FFTSize.FFTSize16K:
                    return "16K";
                case FFTSize.FFTSize8K:
                    return "8K";
                case FFTSize.FPPO:
                    return "FPPO";
            }
        }

        #endregion

        #region static Func

        /// <summary>
        /// Clamps value to [min, max]: 5 with range 0..3 gives 3, and -1 gives 0. If min exceeds
        /// max, the result is always max.
        /// </summary>
        public static float ConstraintValue(float value, float min, float max)
        {
            return Math.Min(Math.Max(value, min), max);
        }

        #endregion
    }
}
