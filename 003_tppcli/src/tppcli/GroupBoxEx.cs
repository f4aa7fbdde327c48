/*
 * Draws a group box with a custom border and caption. Double buffering and user painting are
 * switched on in the constructor so that OnPaint draws everything itself. OnPaint draws two
 * one-pixel rectangles whose top edge is lowered to the middle of the caption text: a white one
 * offset by one pixel, then one in BorderColor. It then paints a background patch behind the
 * caption so the lines do not show through the text, and draws the text on top.
 */
using System.Drawing;
using System.Windows.Forms;

namespace tppcli
{
    public class GroupBoxEx : GroupBox
    {
        public GroupBoxEx()
        {
            // ちらつきを防止するため、ダブルバッファを有効にする

            this.SetStyle(ControlStyles.DoubleBuffer, true);

            // ControlPaintを使うので、こちらも有効にする

            this.SetStyle(ControlStyles.UserPaint, true);

        }
        /// <summary>
        /// Default border colour is a mid grey; it can be replaced through BorderColor before the
        /// next repaint.
        /// </summary>
        Color _borderColor = Color.FromArgb(160, 160, 160);

        public Color BorderColor { get { return _borderColor; } set { _borderColor = value; } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // 現在のテキスト・サイズを取得する

            Size textSize = TextRenderer.MeasureText(Text, Font);

            // ボーダーの設定

            Rectangle borderRect = this.ClientRectangle;

            // Lowers the top edge by half the caption height so the line runs through the middle
            // of the text; with a 16-pixel-high caption, Y grows by 8 and Height shrinks by 8.
            borderRect.Y += (textSize.Height / 2);

            borderRect.Height -= (textSize.Height / 2);

            // This white rectangle sits one pixel right of and below the coloured one drawn next,
            // so each coloured edge gets a white line beside it.
            borderRect.X += 1;
            borderRect.Y += 1;
            borderRect.Height -= 1;
            borderRect.Width -= 1;

            ControlPaint.DrawBorder(e.Graphics, borderRect, Color.White, ButtonBorderStyle.Solid);
            // Recomputed from the client rectangle at offset zero, so the coloured line is drawn
            // over the white one's top-left and the white shows only inside it.
            borderRect = this.ClientRectangle;
            borderRect.Y += (textSize.Height / 2);

            borderRect.Height -= (textSize.Height / 2);

            borderRect.Height -= 1;
            borderRect.Width -= 1;

            ControlPaint.DrawBorder(e.Graphics, borderRect, _borderColor, ButtonBorderStyle.Solid);


            // テキスト背景の設定

            Rectangle textRect = this.ClientRectangle;

            // The caption patch starts 6 pixels in from the left and is one pixel wider than the
            // measured text, covering the border line under the caption.
            textRect.X += 6;

            textRect.Width = textSize.Width + 1;

            textRect.Height = textSize.Height;
            // Painting the patch after both borders is what hides the lines behind the caption;
            // the text is drawn last so it lands on top of the patch.
            using (SolidBrush backBrush = new SolidBrush(this.BackColor)) e.Graphics.FillRectangle(backBrush, textRect);


            // テキストの描画

            using (SolidBrush foreBrush = new SolidBrush(this.ForeColor)) e.Graphics.DrawString(this.Text, this.Font, foreBrush, textRect);

        }

    }
}
