/*
 * List view hit test record: a point to test, plus result flags and item and subitem indices.
 */
namespace renbeRen.solvaTor
{
    internal struct LVHITTESTINFO
    {
        public POINTAPI pt;
        public int flags;
        public int iItem;
        public int iSubItem;
    }
}
