/*
 * Mode speeds fast, mid and slow, numbered from zero in that order.
 */
namespace renleTec
{
    public enum lmMode
    {
        Fast,
        Mid,
        Slow
    }
}
