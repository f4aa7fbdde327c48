/*
 * Declares P/Invoke signatures, constants and interop types only; nothing here runs by itself. A
 * caller installs a WH_CBT hook for its own thread with SetWindowsHookEx and gets HCBT_ACTIVATE in
 * its HOOKPROC when a window is about to be activated. It passes events on with CallNextHookEx and
 * removes the hook with UnhookWindowsHookEx.
 */
using System;
using System.Runtime.InteropServices;

namespace tppcli
{
    /// <summary>
    /// user32/kernel32 calls that MsgBox uses to centre a message box on its owner.
    /// </summary>
    public static class WinAPI
    {
        public const int GWL_HINSTANCE = -6;
        public const int HCBT_ACTIVATE = 5;

        public enum HookType : int { WH_CBT = 5 }

        /// <summary>
        /// The delegate handed to SetWindowsHookEx must stay referenced until the hook is removed,
        /// or the garbage collector may free it while native code still calls it.
        /// </summary>
        public delegate IntPtr HOOKPROC(int nCode, IntPtr wParam, IntPtr lParam);

        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left, Top, Right, Bottom;
            public RECT(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        }

        [DllImport("user32.dll")]
        public static extern IntPtr GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("kernel32.dll")]
        public static extern IntPtr GetCurrentThreadId();
        [DllImport("user32.dll")]
        public static extern IntPtr SetWindowsHookEx(HookType idHook, HOOKPROC lpfn, IntPtr hMod, IntPtr dwThreadId);
        [DllImport("user32.dll")]
        public static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);
        [DllImport("user32.dll")]
        public static extern bool UnhookWindowsHookEx(IntPtr hhk);
        [DllImport("user32.dll")]
        public static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);
        [DllImport("user32.dll")]
        public static extern bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
    }
}
