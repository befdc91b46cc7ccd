/*
 * Produces 16-bit test signals: pink noise made from filtered random values, and pink sweeps
 * loaded from embedded little-endian resources. Both are scaled by a level in dB through
 * CalcSignalScaleFromdB, the sweep relative to a -6 dB base level, and kept within the short
 * range.
 */
using System;


namespace renbeRen.AudioAnalysis
{
    public class SignalGenerator
    {
        public const int PinkSignalLength = 262144;
        const int MAX_16BITS = 32768;
        #region pink noise

        /// <summary>
        /// The filter state is static, so each call continues from where the previous one stopped,
        /// and concurrent calls share it.
        /// </summary>
        private static float b0 = 0, b1 = 0, b2 = 0, runningsum = 0;
        private static float[] GenPinkNoise(int size)
        {
            System.Random random = new System.Random();


            float[] w = new float[size];

            for (int i = 0; i < size; i++)
            {
                b0 = 0.99765f * b0 + ((float)random.NextDouble() * 2f - 1) * 0.099046f;
                b1 = 0.963f * b1 + ((float)random.NextDouble() * 2f - 1) * 0.2965164f;
                b2 = 0.57f * b2 + ((float)random.NextDouble() * 2f - 1) * 1.0526913f;
                runningsum = b0 + b1 + b2 + ((float)random.NextDouble() * 2f - 1) * 0.1848f;
                runningsum = .5f * runningsum;

                // Output is clamped just inside ±1 so the later multiply by 32768 stays within
                // short; for example, 0.999999 * 32768 ≈ 32767.97, which truncates to 32767.
                float result = runningsum * 0.3F;
                if (result >= 0.999999)
                {
                    result = 0.999999F;
                }
                else if(result < -0.999999)
                {
                    result = -0.999999F;
                }
                w[i] = result;
            }
            return w;
        }

        public static short[] GenPinkNoiseSignal(int size, short level = 0)
        {
            // A size of 0 or less returns null rather than an empty array.
            if( size > 0)
            {
                // A level of -6 gives 10^(-6/20) ≈ 0.501, and a level of 0 gives 1.
                float scale = CalcSignalScaleFromdB(level);
                float[] data = GenPinkNoise(size);
                for( int i = 0; i < data.Length; i++)
                {
                    data[i] *= scale;
                }

                short[] result = new short[size];
                for( int i = 0; i < size; i++)
                {
                    result[i] = (short)(data[i] * MAX_16BITS);
                }
                return result;
            }
            return null;
        }
        #endregion

        #region sweep
        static readonly UInt32[] Mod37BitPosition = // map a bit value mod 37 to its position
  {
   0,  0,  1, 26,  2, 23, 27,  0,  3, 16, 24, 30, 28, 11,  0, 13,  4,
   7, 17,  0, 25, 22, 31, 15, 29, 10, 12,  6,  0, 21, 14,  9,  5,
  20,  8, 19, 18
};
        /// <summary>
        /// http://en.wikipedia.org/wiki/Find_first_set#CTZ
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        public static UInt32 TrailingZeros(UInt32 n)
        {
            // 0 - n & n parses as (0 - n) & n, which keeps only the lowest set bit of n; that
            // power of two modulo 37 indexes the position table.
            return Mod37BitPosition[((0 - n & n)) % 37];
        }


        public static short[] GenPinkSweepSignal(FFTSize fft_size, short level)
        {
            // With base_level -6 the scale is 10^(level/20) / 10^(-6/20). Level -6 gives 1 and
            // level 0 gives about 1.995, so samples can exceed 16 bits and are clamped below.
            float scale = CalcSignalScaleFromdB(level, base_level);

            byte[] binary = Properties.Resources.pink_sweep_32k;

            // Any FFTSize without a case keeps the 32K resource chosen above.
            switch (fft_size)
            {
                case FFTSize.FFTSize32K:
                    {
                        binary = Properties.Resources.pink_sweep_32k;
                        break;
                    }
                case FFTSize.FFTSize16K:
                    {
                        binary = Properties.Resources.pink_sweep_16k;
                        break;
                    }
                case FFTSize.FFTSize8K:
                    {
                        binary = Properties.Resources.pink_sweep_8k;
                        break;
                    }
            }

            short[] signal = BinaryData2ShortData(binary);

            for (int i = 0; i < signal.Length; i++)
            {
                float temp = signal[i] * scale;
                if (temp >= 32767)
                {
                    temp = 32767;
                }
                else if (temp <= -32768)
                {
                    temp = -32768;
                }
                signal[i] = (short)temp;
            }
            return signal;
        }


        static void Print(short[] data)
        {
            // sum is a short, so it wraps around on overflow.
            short sum = 0;
            for(int i=0;i<data.Length;i++)
            {
                sum += data[i];
            }
            Console.WriteLine("data sum = {0}", sum);
        }

        #endregion

        static float[] weights = new float[] { 0.252f, 0.672f, 0.001f, 0.171f, 0.19f, 0.286f, 0.175f, 0.233f, 0.021f };
        static float[] values = new float[9];

        private static short[] BinaryData2ShortData(byte[] data)
        {
            // Reads little-endian pairs: the low byte is taken unsigned and the high byte is
            // sign-extended through sbyte and shifted. For example, bytes 0xFF, 0xFF give 255 +
            // (-256) = -1. An odd trailing byte is dropped.
            int shorts = data.Length / 2;
            short[] output = new short[shorts];

            for (int i = 0; i < shorts; i++)
            {
                
                short lower = (short)data[i * 2];
                short upper = (short)((sbyte)data[i * 2 + 1] << 8);
                output[i] = (short)(lower + upper);
            }
            return output;
        }

        static short base_level = -6;
        public static float CalcSignalScaleFromdB(short level, short base_level = 0)
        {
            // The level is passed through ConstrainValue with bounds -96 and 0 before conversion;
            // a base_level of 0 skips the division, since dividing by 10^0 would change nothing.
            level = norviNo.norviNo.ConstrainValue(level, -96, 0);
            float scale = (float)(Math.Pow(10, level / 20f));
            if(base_level != 0)
            {
                scale /= (float)(Math.Pow(10, base_level / 20f));
            }

            return scale;
        }


    }
}
