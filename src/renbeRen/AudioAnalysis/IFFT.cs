using FFTW;

namespace renbeRen.AudioAnalysis
{
    public class IFFT : IFFTBase
    {
        public IFFT(int ifftSize)
        {
            ifft_input = new fftw_complexarray(ifftSize);
            ifft_output = new fftw_complexarray(ifftSize);

            ifft_plan = fftw_plan.dft_1d(ifftSize,
                                         ifft_input,
                                         ifft_output,
                                         fftw_direction.Backward,
                                         fftw_flags.Estimate);
                                         
            result = new double[ifftSize];
        }

        public override double[] Execute(Complex[] input)
        {
            ifft_input.SetData(input);
            ifft_plan.Execute();
            ifft_output.GetData_Real(result);
            return result;            
        }

    }
}
