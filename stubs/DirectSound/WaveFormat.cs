/*
 * Stand-in for Managed DirectX DirectSound (a sound card that cannot be had here): the PCM format
 * description shared by the capture and playback buffers.
 */
namespace Microsoft.DirectX.DirectSound
{
    public class WaveFormat
    {
        public WaveFormatTag FormatTag { get; set; }
        public int SamplesPerSecond { get; set; }
        public short BitsPerSample { get; set; }
        public short Channels { get; set; }
        /// <summary>Bytes per frame: Channels × BitsPerSample / 8.</summary>
        public short BlockAlign { get; set; }
        public int AverageBytesPerSecond { get; set; }
    }

    public enum WaveFormatTag
    {
        Pcm = 1
    }

    public enum LockFlag
    {
        None = 0
    }
}
