// Build placeholder: stands for the broker class Rakuten only while its own files are out of the build
// (Weldaro.csproj, BUILD_SLOT). Drop its Compile Include line together with the broker's Compile Remove line.
namespace Weldaro
{
    public class Rakuten : Broker
    {
        public Rakuten() { engine = new Engine("utf-8", 15); }
        public Rakuten(System.Func<AccountSetting> acSet) : this() { AccountSettingGetFunc = acSet; }
    }
}
