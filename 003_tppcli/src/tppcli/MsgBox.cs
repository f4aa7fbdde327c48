/*
 * Shows a standard message box centred over its owner window. The static Show makes a new instance
 * for each call to hold the owner, installs a CBT hook on the calling thread, and then calls
 * MessageBox.Show. The first time the box window is activated, the hook moves it to the owner's
 * centre and removes itself.
 */
using System;
using System.Windows.Forms;

namespace tppcli {
	public class MsgBox {
		public static DialogResult Show(IWin32Window owner, string messageBoxText, string caption, MessageBoxButtons button, MessageBoxIcon icon) {
			MsgBox msgBox = new MsgBox(owner);
			return msgBox.Show(messageBoxText, caption, button, icon);
		}

		private IWin32Window m_ownerWindow;
		private IntPtr m_hHook = IntPtr.Zero;

		private MsgBox(IWin32Window window) {
			this.m_ownerWindow = window;
		}

		private DialogResult Show(String messageBoxText, String caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
			// Install Windows Hooks
			IntPtr hInstance = WinAPI.GetWindowLong(this.m_ownerWindow.Handle, WinAPI.GWL_HINSTANCE);
			IntPtr threadKey = WinAPI.GetCurrentThreadId();
			// The hook is limited to the current thread, which is also the thread that shows the
			// modal box, so it sees that box's activation.
			WinAPI.HOOKPROC hookProc = new WinAPI.HOOKPROC(this.HookProc);
			this.m_hHook = WinAPI.SetWindowsHookEx(WinAPI.HookType.WH_CBT,
				hookProc, hInstance, threadKey);

			// Launch MessageBox
			DialogResult result = System.Windows.Forms.MessageBox.Show(
				this.m_ownerWindow, messageBoxText, caption, buttons, icon);
			GC.KeepAlive(hookProc);

			return result;
		}

		// Hook Procedure
		private IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam) {
			if (nCode == WinAPI.HCBT_ACTIVATE) { // when MessageBox is activated
				// Get owner and messagebox rectangle
				WinAPI.RECT rectOwner = new WinAPI.RECT(0, 0, 0, 0);
				WinAPI.RECT rectMsgBox = new WinAPI.RECT(0, 0, 0, 0);
				WinAPI.GetWindowRect(this.m_ownerWindow.Handle, out rectOwner);
				WinAPI.GetWindowRect(wParam, out rectMsgBox);

				// Calculate position x, y
				Int32 x = (rectOwner.Left + (((rectOwner.Right - rectOwner.Left) / 2) - ((rectMsgBox.Right - rectMsgBox.Left) / 2)));
				// Each axis centres the box on the owner. For example, an owner at Left 100 with
				// width 800 and a box 300 wide give x = 100 + 400 - 150 = 350. The same rule gives
				// y.
				Int32 y = (rectOwner.Top + (((rectOwner.Bottom - rectOwner.Top) / 2) - ((rectMsgBox.Bottom - rectMsgBox.Top) / 2)));

				// SWP_NOSIZE | SWP_NOZORDER | SWP_NOACTIVATE
				WinAPI.SetWindowPos(wParam, 0,
					x, y, 0, 0,
					21u);

				// continue process
				IntPtr retHookCode = WinAPI.CallNextHookEx(this.m_hHook, nCode, wParam, lParam);

				// Unhooks the Windows Hook.
				WinAPI.UnhookWindowsHookEx(this.m_hHook);
				// The next hook was called while m_hHook was still valid. Unhooking on the first
				// activation means later re-activations of the box are not moved.
				this.m_hHook = IntPtr.Zero;

				return retHookCode;
			} else // continue process
				return WinAPI.CallNextHookEx(this.m_hHook, nCode, wParam, lParam);
		}
	}
}
