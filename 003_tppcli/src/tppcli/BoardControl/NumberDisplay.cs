/*
 * Renders one numeric cell of a board, either as text or as digit bitmaps cut from resource
 * strips, and shows a short inverted highlight whenever its value changes. New values arrive
 * through NotifyRealTimeData or ChangeText. Calls off the UI thread go to UIInvokeThrottler, and
 * ApplyTextChange keeps the previous text, registers with BlinkManager and invalidates. OnPaint
 * then picks a color from a linked cell, the previous value, the sign or fixed colors, and draws
 * the text with an optional fill and frame. Orders attached to the cell drive a count and a
 * tooltip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Weldaro;
using static Weldaro.Broker;
using Weldaro.Definitions;
using Weldaro.RealTimeData;

using tppcli.Properties;
using DevExpress.XtraBars;

namespace tppcli.BoardControl
{
    /// <summary>
    /// Process-wide cache of digit bitmaps, built once from six resource strips and shared by every
    /// NumberDisplay.
    /// </summary>
    public class NumberGraphics
    {
        /// <summary>
        /// Runs after the instance field initializers, so src is already filled here. Each strip is
        /// cut into 11 cells 8 px wide and 13 px high at x = i * 8, and OnPaint uses indexes 0 to 9
        /// for digits and 10 for '.'. The colorIdx cast relies on EnumNumberColor's values 0 to 5
        /// following the order of src.
        /// </summary>
        private NumberGraphics()
        {
            int colorIdx = 0;
            foreach (var bmp in src)
            {
                var numberList = new List<Bitmap>();
                for (int i = 0; i < 11; i++)
                {
                    Rectangle r = new Rectangle(i * 8, 0, 8, 13);
                    Bitmap cloneBmp = bmp.Clone(r, bmp.PixelFormat);
                    numberList.Add(cloneBmp);
                }
                numbers[(EnumNumberColor)colorIdx] = numberList;
                colorIdx++;
            }
        }

        public List<Bitmap> Get(EnumNumberColor c)
        {
            return numbers[c];
        }

        /// <summary>
        /// Only the three blink colors have a back bitmap, and OnPaint asks for one only in its
        /// blink branch.
        /// </summary>
        public Bitmap GetBack(EnumNumberColor c)
        {
            return srcBack[c];
        }

        private static NumberGraphics numberGraphics = new NumberGraphics();
        public static NumberGraphics GetInstance()
        {
            return NumberGraphics.numberGraphics;
        }

        private List<Bitmap> src = new List<Bitmap>()
        {
            Resources.YellowNumber,
            Resources.RedNumber,
            Resources.GreenNumber,
            Resources.BlinkYellowNumber,
            Resources.BlinkRedNumber,
            Resources.BlinkGreenNumber,
        };
        private Dictionary<EnumNumberColor, Bitmap> srcBack = new Dictionary<EnumNumberColor, Bitmap>()
        {
            { EnumNumberColor.BlinkYellow, Resources.BlinkYellowBack },
            { EnumNumberColor.BlinkRed, Resources.BlinkRedBack },
            { EnumNumberColor.BlinkGreen, Resources.BlinkGreenBack }
        };
        private Dictionary<EnumNumberColor, List<Bitmap>> numbers = new Dictionary<EnumNumberColor, List<Bitmap>>();
    }

    public class NumberDisplay : DevExpress.XtraEditors.XtraUserControl
    {
        public DisplayType DisplayType { get; set; }
        public bool NumberOnly { get; set; } = false;
        public int Index { get; set; }

        public string FormatString { get; set; } = "";
        public StringAlignment TextAlignment { get; set; } = StringAlignment.Far;

        private string _txt = "123456789";
        private int _cachedTxtInt;
        public bool Expand = false;
        /// <summary>
        /// Setting Txt also caches its integer form, which OnPaint uses for unit division and for
        /// the previous-value comparison without parsing again.
        /// </summary>
        public string Txt
        {
            get { return _txt; }
            set
            {
                _txt = value;
                _cachedTxtInt = value.ToInt();
            }
        }
        public bool IsBlink { get; set; }
        public Element Element { get; set; }
        public bool ZeroIsBlank { get; set; } = false;
        public bool BorderLine { get; set; } = false;

        public Color PlusColor { get; set; } = Color.Transparent;
        public Color MinusColor { get; set; } = Color.Transparent;
        public Color BlinkForeColor { get; set; } = Color.Black;
        public Color BlinkBackColor { get; set; } = Color.Yellow;
        public Color FillRectForeColor { get; set; } = Color.Black;
        public Color FillRectBackColor { get; set; } = Color.Aqua;
        public Color RectBackColor { get; set; } = Color.Aqua;

        public bool DrawRectangle = false;
        public bool IsOrder { get; set; } = false;
        public string OrderText { get; set; } = "○";

        public ItemKind ItemKind;
        public FutureKind FutureKind;
        public string Code;
        /// <summary>
        /// Divisor for unit display; SetItem keeps it at 1 or more.
        /// </summary>
        public int Unit = 1;

        /// <summary>
        /// Set by ApplyTextChange and read by BlinkManager to time the end of the highlight.
        /// </summary>
        internal DateTime BlinkStart;

        /// <summary>
        /// When set, this cell takes its color from the other control's CurrentForeColor as of that
        /// control's last paint.
        /// </summary>
        public NumberDisplay LinkForeColorControl { get; set; } = null;
        public bool DecideColorByPrevText { get; set; } = false;
        private string _prevText = "";
        public string PrevText
        {
            get { return _prevText; }
            set
            {
                _prevText = value;
                _cachedPrevTextInt = value.ToInt();
            }
        }
        public Color ReverseColor { get; set; } = Color.Transparent;
        public bool IsValueReverseColor { get; set; } = false;
        public bool PriceDecimalFlg = false;
        public Action PriceDecimalFunc = null;
        private int _cachedPrevTextInt;
        public string TheWorldString = "";

        /// <summary>
        /// Color used in the latest paint; read by cells that link to this one and kept by the
        /// blink branch.
        /// </summary>
        public Color CurrentForeColor;
        public bool MouseExist = false;
        private Size InitSize;
        private Font InitFont;

        public event NumberDisplayEventHandler MouseEnterFunc;
        public event NumberDisplayEventHandler MouseLeaveFunc;
        public event NumberDisplayEventHandler MouseClickFunc;
        public event NumberDisplayEventHandler MouseDoubleClickFunc;

        public bool FillRectangle { get; set; } = false;
        /// <summary>
        /// True from ApplyTextChange until EndBlink; selects the inverted drawing in OnPaint.
        /// </summary>
        private bool Blink;
        public bool DispUnit { get; set; } = false;
        public bool EnableDispUnit { get; set; } = false;
        public bool TheWorld = false;
        private List<Weldaro.Broker.Order> Orders = new List<Weldaro.Broker.Order>();

        private System.ComponentModel.IContainer components = null;
        private ToolTipController toolTipController1;

        public NumberDisplay()
        {
            InitializeComponent();
            CurrentForeColor = this.ForeColor;
        }

        /// <summary>
        /// Unregistering drops BlinkManager's reference, so a disposed control does not stay in its
        /// set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
                BlinkManager.Unregister(this);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Called from BlinkManager's timer tick; the repaint draws the cell in normal colors
        /// again.
        /// </summary>
        internal void EndBlink()
        {
            Blink = false;
            this.Invalidate();
        }

        /// <summary>
        /// Builds the display string first (unit division, zero blanking, format), then draws fill
        /// and border, then the blink or the normal rendering, and finally the outline.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.IsDisposed) return;
            base.OnPaint(e);

            Rectangle r = new Rectangle(new Point(0, 0), this.Size);
            
            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = this.TextAlignment;
                sf.LineAlignment = StringAlignment.Center;

                string txt = Txt;
                decimal val = txt.ToDecimal();

                if (EnableDispUnit)
                {
                    if (DispUnit)
                    {
                        // Integer division by Unit: Txt "12300" with Unit 100 gives "123", and val
                        // becomes 123.
                        int val2 = (_cachedTxtInt / this.Unit);
                        txt = val2.ToString();
                        val = (decimal)val2;
                    }
                }

                if (ZeroIsBlank)
                {
                    if (val == 0)
                    {
                        txt = "";
                    }
                }

                // Skipped for blanked zeros so the cell stays empty instead of showing a formatted
                // 0. The format gets the decimal val, so "{0:#,0}" with 1234 gives "1,234".
                if (FormatString != "" && !(ZeroIsBlank && val == 0))
                {
                    txt = string.Format(this.FormatString, val);
                }

                // The filled background is painted before the text so the text lands on top.
                if (DrawRectangle && FillRectangle)
                {
                    Rectangle rFill = new Rectangle(new Point(0, 0), this.Size - new Size(1, 1));
                    using (Brush brush = new SolidBrush(FillRectBackColor))
                    {
                        e.Graphics.FillRectangle(brush, rFill);
                    }
                }
                
                if (BorderLine)
                {
                    Rectangle r2 = new Rectangle(new Point(0, 0), this.Size - new Size(1, 1));
                    using (Pen pen = new Pen(Color.Aqua))
                    {
                        e.Graphics.DrawRectangle(pen, r2);
                    }
                }

                if (Blink)
                {
                    SizeF sz = e.Graphics.MeasureString(txt, this.Font, r.Width, sf);

                    // Unlike the normal branch these are separate ifs, so a previous-value
                    // decision overrides a linked color. When the values are equal, the linked
                    // color or the color from the last paint is kept.
                    if (LinkForeColorControl != null)
                    {
                        CurrentForeColor = LinkForeColorControl.CurrentForeColor;
                    }

                    if (DecideColorByPrevText)
                    {
                        if (this.PrevText != "")
                        {
                            var prevVal = _cachedPrevTextInt;
                            var curVal = _cachedTxtInt;

                            if (curVal < prevVal)
                            {
                                if (IsValueReverseColor) CurrentForeColor = PlusColor;
                                else CurrentForeColor = MinusColor;
                            }
                            else if (curVal > prevVal)
                            {
                                if (IsValueReverseColor) CurrentForeColor = MinusColor;
                                else CurrentForeColor = PlusColor;
                            }
                        }
                    }
                    else if (IsValueReverseColor)
                    {
                        CurrentForeColor = this.ReverseColor;
                    }

                    if (NumberOnly && !this.DesignMode)
                    {
                        // Yellow, Red and Lime map to their blink strips, and any other color
                        // falls back to yellow.
                        EnumNumberColor c = EnumNumberColor.BlinkYellow;
                        if (CurrentForeColor == Color.Yellow) c = EnumNumberColor.BlinkYellow;
                        else if (CurrentForeColor == Color.Red) c = EnumNumberColor.BlinkRed;
                        else if (CurrentForeColor == Color.Lime) c = EnumNumberColor.BlinkGreen;

                        for (int i = 0; i < txt.Length; ++i)
                        {
                            int idx;
                            if (txt[i] == '.') idx = 10;
                            else idx = txt[i].ToString().ToInt();

                            Bitmap bmp = NumberGraphics.GetInstance().Get(c)[idx];
                            // Right-aligns 8 px cells ending 2 px from the right edge. Width 131
                            // and "123" give x = 105, 113 and 121, and the back bitmap goes at
                            // 129.
                            int x = r.Width - 2 - (txt.Length - i) * 8;
                            e.Graphics.DrawImage(bmp, x, 0);
                        }

                        Bitmap bmpBack = NumberGraphics.GetInstance().GetBack(c);
                        e.Graphics.DrawImage(bmpBack, r.Width - 2, 0);
                    }
                    else
                    {
                        // Inverted look: a block of the current color, as wide as the measured
                        // text and anchored to the right edge, with the text drawn over it in
                        // BlinkForeColor.
                        using (Brush b = new SolidBrush(CurrentForeColor))
                        {
                            e.Graphics.FillRectangle(b, r.Width - sz.Width + 2, 1, sz.Width - 2, sz.Height);
                        }

                        using (Brush b = new SolidBrush(this.BlinkForeColor))
                        {
                            e.Graphics.DrawString(txt, this.Font, b, r, sf);
                        }
                    }
                }
                else
                {
                    // Color precedence, where the first match wins: linked cell, previous-value
                    // comparison, sign of the value when both Plus and Minus colors are set, fill
                    // text color, ReverseColor, otherwise ForeColor.
                    Color baseColor = this.ForeColor;

                    if (LinkForeColorControl != null)
                    {
                        baseColor = LinkForeColorControl.CurrentForeColor;
                    }
                    else if (DecideColorByPrevText)
                    {
                        if (this.PrevText != "")
                        {
                            var prevVal = _cachedPrevTextInt;
                            var curVal = _cachedTxtInt;

                            // Without reversal, a previous "100" and a current "98" give
                            // MinusColor, "102" gives PlusColor, and equal values keep ForeColor.
                            if (curVal < prevVal)
                            {
                                if (IsValueReverseColor) baseColor = PlusColor;
                                else baseColor = MinusColor;
                            }
                            else if (curVal > prevVal)
                            {
                                if (IsValueReverseColor) baseColor = MinusColor;
                                else baseColor = PlusColor;
                            }
                        }
                    }
                    else if (PlusColor != Color.Transparent && MinusColor != Color.Transparent)
                    {
                        // Parses the formatted text. A negative value gets MinusColor and a
                        // positive one PlusColor, swapped when IsValueReverseColor is set, and
                        // zero keeps ForeColor.
                        decimal val2 = txt.ToDecimal();
                        if (val2 > 0)
                        {
                            if (IsValueReverseColor) baseColor = MinusColor;
                            else baseColor = PlusColor;
                        }
                        else if (val2 < 0)
                        {
                            if (IsValueReverseColor) baseColor = PlusColor;
                            else baseColor = MinusColor;
                        }
                    }
                    else if (DrawRectangle && FillRectangle)
                    {
                        baseColor = FillRectForeColor;
                    }
                    else if (IsValueReverseColor)
                    {
                        baseColor = this.ReverseColor;
                    }

                    if (NumberOnly && !this.DesignMode)
                    {
                        EnumNumberColor c = EnumNumberColor.Yellow;
                        if (baseColor == Color.Yellow) c = EnumNumberColor.Yellow;
                        else if (baseColor == Color.Red) c = EnumNumberColor.Red;
                        else if (baseColor == Color.Lime) c = EnumNumberColor.Green;

                        for (int i = 0; i < txt.Length; ++i)
                        {
                            int idx;
                            if (txt[i] == '.') idx = 10;
                            else idx = txt[i].ToString().ToInt();

                            Bitmap bmp = NumberGraphics.GetInstance().Get(c)[idx];
                            int x = r.Width - 2 - (txt.Length - i) * 8;
                            e.Graphics.DrawImage(bmp, x, 0);
                        }
                    }
                    else
                    {
                        using (Brush brush = new SolidBrush(baseColor))
                        {
                            e.Graphics.DrawString(txt, this.Font, brush, r, sf);
                        }
                    }
                    // Stored so linked cells and the next blink paint start from this color.
                    CurrentForeColor = baseColor;
                }

                if (DrawRectangle)
                {
                    Rectangle r2 = new Rectangle(new Point(0, 0), this.Size - new Size(1, 1));
                    // The outline is drawn only when the rectangle is not filled.
                    if (!FillRectangle)
                    {
                        using (Pen p = new Pen(RectBackColor))
                        {
                            e.Graphics.DrawRectangle(p, r2);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The event args carry DisplayType and Index so one handler shared by many cells can tell
        /// which cell raised it.
        /// </summary>
        private void NumberDisplay_MouseEnter(object sender, EventArgs e)
        {
            MouseExist = true;
            if (MouseEnterFunc != null)
            {
                NumberDisplayEventArgs args = new NumberDisplayEventArgs();
                args.DisplayType = this.DisplayType;
                args.Index = this.Index;
                MouseEnterFunc(sender, args);
            }
        }

        private void NumberDisplay_MouseLeave(object sender, EventArgs e)
        {
            MouseExist = false;
            if (MouseLeaveFunc != null)
            {
                NumberDisplayEventArgs args = new NumberDisplayEventArgs();
                args.DisplayType = this.DisplayType;
                args.Index = this.Index;
                MouseLeaveFunc(sender, args);
            }
        }

        /// <summary>
        /// Clears the item identity and orders, then resets the text and any running blink through
        /// ReInitText.
        /// </summary>
        public void RemoveItem(ItemKind itemKind, FutureKind futureKind, string code)
        {
            ItemKind = ItemKind.None;
            FutureKind = FutureKind.なし;
            Code = "";
            Orders.Clear();
            ReInitText();
        }

        public void SetItem(ItemKind itemKind, FutureKind futureKind, string code, int unit = 1, bool dispUnit = true)
        {
            this.ItemKind = itemKind;
            this.FutureKind = futureKind;
            this.Code = code;
            // Math.Max keeps the divisor used in OnPaint at 1 or more, so a unit of 0 becomes 1.
            this.Unit = Math.Max(unit, 1);

            // Unit display is allowed only for stock items; other kinds show raw values.
            if (itemKind == ItemKind.Stock)
            {
                this.DispUnit = dispUnit;
            }
            else
            {
                this.DispUnit = false;
            }
        }

        /// <summary>
        /// Returns the live list, so changes made by the caller affect what MakeOrder shows.
        /// </summary>
        public List<Order> GetOrders()
        {
            return Orders;
        }

        public void SetOrder(Weldaro.Broker.Order order)
        {
            Orders.Add(order);
        }

        /// <summary>
        /// For order cells, builds one tooltip line per order. Each line has its condition name,
        /// the price unless IsNari is true for that condition, and the remaining quantity Qty minus
        /// TotalContractQty, so 1,000 ordered with 300 filled shows 700.
        /// </summary>
        public void MakeOrder()
        {
            if (IsOrder)
            {
                string msg = "";
                foreach (var order in Orders)
                {
                    if (msg != "") msg += "\n";
                    string cond = DefinitionUtil.OrderConditionNameSet.GetName(order.OrderCondition);
                    if (DefinitionUtil.OrderConditionNameSet.IsNari(order.OrderCondition))
                    {
                        msg += string.Format("{0} 残数量 {1:#,0}", cond, order.Qty - order.TotalContractQty);
                    }
                    else
                    {
                        msg += string.Format("{0} {1:#,0} 残数量 {2:#,0}", cond, order.Price, order.Qty - order.TotalContractQty);
                    }
                }
                
                if (msg != "")
                {
                    toolTipController1.SetToolTip(this, msg);
                }
            }
            // Runs for every cell, so the text becomes the order count, or empty when there are no
            // orders.
            MakeText();
        }

        public void ClearOrder()
        {
            Orders.Clear();
        }

        /// <summary>
        /// Sets Txt directly, so PrevText is kept and no blink starts.
        /// </summary>
        public void ClearText()
        {
            toolTipController1.SetToolTip(this, "");
            if (Txt != "")
            {
                Txt = "";
                this.Invalidate();
            }
        }

        public void RefreshData()
        {
            MakeText();
        }

        private void MakeText()
        {
            string txt = "";
            if (Orders.Count > 0)
            {
                txt = $"{Orders.Count}";
            }
            ChangeText(txt);
        }

        /// <summary>
        /// Resets both texts so the next change has no previous value to compare against, and stops
        /// any running blink.
        /// </summary>
        public void ReInitText()
        {
            PrevText = "";
            Txt = "";
            if (this.IsBlink)
            {
                Blink = false;
                BlinkManager.Unregister(this);
            }
            this.Invalidate();
        }

        /// <summary>
        /// While the TheWorld flag is on, NotifyRealTimeData only stores incoming values in
        /// TheWorldString and the shown text stays fixed. Turning it off applies the latest held
        /// value through ChangeText, so that change can blink.
        /// </summary>
        public void ChangeTheWorld(bool flg)
        {
            this.TheWorld = flg;
            if (TheWorld)
            {
                TheWorldString = Txt;
            }
            else
            {
                if (TheWorldString != "")
                {
                    ChangeText(TheWorldString);
                }
                TheWorldString = "";
            }
        }

        /// <summary>
        /// Reformats the current text with one decimal place, so "1234" becomes "1234.0". It writes
        /// Txt directly, with no PrevText update, blink or repaint.
        /// </summary>
        public void ChangeDecimalText()
        {
            decimal value = Txt.ToDecimal();
            if (Txt != "")
            {
                Txt = string.Format("{0:#.0}", value);
            }
        }

        /// <summary>
        /// Entry point for a new value; text equal to the current Txt does nothing, so repeated
        /// identical updates never blink.
        /// </summary>
        public void ChangeText(string text)
        {
            if (Txt == text) return;

            // In decimal mode an incoming "100" matches a shown "100.0" and is dropped as
            // unchanged.
            if (PriceDecimalFlg && text != "")
            {
                decimal value = text.ToDecimal();
                string f = string.Format("{0:#.0}", value);
                if (Txt == f) return;
            }

            ApplyTextChange(text);
        }

        private void ApplyTextChange(string text)
        {
            // Must come before the Txt assignment so OnPaint can compare the new value against the
            // old one.
            PrevText = Txt;
            Txt = text;

            // The first text containing '.' switches the cell to decimal mode and runs
            // PriceDecimalFunc; the flag stops it from running again.
            if (this.PriceDecimalFunc != null && !this.PriceDecimalFlg && Txt.Contains("."))
            {
                this.PriceDecimalFlg = true;
                this.PriceDecimalFunc();
            }

            if (PriceDecimalFlg && text != "")
            {
                decimal value = text.ToDecimal();
                Txt = string.Format("{0:#.0}", value);
            }

            // Registering a cell that is already blinking leaves the set unchanged and restarts
            // the 700 ms window from now.
            if (IsBlink)
            {
                Blink = true;
                BlinkStart = DateTime.Now;
                BlinkManager.Register(this);
            }

            this.Invalidate();
        }

        public void NotifyRealTimeData(RealTimeItem r, Element e, string s)
        {
            // Calls off the UI thread are queued with this method as the callback and replayed by
            // the throttler's UI-thread timer, where InvokeRequired is false. Only the latest
            // value per control and element survives.
            if (this.InvokeRequired)
            {
                UIInvokeThrottler.Enqueue(this, r, e, s, NotifyRealTimeData);
                return;
            }

            if (TheWorld)
            {
                TheWorldString = s;
                return;
            }

            ChangeText(s);
        }

        public class NumberDisplayEventArgs : EventArgs
        {
            public DisplayType DisplayType;
            public int Index;
        }

        public delegate void NumberDisplayEventHandler(object sender, NumberDisplayEventArgs e);

        private void NumberDisplay_MouseClick(object sender, MouseEventArgs e)
        {
            if (MouseClickFunc != null)
            {
                NumberDisplayEventArgs args = new NumberDisplayEventArgs();
                args.DisplayType = this.DisplayType;
                args.Index = this.Index;
                MouseClickFunc(sender, args);
            }
        }

        private void NumberDisplay_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (MouseDoubleClickFunc != null)
            {
                NumberDisplayEventArgs args = new NumberDisplayEventArgs();
                args.DisplayType = this.DisplayType;
                args.Index = this.Index;
                MouseDoubleClickFunc(sender, args);
            }
        }

        /// <summary>
        /// Records the initial size and font, and turns on double-buffered user painting to limit
        /// flicker from frequent repaints.
        /// </summary>
        private void NumberDisplay_Load(object sender, EventArgs e)
        {
            InitSize = new Size(this.Size.Width, this.Size.Height);
            InitFont = this.Font;

            this.SetStyle(ControlStyles.DoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>
        /// Designer-style setup: black background, bold yellow text, a 131 x 25 default size and a
        /// 100 ms tooltip delay. The Load and mouse handlers are wired to the methods above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipController1 = new ToolTipController(this.components);
            this.SuspendLayout();
            this.toolTipController1.InitialDelay = 100;
            this.Appearance.BackColor = Color.Black;
            this.Appearance.Font = new Font("Meiryo UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.Appearance.ForeColor = Color.Yellow;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.Name = "NumberDisplay";
            this.Size = new Size(131, 25);
            this.Load += new EventHandler(this.NumberDisplay_Load);
            this.MouseClick += new MouseEventHandler(this.NumberDisplay_MouseClick);
            this.MouseDoubleClick += new MouseEventHandler(this.NumberDisplay_MouseDoubleClick);
            this.MouseEnter += new EventHandler(this.NumberDisplay_MouseEnter);
            this.MouseLeave += new EventHandler(this.NumberDisplay_MouseLeave);
            this.ResumeLayout(false);
        }
    }
}
