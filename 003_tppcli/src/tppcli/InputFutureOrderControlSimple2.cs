/*
 * Rearranges the inherited order fields into a narrow column, then sets the panel's fit size and
 * records the board panels' starting positions.
 */
using System.Windows.Forms;

namespace tppcli
{
    using DevExpress.XtraEditors;

    public partial class InputFutureOrderControlSimple2 : InputFutureOrderControlSimple1
    {
        #region Constructors
        public InputFutureOrderControlSimple2() : base()
        {
            InitializeComponent();

            this.FitSize.Width = 213;
            this.FitSize.Height = 342;

            // Read after InitializeComponent, so these store the positions the designer code just
            // assigned.
            this.InitBoardInfoLocation = new System.Drawing.Point(this.boardInfo1.Location.X, this.boardInfo1.Location.Y);
            this.InitBoardBaseLocation = new System.Drawing.Point(this.boardBase1.Location.X, this.boardBase1.Location.Y);
        }
        #endregion

    }
}
