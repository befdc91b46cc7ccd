using System;
using FFTW;

namespace renbeRen.AudioAnalysis
{
    public class StereoFFTResult
    {
        public Complex[] left;
        public Complex[] right;

        public StereoFFTResult(int length)
        {
            left = new Complex[length];
            right = new Complex[length];
        }

        public void Clear()
        {
            Array.Clear(left, 0, left.Length);
            Array.Clear(right, 0, right.Length);
        }

        public static void TestReset()
        {
            StereoFFTResult sfr = new StereoFFTResult(4);
            sfr.left[1].Real = 1d;
            sfr.left[2].Imaginary = 2d;
            sfr.left[0].Real = 3d;
            sfr.left[3].Imaginary = 4d;

            sfr.Clear();
            Utility.OutputLine("t = {0}", sfr.left[1].Real );    
        }
    }

    public class StereoFFTHelper
    {
        int fft_length;
        FFT fft;

        double[] buffer;
        SignalWindow signalWindow;

        public StereoFFTResult stereoResult;

        Complex[] fft_output;

        public StereoFFTHelper(int length)
        {
            fft_length = length;

            fft = new FFT(length);

            buffer = new double[length];

            signalWindow = SignalWindowFactory.CreateWindowFunction(length);

            stereoResult = new StereoFFTResult(length);
        }

        public WindowFunction winFunction
        {
            get { return signalWindow.wf; }
            set { signalWindow.wf = value; }
        }

        public void DoFFT(double[] left, double[] right, int offset = 0)
        {
            CopyBuffer(left, offset, buffer);
            signalWindow.SignalWindowing(buffer);
            fft_output = fft.Execute(buffer);
            Array.Copy(fft_output, stereoResult.left, fft_length / 2);

            CopyBuffer(right, offset, buffer);
            signalWindow.SignalWindowing(buffer);
            fft_output = fft.Execute(buffer);
            Array.Copy(fft_output, stereoResult.right, fft_length / 2);
        }

        public void DoFFT(StereoBuffer stereo, int offset = 0)
        {
            DoFFT(stereo.left, stereo.right, offset);
        }

        public void DoFFTNoWindow(double[] left, double[] right)
        {
            CopyBuffer(left, 0, buffer);

            fft_output = fft.Execute(buffer);
            Array.Copy(fft_output, stereoResult.left, fft_length);

            CopyBuffer(right, 0, buffer);

            fft_output = fft.Execute(buffer);
            Array.Copy(fft_output, stereoResult.right, fft_length);
        }

        private void CopyBuffer(double[] src, int offset, double[] dst)
        {
            Buffer.BlockCopy(src, offset * 8, dst, 0, fft_length * 8);
        }
    }
}
