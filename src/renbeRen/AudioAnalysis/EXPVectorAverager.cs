/*
 * Applies the same exponential averaging as the complex version, but over doubles. The first call
 * stores the frame. Later calls set each stored value to beta times itself plus 1 - beta times the
 * new value, then copy it back.
 */
using System;

namespace renbeRen.AudioAnalysis
{
	public class EXPVectorAverager : VectorAverager
	{
		private ulong _count;

		private SignalMag last;

		private double beta;

		private double _halfLife = 1.0;

		public EXPVectorAverager(int length, Averager.EXPMode expMode) : base(length)
		{
			this.last = new SignalMag(length);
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
			// beta is 0.5 for FAST and about 0.917 for SLOW. With SLOW, stored 0 and new 1 yield
			// about 0.083.
			this.beta = System.Math.Pow(0.5, this._halfLife);
		}

		public override void Execute(double[] mags)
		{
			int i;
			ulong num = this._count;
			this._count = num + (ulong)1;
			if (num > (ulong)0)
			{
				for (i = 0; i < this._length; i++)
				{
					this.last.mags[i] = this.beta * this.last.mags[i] + (1.0 - this.beta) * mags[i];
				}
				// The byte count is length * 8 because BlockCopy works in bytes over doubles.
				System.Buffer.BlockCopy(this.last.mags, 0, mags, 0, this._length * 8);
			}
			else
			{
				System.Buffer.BlockCopy(mags, 0, this.last.mags, 0, this._length * 8);
			}
		}
	}
}
