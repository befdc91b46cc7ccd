/*
 * Header item mask bits; WIDTH and HEIGHT share value 1, so they are one bit.
 */
namespace renbeRen.solvaTor
{
    internal enum HeaderItemFlags
    {
        WIDTH = 1,
        HEIGHT = 1,
        TEXT = 2,
        FORMAT = 4,
        LPARAM = 8,
        BITMAP = 0x10,
        IMAGE = 0x20,
        DI_SETITEM = 0x40,
        ORDER = 0x80
    }
}
