/*
 * Native header item record; mask holds HeaderItemFlags-style bits saying which of the later
 * fields are valid, and field order follows the native layout.
 */
namespace renbeRen.solvaTor
{
    using System;

    internal struct HDITEM
    {
        internal int mask;
        internal int cxy;
        internal IntPtr pszText;
        internal IntPtr hbm;
        internal int cchTextMax;
        internal int fmt;
        internal IntPtr lParam;
        internal int iImage;
        internal int iOrder;
        internal uint type;
        internal IntPtr pvFilter;
    }
}
