// Build placeholder: stands for the broker class Okasan only while its own files are out of the build
// (Weldaro.csproj, BUILD_SLOT). Drop its Compile Include line together with the broker's Compile Remove line.
namespace Weldaro
{
    public class Okasan : Broker
    {
        public Okasan() { engine = new Engine("utf-8", 15); }
        public Okasan(System.Func<AccountSetting> acSet) : this() { AccountSettingGetFunc = acSet; }
    }
}
