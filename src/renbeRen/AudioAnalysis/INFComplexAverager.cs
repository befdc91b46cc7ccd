/*
 * Replaces each complex frame with the running mean of every frame since construction, kept as a
 * sum and a count. For example, inputs 2 then 4 at one index give outputs 2 then 3.
 */
namespace renbeRen.AudioAnalysis
{
	public class INFComplexAverager : ComplexAverager
	{
		private ulong _count;

		private FreqDomainSignal sum;

		public INFComplexAverager(int length) : base(length)
		{
			this.sum = new FreqDomainSignal(length);
			this.mode = Averager.AverageMode.INF;
		}

		public override void Execute(FFTW.Complex[] signals)
		{
			ulong num = this._count;
			this._count = num + (ulong)1;
			for (int i = 0; i < this._length; i++)
			{
				this.sum.signals[i] += signals[i];
				signals[i] = this.sum.signals[i] / (FFTW.Complex)this._count;
			}
		}
	}
}
