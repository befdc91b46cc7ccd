/*
 * Music input gain steps of 0, 3 or 6 dB, numbered from zero.
 */
namespace renleTec
{
    public enum lmMusicInputGain
    {
        Input0dB,
        Input3dB,
        Input6dB
    }
}
