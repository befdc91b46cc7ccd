/*
 * Filter modes: three 24 dB types plus user 12 dB and 24 dB.
 */
namespace renleTec
{
    public enum lmFMode
    {
        Bessel24dB,
        Butterworth24dB,
        LinkRiley24dB,
        USER12dB,
        USER24dB
    }
}
