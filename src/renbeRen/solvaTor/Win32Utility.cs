/*
 * Window-message helpers for standard controls.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace renbeRen.solvaTor
{
    public static class Win32Utility
    {
        private const int EM_SETCUEBANNER = 0x1501;

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, string lParam);

        /// <summary>
        /// Shows text in grey in the empty text box until the user types; it goes away while the
        /// box has focus.
        /// </summary>
        public static void SetCueText(TextBox control, string text)
        {
            SendMessage(control.Handle, EM_SETCUEBANNER, 0, text);
        }
    }
}
