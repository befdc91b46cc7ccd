/*
 * Dynamic modes fast, mid and slow, numbered from zero in that order.
 */
namespace renleTec
{
    public enum lmDynamicMode
    {
        Fast,
        Mid,
        Slow
    }
}
