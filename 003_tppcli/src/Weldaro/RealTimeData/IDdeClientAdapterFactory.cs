using System.Text;


namespace Weldaro.RealTimeData
{
    /// <summary>
    /// IDdeClientAdapter生成ファクトリ
    /// </summary>
    public interface IDdeClientAdapterFactory
    {
        /// <summary>
        /// クライアント生成
        /// </summary>
        /// <param name="service"></param>
        /// <param name="topic"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        IDdeClientAdapter Create(string service, string topic, Encoding encoding);
    }
}
