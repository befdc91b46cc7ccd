/*
 * Smooths a series of angles in degrees in place, replacing each interior value with the circular
 * mean of a centred 3, 5, 7 or 9 point window. Execute picks the window from smoothPoint and has
 * the matching LinearSmooth method fill a scratch array allocated at construction. It then copies
 * the first length values back over the caller's array. AverageAngle unwraps the steps between
 * neighbours so a window straddling ±180 is not averaged across the whole circle. The first and
 * last half-window points are copied through unchanged.
 */
using System;

namespace renbeRen.AudioAnalysis
{
	public class AngleSmoother : Smoother
	{
		/// <summary>
		/// Scratch output for the smoothing pass. It is null when smoothPoint is None, and Execute
		/// returns before reading it in that case.
		/// </summary>
		private SignalMag buffer;

		public int length
		{
			get;
			private set;
		}

		public renbeRen.AudioAnalysis.Smoother.SmoothPoint smoothPoint
		{
			get;
			private set;
		}

		public static AngleSmoother CreateAngleSmoother(int length, Smoother.SmoothPoint smoothPoint)
		{
			return new AngleSmoother(length, smoothPoint);
		}

		public AngleSmoother(int dataLength, renbeRen.AudioAnalysis.Smoother.SmoothPoint smoothPt)
		{
			this.length = dataLength;
			this.smoothPoint = smoothPt;
			if (smoothPt != Smoother.SmoothPoint.None)
			{
				this.buffer = new SignalMag(dataLength);
			}
		}

		/// <summary>
		/// The angles array must hold at least length values. With None it is left untouched.
		/// </summary>
		public void Execute(double[] angles)
		{
			switch (this.smoothPoint)
			{
				case Smoother.SmoothPoint.None:
				{
					return;
				}
				case Smoother.SmoothPoint.Point3:
				{
					AngleSmoother.LinearSmooth3(angles, this.buffer.mags, this.length);
					break;
				}
				case Smoother.SmoothPoint.Point5:
				{
					AngleSmoother.LinearSmooth5(angles, this.buffer.mags, this.length);
					break;
				}
				case Smoother.SmoothPoint.Point7:
				{
					AngleSmoother.LinearSmooth7(angles, this.buffer.mags, this.length);
					break;
				}
				case Smoother.SmoothPoint.Point9:
				{
					AngleSmoother.LinearSmooth9(angles, this.buffer.mags, this.length);
					break;
				}
			}
			// The count passed is length * 8 because BlockCopy counts bytes, not doubles.
			System.Buffer.BlockCopy(this.buffer.mags, 0, angles, 0, this.length * 8);
		}

		/// <summary>
		/// Works for N of 1 or more. The two end points are kept as they are.
		/// </summary>
		private static void LinearSmooth3(double[] in_data, double[] out_data, int N)
		{
			out_data[0] = in_data[0];
			for (int i = 1; i <= N - 2; i++)
			{
				out_data[i] = AngleSmoother.AverageAngle(in_data, i - 1, i + 1);
			}
			out_data[N - 1] = in_data[N - 1];
		}

		private static void LinearSmooth5(double[] in_data, double[] out_data, int N)
		{
			out_data[0] = in_data[0];
			out_data[1] = in_data[1];
			for (int i = 2; i <= N - 3; i++)
			{
				out_data[i] = AngleSmoother.AverageAngle(in_data, i - 2, i + 2);
			}
			out_data[N - 2] = in_data[N - 2];
			out_data[N - 1] = in_data[N - 1];
		}

		private static void LinearSmooth7(double[] in_data, double[] out_data, int N)
		{
			out_data[0] = in_data[0];
			out_data[1] = in_data[1];
			out_data[2] = in_data[2];
			for (int i = 3; i <= N - 4; i++)
			{
				out_data[i] = AngleSmoother.AverageAngle(in_data, i - 3, i + 3);
			}
			out_data[N - 3] = in_data[N - 3];
			out_data[N - 2] = in_data[N - 2];
			out_data[N - 1] = in_data[N - 1];
		}

		/// <summary>
		/// N must be at least 4 for the fixed end indices to exist. The first and last four points
		/// pass through unchanged.
		/// </summary>
		private static void LinearSmooth9(double[] in_data, double[] out_data, int N)
		{
			out_data[0] = in_data[0];
			out_data[1] = in_data[1];
			out_data[2] = in_data[2];
			out_data[3] = in_data[3];
			for (int i = 4; i <= N - 5; i++)
			{
				out_data[i] = AngleSmoother.AverageAngle(in_data, i - 4, i + 4);
			}
			out_data[N - 4] = in_data[N - 4];
			out_data[N - 3] = in_data[N - 3];
			out_data[N - 2] = in_data[N - 2];
			out_data[N - 1] = in_data[N - 1];
		}

		/// <summary>
		/// Averages data[startIndex..endIndex] as angles. It rebuilds an unwrapped sequence
		/// starting at data[startIndex], averages it, and wraps the mean back by whole turns.
		/// Example: 170, -170, -170 unwraps to 170, 190, 190, with mean 183.33, which wraps to
		/// -176.67 rather than -56.67.
		/// </summary>
		public static double AverageAngle(double[] data, int startIndex, int endIndex)
		{
			double num = 0;
			double num1 = data[startIndex];
			double num2 = data[startIndex];
			for (int i = startIndex + 1; i <= endIndex; i++)
			{
				// Adding 180 and testing against 0 and 360 shifts the raw step by one turn when
				// its magnitude exceeds 180. For example, a step of -340 becomes +20 and a step of
				// +345 becomes -15.
				num = data[i] - data[i - 1] + 180.0;
				if (num < 0)
				{
					num = num + 180.0;
				}
				else if (num <= 360.0)
				{
					num = num - 180.0;
				}
				else
				{
					num = num - 540.0;
				}
				// num1 is the running unwrapped angle and num2 the sum of those angles over the
				// window.
				num1 = num1 + num;
				num2 = num2 + num1;
			}
			int num3 = endIndex - startIndex + 1;
			double num4 = num2 / num3;
			// A mean of exactly 180 stays 180. Larger means are pulled down and means below -180
			// are raised, each by whole multiples of 360.
			if (num4 >= 180)
			{
				num4 -= System.Math.Ceiling((num4 - 180.0) / 360.0) * 360.0;
			}
			else if (num4 < -180)
			{
				num4 -= System.Math.Floor((num4 + 180.0) / 360.0) * 360.0;
			}
			return num4;
		}
	}
}
