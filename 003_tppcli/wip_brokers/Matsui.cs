// Build placeholder: stands for the broker class Matsui only while its own files are out of the build
// (Weldaro.csproj, BUILD_SLOT). Drop its Compile Include line together with the broker's Compile Remove line.
namespace Weldaro.Matsui
{
    public class Matsui : Broker
    {
        public Matsui() { engine = new Engine("utf-8", 15); }
        public Matsui(System.Func<AccountSetting> acSet) : this() { AccountSettingGetFunc = acSet; }
    }
}
