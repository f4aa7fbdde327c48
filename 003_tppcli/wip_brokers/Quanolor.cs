// Build placeholder: stands for the broker class Quanolor only while its own files are out of the build
// (Weldaro.csproj, BUILD_SLOT). Drop its Compile Include line together with the broker's Compile Remove line.
namespace Weldaro.Quanolor
{
    public class Quanolor : Broker
    {
        public Quanolor() { engine = new Engine("utf-8", 15); }
        public Quanolor(System.Func<AccountSetting> acSet) : this() { AccountSettingGetFunc = acSet; }
    }
}
