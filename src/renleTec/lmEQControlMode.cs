/*
 * EQ control scope: linked channels, left only or right only.
 */
namespace renleTec
{
    public enum lmEQControlMode
    {
        Linkage,
        LeftCh,
        RightCh
    }
}
