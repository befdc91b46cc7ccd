/*
 * Names the five filter shapes an EQ point can take.
 */
namespace lmEQ
{
    public enum lmEQType
    {
        Peaking,
        LowShelf,
        HighShelf,
        Lowpass,
        Highpass
    }
}
