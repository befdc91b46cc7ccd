/*
 * Averages phase angles in degrees so that values on either side of the ±180 wrap do not cancel
 * each other. Init sizes and zeroes a ring of count stored frames. Each CalcAverage call stores
 * the next frame and overwrites the input with the per-bin circular mean of all stored frames.
 * Smooth applies a 7-point circular mean along a single frame.
 */
using System;

namespace renbeRen.AudioAnalysis
{
    public class AverageAngle
    {
        private const int SMOOTH = 7;
        private double[][] angles;
        private int currIndex;
        private double[] temp = null;

        public AverageAngle()
        { }

        /// <summary>
        /// Must run before CalcAverage. It reuses existing arrays when their sizes match and zeroes
        /// every slot, so slots not yet filled count as 0 degrees in the average.
        /// </summary>
        public void Init(int count, int length)
        {
            if (angles == null)
            {
                angles = new double[count][];
            }
            else if (angles.Length != count)
            {
                Array.Resize(ref angles, count);
            }

            for (int i = 0; i < count; ++i)
            {
                if (angles[i] == null)
                {
                    angles[i] = new double[length];
                }
                else if (angles[i].Length != length)
                {
                    Array.Resize(ref angles[i], length);
                }

                for (int j = 0; j < length; ++j)
                {
                    angles[i][j] = 0;
                }
            }

            currIndex = 0;
        }
        public void CalcAverage(double[] data)
        {
            // Overwrites the oldest slot; data must not be longer than the slot length given to
            // Init.
            Array.Copy(data, angles[currIndex++], data.Length);
            if (currIndex >= angles.Length)
            {
                currIndex = 0;
            }

            double[] array = new double[angles.Length];
            for (int i = 0; i < data.Length; ++i)
            {
                for (int j = 0; j < angles.Length; ++j)
                {
                    array[j] = angles[j][i];
                }
                data[i] = AngleAvg(array);
            }
        }

        public void Smooth(double[] data, int length)
        {
            if (length > data.Length)
            {
                length = data.Length;
            }

            if (temp == null)
            {
                temp = new double[length];
            }
            else if (temp.Length != length)
            {
                Array.Resize(ref temp, length);
            }
            // The smoothing reads from this copy, so each window sees the input values rather than
            // ones already smoothed in this pass.
            Array.Copy(data, temp, length);

            double[] array = new double[SMOOTH];

            // Bins 0..2 and the last three bins keep their input values.
            for (int i = SMOOTH / 2; i < length - 3; ++i)
            {
                array[0] = temp[i - 3];
                array[1] = temp[i - 2];
                array[2] = temp[i - 1];
                array[3] = temp[i];
                array[4] = temp[i + 1];
                array[5] = temp[i + 2];
                array[6] = temp[i + 3];

                data[i] = AngleAvg(array);
            }
        }

        public static double AngleAvg(double[] data)
        {
            double d = 0;
            double addDiffSum = data[0];
            double addAddSum = data[0];
            for (int i = 1; i < data.Length; ++i)
            {
                // Unwraps each step into -180..180, so a step from 170 to -170 becomes +20 rather
                // than -340.
                d = data[i] - data[i - 1] + 180;

                if (d < 0)
                {
                    d += 180;
                }
                else if (d > 360)
                {
                    d -= 540;
                }
                else
                {
                    d -= 180;
                }

                addDiffSum += d;
                // addDiffSum is the running unwrapped angle and addAddSum totals those values, so
                // dividing by the length gives the mean of the unwrapped sequence. For example,
                // 170 and -170 unwrap to 170 and 190, with a mean of 180.
                addAddSum += addDiffSum;
            }

            double average = addAddSum / data.Length;

            // Folds the mean back into the -180..180 range by whole turns, so 190 becomes -170.
            if (average >= 180)
            {
                average -= Math.Ceiling((average - 180) / 360) * 360;
            }
            else if (average < -180)
            {
                average -= Math.Floor((average + 180) / 360) * 360;
            }

            return average;
        }
        /// <summary>
        /// Applies the same wrap as AngleAvg, moving the difference x2 - x1 into -180..180.
        /// </summary>
        public static double AngleDiff(double x2, double x1)
        {
            double res = x2 - x1 + 180;

            if (res < 0)
            {
                res += 180;
            }
            else if (res > 360)
            {
                res -= 540;
            }
            else
            {
                res -= 180;
            }

            return res;
        }
    }
}
