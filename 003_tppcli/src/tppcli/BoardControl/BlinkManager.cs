/*
 * Ends the short highlight that NumberDisplay turns on when its text changes. A control registers
 * itself with a start time, and a shared 100 ms Windows Forms timer removes each control whose 700
 * ms have passed and calls its EndBlink.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace tppcli.BoardControl
{
    public static class BlinkManager
    {
        private static readonly HashSet<NumberDisplay> _active = new HashSet<NumberDisplay>();
        private static readonly object _lock = new object();
        private const int BlinkDurationMs = 700;
        private const int IntervalMs = 100;

        private static Timer _timer;

        /// <summary>
        /// Repeated calls do nothing. Without this timer no blink is ever ended, and it should be
        /// started from the UI thread so Tick runs there.
        /// </summary>
        public static void Initialize()
        {
            if (_timer != null) return;
            _timer = new Timer();
            _timer.Interval = IntervalMs;
            _timer.Tick += Tick;
            _timer.Start();
        }

        public static void Register(NumberDisplay nd)
        {
            lock (_lock) { _active.Add(nd); }
        }

        public static void Unregister(NumberDisplay nd)
        {
            lock (_lock) { _active.Remove(nd); }
        }

        private static void Tick(object sender, EventArgs e)
        {
            NumberDisplay[] snapshot;
            lock (_lock)
            {
                if (_active.Count == 0) return;
                snapshot = new NumberDisplay[_active.Count];
                // The set is copied under the lock so the Unregister calls in the loop below do
                // not change the set being walked.
                _active.CopyTo(snapshot);
            }

            // With 100 ms ticks, a blink started at 0 ms ends on the first tick at or after 700
            // ms, so it shows for 700 to about 800 ms.
            DateTime now = DateTime.Now;
            foreach (var nd in snapshot)
            {
                if (nd.IsDisposed)
                {
                    Unregister(nd);
                    continue;
                }
                // 700ms過ぎたら反転終了
                if ((now - nd.BlinkStart).TotalMilliseconds >= BlinkDurationMs)
                {
                    Unregister(nd);
                    if (!nd.IsDisposed) nd.EndBlink();
                }
            }
        }
    }
}
