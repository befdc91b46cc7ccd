/*
 * Smooths an array of doubles in place along its index with a 3, 5, 7 or 9 point linear filter
 * chosen by smoothPoint. Execute runs the matching LinearSmooth method into a scratch buffer sized
 * at construction, then copies the first length values back. Interior points become a centred
 * moving average. Points within half a window of either end take the value of a straight-line
 * least-squares fit over the first or last full window.
 */
using System;

namespace renbeRen.AudioAnalysis
{
	public class MagSmoother : Smoother
	{
		/// <summary>
		/// Scratch output. It is null under None, where Execute returns before touching it.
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

		public static MagSmoother CreateMagSmoother(int length, Smoother.SmoothPoint smoothPoint)
		{
			return new MagSmoother(length, smoothPoint);
		}

		public MagSmoother(int dataLength, renbeRen.AudioAnalysis.Smoother.SmoothPoint smoothPt)
		{
			this.length = dataLength;
			this.smoothPoint = smoothPt;
			if (smoothPt != Smoother.SmoothPoint.None)
			{
				this.buffer = new SignalMag(dataLength);
			}
		}

		/// <summary>
		/// mags needs at least length values, and length must be at least the window size, because
		/// each end formula reads a full window.
		/// </summary>
		public void Execute(double[] mags)
		{
			switch (this.smoothPoint)
			{
				case Smoother.SmoothPoint.None:
				{
					return;
				}
				case Smoother.SmoothPoint.Point3:
				{
					MagSmoother.LinearSmooth3(mags, this.buffer.mags, this.length);
					break;
				}
				case Smoother.SmoothPoint.Point5:
				{
					MagSmoother.LinearSmooth5(mags, this.buffer.mags, this.length);
					break;
				}
				case Smoother.SmoothPoint.Point7:
				{
					MagSmoother.LinearSmooth7(mags, this.buffer.mags, this.length);
					break;
				}
				case Smoother.SmoothPoint.Point9:
				{
					MagSmoother.LinearSmooth9(mags, this.buffer.mags, this.length);
					break;
				}
			}
			// Copies back by bytes, so length doubles are length * 8 bytes. A separate buffer is
			// needed because each output reads neighbouring inputs.
			System.Buffer.BlockCopy(this.buffer.mags, 0, mags, 0, this.length * 8);
		}

		/// <summary>
		/// Example with in = 1, 4, 1, 4: the interior gives 2 and 3, out[0] = (5 + 8 - 1) / 6 = 2,
		/// and out[3] = (20 + 2 - 4) / 6 = 3.
		/// </summary>
		private static void LinearSmooth3(double[] in_data, double[] out_data, int N)
		{
			out_data[0] = (5.0 * in_data[0] + 2.0 * in_data[1] - in_data[2]) / 6.0;
			for (int i = 1; i <= N - 2; i++)
			{
				out_data[i] = (in_data[i - 1] + in_data[i] + in_data[i + 1]) / 3.0;
			}
			out_data[N - 1] = (5.0 * in_data[N - 1] + 2.0 * in_data[N - 2] - in_data[N - 3]) / 6.0;
		}

		private static void LinearSmooth5(double[] in_data, double[] out_data, int N)
		{
			// These rows are the line fit over points 0..4, evaluated at positions 0 and 1. The
			// second row's weight on point 4 is zero.
			out_data[0] = (3.0 * in_data[0] + 2.0 * in_data[1] + in_data[2] - in_data[4]) / 5.0;
			out_data[1] = (4.0 * in_data[0] + 3.0 * in_data[1] + 2.0 * in_data[2] + in_data[3]) / 10.0;
			for (int i = 2; i <= N - 3; i++)
			{
				out_data[i] = (in_data[i - 2] + in_data[i - 1] + in_data[i] + in_data[i + 1] + in_data[i + 2]) / 5.0;
			}
			out_data[N - 2] = (4.0 * in_data[N - 1] + 3.0 * in_data[N - 2] + 2.0 * in_data[N - 3] + in_data[N - 4]) / 10.0;
			out_data[N - 1] = (3.0 * in_data[N - 1] + 2.0 * in_data[N - 2] + in_data[N - 3] - in_data[N - 5]) / 5.0;
		}

		private static void LinearSmooth7(double[] in_data, double[] out_data, int N)
		{
			// The head rows are the 7-point line fit at positions 0, 1 and 2. Each row's weights
			// sum to its divisor, so constants pass through.
			out_data[0] = (13.0 * in_data[0] + 10.0 * in_data[1] + 7.0 * in_data[2] + 4.0 * in_data[3] + in_data[4] - 2.0 * in_data[5] - 5.0 * in_data[6]) / 28.0;
			out_data[1] = (5.0 * in_data[0] + 4.0 * in_data[1] + 3.0 * in_data[2] + 2.0 * in_data[3] + in_data[4] - in_data[6]) / 14.0;
			out_data[2] = (7.0 * in_data[0] + 6.0 * in_data[1] + 5.0 * in_data[2] + 4.0 * in_data[3] + 3.0 * in_data[4] + 2.0 * in_data[5] + in_data[6]) / 28.0;
			// Every point with three neighbours on each side gets the plain 7-point mean.
			for (int i = 3; i <= N - 4; i++)
			{
				out_data[i] = (in_data[i - 3] + in_data[i - 2] + in_data[i - 1] + in_data[i] + in_data[i + 1] + in_data[i + 2] + in_data[i + 3]) / 7.0;
			}
			out_data[N - 3] = (7.0 * in_data[N - 1] + 6.0 * in_data[N - 2] + 5.0 * in_data[N - 3] + 4.0 * in_data[N - 4] + 3.0 * in_data[N - 5] + 2.0 * in_data[N - 6] + in_data[N - 7]) / 28.0;
			out_data[N - 2] = (5.0 * in_data[N - 1] + 4.0 * in_data[N - 2] + 3.0 * in_data[N - 3] + 2.0 * in_data[N - 4] + in_data[N - 5] - in_data[N - 7]) / 14.0;
			out_data[N - 1] = (13.0 * in_data[N - 1] + 10.0 * in_data[N - 2] + 7.0 * in_data[N - 3] + 4.0 * in_data[N - 4] + in_data[N - 5] - 2.0 * in_data[N - 6] - 5.0 * in_data[N - 7]) / 28.0;
		}

		private static void LinearSmooth9(double[] in_data, double[] out_data, int N)
		{
			// The head rows are the 9-point line fit at positions 0 to 3. Their divisors of 45,
			// 180, 90 and 180 equal their weight sums.
			out_data[0] = (17.0 * in_data[0] + 14.0 * in_data[1] + 11.0 * in_data[2] + 8.0 * in_data[3] + 5.0 * in_data[4] + 2.0 * in_data[5] - in_data[6] - 4.0 * in_data[7] - 7.0 * in_data[8]) / 45.0;
			out_data[1] = (56.0 * in_data[0] + 47.0 * in_data[1] + 38.0 * in_data[2] + 29.0 * in_data[3] + 20.0 * in_data[4] + 11.0 * in_data[5] + 2.0 * in_data[6] - 7.0 * in_data[7] - 16.0 * in_data[8]) / 180.0;
			out_data[2] = (22.0 * in_data[0] + 19.0 * in_data[1] + 16.0 * in_data[2] + 13.0 * in_data[3] + 10.0 * in_data[4] + 7.0 * in_data[5] + 4.0 * in_data[6] + in_data[7] - 2.0 * in_data[8]) / 90.0;
			out_data[3] = (32.0 * in_data[0] + 29.0 * in_data[1] + 26.0 * in_data[2] + 23.0 * in_data[3] + 20.0 * in_data[4] + 17.0 * in_data[5] + 14.0 * in_data[6] + 11.0 * in_data[7] + 8.0 * in_data[8]) / 180.0;
			for (int i = 4; i <= N - 5; i++)
			{
				out_data[i] = (in_data[i - 4] + in_data[i - 3] + in_data[i - 2] + in_data[i - 1] + in_data[i] + in_data[i + 1] + in_data[i + 2] + in_data[i + 3] + in_data[i + 4]) / 9.0;
			}
			// The tail rows mirror the head rows, counted back from N - 1.
			out_data[N - 4] = (32.0 * in_data[N - 1] + 29.0 * in_data[N - 2] + 26.0 * in_data[N - 3] + 23.0 * in_data[N - 4] + 20.0 * in_data[N - 5] + 17.0 * in_data[N - 6] + 14.0 * in_data[N - 7] + 11.0 * in_data[N - 8] + 8.0 * in_data[N - 9]) / 180.0;
			out_data[N - 3] = (22.0 * in_data[N - 1] + 19.0 * in_data[N - 2] + 16.0 * in_data[N - 3] + 13.0 * in_data[N - 4] + 10.0 * in_data[N - 5] + 7.0 * in_data[N - 6] + 4.0 * in_data[N - 7] + in_data[N - 8] - 2.0 * in_data[N - 9]) / 90.0;
			out_data[N - 2] = (56.0 * in_data[N - 1] + 47.0 * in_data[N - 2] + 38.0 * in_data[N - 3] + 29.0 * in_data[N - 4] + 20.0 * in_data[N - 5] + 11.0 * in_data[N - 6] + 2.0 * in_data[N - 7] - 7.0 * in_data[N - 8] - 16.0 * in_data[N - 9]) / 180.0;
			out_data[N - 1] = (17.0 * in_data[N - 1] + 14.0 * in_data[N - 2] + 11.0 * in_data[N - 3] + 8.0 * in_data[N - 4] + 5.0 * in_data[N - 5] + 2.0 * in_data[N - 6] - in_data[N - 7] - 4.0 * in_data[N - 8] - 7.0 * in_data[N - 9]) / 45.0;
		}
	}
}
