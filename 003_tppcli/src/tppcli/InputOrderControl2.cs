/*
 * The default stock order panel: the base panel with the broker chosen from a drop-down instead of
 * the six broker buttons, so the fields below move up. The constructor then sets the fitted size
 * and records where the two board displays start.
 */
namespace tppcli
{
    public class InputOrderControl2 : InputOrderControlBase
    {
        private System.ComponentModel.IContainer components = null;

        public InputOrderControl2()
        {
            this.InitializeComponent();
            // 315 is where boardInfo1 starts in the base layout, and 330 is where groupBox7 and
            // groupBox8 start here, so the fitted area holds only the order fields above them.
            FitSize.Width = 315;
            FitSize.Height = 330;
            // Read after InitializeComponent, so these hold the positions set there.
            InitBoardInfoLocation = new System.Drawing.Point(boardInfo1.Location.X, boardInfo1.Location.Y);
            InitBoardBaseLocation = new System.Drawing.Point(boardBase1.Location.X, boardBase1.Location.Y);
        }

        protected override void Dispose(bool disposing)
        {
            // components is only ever null in this class, so this branch does nothing unless
            // components is assigned; base.Dispose runs on both paths.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.comboBoxEditBroker.Properties.BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(701, 48);
            this.groupBox2.Visible = false;
            // 
            // comboBoxEditBroker
            // 
            this.comboBoxEditBroker.Location = new System.Drawing.Point(3, 46);
            this.comboBoxEditBroker.Size = new System.Drawing.Size(150, 22);
            this.comboBoxEditBroker.TabIndex = 1;
            this.comboBoxEditBroker.Visible = true;
            // 
            // moved up by the height of the broker buttons
            // 
            this.groupBox3.Location = new System.Drawing.Point(3, 70);
            this.simpleButtonUpdate.Location = new System.Drawing.Point(271, 85);
            this.textEditAmount.Location = new System.Drawing.Point(201, 111);
            this.groupBox4.Location = new System.Drawing.Point(3, 138);
            this.groupBox5.Location = new System.Drawing.Point(155, 138);
            this.groupBoxMarginKbn.Location = new System.Drawing.Point(3, 190);
            this.comboBoxEditMarket.Location = new System.Drawing.Point(3, 252);
            this.comboBoxEditAzukariKbn.Location = new System.Drawing.Point(158, 252);
            this.simpleButtonTool.Location = new System.Drawing.Point(3, 275);
            this.ButtonSpecificBroker.Location = new System.Drawing.Point(53, 275);
            this.ButtonExpantion.Location = new System.Drawing.Point(94, 275);
            this.simpleButtonSend.Location = new System.Drawing.Point(3, 300);
            this.simpleButtonSave.Location = new System.Drawing.Point(80, 300);
            this.dropDownButtonDuplicate.Location = new System.Drawing.Point(157, 300);
            this.simpleButtonClear.Location = new System.Drawing.Point(245, 300);
            this.groupBox7.Location = new System.Drawing.Point(3, 330);
            this.groupBox8.Location = new System.Drawing.Point(121, 330);
            // 
            // InputOrderControl2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Name = "InputOrderControl2";
            this.comboBoxEditBroker.Properties.EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
