/*
 * Builds fractional-octave frequency bands between about 16 Hz and 20 kHz on a base-10 grid
 * anchored at 1 kHz. The OctaveEntity constructor runs Init, which calls the virtual steps in
 * order. InitN sets N, the number of bands per octave. InitBands computes the center and edge
 * frequencies, InitNominal attaches rounded labels, and InitName sets the display name. Subclasses
 * such as Octave1 override these steps; InitNominal and InitName depend on bands already existing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace renbeRen.AudioAnalysis
{
    public class OctaveBand
    {
        public float middle;
        public float lower;
        public float upper;
        public float nominal;

        public OctaveBand(float mid, float low, float up)
        {
            middle = mid; lower = low; upper = up; nominal = mid;
        }

        /// <summary>
        /// Width grows with the center frequency, because both edges are a fixed ratio away from
        /// the middle.
        /// </summary>
        public float bandWidth
        {
            get { return upper - lower; }
        }
    }

    public class OctaveEntity
    {
        public const float Freq1K = 1000;
        public const float FreqLowerLimit = 16;    ///< 倍频程下限频率16Hz
        public const float FreqUpperLimit = 20000; ///< 倍频程上限频率20kHz

        public OctaveBand[] bands = null;

        public int N = 1;
        public string name = String.Empty;

        public float upper_freq = Freq1K;
        public float lower_freq = Freq1K;

        public OctaveEntity()
        {
            Init();
        }

        public int bandCount
        {
            get { return bands != null ? bands.Length : 0; }
        }

        protected virtual void Init()
        {
            InitN();
            InitBands();
            InitNominal();
            InitName();
        }

        private void PrintTest()
        {
            for (int i = 0; i < bands.Length - 1; ++i)
            {
                Console.WriteLine("{0} nominal freq = {1}, center freq = {2}, delta = {3}", i, bands[i].nominal, bands[i].middle, bands[i + 1].middle - bands[i].middle);
            }
        }

        protected virtual void InitN()
        { }

        protected virtual void InitBands()
        {
            List<OctaveBand> l = new List<OctaveBand>();

            // For N = 1: log10(16/1000)*10/3 ≈ -5.99 truncates to -5, and minus 1 gives -6.
            // log10(20000/1000)*10/3 ≈ 4.34 gives 4. So bands -6..4 are built, 11 in all.
            int start = (int)(Math.Log10((double)FreqLowerLimit / Freq1K) * 10 / 3 * N) - 1;
            int err = (int)(Math.Log10((double)FreqUpperLimit / Freq1K) * 10 / 3 * N);
            if (0 == N % 2)
            {
                // For even N the indices are computed on a half-step grid and then halved,
                // matching the half-step centers used below.
                start = (int)(Math.Log10((double)FreqLowerLimit / Freq1K) * (10.0 / 3) * 2 * N - 1) / 2;
                err = (int)(Math.Log10((double)FreqUpperLimit / Freq1K) * (10.0 / 3) * 2 * N - 1) / 2 + 1;
            }
            for (int i = start; i <= err; i++)
            {
                // middle frequency
                double mid_freq = Freq1K * Math.Pow(10, (0.3 * i / N));
                if (0 == N % 2)
                {
                    // For even N the center sits half a step higher, so 1 kHz becomes a band edge.
                    // For N = 2, i = 0 gives about 1188.5 Hz, with its lower edge at 1000 Hz.
                    mid_freq = Freq1K * Math.Pow(10, (0.3 * (2 * i + 1) / (2 * N)));
                }

                // lower frquency
                double k = Math.Pow(10, 3.0 / (10 * N * 2));//2的2N次方根
                float m = (float)mid_freq;
                double low_freq = mid_freq / k; // f[i] / 2 ^ (1 / (2N))
                float n = (float)low_freq;

                // upper frequency
                double up_freq = mid_freq * k;   // f[i] * 2 ^ (1 / (2N))
                float o = (float)up_freq;

                l.Add(new OctaveBand(m, n, o));
            }

            bands = l.ToArray();
            // Overall span of all bands; for N = 1 it runs from about 11.2 Hz to 22.4 kHz.
            lower_freq = bands[0].lower;
            upper_freq = bands[bands.Length - 1].upper;
        }

        protected virtual void InitNominal()
        { }

        protected virtual void InitName()
        { }
    }

    public class Octave1 : OctaveEntity
    {
        protected override void InitN()
        {
            N = 1;
        }

        /// <summary>
        /// Assumes InitBands produced at least 11 bands, which N = 1 gives exactly; the labels run
        /// in band order.
        /// </summary>
        protected override void InitNominal()
        {
            bands[0].nominal = 16;
            bands[1].nominal = 31.5f;
            bands[2].nominal = 63;
            bands[3].nominal = 125;
            bands[4].nominal = 250;
            bands[5].nominal = 500;
            bands[6].nominal = Freq1K;
            bands[7].nominal = 2000;
            bands[8].nominal = 4000;
            bands[9].nominal = 8000;
            bands[10].nominal = 16000;
        }

        protected override void InitName()
        {
            name = "Octave";
        }
    }
}
