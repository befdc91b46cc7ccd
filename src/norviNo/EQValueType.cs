/*
 * Selects which of an EQ band's three values is meant: gain, frequency or Q.
 */
namespace norviNo
{
    public enum EQValueType
    {
        Gain,
        Freq,
        Q
    }
}
