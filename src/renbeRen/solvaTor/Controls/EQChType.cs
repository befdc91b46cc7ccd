/*
 * Which channel an EQ applies to: left, right or both.
 */
namespace renbeRen.solvaTor.Controls
{
    public enum EQChType
    {
        EQLeftCh,
        EQRightCh,
        EQLeftRightCh
    }
}
