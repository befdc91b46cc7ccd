/*
 * Tells a lowpass filter point apart from a highpass one.
 */
namespace lmEQ
{
    public enum lmFPointType
    {
        Lowpass,
        Highpass
    }
}
