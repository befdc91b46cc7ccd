/*
 * Smooths an array of complex values in place along its index with a 3, 5, 7 or 9 point linear
 * filter. Execute picks the filter from smoothPoint and has the matching LinearSmooth method write
 * into a scratch FreqDomainSignal sized at construction. It then copies the first length values
 * back into the caller's array. Interior points get a plain centred moving average. Points within
 * half a window of each end get the value of a straight-line least-squares fit over the first or
 * last full window, so the edges keep their trend instead of being dropped.
 */
using System;

namespace renbeRen.AudioAnalysis
{
	public class ComplexSmoother : Smoother
	{
		/// <summary>
		/// Scratch output of the filter. It is left null for None, where Execute returns before
		/// using it.
		/// </summary>
		private FreqDomainSignal buffer;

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

		public static ComplexSmoother CreateComplexSmoother(int length, Smoother.SmoothPoint smoothPoint)
		{
			return new ComplexSmoother(length, smoothPoint);
		}

		public ComplexSmoother(int dataLength, renbeRen.AudioAnalysis.Smoother.SmoothPoint smoothPt)
		{
			this.length = dataLength;
			this.smoothPoint = smoothPt;
			if (smoothPt != Smoother.SmoothPoint.None)
			{
				this.buffer = new FreqDomainSignal(dataLength);
			}
		}

		/// <summary>
		/// signals must hold at least length values. length must reach the window size (3, 5, 7 or
		/// 9), because the edge formulas read a full window.
		/// </summary>
		public void Execute(FFTW.Complex[] signals)
		{
			switch (this.smoothPoint)
			{
				case Smoother.SmoothPoint.None:
				{
					return;
				}
				case Smoother.SmoothPoint.Point3:
				{
					ComplexSmoother.LinearSmooth3(signals, this.buffer.signals, this.length);
					break;
				}
				case Smoother.SmoothPoint.Point5:
				{
					ComplexSmoother.LinearSmooth5(signals, this.buffer.signals, this.length);
					break;
				}
				case Smoother.SmoothPoint.Point7:
				{
					ComplexSmoother.LinearSmooth7(signals, this.buffer.signals, this.length);
					break;
				}
				case Smoother.SmoothPoint.Point9:
				{
					ComplexSmoother.LinearSmooth9(signals, this.buffer.signals, this.length);
					break;
				}
			}
			// The filter cannot run in place because each output reads neighbouring inputs that
			// would already be overwritten. That is why it writes to the scratch buffer and copies
			// back here.
			System.Array.Copy(this.buffer.signals, signals, this.length);
		}

		/// <summary>
		/// End formula: the line fitted to points 0..2 and evaluated at 0 gives (5y0 + 2y1 - y2) /
		/// 6. For y = 1, 2, 3 it returns 1, so a straight ramp passes through unchanged.
		/// </summary>
		private static void LinearSmooth3(FFTW.Complex[] in_data, FFTW.Complex[] out_data, int N)
		{
			out_data[0] = ((FFTW.Complex)5.0 * in_data[0] + (FFTW.Complex)2.0 * in_data[1] - in_data[2]) / (FFTW.Complex)6.0;
			for (int i = 1; i <= N - 2; i++)
			{
				// This is the centre of a 3-point window. The two end formulas mirror each other,
				// with indices counted back from N - 1.
				out_data[i] = (in_data[i - 1] + in_data[i] + in_data[i + 1]) / (FFTW.Complex)3.0;
			}
			out_data[N - 1] = ((FFTW.Complex)5.0 * in_data[N - 1] + (FFTW.Complex)2.0 * in_data[N - 2] - in_data[N - 3]) / (FFTW.Complex)6.0;
		}

		private static void LinearSmooth5(FFTW.Complex[] in_data, FFTW.Complex[] out_data, int N)
		{
			// These rows are the fit over points 0..4, evaluated at positions 0 and 1. The second
			// row omits y4 because its coefficient is zero. With y = 0, 1, 2, 3, 4 they return 0
			// and 1.
			out_data[0] = ((FFTW.Complex)3.0 * in_data[0] + (FFTW.Complex)2.0 * in_data[1] + in_data[2] - in_data[4]) / (FFTW.Complex)5.0;
			out_data[1] = ((FFTW.Complex)4.0 * in_data[0] + (FFTW.Complex)3.0 * in_data[1] + (FFTW.Complex)2.0 * in_data[2] + in_data[3]) / (FFTW.Complex)10.0;
			for (int i = 2; i <= N - 3; i++)
			{
				out_data[i] = (in_data[i - 2] + in_data[i - 1] + in_data[i] + in_data[i + 1] + in_data[i + 2]) / (FFTW.Complex)5.0;
			}
			out_data[N - 2] = ((FFTW.Complex)4.0 * in_data[N - 1] + (FFTW.Complex)3.0 * in_data[N - 2] + (FFTW.Complex)2.0 * in_data[N - 3] + in_data[N - 4]) / (FFTW.Complex)10.0;
			out_data[N - 1] = ((FFTW.Complex)3.0 * in_data[N - 1] + (FFTW.Complex)2.0 * in_data[N - 2] + in_data[N - 3] - in_data[N - 5]) / (FFTW.Complex)5.0;
		}

		private static void LinearSmooth7(FFTW.Complex[] in_data, FFTW.Complex[] out_data, int N)
		{
			// Rows 0 to 2 are the 7-point line fit evaluated at positions 0, 1 and 2. Each row's
			// weights sum to its divisor (28, 14, 28), so a constant input stays constant.
			out_data[0] = ((FFTW.Complex)13.0 * in_data[0] + (FFTW.Complex)10.0 * in_data[1] + (FFTW.Complex)7.0 * in_data[2] + (FFTW.Complex)4.0 * in_data[3] + in_data[4] - (FFTW.Complex)2.0 * in_data[5] - (FFTW.Complex)5.0 * in_data[6]) / (FFTW.Complex)28.0;
			out_data[1] = ((FFTW.Complex)5.0 * in_data[0] + (FFTW.Complex)4.0 * in_data[1] + (FFTW.Complex)3.0 * in_data[2] + (FFTW.Complex)2.0 * in_data[3] + in_data[4] - in_data[6]) / (FFTW.Complex)14.0;
			out_data[2] = ((FFTW.Complex)7.0 * in_data[0] + (FFTW.Complex)6.0 * in_data[1] + (FFTW.Complex)5.0 * in_data[2] + (FFTW.Complex)4.0 * in_data[3] + (FFTW.Complex)3.0 * in_data[4] + (FFTW.Complex)2.0 * in_data[5] + in_data[6]) / (FFTW.Complex)28.0;
			for (int i = 3; i <= N - 4; i++)
			{
				// Plain 7-point mean for every point with three neighbours on each side.
				out_data[i] = (in_data[i - 3] + in_data[i - 2] + in_data[i - 1] + in_data[i] + in_data[i + 1] + in_data[i + 2] + in_data[i + 3]) / (FFTW.Complex)7.0;
			}
			out_data[N - 3] = ((FFTW.Complex)7.0 * in_data[N - 1] + (FFTW.Complex)6.0 * in_data[N - 2] + (FFTW.Complex)5.0 * in_data[N - 3] + (FFTW.Complex)4.0 * in_data[N - 4] + (FFTW.Complex)3.0 * in_data[N - 5] + (FFTW.Complex)2.0 * in_data[N - 6] + in_data[N - 7]) / (FFTW.Complex)28.0;
			out_data[N - 2] = ((FFTW.Complex)5.0 * in_data[N - 1] + (FFTW.Complex)4.0 * in_data[N - 2] + (FFTW.Complex)3.0 * in_data[N - 3] + (FFTW.Complex)2.0 * in_data[N - 4] + in_data[N - 5] - in_data[N - 7]) / (FFTW.Complex)14.0;
			out_data[N - 1] = ((FFTW.Complex)13.0 * in_data[N - 1] + (FFTW.Complex)10.0 * in_data[N - 2] + (FFTW.Complex)7.0 * in_data[N - 3] + (FFTW.Complex)4.0 * in_data[N - 4] + in_data[N - 5] - (FFTW.Complex)2.0 * in_data[N - 6] - (FFTW.Complex)5.0 * in_data[N - 7]) / (FFTW.Complex)28.0;
		}

		private static void LinearSmooth9(FFTW.Complex[] in_data, FFTW.Complex[] out_data, int N)
		{
			// Rows 0 to 3 are the 9-point line fit at positions 0 to 3. For example, the row 0
			// weights 17, 14, ..., -7 sum to its divisor of 45, and likewise for 180, 90 and 180
			// in the other rows.
			out_data[0] = ((FFTW.Complex)17.0 * in_data[0] + (FFTW.Complex)14.0 * in_data[1] + (FFTW.Complex)11.0 * in_data[2] + (FFTW.Complex)8.0 * in_data[3] + (FFTW.Complex)5.0 * in_data[4] + (FFTW.Complex)2.0 * in_data[5] - in_data[6] - (FFTW.Complex)4.0 * in_data[7] - (FFTW.Complex)7.0 * in_data[8]) / (FFTW.Complex)45.0;
			out_data[1] = ((FFTW.Complex)56.0 * in_data[0] + (FFTW.Complex)47.0 * in_data[1] + (FFTW.Complex)38.0 * in_data[2] + (FFTW.Complex)29.0 * in_data[3] + (FFTW.Complex)20.0 * in_data[4] + (FFTW.Complex)11.0 * in_data[5] + (FFTW.Complex)2.0 * in_data[6] - (FFTW.Complex)7.0 * in_data[7] - (FFTW.Complex)16.0 * in_data[8]) / (FFTW.Complex)180.0;
			out_data[2] = ((FFTW.Complex)22.0 * in_data[0] + (FFTW.Complex)19.0 * in_data[1] + (FFTW.Complex)16.0 * in_data[2] + (FFTW.Complex)13.0 * in_data[3] + (FFTW.Complex)10.0 * in_data[4] + (FFTW.Complex)7.0 * in_data[5] + (FFTW.Complex)4.0 * in_data[6] + in_data[7] - (FFTW.Complex)2.0 * in_data[8]) / (FFTW.Complex)90.0;
			out_data[3] = ((FFTW.Complex)32.0 * in_data[0] + (FFTW.Complex)29.0 * in_data[1] + (FFTW.Complex)26.0 * in_data[2] + (FFTW.Complex)23.0 * in_data[3] + (FFTW.Complex)20.0 * in_data[4] + (FFTW.Complex)17.0 * in_data[5] + (FFTW.Complex)14.0 * in_data[6] + (FFTW.Complex)11.0 * in_data[7] + (FFTW.Complex)8.0 * in_data[8]) / (FFTW.Complex)180.0;
			for (int i = 4; i <= N - 5; i++)
			{
				out_data[i] = (in_data[i - 4] + in_data[i - 3] + in_data[i - 2] + in_data[i - 1] + in_data[i] + in_data[i + 1] + in_data[i + 2] + in_data[i + 3] + in_data[i + 4]) / (FFTW.Complex)9.0;
			}
			// The tail rows reuse the head weights, mirrored onto the last nine points and counted
			// back from N - 1.
			out_data[N - 4] = ((FFTW.Complex)32.0 * in_data[N - 1] + (FFTW.Complex)29.0 * in_data[N - 2] + (FFTW.Complex)26.0 * in_data[N - 3] + (FFTW.Complex)23.0 * in_data[N - 4] + (FFTW.Complex)20.0 * in_data[N - 5] + (FFTW.Complex)17.0 * in_data[N - 6] + (FFTW.Complex)14.0 * in_data[N - 7] + (FFTW.Complex)11.0 * in_data[N - 8] + (FFTW.Complex)8.0 * in_data[N - 9]) / (FFTW.Complex)180.0;
			out_data[N - 3] = ((FFTW.Complex)22.0 * in_data[N - 1] + (FFTW.Complex)19.0 * in_data[N - 2] + (FFTW.Complex)16.0 * in_data[N - 3] + (FFTW.Complex)13.0 * in_data[N - 4] + (FFTW.Complex)10.0 * in_data[N - 5] + (FFTW.Complex)7.0 * in_data[N - 6] + (FFTW.Complex)4.0 * in_data[N - 7] + in_data[N - 8] - (FFTW.Complex)2.0 * in_data[N - 9]) / (FFTW.Complex)90.0;
			out_data[N - 2] = ((FFTW.Complex)56.0 * in_data[N - 1] + (FFTW.Complex)47.0 * in_data[N - 2] + (FFTW.Complex)38.0 * in_data[N - 3] + (FFTW.Complex)29.0 * in_data[N - 4] + (FFTW.Complex)20.0 * in_data[N - 5] + (FFTW.Complex)11.0 * in_data[N - 6] + (FFTW.Complex)2.0 * in_data[N - 7] - (FFTW.Complex)7.0 * in_data[N - 8] - (FFTW.Complex)16.0 * in_data[N - 9]) / (FFTW.Complex)180.0;
			out_data[N - 1] = ((FFTW.Complex)17.0 * in_data[N - 1] + (FFTW.Complex)14.0 * in_data[N - 2] + (FFTW.Complex)11.0 * in_data[N - 3] + (FFTW.Complex)8.0 * in_data[N - 4] + (FFTW.Complex)5.0 * in_data[N - 5] + (FFTW.Complex)2.0 * in_data[N - 6] - in_data[N - 7] - (FFTW.Complex)4.0 * in_data[N - 8] - (FFTW.Complex)7.0 * in_data[N - 9]) / (FFTW.Complex)45.0;
		}
	}
}
