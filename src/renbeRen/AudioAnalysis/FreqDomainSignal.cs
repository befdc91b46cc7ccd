/*
 * Holds one frame of complex frequency-domain values, sized at construction.
 */
namespace renbeRen.AudioAnalysis
{
    public class FreqDomainSignal
    {
        public FreqDomainSignal(int length)
        {
            signals = new FFTW.Complex[length];
        }
        public FFTW.Complex[] signals;
    }
}
