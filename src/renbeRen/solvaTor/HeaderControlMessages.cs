/*
 * Header control message codes, each an offset from FIRST at 0x1200; GETITEMCOUNT shares FIRST's
 * value exactly.
 */
namespace renbeRen.solvaTor
{
    internal enum HeaderControlMessages
    {
        FIRST = 0x1200,
        GETITEMRECT = 0x1207,
        HITTEST = 0x1206,
        SETIMAGELIST = 0x1208,
        GETITEMW = 0x120b,
        ORDERTOINDEX = 0x120f,
        SETITEM = 0x120c,
        SETORDERARRAY = 0x1212,
        GETITEMCOUNT = 0x1200,
        GETITEMA = 0x1203
    }
}
