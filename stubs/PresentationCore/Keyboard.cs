/*
 * Stand-in for the WPF keyboard state that the board reads (System.Windows.Input.Keyboard.GetKeyStates),
 * which Mono does not have: the Shift keys are read from Windows Forms' modifier keys.
 */
namespace System.Windows.Input
{
    public enum Key { LeftShift = 116, RightShift = 117 }

    [Flags]
    public enum KeyStates { None = 0, Down = 1, Toggled = 2 }

    public static class Keyboard
    {
        public static KeyStates GetKeyStates(Key key)
        {
            return (System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) != 0 ? KeyStates.Down : KeyStates.None;
        }
    }
}
