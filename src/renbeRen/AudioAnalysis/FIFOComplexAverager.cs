/*
 * Replaces each complex frame with the mean of the last 2^mode frames seen, which are kept as
 * copies in a queue. Until the queue fills, the mean covers only the frames received so far.
 */
using System;
using System.Collections.Generic;

namespace renbeRen.AudioAnalysis
{
	public class FIFOComplexAverager : ComplexAverager
	{
		private int _queueMaxCount;

		private FreqDomainSignal last;

		private FreqDomainSignal sum;

		private Queue<FreqDomainSignal> queue;

		public FIFOComplexAverager(int length, Averager.FIFOMode fifoMode) : base(length)
		{
			// The mode value is the power of two of the window, so 3 gives 8 frames. A value of 0
			// gives 1, and Execute then leaves the input unchanged.
			int num = 1 << ((int)fifoMode & 31);
			this._queueMaxCount = num;
			this._length = length;
			this.queue = new Queue<FreqDomainSignal>();
			this.sum = new FreqDomainSignal(length);
			this.mode = (renbeRen.AudioAnalysis.Averager.AverageMode)fifoMode;
		}

		public override void Execute(FFTW.Complex[] signals)
		{
			if (this._queueMaxCount != 1)
			{
				// A fresh copy is queued on each call, because the caller's array is overwritten
				// with the result below.
				this.last = new FreqDomainSignal(this._length);
				System.Array.Copy(signals, this.last.signals, this._length);
				if (this.queue.Count >= this._queueMaxCount)
				{
					this.queue.Dequeue();
				}
				this.queue.Enqueue(this.last);
				int count = this.queue.Count;
				// Sums every queued frame at each index, so each call costs length times the queue
				// count in additions.
				for (int i = 0; i < this._length; i++)
				{
					FFTW.Complex complex = (FFTW.Complex)0;
					foreach (FreqDomainSignal freqDomainSignal in this.queue)
					{
						complex += freqDomainSignal.signals[i];
					}
					signals[i].Real = complex.Real / (double)count;
					signals[i].Imaginary = complex.Imaginary / (double)count;
				}
			}
		}
	}
}
