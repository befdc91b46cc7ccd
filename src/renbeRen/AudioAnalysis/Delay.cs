/*
 * Stores a measured delay as a whole number of samples at 48 or 96 kHz and converts it to
 * milliseconds and to the distance sound travels in that time. Init sets the delay from
 * milliseconds, UpdateFs rescales it when the rate changes, and ToString formats both values.
 */
using System;

namespace renbeRen.AudioAnalysis
{
    public class Delay
    {
        private int _latency; // samples
        private int _fs = 48000;
        private const int Kilo = 1000;
        private static float temperature = 20;

        #region Constructor

        public Delay()
        { }

        public Delay(int fs)
        {
            _fs = fs;
        }
        #endregion

        #region Method

        public void UpdateFs(int fs)
        {
            switch (fs)
            {
                default:
                    break;
                case 48000:
                case 96000:
                    if (fs != _fs)
                    {
                        // Keeps the time the same: 480 samples at 48000 become 480*96000/48000 =
                        // 960 at 96000. Rates other than 48000 and 96000 are ignored.
                        _latency = (int)((long)_latency * fs / _fs);
                        _fs = fs;
                    }
                    break;
            }
        }

        public void Init(int fs, float delay)
        {
            switch (fs)
            {
                default:
                    break;
                case 48000:
                case 96000:
                    if (delay < 0)
                    {
                        delay = 0;
                    }
                    _fs = fs;
                    // Converts ms to samples, rounds to one decimal away from zero, then rounds to
                    // an integer with the default midpoint rule; 2.5 ms at 48000 gives 120
                    // samples.
                    _latency = (int)Math.Round(Math.Round((delay * fs / Kilo), 1, MidpointRounding.AwayFromZero));
                    break;
            }
        }
        #endregion

        #region Property
        public int delay
        {
            get { return _latency; }
            set { _latency = value; }
        }

        public int fs
        {
            get { return _fs; }
        }

        public float time
        {
            // Converts samples back to milliseconds: 120 samples at 48000 give 2.5 ms.
            get { return (1.0f / _fs ) * Kilo * _latency; }
        }

        /// <summary>
        /// 声音传播速度，单位 m/s
        /// </summary>
        public float speedOfSound
        {
            // At the fixed 20 degrees this is 331.45 + 0.61*20 = 343.65 m/s; temperature is static
            // and shared by all instances.
            get { return 331.45f + 0.61f * temperature; }
        }

        /// <summary>
        /// ms 与 m 的换算值
        /// </summary>
        public float distance
        {
            // A delay of 2.5 ms gives 343.65*2.5/1000 ≈ 0.86 m.
            get { return speedOfSound * time / 1000.0f; }
        }
        #endregion

        #region super

        public override string ToString()
        {
            return String.Format("{0:0.00}ms   ({1:0.00}m)", time, distance);
        }
        #endregion
    }
}
