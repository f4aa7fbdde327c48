/*
 * Declares a private two-value spin mode enum inside the close-order input form.
 */
using DevExpress.XtraEditors;
using Quanolor.ApiNext.Dist.GRPCProto;
using System.Windows.Forms;

namespace tppcli
{
    public partial class InputCloseOrder : XtraForm
    {
        private enum SpinMode { Small = 0, Big = 1 }
    }
}
