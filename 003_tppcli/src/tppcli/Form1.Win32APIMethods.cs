/*
 * Declares the Win32 constants and P/Invoke signatures used to read a code from another program's
 * windows. The declarations cover walking windows (enumeration, FindWindowEx, GetWindow,
 * GetDlgItem), reading text and class names, and bringing a window forward. Bringing a window
 * forward combines input attachment, the foreground lock timeout, SetForegroundWindow, SetFocus
 * and related calls.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;

namespace tppcli
{
    public partial class Form1
    {
        /// <summary>
        /// user32/kernel32 calls that read a stock code from another trading program's windows.
        /// </summary>
        public partial class Win32APIMethods
        {
            /// <summary>
            /// With SendMessage, wParam is the buffer size in characters and lParam is the
            /// StringBuilder that receives the control's text.
            /// </summary>
            public const uint WM_GETTEXT = 0x000D;
            /// <summary>
            /// Asks an MDI client window for its active child window.
            /// </summary>
            public const uint WM_MDIGETACTIVE = 0x0229;
            /// <summary>
            /// ShowWindow command values. SW_RESTORE brings a minimized (IsIconic) window back to
            /// its normal size.
            /// </summary>
            public const int SW_SHOW = 5;
            public const int SW_RESTORE = 9;
            /// <summary>
            /// Get and set actions for the foreground lock timeout, used with the
            /// SystemParametersInfoGet and SystemParametersInfoSet entry points below.
            /// </summary>
            public const uint SPI_GETFOREGROUNDLOCKTIMEOUT = 0x2000;
            public const uint SPI_SETFOREGROUNDLOCKTIMEOUT = 0x2001;

            /// <summary>
            /// Callback for EnumChildWindows. Returning true continues the enumeration and false
            /// stops it.
            /// </summary>
            public delegate bool EnumWindowsDelegate(IntPtr hWnd, IntPtr lParam);

            [DllImport("user32.dll")] public static extern IntPtr GetForegroundWindow();
            [DllImport("user32.dll", CharSet = CharSet.Unicode)] public static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);
            [DllImport("user32.dll")] public static extern bool EnumChildWindows(IntPtr hWndParent, EnumWindowsDelegate lpEnumFunc, IntPtr lParam);
            [DllImport("user32.dll", CharSet = CharSet.Unicode)] public static extern IntPtr FindWindowEx(IntPtr hWndParent, IntPtr hWndChildAfter, string lpszClass, string lpszWindow);
            [DllImport("user32.dll")] public static extern IntPtr GetWindow(IntPtr hWnd, uint uCmd);
            [DllImport("user32.dll", CharSet = CharSet.Unicode)] public static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);
            [DllImport("user32.dll")] public static extern IntPtr GetDlgItem(IntPtr hDlg, int nIDDlgItem);
            /// <summary>
            /// Two overloads differ only in how wParam is passed, so callers can pass either an
            /// IntPtr or a plain int buffer length.
            /// </summary>
            [DllImport("user32.dll", CharSet = CharSet.Unicode)] public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, StringBuilder lParam);
            [DllImport("user32.dll", CharSet = CharSet.Unicode)] public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, int wParam, StringBuilder lParam);
            [DllImport("user32.dll")] public static extern bool ScreenToClient(IntPtr hWnd, ref Point lpPoint);
            [DllImport("user32.dll")] public static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);
            [DllImport("user32.dll")] public static extern bool IsIconic(IntPtr hWnd);
            [DllImport("user32.dll")] public static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);
            /// <summary>
            /// The second parameter is an IntPtr, so IntPtr.Zero can be passed when only the thread
            /// id is needed.
            /// </summary>
            [DllImport("user32.dll")] public static extern uint GetWindowThreadProcessId(IntPtr hWnd, IntPtr lpdwProcessId);
            [DllImport("kernel32.dll")] public static extern uint GetCurrentThreadId();
            /// <summary>
            /// Attaching this thread's input to another window's thread lets SetForegroundWindow
            /// and SetFocus act on that window. Each attach should be undone by a call with fAttach
            /// false.
            /// </summary>
            [DllImport("user32.dll")] public static extern bool AttachThreadInput(uint idAttach, uint idAttachTo, bool fAttach);
            /// <summary>
            /// The same user32 function is imported twice. The get form writes the value through
            /// ref pvParam. The set form passes the new value directly as pvParam.
            /// </summary>
            [DllImport("user32.dll", EntryPoint = "SystemParametersInfo")] public static extern bool SystemParametersInfoGet(uint uiAction, uint uiParam, ref uint pvParam, uint fWinIni);
            [DllImport("user32.dll", EntryPoint = "SystemParametersInfo")] public static extern bool SystemParametersInfoSet(uint uiAction, uint uiParam, uint pvParam, uint fWinIni);
            [DllImport("user32.dll")] public static extern bool SetForegroundWindow(IntPtr hWnd);
            /// <summary>
            /// hWndInsertAfter is an int here, so special z-order values are passed as numbers.
            /// </summary>
            [DllImport("user32.dll")] public static extern bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
            [DllImport("user32.dll")] public static extern bool BringWindowToTop(IntPtr hWnd);
            [DllImport("user32.dll")] public static extern IntPtr SetFocus(IntPtr hWnd);
            [DllImport("user32.dll")] public static extern void SwitchToThisWindow(IntPtr hWnd, bool fAltTab);
        }
    }
}
