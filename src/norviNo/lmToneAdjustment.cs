/*
 * Two tone settings, Gentle at zero and Bright at one.
 */
namespace norviNo
{
    public enum lmToneAdjustment
    {
        Gentle,
        Bright
    }
}
