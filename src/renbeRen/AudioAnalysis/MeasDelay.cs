/*
 * Measures the sample lag between the left and right channels on a worker thread. MeasDelayHandler
 * stores the incoming MeasDelayAudioDataBuffer and signals the ThreadBase loop. Run then resizes
 * the FFT objects if needed, cross-correlates each repetition through FFT, a normalised
 * cross-spectrum and an inverse FFT, and keeps the smallest peak index. That index, wrapped in a
 * Delay, is passed as the sender to the registered completion handlers.
 */
using System;
using FFTW;

namespace renbeRen.AudioAnalysis
{
    public class MeasDelay : ThreadBase
    {
        private MeasDelayAudioDataBuffer dataBuffer;

        private StereoFFTHelper stereoFFTHelper;
        private IFFT ifft;
        private Complex[] products;

        /// <summary>
        /// Prepare replaces this with the buffer's fftSize and rebuilds ifft, stereoFFTHelper and
        /// products at that size.
        /// </summary>
        private int fftSize = 32768;

        private EventHandler MeasDelayCompleteHandler;

        public MeasDelay()
        {
            Init();
        }

        public void RegisterMeasDelayCompleteHandler(EventHandler handler)
        {
            MeasDelayCompleteHandler += handler;
        }

        private void Init()
        {
            ifft = new IFFT(fftSize);
            stereoFFTHelper = new StereoFFTHelper(fftSize);
            products = new Complex[fftSize];
        }

        protected override void Run()
        {
            if (dataBuffer == null)
            {
                return;
            }
            Prepare();
            int delay = CalcDelay();

            Delay delayInfo = new Delay(AudioAnalysis.audioParam.samplingFreq);
            delayInfo.delay = delay;

            if (MeasDelayCompleteHandler != null)
            {
                MeasDelayCompleteHandler.Invoke(delayInfo, EventArgs.Empty); 
            }
        }



        private void Prepare()
        {
            if (dataBuffer.fftSize != fftSize)
            {
                fftSize = dataBuffer.fftSize;
                Init();
            }
        }

        private int CalcDelay()
        {
            // Starts at the largest possible index, fftSize - 1, and keeps the smallest peak index
            // over all repetitions; with zero repetitions it returns fftSize - 1.
            int delay = fftSize - 1;
            for (int i = 0; i < dataBuffer.repeatTimes; i++)
            {
                double[] left = dataBuffer.GetMonoData(i, AudioChannel.LeftCh);
                double[] right = dataBuffer.GetMonoData(i, AudioChannel.RightCh);
                double[] y = XCorr(left, right);
                int absMaxIndex = GetAbsMaxIndex(y);
                if (absMaxIndex < delay)
                {
                    delay = absMaxIndex;
                }
            }

            return delay;
        }

        /// <summary>
        /// The strict comparison keeps the first index on ties; an empty array throws at data[0].
        /// </summary>
        private int GetAbsMaxIndex(double[] data)
        {
            int index = 0;
            double maxValue = Math.Abs(data[index]);
            for (int i = index + 1; i < data.Length; i++)
            {
                double v = Math.Abs(data[i]);
                if (v > maxValue)
                {
                    index = i;
                    maxValue = v;
                }
            }
            return index;
        }

        private int GetMaxIndex(double[] data)
        {
            int index = 0;
            double maxValue = data[index];
            for (int i = index + 1; i < data.Length; i++)
            {
                double v = data[i];
                if (v > maxValue)
                {
                    index = i;
                    maxValue = v;
                }
            }
            return index;
        }

        private int GetMinIndex(double[] data)
        {
            int index = 0;
            double minValue = data[index];
            for (int i = index + 1; i < data.Length; i++)
            {
                double v = data[i];
                if (v < minValue)
                {
                    index = i;
                    minValue = v;
                }
            }
            return index;
        }


        private double[] XCorr(double[] x, double[] y)
        {
            stereoFFTHelper.DoFFTNoWindow(x, y);
            CalcProducts();

            // Divides each cross-spectrum bin by its magnitude plus 0.1, bringing strong bins
            // close to unit magnitude so the correlation peak is sharp; the 0.1 keeps all-zero
            // bins from dividing by zero.
            for (int i = 0; i < products.Length; i++)
            {
                double v = products[i].Magnitude;
                products[i] = (products[i]) / (v + 0.1);
            }

            // The inverse transform of L times conj(R) is the circular cross-correlation, so the
            // peak index is a lag in samples, and indices near fftSize stand for wrapped lags.
            double[] src = ifft.Execute(products);
            double[] result = new double[src.Length];
            Array.Copy(src, result, src.Length);

            return result;
        }

        /// <summary>
        /// Multiplies left by the complex conjugate of right per bin: (a+bi)(c-di) = (ac+bd) +
        /// (bc-ad)i.
        /// </summary>
        private void CalcProducts()
        {
            for (int i = 0; i < fftSize; i++)
            {
                double leftReal = stereoFFTHelper.stereoResult.left[i].Real;
                double leftImagnary = stereoFFTHelper.stereoResult.left[i].Imaginary;
                double rightReal = stereoFFTHelper.stereoResult.right[i].Real;
                double rightImagnary = stereoFFTHelper.stereoResult.right[i].Imaginary;

                products[i].Real = leftReal * rightReal + leftImagnary * rightImagnary;
                products[i].Imaginary = leftImagnary * rightReal - leftReal * rightImagnary;
            }
        }

        private void InputData(MeasDelayAudioDataBuffer delayBuffer)
        {
            dataBuffer = delayBuffer;
            // Does nothing unless the thread was started, so data stored while stopped is measured
            // only after Start and a later signal.
            ExecuteOnce();
        }

        public void MeasDelayHandler(object sender, EventArgs e)
        {
            // sender must be an AudioBuffer; any other type makes data null and the next line
            // throws.
            AudioBuffer data = sender as AudioBuffer;
            InputData(data.measDelayAudioDataBuffer);
        }
    }
}
