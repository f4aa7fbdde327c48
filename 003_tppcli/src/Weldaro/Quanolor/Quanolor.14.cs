using Weldaro.Definitions;

namespace Weldaro.Quanolor
{
    public partial class Quanolor : Broker
    {
    }
}
