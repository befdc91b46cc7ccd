/*
 * Builds per-sample window coefficients for spectral analysis and holds plain buffers for stereo,
 * magnitude and frequency-response data. A SignalWindow owns one coefficient array sized at
 * construction. Assigning its wf property makes the nested helper recompute every coefficient for
 * the chosen shape, and SignalWindowing then multiplies a signal by those coefficients in place.
 * The helper writes straight into the public _win array, so the window's length and the array size
 * must stay equal. The other classes only allocate arrays of a given length.
 */
using System;

namespace renbeRen.AudioAnalysis
{
    public class SignalWindow
    {
        /// <summary>
        /// One coefficient per sample, written by SignalWindowHelper whenever wf is assigned; its
        /// size equals length for the life of the object.
        /// </summary>
        public double[] _win;
        private WindowFunction _wf;
        /// <summary>
        /// Assigning any value, even the one already held, recomputes the whole array: one pass
        /// with trig calls per sample.
        /// </summary>
        public WindowFunction wf
        {
            get
            {
                return _wf;
            }
            set
            {
                _wf = value;
                SignalWindowHelper.UpdateWindow(this);
            }
        }
        public int length { get; private set; }
        public SignalWindow(int window_length)
        {
            // The array must exist before wf is assigned two lines down, since the wf setter fills
            // it; swapping these steps would make UpdateWindow write into a null array.
            length = window_length;
            _win = new double[window_length];
            // Goes through the property rather than _wf so the array is filled with 1.0 instead of
            // left at zeros.
            wf = WindowFunction.RectangleWindow;
        }

        /// <summary>
        /// Multiplies the first length samples of signal in place; a shorter signal throws
        /// IndexOutOfRangeException, and samples past length are left untouched.
        /// </summary>
        public void SignalWindowing(double[] signal)
        {
            // A rectangle window is all ones, so skipping the loop gives the same result without
            // the multiplications.
            if (_wf == WindowFunction.RectangleWindow)
            {
                return;
            }

            for (int i = 0; i < length; i++)
            {
                signal[i] = signal[i] * _win[i];
            }
        }

        public class SignalWindowHelper
        {
            private const double BLACKMANHARRIS_A0 = 0.35875;   //4-Term Blackman-Harris
            private const double BLACKMANHARRIS_A1 = 0.48829;
            private const double BLACKMANHARRIS_A2 = 0.14128;
            private const double BLACKMANHARRIS_A3 = 0.01168;

            private const double FLATTOPWIN_A0 = 0.215578995;
            private const double FLATTOPWIN_A1 = 0.41663158;
            private const double FLATTOPWIN_A2 = 0.277263158;
            private const double FLATTOPWIN_A3 = 0.083578947;
            private const double FLATTOPWIN_A4 = 0.006947368;

            /// <summary>
            /// Dispatches on the current wf; a value with no case falls to default and leaves the
            /// previous coefficients in place, which SignalWindowing still applies.
            /// </summary>
            public static void UpdateWindow(SignalWindow window)
            {
                switch (window.wf)
                {
                    case WindowFunction.HannWindow:
                        UpdateHannWindow(window);
                        break;
                    case WindowFunction.HammingWindow:
                        UpdateHammingWindow(window);
                        break;
                    case WindowFunction.RectangleWindow:
                        UpdateRectangleWindow(window);
                        break;
                    case WindowFunction.GaussianWindow:
                        UpdateGaussianWindow(window);
                        break;
                    case WindowFunction.BlackmanWindow:
                        UpdateBlackmanWindow(window);
                        break;
                    case WindowFunction.BlackmanHarrisWindow:
                        UpdateBlackmanHarrisWindow(window);
                        break;
                    case WindowFunction.FlatTopWindow:
                        UpdateFlatTopWindow(window);
                        break;
                    default:
                        break;
                }
            }

            private static void UpdateHannWindow(SignalWindow window)
            {
                for (int i = 0; i < window.length; i++)
                {
                    // Symmetric Hann over length-1 intervals: for length 5 this gives 0, 0.5, 1,
                    // 0.5, 0, so both ends are zero.
                    window._win[i] = 0.5 * (1 - Math.Cos((2 * Math.PI * i) / (window.length - 1)));
                }
            }
            private static void UpdateHammingWindow(SignalWindow window)
            {
                for (int i = 0; i < window.length; i++)
                {
                    // Same curve as Hann but raised: the ends are 0.54 - 0.46 = 0.08, and the
                    // centre of an odd length reaches 1.0.
                    window._win[i] = 0.54 - 0.46 * Math.Cos((2 * Math.PI * i) / (window.length - 1));
                }
            }
            private static void UpdateRectangleWindow(SignalWindow window)
            {

                for (int i = 0; i < window.length; i++)
                {
                    window._win[i] = 1.0;
                }
            }
            private static void UpdateGaussianWindow(SignalWindow window)
            {
                //暂时写为等价形式
                double A = 0.0;
                double B = 0.0;
                double D = 0.0;
                // alpha fixes the value at the ends: there A is about ±(length-1)/2, so B is about
                // ±2.5 and the coefficient is exp(-6.25/2) ≈ 0.044, against 1.0 at the centre.
                double alpha = 2.5;
                for (int i = 0; i < window.length; i++)
                {
                    // Odd lengths centre on (length-1)/2, an exact integer division, so the curve
                    // is symmetric; even lengths centre on length/2, which puts the peak on the
                    // later middle sample, e.g. index 2 for length 4.
                    if (window.length % 2 == 1)
                    {
                        A = i - (window.length - 1) / 2;
                        B = 2 * alpha * A / (window.length - 1);
                    }
                    else
                    {
                        A = i - (window.length / 2);
                        B = 2 * alpha * A / (window.length - 1);
                    }
                    D = Math.Pow(B, 2);
                    window._win[i] = Math.Exp((-1 * D) / 2);
                }

            }
            private static void UpdateBlackmanWindow(SignalWindow window)
            {
                for (int i = 0; i < window.length; i++)
                {
                    // Three-term Blackman with the symmetric length-1 divisor; the first and last
                    // coefficients come out near 0.42 - 0.5 + 0.08 = 0.
                    window._win[i] = 0.42 - 0.5 * Math.Cos((2 * Math.PI * i) / (window.length - 1))
                             + 0.08f * (double)Math.Cos((4 * Math.PI * i) / (window.length - 1));
                }
            }
            private static void UpdateBlackmanHarrisWindow(SignalWindow window)
            {
                for (int i = 0; i < window.length; i++)
                {
                    // Divides by length rather than length-1, so the curve is periodic: index 0
                    // gives 0.35875 - 0.48829 + 0.14128 - 0.01168 = 0.00006, and the last index
                    // stops one step short of repeating that value.
                    window._win[i] = BLACKMANHARRIS_A0 - BLACKMANHARRIS_A1 * Math.Cos((2 * Math.PI * i) / (window.length))
                             + BLACKMANHARRIS_A2 * Math.Cos((4 * Math.PI * i) / (window.length))
                             - BLACKMANHARRIS_A3 * Math.Cos((6 * Math.PI * i) / (window.length));
                }
            }
            private static void UpdateFlatTopWindow(SignalWindow window)
            {
                for (int i = 0; i < window.length; i++)
                {
                    // Five-term flat top with a length-1 divisor. The coefficients sum to about
                    // 1.0, the value at the centre of an odd length. The ends come out slightly
                    // negative, about -0.00042, so samples there change sign.
                    window._win[i] = FLATTOPWIN_A0 - FLATTOPWIN_A1 * Math.Cos((2 * Math.PI * i) / (window.length - 1))
                             + FLATTOPWIN_A2 * Math.Cos((4 * Math.PI * i) / (window.length - 1))
                             - FLATTOPWIN_A3 * Math.Cos((6 * Math.PI * i) / (window.length - 1))
                             + FLATTOPWIN_A4 * Math.Cos((8 * Math.PI * i) / (window.length - 1));
                }
            }
        }
    }

    public class SignalWindowFactory
    {
        /// <summary>
        /// Always returns a rectangle window; callers choose another shape by assigning wf
        /// afterwards.
        /// </summary>
        public static SignalWindow CreateWindowFunction(int length)
        {
            return new SignalWindow(length);
        }
    }

    #region Buffer数据结构
    /// <summary>
    /// Two channel arrays of one fixed length; the private setters keep the arrays themselves from
    /// being replaced, though their contents can be written.
    /// </summary>
    public class StereoBuffer
    {
        public int length { get; private set; }

        public double[] left { get; private set; }
        public double[] right { get; private set; }

        public StereoBuffer(int bufferLength)
        {
            length = bufferLength;

            left = new double[length];
            right = new double[length];
        }
    }

    /// <summary>
    /// Both arrays start as null and must be assigned before use.
    /// </summary>
    public class StereoOctaveLevel
    {
        public double[] left;
        public double[] right;
    }


    /// <summary>
    /// Serializable so it can be stored inside saved reference traces; amp and phase share one
    /// length fixed at construction.
    /// </summary>
    [Serializable]
    public class FrequencyResponse
    {
        public int length { get; private set; }
        public double[] amp { get; private set; }
        public double[] phase { get; private set; }

        public FrequencyResponse(int bufferLength)
        {
            length = bufferLength;

            amp = new double[length];
            phase = new double[length];
        }
    }

    /// <summary>
    /// One frame of per-bin values; the averagers use it both for queued frames and for running
    /// sums.
    /// </summary>
    public class SignalMag
    {
        public double[] mags;

        public SignalMag(int length)
        {
            mags = new double[length];
        }
    }
    #endregion
}
