using FFTW;


namespace renbeRen.AudioAnalysis
{
    public abstract class IFFTBase
    {
        protected  fftw_complexarray ifft_input;

        protected fftw_complexarray ifft_output;
        protected fftw_plan ifft_plan;
        protected double[] result;

        public abstract double[] Execute(Complex[] input);
    }
}
