/*
 * Provides a 46x45 pixel block of four buttons that pass step requests for a linked TextEdit to
 * Utils helpers. Each click handler does nothing until the host assigns QtyTextEdit. In Qty mode
 * it hands the parsed text, item kind, future kind and code to Utils.GetSpinedNum. In Price mode
 * it routes to Utils.FuturePriceSpin or Utils.PriceSpin with a step count of 1 or 10. The getter
 * delegates are called on every click, so they should return the host's current order state.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Weldaro;

/// 注文ポップアップ内ボタン群を担当

namespace tppcli.UserControls
{
    public class QtyControl : DevExpress.XtraEditors.XtraUserControl
    {

        private IContainer components;
        /// <summary>
        /// The small buttons sit in the left column and the big ones in the right; up is the top
        /// row and down is the bottom row.
        /// </summary>
        public SimpleButton BtnSmallUp;
        public SimpleButton BtnSmallDown;
        public SimpleButton BtnBigDown;
        public SimpleButton BtnBigUp;

        /// <summary>
        /// 操作対象のTextEdit。設定することによってボタン操作を対象TextEditに適用することができるようになる
        /// </summary>
        public TextEdit QtyTextEdit { get; set; } = null;

        /// <summary>
        /// 数量のみか？（それとも価格）
        /// </summary>
        public EditorTypeEnum EditorType { get; set; } = EditorTypeEnum.Qty;

        /// <summary>
        /// 操作対象のコードを外部から取得する
        /// </summary>
        public System.Func<string> CodeGetter = () => { return ""; };

        /// <summary>
        /// With the default None, Price mode matches neither Future nor Stock, so a click changes
        /// nothing until the host replaces this getter.
        /// </summary>
        public System.Func<Weldaro.Definitions.ItemKind> ItemKindGetter = () => { return Weldaro.Definitions.ItemKind.None; };

        /// <summary>
        /// 操作対象コードが先物の場合の、先物区分を外部から取得する
        /// </summary>
        public System.Func<Weldaro.Definitions.FutureKind> FutureKindGetter = () => { return Weldaro.Definitions.FutureKind.なし; };

        /// <summary>
        /// The four buttons and their click handlers exist only after InitializeComponent runs
        /// here.
        /// </summary>
        public QtyControl()
        {
            InitializeComponent();
        }


        private void BtnSmallUp_Click(object sender, System.EventArgs e)
        {
            // Without a target editor there is nothing to change, so the click is ignored.
            if (QtyTextEdit == null) return;
            if (EditorType == EditorTypeEnum.Qty)
            {
                // QtyTextEdit is cast to TppQtySpinEdit here, so in Qty mode the assigned editor
                // must be that type or the cast throws InvalidCastException.
                Utils.GetSpinedNum(
                    Utils.SpinDir.Up,
                    Utils.SpinSize.Small,
                    ((TextEdit)QtyTextEdit).Text.ToLong(),
                    Weldaro.baseBrokerManager.BrokerTypeArgument.なし,
                    ItemKindGetter(),
                    FutureKindGetter(),
                    CodeGetter(),
                    (TppQtySpinEdit)QtyTextEdit,
                    long.MaxValue);

            }
            else     // 金額欄
            {
                // ItemKindGetter may be called twice per click, once per comparison, so it should
                // return the same value both times.
                if (ItemKindGetter() == Weldaro.Definitions.ItemKind.Future)
                {
                    // Small price steps pass a count of 1; the big handlers pass 10 for the same
                    // helper.
                    Utils.FuturePriceSpin(Utils.SpinDir.Up, FutureKindGetter(), CodeGetter(), QtyTextEdit, 1);
                }
                else if (ItemKindGetter() == Weldaro.Definitions.ItemKind.Stock)
                {
                    Utils.PriceSpin(Utils.SpinDir.Up, CodeGetter(), QtyTextEdit, 1);
                }
            }


        }

        /// <summary>
        /// Mirrors BtnSmallUp_Click with SpinDir.Down in every branch.
        /// </summary>
        private void BtnSmallDown_Click(object sender, System.EventArgs e)
        {
            if (QtyTextEdit == null) return;
            if (EditorType == EditorTypeEnum.Qty)
            {
                Utils.GetSpinedNum(
                    Utils.SpinDir.Down,
                    Utils.SpinSize.Small,
                    ((TextEdit)QtyTextEdit).Text.ToLong(),
                    Weldaro.baseBrokerManager.BrokerTypeArgument.なし,
                    ItemKindGetter(),
                    FutureKindGetter(),
                    CodeGetter(),
                    (TppQtySpinEdit)QtyTextEdit,
                    long.MaxValue);

            }
            else     // 金額欄
            {
                if (ItemKindGetter() == Weldaro.Definitions.ItemKind.Future)
                {
                    Utils.FuturePriceSpin(Utils.SpinDir.Down, FutureKindGetter(), CodeGetter(), QtyTextEdit, 1);
                }
                else if (ItemKindGetter() == Weldaro.Definitions.ItemKind.Stock)
                {
                    Utils.PriceSpin(Utils.SpinDir.Down, CodeGetter(), QtyTextEdit, 1);
                }
            }
        }

        /// <summary>
        /// Same as the small up handler, except SpinSize.Big in Qty mode and a count of 10 in Price
        /// mode.
        /// </summary>
        private void BtnBigUp_Click(object sender, System.EventArgs e)
        {
            if (QtyTextEdit == null) return;
            if (EditorType == EditorTypeEnum.Qty)
            {
                Utils.GetSpinedNum(
                    Utils.SpinDir.Up,
                    Utils.SpinSize.Big,
                    ((TextEdit)QtyTextEdit).Text.ToLong(),
                    Weldaro.baseBrokerManager.BrokerTypeArgument.なし,
                    ItemKindGetter(),
                    FutureKindGetter(),
                    CodeGetter(),
                    (TppQtySpinEdit)QtyTextEdit,
                    long.MaxValue);

            }
            else     // 金額欄
            {
                if (ItemKindGetter() == Weldaro.Definitions.ItemKind.Future)
                {
                    Utils.FuturePriceSpin(Utils.SpinDir.Up, FutureKindGetter(), CodeGetter(), QtyTextEdit, 10);
                }
                else if (ItemKindGetter() == Weldaro.Definitions.ItemKind.Stock)
                {
                    Utils.PriceSpin(Utils.SpinDir.Up, CodeGetter(), QtyTextEdit, 10);
                }
            }
        }

        /// <summary>
        /// Down counterpart of BtnBigUp_Click, using SpinSize.Big or a count of 10.
        /// </summary>
        private void BtnBigDown_Click(object sender, System.EventArgs e)
        {
            if (QtyTextEdit == null) return;
            if (EditorType == EditorTypeEnum.Qty)
            {
                Utils.GetSpinedNum(
                    Utils.SpinDir.Down,
                    Utils.SpinSize.Big,
                    ((TextEdit)QtyTextEdit).Text.ToLong(),
                    Weldaro.baseBrokerManager.BrokerTypeArgument.なし,
                    ItemKindGetter(),
                    FutureKindGetter(),
                    CodeGetter(),
                    (TppQtySpinEdit)QtyTextEdit,
                    long.MaxValue);

            }
            else     // 金額欄
            {
                if (ItemKindGetter() == Weldaro.Definitions.ItemKind.Future)
                {
                    Utils.FuturePriceSpin(Utils.SpinDir.Down, FutureKindGetter(), CodeGetter(), QtyTextEdit, 10);
                }
                else if (ItemKindGetter() == Weldaro.Definitions.ItemKind.Stock)
                {
                    Utils.PriceSpin(Utils.SpinDir.Down, CodeGetter(), QtyTextEdit, 10);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The buttons are owned through Controls, so base.Dispose releases them; this block
            // only handles the container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the buttons out as a 2x2 grid of 22-pixel squares with a 1-2 pixel gap. Tab order
        /// runs small up (0), small down (1), big up (2), big down (3).
        /// </summary>
        private void InitializeComponent()
        {
            BtnSmallUp = new DevExpress.XtraEditors.SimpleButton();
            BtnSmallDown = new DevExpress.XtraEditors.SimpleButton();
            BtnBigDown = new DevExpress.XtraEditors.SimpleButton();
            BtnBigUp = new DevExpress.XtraEditors.SimpleButton();
            SuspendLayout();
            // 
            // BtnSmallUp
            // 
            BtnSmallUp.Appearance.Font = new Font("Yu Gothic UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
            BtnSmallUp.Appearance.Options.UseFont = true;
            BtnSmallUp.Location = new Point(0, 0);
            BtnSmallUp.Name = "BtnSmallUp";
            BtnSmallUp.Size = new Size(22, 22);
            BtnSmallUp.TabIndex = 0;
            BtnSmallUp.Text = "▲";
            BtnSmallUp.Click += BtnSmallUp_Click;
            // 
            // BtnSmallDown
            // 
            BtnSmallDown.Appearance.Font = new Font("Yu Gothic UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
            BtnSmallDown.Appearance.Options.UseFont = true;
            BtnSmallDown.Location = new Point(0, 23);
            BtnSmallDown.Name = "BtnSmallDown";
            BtnSmallDown.Size = new Size(22, 22);
            BtnSmallDown.TabIndex = 1;
            BtnSmallDown.Text = "▼";
            BtnSmallDown.Click += BtnSmallDown_Click;
            // 
            // BtnBigDown
            // 
            BtnBigDown.Appearance.Font = new Font("Yu Gothic UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
            BtnBigDown.Appearance.Options.UseFont = true;
            BtnBigDown.Location = new Point(24, 23);
            BtnBigDown.Name = "BtnBigDown";
            BtnBigDown.Size = new Size(22, 22);
            BtnBigDown.TabIndex = 3;
            BtnBigDown.Text = "▽";
            BtnBigDown.Click += BtnBigDown_Click;
            // 
            // BtnBigUp
            // 
            BtnBigUp.Appearance.Font = new Font("Yu Gothic UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
            BtnBigUp.Appearance.Options.UseFont = true;
            BtnBigUp.Location = new Point(24, 0);
            BtnBigUp.Name = "BtnBigUp";
            BtnBigUp.Size = new Size(22, 22);
            BtnBigUp.TabIndex = 2;
            BtnBigUp.Text = "△";
            BtnBigUp.Click += BtnBigUp_Click;
            // 
            // QtyControl
            // 
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScaleDimensions = new SizeF(96F, 96F);
            Controls.Add(BtnBigDown);
            Controls.Add(BtnBigUp);
            Controls.Add(BtnSmallDown);
            Controls.Add(BtnSmallUp);
            Name = "QtyControl";
            Size = new Size(46, 45);
            ResumeLayout(false);
        }

        /// <summary>
        /// Chooses the branch in every click handler: Qty goes to GetSpinedNum, and Price goes to
        /// the future or stock price helpers.
        /// </summary>
        public enum EditorTypeEnum
        {
            Qty,
            Price
        }
    }
}
