using System.Windows.Forms;

namespace tppcli
{
    /// <summary>
    /// 無料ライセンスで表示する広告パネル (広告の中身は配信されない)
    /// </summary>
    public class AdControl : UserControl
    {
    }
}
