/*
 * Control modes for DEQ: off, below or above, numbered from zero.
 */
namespace renleTec
{
    public enum lmDEQControlMode
    {
        Off,
        Below,
        Above
    }
}
