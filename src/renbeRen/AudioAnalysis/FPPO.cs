/*
 * Turns a 32768-sample stereo frame into a left-over-right transfer response at a fixed list of
 * frequencies, using five FFT sizes: fine bins for the lowest frequencies and shorter FFTs for
 * higher ones. The constructor builds that frequency list once through InitFPFR and GetFixedPoint,
 * and records in an FPFR which slice of the list each FFT size owns. Execute or Execute_Test then
 * runs DoFFT32K followed by the 8K, 2K, 512 and 128 stages, in that order. Each stage writes the
 * dB ratio and the complex ratio for its slice into the one shared FreqResp. Execute averages
 * amplitudes through a StereoRMSAverager per size, while Execute_Test averages the ratios of
 * consecutive blocks inside the frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FFTW;
using renbeRen.AudioAnalysis;

namespace renbeRen.AudioAnalysis
{
    /// <summary>
    /// One instance owns its FFT helpers, amplitude buffers, averagers and result, and each Execute
    /// call overwrites that state, so calls on one instance must not overlap.
    /// </summary>
    public class FPPO
    {
        #region define
        // fixed point process
        #region properties
        private static OctaveEntity Octave24 = new Octave24();        // 1-24 octave
        /// <summary>
        /// Arrays are indexed in parallel: freqs[k] is a frequency, magnitudes[k] its left/right
        /// level difference in dB and signals[k] its complex left/right ratio. signals and
        /// startIndex are excluded from serialization, so a deserialized copy has them at their
        /// defaults.
        /// </summary>
        [Serializable]
        public class FreqResp
        {
            /// <summary>
            /// Keeps freqList itself rather than a copy, so later changes to that array show
            /// through freqs; the other arrays get the same length and start zeroed.
            /// </summary>
            public FreqResp(float[] freqList)
            {
                length = freqList.Length;
                freqs = freqList;
                magnitudes = new double[freqList.Length];
                phases = new double[freqList.Length];
                signals = new Complex[freqList.Length];
            }
            public int length { get; private set; }

            public float[] freqs;
            public double[] magnitudes;
            public double[] phases;
            [NonSerialized]
            public Complex[] signals;
            [NonSerialized]
            public int startIndex;

            public float minFreq
            {
                get
                {
                    // startIndex defaults to 0, which gives the first fixed frequency unless a
                    // caller moves it; a null list or an index outside freqs yields 0 instead of
                    // throwing.
                    if ((freqs != null) && (startIndex >= 0) && (startIndex < freqs.Length))
                    {
                        return freqs[startIndex];
                    }
                    return 0;
                }
            }

            public float maxFreq
            {
                get
                {
                    // Returns 0 for a null or empty list rather than throwing.
                    if ((freqs != null) && (freqs.Length > 0))
                    {
                        return freqs[freqs.Length - 1];
                    }
                    return 0;
                }
            }

        }
        /// <summary>
        /// The constructor replaces this with 48000 or 96000; GetFixedPoint and DoFFT divide it by
        /// an FFT size to get the bin spacing.
        /// </summary>
        private int sr = 48000;                                     // 標本化周波数
        /// <summary>
        /// Indexed 0 to 4 for 32K, 8K, 2K, 512 and 128 points; the stereoFFT32k to stereoFFT128
        /// properties depend on that order.
        /// </summary>
        private StereoFFTHelper[] stereoFFT;                        // FFT
        /// <summary>
        /// Built once per instance for sr. Holds the fixed frequency list, each FFT size's slice of
        /// it, and the FreqResp that every Execute call overwrites and returns.
        /// </summary>
        private FPFR currFPFR;
        private SamplingFrequency sf;     
        #endregion
        #region pulic method
        public FPPO(SamplingFrequency samplingFreq, WindowFunction window)
        {
            sf = samplingFreq;

            // Only 48 kHz and 96 kHz are accepted; any other value throws before any FFT helper is
            // allocated.
            switch (samplingFreq)
            {
                case SamplingFrequency.SF48K:
                    sr = 48000;
                    break;
                case SamplingFrequency.SF96K:
                    sr = 96000;
                    break;
                default:
                    throw new Exception("Sampleing Rate Error");
            }
            // Must exist before any Execute call, because every stage indexes into its frequency
            // list and intervals.
            currFPFR = InitFPFR(sr);
            stereoFFT = new StereoFFTHelper[]{new StereoFFTHelper(FFT_SIZE_32K), 
                                              new StereoFFTHelper(FFT_SIZE_8K), 
                                              new StereoFFTHelper(FFT_SIZE_2K), 
                                              new StereoFFTHelper(FFT_SIZE_512), 
                                              new StereoFFTHelper(FFT_SIZE_128)};

            // Assigned only after stereoFFT exists, because the setter loops over every helper;
            // setting it before the helpers are built would hit a null array.
            winFunction = window;
            // These buffers persist across calls and are handed to the averagers every frame; only
            // the bins the stages read are written.
            amp32K = new StereoBuffer(FFT_SIZE_32K);
            amp8K = new StereoBuffer(FFT_SIZE_8K);
            amp2K = new StereoBuffer(FFT_SIZE_2K);
            amp512 = new StereoBuffer(FFT_SIZE_512);
            amp128 = new StereoBuffer(FFT_SIZE_128);
        }

        /// <summary>
        /// サンプリング周波数
        /// </summary>
        public SamplingFrequency samplingFreq
        {
            get { return sf; }
        }

        private WindowFunction _winFunction;

        /// <summary>
        /// FFT窓関数
        /// </summary>
        public WindowFunction winFunction
        {
            get { return this._winFunction; }
            set
            {
                // Pushes the same window to all five helpers; it takes effect on each helper's
                // next DoFFT.
                this._winFunction = value;
                foreach (StereoFFTHelper stereo in stereoFFT)
                {
                    stereo.winFunction = value;
                }
            }
        }

        public StereoFFTHelper stereoFFT32k
        {
            get { return stereoFFT[0]; }
        }

        private StereoFFTHelper stereoFFT8k
        {
            get { return stereoFFT[1]; }
        }

        private StereoFFTHelper stereoFFT2k
        {
            get { return stereoFFT[2]; }
        }

        private StereoFFTHelper stereoFFT512
        {
            get { return stereoFFT[3]; }
        }

        private StereoFFTHelper stereoFFT128
        {
            get { return stereoFFT[4]; }
        }

        /// <summary>
        /// 周波数応答の固定小数点
        /// </summary>
        /// <param name="sr">標本化周波数</param>
        /// <returns>固定小数点周波数</returns>
        private FPFR InitFPFR(int sr)
        {
            // The 32K, 8K and 2K intervals are half-open, with upper being the first index of the
            // next stage. The 512 and 128 intervals store an inclusive last index, and so does a
            // 2K or 512 interval stretched to cover an empty following stage.
            FPFR fpfr = new FPFR(sr);
            int lower = 0;
            int upper = 0;
            float startFreq = 0;
            List<float> freqList = new List<float>();
            List<float> fixedPoints = null;


            // The 32K stage ignores startFreq and yields bin multiples j*sr/32768. Each later
            // stage starts strictly above the previous stage's last frequency, which is read from
            // the last element, so the first three stages must each return at least one point.
            fixedPoints = GetFixedPoint(sr, FFT_SIZE_32K, startFreq);
            lower = freqList.Count;
            freqList.AddRange(fixedPoints);
            upper = freqList.Count;
            fpfr.FFT32KInterval = new FreqInterval(lower, upper);

            startFreq = fixedPoints[fixedPoints.Count - 1];
            fixedPoints = GetFixedPoint(sr, FFT_SIZE_8K, startFreq);
            lower = freqList.Count;
            freqList.AddRange(fixedPoints);
            upper = freqList.Count;
            fpfr.FFT8KInterval = new FreqInterval(lower, upper);


            startFreq = fixedPoints[fixedPoints.Count - 1];
            fixedPoints = GetFixedPoint(sr, FFT_SIZE_2K, startFreq);
            lower = freqList.Count;
            freqList.AddRange(fixedPoints);
            upper = freqList.Count;
            fpfr.FFT2KInterval = new FreqInterval(lower, upper);

            startFreq = fixedPoints[fixedPoints.Count - 1];
            fixedPoints = GetFixedPoint(sr, FFT_SIZE_512, startFreq);
            // When no band qualifies for 512 points, FFT512Interval stays null, the 2K interval is
            // stretched to the last index, and startFreq stays at the last 2K point.
            if (fixedPoints.Count > 0)
            {
                lower = freqList.Count;
                freqList.AddRange(fixedPoints);
                upper = freqList.Count - 1;
                fpfr.FFT512Interval = new FreqInterval(lower, upper);

                startFreq = fixedPoints[fixedPoints.Count - 1];
            }
            else
            {
                fpfr.FFT2KInterval.upper = freqList.Count - 1;
            }

            fixedPoints = GetFixedPoint(sr, FFT_SIZE_128, startFreq);
            // An empty 128 stage leaves FFT128Interval null, which DoFFT and PrintFreqResp check,
            // and the 512 interval then ends at the last index.
            if (fixedPoints.Count > 0)
            {
                lower = freqList.Count;
                freqList.AddRange(fixedPoints);
                upper = freqList.Count - 1;
                fpfr.FFT128Interval = new FreqInterval(lower, upper);

                startFreq = fixedPoints[fixedPoints.Count - 1];
            }
            else
            {
                fpfr.FFT512Interval.upper = freqList.Count - 1;
            }


            // Its length fixes the size of magnitudes and signals, which every stage writes into
            // by list index.
            fpfr.freqResp = new FreqResp(freqList.ToArray());
            return fpfr;
        }

        /// <summary>
        /// A slice of the fixed frequency list owned by one FFT size; upper is a public mutable
        /// field, and whether it is exclusive or inclusive depends on the stage, as InitFPFR sets
        /// it up.
        /// </summary>
        public class FreqInterval
        {
            public FreqInterval(int low, int up)
            {
                lower = low;
                upper = up;
            }
            public int lower; 
            public int upper;
        }

        private static void PrintFreqResp(FPFR fpfr)
        {
            Utility.OutputLine("****** SR = {0} ******", fpfr.sr);
            PrintFreqRespInterval(fpfr.freqResp, fpfr.FFT32KInterval);
            PrintFreqRespInterval(fpfr.freqResp, fpfr.FFT8KInterval);
            PrintFreqRespInterval(fpfr.freqResp, fpfr.FFT2KInterval);
            PrintFreqRespInterval(fpfr.freqResp, fpfr.FFT512Interval);
            if (fpfr.FFT128Interval != null)
            {
                PrintFreqRespInterval(fpfr.freqResp, fpfr.FFT128Interval);
            }
        }

        /// <summary>
        /// 指定したFFTポイント数に該当する固定小数点周波数周波数を出力
        /// </summary>
        /// <param name="freq_resp">入力の周波数応答</param>
        /// <param name="freq_interval">該当するインターバル</param>
        private static void PrintFreqRespInterval(FreqResp freq_resp, FreqInterval freq_interval)
        {
            Utility.OutputLine("******Print freq_resp  Start******");
            Utility.OutputLine("lower = {0}, upper = {1}", freq_interval.lower, freq_interval.upper);
            for (int i = freq_interval.lower; i < freq_interval.upper; i++)
            {
                Utility.OutputLine("freq = {0}", freq_resp.freqs[i]);
            }
            Utility.OutputLine("******Print freq_resp  End******");
        }

        /// <summary>
        /// 固定小数点を得る
        /// </summary>
        private List<float> GetFixedPoint(int sr, int fft_size, float start_freq)
        {

            // At 48000 Hz the resolution is 48000/32768 ≈ 1.465 Hz for 32K and 48000/8192 ≈ 5.859
            // Hz for 8K.
            float fft_resolution = (float)sr / fft_size;
            {
                // normally
                float bin_width = fft_resolution * 4;
                List<float> fixedPoins = new List<float>();
                if (fft_size == FFT_SIZE_32K)
                {
                    // For 32K the threshold is two bins, about 2.93 Hz at 48 kHz. Scanning bands
                    // from the bottom, the first band whose gap to the next exceeds it ends a
                    // linear run of every bin from 1 up to floor(middle / resolution), skipping
                    // DC. If no gap exceeds it, an empty list is returned.
                    bin_width = fft_resolution * 2;
                    for (int i = 0; i < Octave24.bands.Length - 1; i++)
                    {
                        OctaveBand currband = Octave24.bands[i];
                        OctaveBand nextBand = Octave24.bands[i + 1];
                        if ((nextBand.middle - currband.middle) > bin_width)
                        {
                            int max_nth = (int)(currband.middle / fft_resolution);
                            for (int j = 1; j <= max_nth; j++)
                            {
                                fixedPoins.Add(j * fft_resolution);
                            }
                            return fixedPoins;

                        }
                    }
                }
                else
                {
                    // other case
                    for (int i = 0; i < Octave24.bands.Length - 1; i++)
                    {
                        OctaveBand middle = Octave24.bands[i];
                        OctaveBand nextBand = Octave24.bands[i + 1];
                        // Other sizes use a four-bin threshold, about 23.4 Hz for 8K at 48 kHz.
                        // They collect band middles above start_freq until the first such band
                        // whose gap to the next band exceeds it, and that band is left for the
                        // next, shorter FFT.
                        if (middle.middle > start_freq)
                        {
                            if ((nextBand.middle - middle.middle) > bin_width)
                            {
                                return fixedPoins;
                            }
                            fixedPoins.Add(middle.middle);
                        }
                    }
                    // Reached only when no gap exceeded the threshold. The loop never takes the
                    // top band as its current band, so it is appended here if it lies above
                    // start_freq.
                    OctaveBand last = Octave24.bands[Octave24.bandCount - 1];
                    if (last.middle > start_freq)
                    {
                        fixedPoins.Add(last.middle);
                    }
                }
                return fixedPoins;
            }
        }

        /// <summary>
        /// Same contract as Execute but with no averagers. A frame of any length other than 32768
        /// returns null and leaves the previous response untouched.
        /// </summary>
        public FreqResp Execute_Test(StereoBuffer stereo)
        {
            if (stereo.length != FFT_SIZE_32K)
            {
                return null;
            }
            double[] left = stereo.left;
            double[] right = stereo.right;

            DoFFT32K(left, right);
            DoFFT_Test(left, right, FFT_LENGTH.FFT_8K);
            DoFFT_Test(left, right, FFT_LENGTH.FFT_2K);
            DoFFT_Test(left, right, FFT_LENGTH.FFT_512);
            DoFFT_Test(left, right, FFT_LENGTH.FFT_128);
            return currFPFR.freqResp;
        }

        private void UpdateAverager(Averager.AverageMode averageMode)
        {
            // Each averager is sized at half its FFT length, from 16384 for 32K down to 64 for
            // 128. A new instance is created only when none exists or the mode changed, so
            // repeated calls with one mode keep the same instances.
            if ((this.averager32K == null) || (averager32K.averageMode != averageMode))
            {
                this.averager32K = new StereoRMSAverager(16384, averageMode);
            }
            if ((this.averager8K == null) || (averager8K.averageMode != averageMode))
            {
                this.averager8K = new StereoRMSAverager(4096, averageMode);
            }
            if ((this.averager2K == null) || (averager2K.averageMode != averageMode))
            {
                this.averager2K = new StereoRMSAverager(1024, averageMode);
            }
            if ((this.averager512 == null) || (averager512.averageMode != averageMode))
            {
                this.averager512 = new StereoRMSAverager(256, averageMode);
            }
            if ((this.averager128 == null) || (averager128.averageMode != averageMode))
            {
                this.averager128 = new StereoRMSAverager(64, averageMode);
            }
        }

        /// <summary>
        /// Returns the instance's single FreqResp, not a copy, so the next call overwrites its
        /// arrays. Stage order matters: the 8K stage, and the 2K stage when a 512 stage exists,
        /// also write the next stage's first frequency, and that next stage then overwrites it.
        /// </summary>
        public FreqResp Execute(StereoBuffer stereo, Averager.AverageMode averageMode)
        {
            if (stereo.length != FFT_SIZE_32K)
            {
                return null;
            }
            double[] left = stereo.left;
            double[] right = stereo.right;

            // Must come before the FFT stages, since DoFFT calls averager.Excete without a null
            // check.
            UpdateAverager(averageMode);

            DoFFT32K(left, right);
            DoFFT(left, right, FFT_LENGTH.FFT_8K);
            DoFFT(left, right, FFT_LENGTH.FFT_2K);
            DoFFT(left, right, FFT_LENGTH.FFT_512);
            DoFFT(left, right, FFT_LENGTH.FFT_128);
            return currFPFR.freqResp;
        }

        private StereoBuffer amp32K;
        private StereoBuffer amp8K;
        private StereoBuffer amp2K;
        private StereoBuffer amp512;
        private StereoBuffer amp128;

        private StereoRMSAverager averager32K;
        private StereoRMSAverager averager8K;
        private StereoRMSAverager averager2K;
        private StereoRMSAverager averager512;
        private StereoRMSAverager averager128;

        /// <summary>
        /// The 32K fixed points are exact bin multiples, so bin i maps straight to freqs[i - 1]
        /// with no interpolation; for example, bin 1 is about 1.465 Hz at 48 kHz and lands in
        /// magnitudes[0].
        /// </summary>
        private void DoFFT32K(double[] left, double[] right)
        {
            stereoFFT32k.DoFFT(left, right, 0);

            // A fresh buffer keeps this frame's raw amplitudes apart from amp32K, which goes to
            // the averager; the signal test below uses the raw ones.
            StereoBuffer amp = new StereoBuffer(FFT_SIZE_32K);
            for (int i = 1; i <= currFPFR.FFT32KInterval.upper; i++)
            {
                amp.left[i] = stereoFFT32k.stereoResult.left[i].Magnitude;
                amp.right[i] = stereoFFT32k.stereoResult.right[i].Magnitude;
            }
            // Copies bins 0 to upper; bin 0 is 0 because the loop above starts at 1.
            Array.Copy(amp.left, amp32K.left, currFPFR.FFT32KInterval.upper + 1);
            Array.Copy(amp.right, amp32K.right, currFPFR.FFT32KInterval.upper + 1);

            // averager32K is null until Execute has run once, so Execute_Test calls skip averaging
            // here.
            if (averager32K != null)
            {
                averager32K.Excete(amp32K.left, amp32K.right);
            }

            for (int i = 1, max_i = currFPFR.FFT32KInterval.upper -currFPFR.FFT32KInterval.lower; i <= max_i; i++)
            {
                int j = i - 1;
                // Both channels need non-zero amplitude, which avoids log10 of 0 and division by
                // zero; such bins report 0 dB and a zero ratio.
                if ((amp32K.left[i] > 0) && (amp32K.right[i] > 0))
                {
                    currFPFR.freqResp.magnitudes[j] = 20 * Math.Log10(amp32K.left[i] / amp32K.right[i]);
                }
                else
                {
                    currFPFR.freqResp.magnitudes[j] = 0;
                }

                if ((amp.left[i] > 0) && (amp.right[i] > 0))
                {
                    currFPFR.freqResp.signals[j] = stereoFFT32k.stereoResult.left[i] / stereoFFT32k.stereoResult.right[i];
                }
                else
                {
                    currFPFR.freqResp.signals[j] = Complex.Zero;
                }
            }
        }
        /// <summary>
        /// Transforms only the first fft_size samples of the frame, passes the amplitudes through
        /// the stage's averager, and interpolates the per-bin results onto the stage's fixed
        /// frequencies.
        /// </summary>
        private void DoFFT(double[] left, double[] right, FFT_LENGTH fft_length)
        {
            int fft_size = 0;
            int lower = currFPFR.FFT8KInterval.lower;
            int upper = currFPFR.FFT8KInterval.upper;
            StereoFFTHelper fft = null;
            StereoBuffer amp = null;
            StereoRMSAverager averager = null;

            switch (fft_length)
            {
                case FFT_LENGTH.FFT_8K:
                    fft_size = FFT_SIZE_8K;
                    lower = currFPFR.FFT8KInterval.lower;
                    upper = currFPFR.FFT8KInterval.upper;
                    fft = stereoFFT8k;
                    amp = amp8K;
                    averager = averager8K;
                    break;
                case FFT_LENGTH.FFT_2K:
                    fft_size = FFT_SIZE_2K;
                    lower = currFPFR.FFT2KInterval.lower;
                    upper = currFPFR.FFT2KInterval.upper;
                    fft = stereoFFT2k;
                    amp = amp2K;
                    averager = averager2K;
                    break;
                case FFT_LENGTH.FFT_512:
                    fft_size = FFT_SIZE_512;
                    // A null interval means InitFPFR found no frequencies for this size, so the
                    // stage does nothing.
                    if (currFPFR.FFT512Interval != null)
                    {
                        lower = currFPFR.FFT512Interval.lower;
                        upper = currFPFR.FFT512Interval.upper;
                        fft = stereoFFT512;
                        amp = amp512;
                        averager = averager512;
                    }
                    else
                    {
                        return;
                    }
                    break;
                case FFT_LENGTH.FFT_128:
                    fft_size = FFT_SIZE_128;
                    if (currFPFR.FFT128Interval != null)
                    {
                        lower = currFPFR.FFT128Interval.lower;
                        upper = currFPFR.FFT128Interval.upper;
                        fft = stereoFFT128;
                        amp = amp128;
                        averager = averager128;
                    }
                    else
                    {
                        return;
                    }
                    break;
                default:
                    return;
            }

            // lowerBase and upperBase take the floor and ceiling bins of the stage's end
            // frequencies, so every point has a bin at or below it and one at or above it. For
            // example, 100 Hz on 8K at 48 kHz gives 100/5.859 ≈ 17.07, floor 17.
            float original_freq_resolution = (float)sr / fft_size;
            int mutiple = FFT_SIZE_32K / fft_size;
            int lowerBase = (int)Math.Floor(currFPFR.freqResp.freqs[lower] / original_freq_resolution);
            int upperBase = (int)Math.Ceiling(currFPFR.freqResp.freqs[upper] / original_freq_resolution);
            Complex[] tempComplex = new Complex[upperBase - lowerBase + 1];
            double[] tempMagnitude = new double[upperBase - lowerBase + 1];

            // Offset 0, so only samples 0 to fft_size - 1 of the 32768-sample frame are
            // transformed on each call.
            fft.DoFFT(left, right, 0);

            // Fills positive-frequency bins 1 to fft_size/2 - 1, leaving DC and the Nyquist bin
            // out.
            for (int i = 1; i < fft_size / 2; i++)
            {
                amp.left[i] = fft.stereoResult.left[i].Magnitude;
                amp.right[i] = fft.stereoResult.right[i].Magnitude;
            }
            averager.Excete(amp.left, amp.right);

            for (int i = lowerBase; i <= upperBase; i++)
            {
                // The dB value reads amp after it has been passed to the averager, while the
                // complex ratio below uses this frame's spectra; a zero right bin leaves the ratio
                // at the fresh array's default.
                if ((amp.left[i] > 0) && (amp.right[i] > 0))
                {
                    tempMagnitude[i - lowerBase] = 20 * Math.Log10(amp.left[i] / amp.right[i]);
                }
                else
                {
                    tempMagnitude[i - lowerBase] = 0;
                }

                if (fft.stereoResult.right[i].Magnitude != 0.0)
                {
                    Complex compValue = fft.stereoResult.left[i] / fft.stereoResult.right[i];
                    tempComplex[i - lowerBase] += compValue;
                }
            }

            // modify signals
            Complex targetComplex = new Complex();
            double targetMagnitude = 0;
            // Each fixed frequency lies between bins nth and nth+1. An exact hit within 1e-6 Hz
            // takes a bin directly; otherwise the real, imaginary and dB parts are interpolated
            // linearly. Example on 8K at 48 kHz: 100 Hz gives nth = 17, nth_freq ≈ 99.609 Hz and
            // fraction 0.391/5.859 ≈ 0.067, so the result is bin 17 plus 6.7% of the step to bin
            // 18.
            for (int i = lower; i <= upper; i++)
            {
                float freq = currFPFR.freqResp.freqs[i];
                int nth = (int)(freq / original_freq_resolution);
                float modFreq = freq - nth * original_freq_resolution;
                float nth_freq = nth * original_freq_resolution;
                if (FloatIsEqual(modFreq, 0f))
                {
                    targetComplex = tempComplex[nth - lowerBase];
                    targetMagnitude = tempMagnitude[nth - lowerBase];
                }
                else if (FloatIsEqual(modFreq, original_freq_resolution))
                {
                    targetComplex = tempComplex[nth - lowerBase + 1];
                    targetMagnitude = tempMagnitude[nth - lowerBase + 1];
                }
                else
                {
                    Complex currValue = tempComplex[nth - lowerBase];
                    Complex nextValue = tempComplex[nth - lowerBase + 1];
                    targetComplex.Real = ((freq - nth_freq) / original_freq_resolution) * (nextValue.Real - currValue.Real) + currValue.Real;
                    targetComplex.Imaginary = ((freq - nth_freq) / original_freq_resolution) * (nextValue.Imaginary - currValue.Imaginary) + currValue.Imaginary;

                    double currMag = tempMagnitude[nth - lowerBase];
                    double nextMag = tempMagnitude[nth - lowerBase + 1];
                    targetMagnitude = ((freq - nth_freq) / original_freq_resolution) * (nextMag - currMag) + currMag;

                }

                currFPFR.freqResp.signals[i] = targetComplex;
                currFPFR.freqResp.magnitudes[i] = targetMagnitude;
            }
        }

        /// <summary>
        /// Uses no averager. It splits the frame into mutiple = 32768 / fft_size consecutive blocks
        /// (4 for 8K, 256 for 128), averages the complex ratio and the dB ratio over them, then
        /// maps bins to fixed frequencies as DoFFT does.
        /// </summary>
        private void DoFFT_Test(double[] left, double[] right,FFT_LENGTH fft_length)
        {
            int fft_size = 0;
            int lower = currFPFR.FFT8KInterval.lower;
            int upper = currFPFR.FFT8KInterval.upper;
            StereoFFTHelper fft = null;
            float original_freq_resolution;
            switch (fft_length)
            {
                case FFT_LENGTH.FFT_8K:
                    fft_size = FFT_SIZE_8K;
                    lower = currFPFR.FFT8KInterval.lower;
                    upper = currFPFR.FFT8KInterval.upper;
                    fft = stereoFFT8k;
                    break;
                case FFT_LENGTH.FFT_2K:
                    fft_size = FFT_SIZE_2K;
                    lower = currFPFR.FFT2KInterval.lower;
                    upper = currFPFR.FFT2KInterval.upper;
                    fft = stereoFFT2k;
                    break;
                case FFT_LENGTH.FFT_512:
                    fft_size = FFT_SIZE_512;
                    if (currFPFR.FFT512Interval != null)
                    {
                        lower = currFPFR.FFT512Interval.lower;
                        upper = currFPFR.FFT512Interval.upper;
                        fft = stereoFFT512;
                    }
                    else
                    {
                        return;
                    }
                    break;
                case FFT_LENGTH.FFT_128:
                    fft_size = FFT_SIZE_128;
                    if (currFPFR.FFT128Interval != null)
                    {
                        lower = currFPFR.FFT128Interval.lower;
                        upper = currFPFR.FFT128Interval.upper;
                        fft = stereoFFT128;
                    }
                    else
                    {
                        return;
                    }
                    break;
                default:
                    return;
            }

            original_freq_resolution = (float)sr / fft_size;
            int mutiple = FFT_SIZE_32K / fft_size;
            int lowerBase = (int)Math.Floor(currFPFR.freqResp.freqs[lower] / original_freq_resolution);
            int upperBase = (int)Math.Ceiling(currFPFR.freqResp.freqs[upper] / original_freq_resolution);
            Complex[] tempComplex = new Complex[upperBase - lowerBase + 1];
            double[] tempMagnitude = new double[upperBase - lowerBase + 1];
            // Blocks start at start * fft_size, so together they cover the whole frame without
            // overlap.
            for (int start = 0; start < mutiple; start++)
            {
                fft.DoFFT(left, right, start * fft_size);

                for (int i = lowerBase; i <= upperBase; i++)
                {
                    // Blocks with a zero right bin add nothing, but the sum is still divided by
                    // mutiple, so they count as 0 in that bin's average.
                    if (fft.stereoResult.right[i].Magnitude != 0.0)
                    {
                        Complex compValue = fft.stereoResult.left[i] / fft.stereoResult.right[i];
                        tempComplex[i - lowerBase] += compValue / mutiple;

                        // The dB value is the complex ratio's magnitude, |L|/|R|, taken per block
                        // before averaging.
                        double magValue = 20 * Math.Log10(compValue.Magnitude);
                        tempMagnitude[i - lowerBase] += magValue / mutiple;
                    }
                }
            }

            // modify signals
            Complex targetComplex = new Complex();
            double targetMagnitude = 0;
            for (int i = lower; i <= upper; i++)
            {
                float freq = currFPFR.freqResp.freqs[i];
                int nth = (int)(freq / original_freq_resolution);
                float modFreq = freq - nth * original_freq_resolution;
                float nth_freq = nth * original_freq_resolution;
                if (FloatIsEqual(modFreq, 0f))
                {
                    targetComplex = tempComplex[nth - lowerBase];
                    targetMagnitude = tempMagnitude[nth - lowerBase];
                }
                else if (FloatIsEqual(modFreq, original_freq_resolution))
                {
                    targetComplex = tempComplex[nth - lowerBase + 1];
                    targetMagnitude = tempMagnitude[nth - lowerBase + 1];
                }
                else
                {
                    Complex currValue = tempComplex[nth - lowerBase];
                    Complex nextValue = tempComplex[nth - lowerBase + 1];
                    targetComplex.Real = ((freq - nth_freq) / original_freq_resolution) * (nextValue.Real - currValue.Real) + currValue.Real;
                    targetComplex.Imaginary = ((freq - nth_freq) / original_freq_resolution) * (nextValue.Imaginary - currValue.Imaginary) + currValue.Imaginary;

                    double currMag = tempMagnitude[nth - lowerBase];
                    double nextMag = tempMagnitude[nth - lowerBase + 1];
                    targetMagnitude = ((freq - nth_freq) / original_freq_resolution) * (nextMag - currMag) + currMag;

                }

                currFPFR.freqResp.signals[i] = targetComplex;
                currFPFR.freqResp.magnitudes[i] = targetMagnitude;
            }
        }
        #endregion
        #region private method

        /// <summary>
        /// Binds a sampling rate to its fixed frequency response and the per-size slices into it;
        /// FFT512Interval and FFT128Interval may be null when those stages are empty.
        /// </summary>
        private class FPFR
        {
            public int sr;
            public FreqResp freqResp;
            public FreqInterval FFT32KInterval;
            public FreqInterval FFT8KInterval;
            public FreqInterval FFT2KInterval;
            public FreqInterval FFT512Interval;
            public FreqInterval FFT128Interval;

            public FPFR(int samplingRate)
            {
                sr = samplingRate;
            }
        }

        /// <summary>
        /// Member values equal the point counts, though DoFFT still maps each member to its size
        /// through its switch.
        /// </summary>
        private enum FFT_LENGTH
        {
            FFT_32K = FFT_SIZE_32K,
            FFT_8K = FFT_SIZE_8K,
            FFT_2K = FFT_SIZE_2K,
            FFT_512 = FFT_SIZE_512,
            FFT_128 = FFT_SIZE_128
        }

        /// <summary>
        /// Absolute tolerance of 1e-6, used to decide whether a fixed frequency sits exactly on a
        /// bin; against bin widths of several Hz it only absorbs float rounding.
        /// </summary>
        public static bool FloatIsEqual(float v1, float v2)
        {
            const float epsilon = 0.000001f;

            return (Math.Abs(v1 - v2) <= epsilon);
        }

        #endregion

        #region Const Value
        /// <summary>
        /// Every size is a power of two, and 32768 is a multiple of each, which DoFFT_Test relies
        /// on for its block count.
        /// </summary>
        private const int FFT_SIZE_128 = 128;
        private const int FFT_SIZE_512 = 512;
        private const int FFT_SIZE_2K = 2048;
        public const int FFT_SIZE_8K = 8192;
        private const int FFT_SIZE_32K = 32768;
        private const int FFT_COUNT = 5;

        private const float EPSILON = 0.000001f;
        #endregion
        #endregion
    }
}
