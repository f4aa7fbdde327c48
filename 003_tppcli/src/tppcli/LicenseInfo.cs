/*
 * Declares the LicenseState enum of license states; the class itself holds no data.
 */
using Weldaro;

namespace tppcli
{
    public class LicenseInfo
    {
        public enum LicenseState
        {
            Free,//無料ライセンス
            LimitOk,//有料ライセンス、残高制限Ok
            LimitNg,//有料ライセンス、残高制限Ng
        }

        public LicenseInfo()
        {
        }
    }
}
