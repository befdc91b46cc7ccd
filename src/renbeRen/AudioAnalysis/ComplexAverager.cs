/*
 * Base class and factory for averagers that combine successive frames of complex values in place.
 * CreateComplexAverager maps an AverageMode to a FIFO, a running-mean (INF) or an exponential
 * subclass, each of which overrides Execute. This base Execute does nothing.
 */
namespace renbeRen.AudioAnalysis
{
	public class ComplexAverager : Averager
	{
		public Averager.AverageMode mode
		{
			get;
			protected set;
		}

		/// <summary>
		/// Only subclasses construct it. The length is stored in _length, which subclasses use as
		/// the element count per frame.
		/// </summary>
		protected ComplexAverager(int length)
		{
			this._length = length;
		}

		public virtual void Execute(FFTW.Complex[] signals)
		{
		}

		/// <summary>
		/// FIFO modes are cast straight to FIFOMode, so the numeric values of the two enums must
		/// line up. A mode matching no case returns null.
		/// </summary>
		public static renbeRen.AudioAnalysis.ComplexAverager CreateComplexAverager(int data_length, Averager.AverageMode mode)
		{
			renbeRen.AudioAnalysis.ComplexAverager fIFOComplexAverager = null;
			Averager.AverageMode averageMode = mode;
			switch (averageMode)
			{
				case Averager.AverageMode.FIFO1:
				case Averager.AverageMode.FIFO2:
				case Averager.AverageMode.FIFO4:
				case Averager.AverageMode.FIFO8:
				case Averager.AverageMode.FIFO16:
				case Averager.AverageMode.FIFO32:
				case Averager.AverageMode.FIFO64:
				case Averager.AverageMode.FIFO128:
				{
					Averager.FIFOMode fIFOMode = (Averager.FIFOMode)mode;
					fIFOComplexAverager = new renbeRen.AudioAnalysis.FIFOComplexAverager(data_length, fIFOMode);
					break;
				}
				case Averager.AverageMode.INF:
				{
					fIFOComplexAverager = new renbeRen.AudioAnalysis.INFComplexAverager(data_length);
					break;
				}
				case Averager.AverageMode.FAST:
				{
					fIFOComplexAverager = new renbeRen.AudioAnalysis.EXPComplexAverager(data_length, Averager.EXPMode.FAST);
					break;
				}
				case Averager.AverageMode.SLOW:
				{
					fIFOComplexAverager = new renbeRen.AudioAnalysis.EXPComplexAverager(data_length, Averager.EXPMode.SLOW);
					break;
				}
			}
			return fIFOComplexAverager;
		}
	}
}
