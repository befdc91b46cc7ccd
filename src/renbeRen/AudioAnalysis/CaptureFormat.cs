using System;

namespace renbeRen.AudioAnalysis
{
    public class CaptureFormat
    {
        public int sampleFreq = AudioAnalysis.SF48K;
        public short sampleAccuracy = 16;
    }
}
