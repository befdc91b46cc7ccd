using FFTW;

namespace renbeRen.AudioAnalysis
{
    public class FFT : FFTBase
    {
        public FFT(int fftSize)
        {
            fft_input = new fftw_array(fftSize);
            fft_output = new fftw_complexarray(fftSize);

            fft_plan = fftw_plan.dft_r2c_1d(fftSize, fft_input, fft_output, fftw_flags.Estimate);

            result = new Complex[fftSize];
        }

        public override Complex[] Execute(double[] input)
        {
            fft_input.SetData(input);
            fft_plan.Execute();
            fft_output.GetComplexs(result);

            return result;
        }
    }
}
