using System;
using NDde.Client;

namespace Weldaro.RealTimeData
{
    /// <summary>
    /// IDdeClientアダプタインターフェース
    /// </summary>
    public interface IDdeClientAdapter : IDisposable
    {
        /// <summary>
        /// 接続状態確認
        /// </summary>
        bool IsConnected { get; }

        /// <summary>
        /// 変化通知処理
        /// </summary>
        event EventHandler<DdeAdapterAdviseEventArgs> Advise;

        /// <summary>
        /// 接続
        /// </summary>
        void Connect();
        
        /// <summary>
        /// 切断
        /// </summary>
        void Disconnect();

        /// <summary>
        /// データ取得
        /// </summary>
        /// <param name="item">アイテム</param>
        /// <param name="timeout">タイムアウト[ms]</param>
        /// <returns>取得データ</returns>
        string Request(string item, int timeout);
      
        /// <summary>
        /// 開始
        /// </summary>
        /// <param name="item">アイテム</param>
        /// <param name="format">データ形式</param>
        /// <param name="hot"></param>
        /// <param name="acknowledge"></param>
        /// <param name="timeout">タイムアウト[ms]</param>
        void StartAdvise(string item, int format, bool hot, bool acknowledge, int timeout);
       
        /// <summary>
        /// 停止
        /// </summary>
        /// <param name="item">アイテム</param>
        /// <param name="timeout">タイムアウト[ms]</param>
        void StopAdvise(string item, int timeout);
    }
}
