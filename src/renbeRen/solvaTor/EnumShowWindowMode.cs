/*
 * Window show modes; each nonzero value is a distinct bit, from 1 up to 0x10.
 */
namespace renbeRen.solvaTor
{
    internal enum EnumShowWindowMode
    {
        None = 0,
        LeftToRight = 1,
        RightToLeft = 2,
        TopToBottom = 4,
        BottomToTop = 8,
        Center = 0x10
    }
}
