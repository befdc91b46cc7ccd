/*
 * Work mode, Auto at zero or Manual at one.
 */
namespace renleTec
{
    public enum lmWorkMode
    {
        Auto,
        Manual
    }
}
