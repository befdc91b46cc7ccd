/*
 * user32 calls used by the controls. On Mono, App.config maps them to harmless libc functions.
 */
using System;
using System.Runtime.InteropServices;

namespace renbeRen.solvaTor
{
    public static class Win32
    {
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern bool HideCaret(IntPtr hWnd);
    }
}
