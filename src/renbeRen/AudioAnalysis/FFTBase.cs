using FFTW;


namespace renbeRen.AudioAnalysis
{
    public abstract class FFTBase
    {
        protected fftw_array fft_input;
        protected fftw_complexarray fft_output;
        protected fftw_plan fft_plan;
        protected Complex[] result;

        public abstract Complex[] Execute(double[] input);

    }
}
