/*
 * Adds a TraceSource for logging to DdeEngine and an IDisposable close that logs the number of
 * codeMap entries, then calls Reset.
 */
using System;
using System.Diagnostics;

namespace Weldaro.RealTimeData
{
    /// <summary>
    /// 主画面が EngineType.RSS として登録するRSSのエンジン。DdeEngine をそのまま動かし、ログの出力先と後始末を持つ
    /// </summary>
    public class WrappedDdeEngine : DdeEngine, IDisposable
    {
        /// <summary>
        /// SourceLevels.All lets every event through. What actually gets written depends on the
        /// listeners added through AddTraceListener.
        /// </summary>
        readonly TraceSource traceSource = new TraceSource(typeof(WrappedDdeEngine).ToString(), SourceLevels.All);

        public void AddTraceListener(TraceListener traceListener)
        {
            traceSource.Listeners.Add(traceListener);
        }

        /// <summary>
        /// RSSとの接続をすべて閉じる
        /// </summary>
        public void Dispose()
        {
            traceSource.TraceEvent(TraceEventType.Information, 0, "[システム] RSSとの接続を閉じました(" + codeMap.Count + "銘柄)");
            Reset();
        }
    }
}
