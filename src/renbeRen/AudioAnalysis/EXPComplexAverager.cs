/*
 * Exponentially averages successive complex frames in place. Each call blends the new frame into a
 * stored running value with weight 1 - beta and writes the result back to the caller. The first
 * call only seeds the stored value and leaves the input as it is.
 */
using System;

namespace renbeRen.AudioAnalysis
{
	public class EXPComplexAverager : ComplexAverager
	{
		private ulong _count;

		private FreqDomainSignal last;

		private double beta;

		private double _halfLife = 1.0;

		public EXPComplexAverager(int length, Averager.EXPMode expMode) : base(length)
		{
			this.last = new FreqDomainSignal(length);
			Averager.EXPMode eXPMode = expMode;
			switch (eXPMode)
			{
				case Averager.EXPMode.FAST:
				{
					this.mode = Averager.AverageMode.FAST;
					this._halfLife = 1.0;
					break;
				}
				case Averager.EXPMode.SLOW:
				{
					this.mode = Averager.AverageMode.SLOW;
					this._halfLife = 0.125;
					break;
				}
			}
			// FAST gives beta = 0.5 and SLOW gives 0.5^0.125 ≈ 0.917, so under SLOW each new frame
			// moves the output less. Example with FAST: stored 2 and new 4 give 3.
			this.beta = System.Math.Pow(0.5, this._halfLife);
		}

		public override void Execute(FFTW.Complex[] signals)
		{
			int i;
			ulong num = this._count;
			this._count = num + (ulong)1;
			if (num > (ulong)0)
			{
				for (i = 0; i < this._length; i++)
				{
					this.last.signals[i] = (FFTW.Complex)this.beta * this.last.signals[i] + (FFTW.Complex)(1.0 - this.beta) * signals[i];
				}
				System.Array.Copy(this.last.signals, signals, this._length);
			}
			else
			{
				System.Array.Copy(signals, this.last.signals, this._length);
			}
		}
	}
}
