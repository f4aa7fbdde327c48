/*
 * 現引・現渡 entry: the close-order form for a margin position with the price, time-specified and
 * stop parts switched off. The caller sets BaibaiKbn (現引 or 現渡) and then SetControlValue; the
 * shared InputCloseOrder code builds the CommandActualOrder.
 */
namespace tppcli
{
    public class InputActualOrder : InputCloseOrder
    {
        System.ComponentModel.IContainer components;

        public InputActualOrder(SavedOrderControl _savedOrderControl, Weldaro.Broker.Position position) : base(_savedOrderControl, position)
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.groupBox5.SuspendLayout();
            this.groupBoxSpecificTime.SuspendLayout();
            this.groupBoxGyakusasine.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox5
            // 
            this.groupBox5.Enabled = false;
            // 
            // groupBoxSpecificTime
            // 
            this.groupBoxSpecificTime.Enabled = false;
            this.groupBoxSpecificTime.Visible = false;
            // 
            // groupBoxGyakusasine
            // 
            this.groupBoxGyakusasine.Enabled = false;
            this.groupBoxGyakusasine.Visible = false;
            // 
            // checkButtonDisplayInputCloseOrderExtension
            // 
            this.checkButtonDisplayInputCloseOrderExtension.Visible = false;
            // 
            // InputActualOrder
            // 
            this.Name = "InputActualOrder";
            this.Text = "現引・現渡";
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBoxSpecificTime.ResumeLayout(false);
            this.groupBoxSpecificTime.PerformLayout();
            this.groupBoxGyakusasine.ResumeLayout(false);
            this.groupBoxGyakusasine.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
