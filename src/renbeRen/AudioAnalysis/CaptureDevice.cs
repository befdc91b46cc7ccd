using System;

namespace renbeRen.AudioAnalysis
{
    public class CaptureDevice
    {
        public Guid guid = Guid.Empty;
        public string description = string.Empty;

        public override string ToString()
        {
            return description;
        }
    }
}
