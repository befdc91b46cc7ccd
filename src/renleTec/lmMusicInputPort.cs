/*
 * Music input port choices; Port1 is zero, so each value is one less than its name.
 */
namespace renleTec
{
    public enum lmMusicInputPort
    {
        Port1,
        Port2,
        Port3
    }
}
