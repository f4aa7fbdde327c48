/*
 * The narrow compact stock order panel: InputOrderSimple1's rows with its right-hand column moved
 * below them. The constructor then sets the fitted size and records where the two board displays
 * start.
 */
namespace tppcli
{
    using System.Drawing;

    /// <summary>
    /// Adds no controls. It only moves and resizes InputOrderSimple1's controls.
    /// </summary>
    public class InputOrderSimple2 : InputOrderSimple1
    {
        private System.ComponentModel.IContainer components = null;

        public InputOrderSimple2()
        {
            this.InitializeComponent();
            // FitSize is 210 by 360. Controls placed at y 362 or at x 212 and beyond lie outside
            // that area, beside or below the fitted rows.
            this.FitSize.Width = 210;
            this.FitSize.Height = 360;
            // Read after InitializeComponent, so these hold the positions set there.
            this.InitBoardInfoLocation = new Point(this.boardInfo1.Location.X, this.boardInfo1.Location.Y);
            // The base class can later return both board displays to these recorded starts.
            this.InitBoardBaseLocation = new Point(this.boardBase1.Location.X, this.boardBase1.Location.Y);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.radioGroupBaibaiKbn2.Size = new Size(150, 25);
            this.comboBoxEditBroker.Size = new Size(104, 22);
            this.textEditCommissionOneDayShort2.Location = new Point(160, 26);
            this.textEditCommissionOneDayShort2.Size = new Size(44, 22);
            this.textEditName2.Size = new Size(78, 22);
            this.textEditEarnings2.Size = new Size(55, 22);
            this.label2.Location = new Point(111, 77);
            this.textEditUnit2.Location = new Point(137, 75);
            this.textEditUnit2.Size = new Size(30, 22);
            this.textEditRegulation2.Location = new Point(169, 75);
            this.textEditRegulation2.Size = new Size(35, 22);
            this.radioGroupMarginKbn2.Size = new Size(150, 22);
            this.comboBoxEditAzukariKbn.Location = new Point(151, 230);
            this.comboBoxEditAzukariKbn.Size = new Size(53, 19);
            this.radioGroupOrderMethod2.Location = new Point(54, 255);
            this.comboBoxEditOrderCondition2.Location = new Point(150, 255);
            this.comboBoxEditOrderCondition2.Size = new Size(54, 19);
            this.textEditAmount.Location = new Point(54, 280);
            this.textEditAmount.Size = new Size(150, 20);
            this.simpleButtonTool.Location = new Point(54, 305);
            this.ButtonSpecificBroker.Location = new Point(104, 305);
            this.ButtonExpantion.Location = new Point(154, 305);
            this.simpleButtonSend.Location = new Point(2, 332);
            this.simpleButtonSend.Size = new Size(48, 23);
            this.simpleButtonSave.Location = new Point(54, 332);
            this.simpleButtonSave.Size = new Size(48, 23);
            this.dropDownButtonDuplicate.Location = new Point(106, 332);
            this.dropDownButtonDuplicate.Size = new Size(48, 23);
            this.simpleButtonClear.Location = new Point(158, 332);
            this.simpleButtonClear.Size = new Size(48, 23);
            this.groupBox7.Location = new Point(9, 362);
            this.groupBox8.Location = new Point(127, 362);
            this.simpleButtonUpdate2.Location = new Point(512, 362);
            this.boardInfo1.Location = new Point(212, 0);
            this.boardBase1.Location = new Point(404, 0);
            this.Name = "InputOrderSimple2";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
