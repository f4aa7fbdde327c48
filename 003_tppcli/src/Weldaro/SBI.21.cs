using System.Runtime.CompilerServices;
using Weldaro.Definitions;
using Message;
using quanolorToTPP;
using System.Windows.Forms;
using WELDEREX.Strategy;
using WELDEREX.Strategy.SmallGoldMinus;
using DevExpress.XtraGrid.Columns;
using Quanolor.ApiNext.Dist.GRPCProto;

namespace Weldaro
{
    public partial class SBI : Broker
    {
    }
}
