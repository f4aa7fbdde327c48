using System.Runtime.CompilerServices;
using Weldaro.Definitions;
using System.Windows.Forms;
using Quanolor.ApiNext.Dist.GRPCProto;

namespace Weldaro
{
    public partial class SBI : Broker
    {
    }
}
