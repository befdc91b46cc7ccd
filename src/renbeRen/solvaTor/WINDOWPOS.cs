/*
 * Native window position record with window handles, position, size and flag bits, kept in native
 * field order.
 */
namespace renbeRen.solvaTor
{
    using System;

    internal struct WINDOWPOS
    {
        public IntPtr hwnd;
        public IntPtr hWndInsertAfter;
        public int x;
        public int y;
        public int cx;
        public int cy;
        public uint flags;
    }
}
