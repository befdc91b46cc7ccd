/*
 * Turns a block of samples into a peak level in dB relative to a full scale of 1.0, and SteroLevel
 * holds the peaks of two channels for meter display. SteroLevel uses the 16-bit variant for both
 * channels, so its floor is the 16-bit minimum.
 */
using System;

namespace renbeRen.AudioAnalysis
{
    public class SignalLevel
    {
        private static readonly float ZerosLevel_16Bit = 1.0f / 32768;
        private static readonly float ZerosLevel_24Bit = 1.0f / 8388608;
        /// <summary>
        /// Level of one least-significant step: 20*log10(1/32768) ≈ -90.3 dB and
        /// 20*log10(1/8388608) ≈ -138.5 dB. An all-zero block reports these values instead of
        /// negative infinity.
        /// </summary>
        public static readonly float MinLevel_16Bit = 20f * (float)Math.Log10(ZerosLevel_16Bit);
        public static readonly float MinLevel_24Bit = 20f * (float)Math.Log10(ZerosLevel_24Bit);

        public static double CalcdBFS16Bit(double[] data)
        {
            double peakValue = GetPeakValue(data);

            if (peakValue == 0)
            {
                return MinLevel_16Bit;
            }
            else
            {
                // A peak of 1.0 gives 0 dB, and 0.5 gives about -6.02 dB.
                return 20 * Math.Log10(peakValue);
            }
        }

        public static double CalcdBFS24Bit(double[] data)
        {
            double peakValue = GetPeakValue(data);

            if (peakValue == 0)
            {
                return MinLevel_24Bit;
            }
            else
            {
                return 20 * Math.Log10(peakValue);
            }
        }

        private static double GetPeakValue(double[] data)
        {
            // Reads data[0] first, so an empty array throws IndexOutOfRangeException.
            double peakValue = Math.Abs(data[0]);

            for (int i = 1; i < data.Length; ++i)
            {
                double tmp = Math.Abs(data[i]);
                if (peakValue < tmp)
                {
                    peakValue = tmp;
                }
            }

            return peakValue;
        }
    }

    public class SteroLevel
    {
        #region Variables

        /// <summary>
        /// Static, so every meter shares the same hold length.
        /// </summary>
        public static int PeakValueHoldOn = 6;

        public double leftCh = SignalLevel.MinLevel_16Bit;
        public double rightCh = SignalLevel.MinLevel_16Bit;

        private int leftPeakCount = 0;
        private int rightPeakCount = 0;
        
        #endregion

        /// <summary>
        /// The hold counters are not cleared, so a hold in progress continues after a reset.
        /// </summary>
        public void Reset()
        {
            leftCh = SignalLevel.MinLevel_16Bit;
            rightCh = SignalLevel.MinLevel_16Bit;
        }

        /// <summary>
        /// 不处理声道id，都是先左后右
        /// </summary>
        public void UpdateLevel(double[] left, double[] right)
        {
            double peakLeft = SignalLevel.CalcdBFS16Bit(left);
            double peakRight= SignalLevel.CalcdBFS16Bit(right);

            // update left channel
            if (leftCh <= peakLeft)
            {
                leftCh = peakLeft;
                leftPeakCount = 0;
            }
            else
            {
                // A lower peak is ignored while the counter runs. With a hold of 6, the
                // post-increment lets 7 lower updates pass, and the 8th replaces the held value.
                if (leftPeakCount++ > PeakValueHoldOn)
                {
                    leftCh = peakLeft;
                    leftPeakCount = 0;
                }
            }

            // update right channel
            if (rightCh <= peakRight)
            {
                rightCh = peakRight;
                rightPeakCount = 0;
            }
            else
            {
                if (rightPeakCount++ > PeakValueHoldOn)
                {
                    rightCh = peakRight;
                    rightPeakCount = 0;
                }
            }
        }
    }
}
