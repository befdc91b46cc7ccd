/*
 * Low-level keyboard hook: every key event in the session is passed to the installed callback
 * first, and the callback can swallow it (for example Alt-Tab) by setting handle.
 */
using System;
using System.Runtime.InteropServices;

namespace renbeRen.Win32
{
    public class KeyboardHookLib
    {
        private const int WH_KEYBOARD_LL = 13;

        /// <summary>
        /// KBDLLHOOKSTRUCT, as Windows passes it in lParam.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct HookStruct
        {
            public int vkCode;
            public int scanCode;
            public int flags;
            public int time;
            public int dwExtraInfo;
        }

        public delegate void ProcessKeyHandle(HookStruct param, out bool handle);

        private delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);

        private IntPtr _hookHandle = IntPtr.Zero;
        // Kept in a field while the hook is installed, so the collector does not free the
        // delegate that Windows calls.
        private HookProc _hookProc;
        private ProcessKeyHandle _callback;

        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, int dwThreadId);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool UnhookWindowsHookEx(IntPtr hhk);

        [DllImport("user32.dll")]
        private static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr GetModuleHandle(string lpModuleName);

        /// <summary>
        /// A second call while a hook is installed does nothing.
        /// </summary>
        public void InstallHook(ProcessKeyHandle callback)
        {
            if (_hookHandle == IntPtr.Zero)
            {
                _callback = callback;
                _hookProc = new HookProc(KeyboardProc);
                _hookHandle = SetWindowsHookEx(WH_KEYBOARD_LL, _hookProc, GetModuleHandle(null), 0);
            }
        }

        public void UninstallHook()
        {
            if (_hookHandle != IntPtr.Zero)
            {
                UnhookWindowsHookEx(_hookHandle);
                _hookHandle = IntPtr.Zero;
            }
        }

        private IntPtr KeyboardProc(int nCode, IntPtr wParam, IntPtr lParam)
        {
            // A negative code must go straight on to the next hook.
            if (nCode >= 0 && _callback != null)
            {
                HookStruct param = (HookStruct)Marshal.PtrToStructure(lParam, typeof(HookStruct));
                bool handle = false;
                _callback(param, out handle);
                if (handle)
                {
                    return (IntPtr)1;
                }
            }
            return CallNextHookEx(_hookHandle, nCode, wParam, lParam);
        }
    }
}
