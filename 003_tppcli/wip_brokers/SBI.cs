// Build placeholder: stands for the broker class SBI only while its own files are out of the build
// (Weldaro.csproj, BUILD_SLOT). Drop its Compile Include line together with the broker's Compile Remove line.
namespace Weldaro
{
    public class SBI : Broker
    {
        public SBI() { engine = new Engine("utf-8", 15); }
        public SBI(System.Func<AccountSetting> acSet) : this() { AccountSettingGetFunc = acSet; }
    }
}
