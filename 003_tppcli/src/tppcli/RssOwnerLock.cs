/*
 * Holds, for the whole process, at most one handle to a named machine-wide mutex; whichever
 * process owns it may kill and relaunch the add-in process. TryAcquire polls without waiting and
 * Release gives it up, both under gate.
 */
using System;
using System.Threading;

namespace tppcli
{
    // RSSの起動権(Global mutex)を管理する共有クラス。
    public static class RssOwnerLock
    {
        /// <summary>
        /// The Global\ prefix places the name in the machine-wide namespace, so processes in other
        /// sessions see the same mutex.
        /// </summary>
        public const string DefaultName = @"Global\MarketSpeedRssOwner";

       private static readonly object gate = new object();
        /// <summary>
        /// Non-null exactly while this process owns the mutex.
        /// </summary>
        private static Mutex held = null;

        public static bool IsOwner
        {
            get { lock (gate) { return held != null; } }
        }

        // mutexを確保できれば true。
        // 既に保持中(自分が先に取った)なら何もしない。
        // 取得に失敗した場合は別プロセスがRSSの起動権を持っていると見なす。
        public static bool TryAcquire(string name = DefaultName)
        {
            lock (gate)
            {
                // A repeat call does not wait again, so one Release undoes any number of
                // successful calls.
                if (held != null) return true;

                Mutex m = null;
                try
                {
                    m = new Mutex(false, name);
                    bool gotIt;
                    try
                    {
                        gotIt = m.WaitOne(0);
                    }
                    catch (AbandonedMutexException)
                    {
                        // 直前の保持者が異常終了した場合も取得成功扱いとする
                        gotIt = true;
                    }

                    if (!gotIt)
                    {
                        // 別プロセスが保持中
                        m.Dispose();
                        return false;
                    }

                    held = m;
                    return true;
                }
                catch (Exception)
                {
                    if (m != null) m.Dispose();
                    return false;
                }
            }
        }

        // 自分が保持していれば解放する。保持していなければ何もしない。
        public static void Release()
        {
            lock (gate)
            {
                if (held == null) return;
                try
                {
                    // A Mutex belongs to the thread that acquired it, so Release must run on that
                    // thread; elsewhere ReleaseMutex throws and only Dispose follows.
                    held.ReleaseMutex();
                }
                catch (Exception)
                {
                    // ReleaseMutexでの失敗はDisposeで保持状態にかかわらず解放する
                }
                held.Dispose();
                held = null;
            }
        }
    }
}
