/*
 * Coalesces updates raised off the UI thread. Enqueue stores the latest value per control and
 * element, overwriting older ones, and a 100 ms Windows Forms timer replays each pending entry on
 * the UI thread through its callback.
 */
using System;
using System.Collections.Concurrent;
using System.Windows.Forms;

namespace tppcli.BoardControl
{
    public static class UIInvokeThrottler
    {
        private static readonly ConcurrentDictionary<UpdateKey, UpdateValue> _pending
            = new ConcurrentDictionary<UpdateKey, UpdateValue>();

        private static Timer _timer;
        private const int IntervalMs = 100;

        /// <summary>
        /// Repeated calls do nothing. Call it from the UI thread, since the timer ticks on the
        /// thread whose message loop created it; without it, queued updates are never delivered.
        /// </summary>
        public static void Initialize()
        {
            if (_timer != null) return; // Already initialized

            _timer = new Timer();
            _timer.Interval = IntervalMs;
            _timer.Tick += Flush;
            _timer.Start();
        }

        public static void Enqueue(Control control, Weldaro.RealTimeData.RealTimeItem r, Weldaro.RealTimeData.Element e, string s, Weldaro.RealTimeData.ElementData.ItemUpdateEventDelegate callback)
        {
            var key = new UpdateKey(control, e);
            var value = new UpdateValue { Item = r, Value = s, Callback = callback };
            // The last write wins: three prices for the same cell within one interval deliver only
            // the third.
            _pending[key] = value;
        }

        private static void Flush(object sender, EventArgs e)
        {
            if (_pending.IsEmpty) return;

            // Process all pending updates on the UI thread.
            foreach (var key in _pending.Keys)
            {
                // TryRemove hands each entry to exactly one flush, and a value enqueued after
                // removal waits for the next tick. Entries for disposed controls are dropped.
                if (_pending.TryRemove(key, out var val))
                {
                    if (key.Control.IsDisposed) continue;
                    try
                    {
                        val.Callback(val.Item, key.Element, val.Value);
                    }
                    catch (Exception ex)
                    {
                        // A failing callback is written to the console and does not stop the rest
                        // of the batch.
                        Console.WriteLine($"UIInvokeThrottler error: {ex.Message}");
                    }
                }
            }
        }

        private struct UpdateKey : IEquatable<UpdateKey>
        {
            public readonly Control Control;
            public readonly Weldaro.RealTimeData.Element Element;
            
            public UpdateKey(Control control, Weldaro.RealTimeData.Element element)
            {
                Control = control;
                Element = element;
            }

            /// <summary>
            /// Control is compared by reference, so two cells showing the same element keep
            /// separate entries.
            /// </summary>
            public bool Equals(UpdateKey other) => Control == other.Control && Element == other.Element;
            public override bool Equals(object obj) => obj is UpdateKey key && Equals(key);
            public override int GetHashCode() => (Control?.GetHashCode() ?? 0) ^ Element.GetHashCode();
        }

        private struct UpdateValue
        {
            public Weldaro.RealTimeData.RealTimeItem Item;
            public string Value;
            public Weldaro.RealTimeData.ElementData.ItemUpdateEventDelegate Callback;
        }
    }
}
