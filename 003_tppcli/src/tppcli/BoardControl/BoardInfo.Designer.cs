namespace tppcli.BoardControl {
    partial class BoardInfo {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.numberDisplay18 = new NumberDisplay();
            this.numberDisplay21 = new NumberDisplay();
            this.numberDisplay22 = new NumberDisplay();
            this.numberDisplay23 = new NumberDisplay();
            this.numberDisplay17 = new NumberDisplay();
            this.numberDisplay16 = new NumberDisplay();
            this.numberDisplay15 = new NumberDisplay();
            this.numberDisplay14 = new NumberDisplay();
            this.numberDisplay13 = new NumberDisplay();
            this.numberDisplay12 = new NumberDisplay();
            this.numberDisplay11 = new NumberDisplay();
            this.numberDisplay10 = new NumberDisplay();
            this.numberDisplay9 = new NumberDisplay();
            this.numberDisplay8 = new NumberDisplay();
            this.numberDisplay7 = new NumberDisplay();
            this.numberDisplay6 = new NumberDisplay();
            this.ChangePer = new NumberDisplay();
            this.Change = new NumberDisplay();
            this.numberDisplay3 = new NumberDisplay();
            this.LastTrade = new NumberDisplay();
            this.numberDisplay1 = new NumberDisplay();
            this.Tick = new NumberDisplay();
            this.SuspendLayout();
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.BackColor = System.Drawing.Color.Black;
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labelControl3.Appearance.Options.UseBackColor = true;
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseForeColor = true;
            this.labelControl3.Location = new System.Drawing.Point(3, 3);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(36, 15);
            this.labelControl3.TabIndex = 47;
            this.labelControl3.Text = "現在値";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.BackColor = System.Drawing.Color.Black;
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labelControl1.Appearance.Options.UseBackColor = true;
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Location = new System.Drawing.Point(3, 29);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 15);
            this.labelControl1.TabIndex = 52;
            this.labelControl1.Text = "前日比";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.BackColor = System.Drawing.Color.Black;
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labelControl2.Appearance.Options.UseBackColor = true;
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.Location = new System.Drawing.Point(3, 44);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 15);
            this.labelControl2.TabIndex = 55;
            this.labelControl2.Text = "前日比率";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.BackColor = System.Drawing.Color.Black;
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labelControl4.Appearance.Options.UseBackColor = true;
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Appearance.Options.UseForeColor = true;
            this.labelControl4.Location = new System.Drawing.Point(3, 132);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(36, 15);
            this.labelControl4.TabIndex = 56;
            this.labelControl4.Text = "出来高";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.BackColor = System.Drawing.Color.Black;
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelControl5.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labelControl5.Appearance.Options.UseBackColor = true;
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Appearance.Options.UseForeColor = true;
            this.labelControl5.Location = new System.Drawing.Point(3, 147);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(48, 15);
            this.labelControl5.TabIndex = 57;
            this.labelControl5.Text = "売買代金";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.BackColor = System.Drawing.Color.Black;
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelControl6.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labelControl6.Appearance.Options.UseBackColor = true;
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Appearance.Options.UseForeColor = true;
            this.labelControl6.Location = new System.Drawing.Point(3, 161);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(35, 15);
            this.labelControl6.TabIndex = 58;
            this.labelControl6.Text = "VWAP";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.BackColor = System.Drawing.Color.Black;
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelControl7.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labelControl7.Appearance.Options.UseBackColor = true;
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Appearance.Options.UseForeColor = true;
            this.labelControl7.Location = new System.Drawing.Point(4, 198);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(24, 15);
            this.labelControl7.TabIndex = 59;
            this.labelControl7.Text = "始値";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.BackColor = System.Drawing.Color.Black;
            this.labelControl8.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelControl8.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labelControl8.Appearance.Options.UseBackColor = true;
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.Appearance.Options.UseForeColor = true;
            this.labelControl8.Location = new System.Drawing.Point(4, 213);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(24, 15);
            this.labelControl8.TabIndex = 60;
            this.labelControl8.Text = "高値";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.BackColor = System.Drawing.Color.Black;
            this.labelControl9.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelControl9.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labelControl9.Appearance.Options.UseBackColor = true;
            this.labelControl9.Appearance.Options.UseFont = true;
            this.labelControl9.Appearance.Options.UseForeColor = true;
            this.labelControl9.Location = new System.Drawing.Point(4, 229);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(24, 15);
            this.labelControl9.TabIndex = 61;
            this.labelControl9.Text = "安値";
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.BackColor = System.Drawing.Color.Black;
            this.labelControl10.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelControl10.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labelControl10.Appearance.Options.UseBackColor = true;
            this.labelControl10.Appearance.Options.UseFont = true;
            this.labelControl10.Appearance.Options.UseForeColor = true;
            this.labelControl10.Location = new System.Drawing.Point(4, 87);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(21, 15);
            this.labelControl10.TabIndex = 71;
            this.labelControl10.Text = "PER";
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.BackColor = System.Drawing.Color.Black;
            this.labelControl11.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelControl11.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labelControl11.Appearance.Options.UseBackColor = true;
            this.labelControl11.Appearance.Options.UseFont = true;
            this.labelControl11.Appearance.Options.UseForeColor = true;
            this.labelControl11.Location = new System.Drawing.Point(4, 102);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(22, 15);
            this.labelControl11.TabIndex = 72;
            this.labelControl11.Text = "PBR";
            // 
            // labelControl12
            // 
            this.labelControl12.Appearance.BackColor = System.Drawing.Color.Black;
            this.labelControl12.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelControl12.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labelControl12.Appearance.Options.UseBackColor = true;
            this.labelControl12.Appearance.Options.UseFont = true;
            this.labelControl12.Appearance.Options.UseForeColor = true;
            this.labelControl12.Location = new System.Drawing.Point(4, 72);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(48, 15);
            this.labelControl12.TabIndex = 75;
            this.labelControl12.Text = "時価総額";
            // 
            // labelControl13
            // 
            this.labelControl13.Appearance.BackColor = System.Drawing.Color.Black;
            this.labelControl13.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelControl13.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labelControl13.Appearance.Options.UseBackColor = true;
            this.labelControl13.Appearance.Options.UseFont = true;
            this.labelControl13.Appearance.Options.UseForeColor = true;
            this.labelControl13.Location = new System.Drawing.Point(4, 289);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(24, 15);
            this.labelControl13.TabIndex = 79;
            this.labelControl13.Text = "上高";
            this.labelControl13.ToolTip = "上場来高値";
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.BackColor = System.Drawing.Color.Black;
            this.labelControl14.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelControl14.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labelControl14.Appearance.Options.UseBackColor = true;
            this.labelControl14.Appearance.Options.UseFont = true;
            this.labelControl14.Appearance.Options.UseForeColor = true;
            this.labelControl14.Location = new System.Drawing.Point(4, 273);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(24, 15);
            this.labelControl14.TabIndex = 78;
            this.labelControl14.Text = "年安";
            // 
            // labelControl15
            // 
            this.labelControl15.Appearance.BackColor = System.Drawing.Color.Black;
            this.labelControl15.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelControl15.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labelControl15.Appearance.Options.UseBackColor = true;
            this.labelControl15.Appearance.Options.UseFont = true;
            this.labelControl15.Appearance.Options.UseForeColor = true;
            this.labelControl15.Location = new System.Drawing.Point(4, 258);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(24, 15);
            this.labelControl15.TabIndex = 77;
            this.labelControl15.Text = "年高";
            // 
            // labelControl16
            // 
            this.labelControl16.Appearance.BackColor = System.Drawing.Color.Black;
            this.labelControl16.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelControl16.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labelControl16.Appearance.Options.UseBackColor = true;
            this.labelControl16.Appearance.Options.UseFont = true;
            this.labelControl16.Appearance.Options.UseForeColor = true;
            this.labelControl16.Location = new System.Drawing.Point(4, 305);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(24, 15);
            this.labelControl16.TabIndex = 83;
            this.labelControl16.Text = "上安";
            this.labelControl16.ToolTip = "上場来安値";
            // 
            // numberDisplay18
            // 
            this.numberDisplay18.Appearance.BackColor = System.Drawing.Color.Black;
            this.numberDisplay18.Appearance.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numberDisplay18.Appearance.ForeColor = System.Drawing.Color.Yellow;
            this.numberDisplay18.Appearance.Options.UseBackColor = true;
            this.numberDisplay18.Appearance.Options.UseFont = true;
            this.numberDisplay18.Appearance.Options.UseForeColor = true;
            this.numberDisplay18.BlinkBackColor = System.Drawing.Color.Yellow;
            this.numberDisplay18.BlinkForeColor = System.Drawing.Color.Black;
            this.numberDisplay18.BorderLine = false;
            this.numberDisplay18.DecideColorByPrevText = false;
            this.numberDisplay18.DisplayType = DisplayType.Other;
            this.numberDisplay18.DispUnit = false;
            this.numberDisplay18.Element = Weldaro.RealTimeData.Element.上場来安値;
            this.numberDisplay18.EnableDispUnit = false;
            this.numberDisplay18.FillRectangle = false;
            this.numberDisplay18.FillRectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay18.FillRectForeColor = System.Drawing.Color.Black;
            this.numberDisplay18.FormatString = "";
            this.numberDisplay18.Index = 0;
            this.numberDisplay18.IsBlink = true;
            this.numberDisplay18.IsOrder = false;
            this.numberDisplay18.IsValueReverseColor = false;
            this.numberDisplay18.LinkForeColorControl = null;
            this.numberDisplay18.Location = new System.Drawing.Point(34, 307);
            this.numberDisplay18.MinusColor = System.Drawing.Color.Transparent;
            this.numberDisplay18.Name = "numberDisplay18";
            this.numberDisplay18.NumberOnly = false;
            this.numberDisplay18.OrderText = "○";
            this.numberDisplay18.PlusColor = System.Drawing.Color.Transparent;
            this.numberDisplay18.PrevText = "";
            this.numberDisplay18.RectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay18.ReverseColor = System.Drawing.Color.Transparent;
            this.numberDisplay18.Size = new System.Drawing.Size(73, 13);
            this.numberDisplay18.TabIndex = 84;
            this.numberDisplay18.TextAlignment = System.Drawing.StringAlignment.Far;
            this.numberDisplay18.Txt = "12345678";
            this.numberDisplay18.ZeroIsBlank = false;
            // 
            // numberDisplay21
            // 
            this.numberDisplay21.Appearance.BackColor = System.Drawing.Color.Black;
            this.numberDisplay21.Appearance.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numberDisplay21.Appearance.ForeColor = System.Drawing.Color.Yellow;
            this.numberDisplay21.Appearance.Options.UseBackColor = true;
            this.numberDisplay21.Appearance.Options.UseFont = true;
            this.numberDisplay21.Appearance.Options.UseForeColor = true;
            this.numberDisplay21.BlinkBackColor = System.Drawing.Color.Yellow;
            this.numberDisplay21.BlinkForeColor = System.Drawing.Color.Black;
            this.numberDisplay21.BorderLine = false;
            this.numberDisplay21.DecideColorByPrevText = false;
            this.numberDisplay21.DisplayType = DisplayType.Other;
            this.numberDisplay21.DispUnit = false;
            this.numberDisplay21.Element = Weldaro.RealTimeData.Element.上場来高値;
            this.numberDisplay21.EnableDispUnit = false;
            this.numberDisplay21.FillRectangle = false;
            this.numberDisplay21.FillRectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay21.FillRectForeColor = System.Drawing.Color.Black;
            this.numberDisplay21.FormatString = "";
            this.numberDisplay21.Index = 0;
            this.numberDisplay21.IsBlink = true;
            this.numberDisplay21.IsOrder = false;
            this.numberDisplay21.IsValueReverseColor = false;
            this.numberDisplay21.LinkForeColorControl = null;
            this.numberDisplay21.Location = new System.Drawing.Point(34, 290);
            this.numberDisplay21.MinusColor = System.Drawing.Color.Transparent;
            this.numberDisplay21.Name = "numberDisplay21";
            this.numberDisplay21.NumberOnly = false;
            this.numberDisplay21.OrderText = "○";
            this.numberDisplay21.PlusColor = System.Drawing.Color.Transparent;
            this.numberDisplay21.PrevText = "";
            this.numberDisplay21.RectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay21.ReverseColor = System.Drawing.Color.Transparent;
            this.numberDisplay21.Size = new System.Drawing.Size(73, 13);
            this.numberDisplay21.TabIndex = 82;
            this.numberDisplay21.TextAlignment = System.Drawing.StringAlignment.Far;
            this.numberDisplay21.Txt = "12345678";
            this.numberDisplay21.ZeroIsBlank = false;
            // 
            // numberDisplay22
            // 
            this.numberDisplay22.Appearance.BackColor = System.Drawing.Color.Black;
            this.numberDisplay22.Appearance.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numberDisplay22.Appearance.ForeColor = System.Drawing.Color.Yellow;
            this.numberDisplay22.Appearance.Options.UseBackColor = true;
            this.numberDisplay22.Appearance.Options.UseFont = true;
            this.numberDisplay22.Appearance.Options.UseForeColor = true;
            this.numberDisplay22.BlinkBackColor = System.Drawing.Color.Yellow;
            this.numberDisplay22.BlinkForeColor = System.Drawing.Color.Black;
            this.numberDisplay22.BorderLine = false;
            this.numberDisplay22.DecideColorByPrevText = false;
            this.numberDisplay22.DisplayType = DisplayType.Other;
            this.numberDisplay22.DispUnit = false;
            this.numberDisplay22.Element = Weldaro.RealTimeData.Element.年初来安値;
            this.numberDisplay22.EnableDispUnit = false;
            this.numberDisplay22.FillRectangle = false;
            this.numberDisplay22.FillRectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay22.FillRectForeColor = System.Drawing.Color.Black;
            this.numberDisplay22.FormatString = "";
            this.numberDisplay22.Index = 0;
            this.numberDisplay22.IsBlink = true;
            this.numberDisplay22.IsOrder = false;
            this.numberDisplay22.IsValueReverseColor = false;
            this.numberDisplay22.LinkForeColorControl = null;
            this.numberDisplay22.Location = new System.Drawing.Point(34, 274);
            this.numberDisplay22.MinusColor = System.Drawing.Color.Transparent;
            this.numberDisplay22.Name = "numberDisplay22";
            this.numberDisplay22.NumberOnly = false;
            this.numberDisplay22.OrderText = "○";
            this.numberDisplay22.PlusColor = System.Drawing.Color.Transparent;
            this.numberDisplay22.PrevText = "";
            this.numberDisplay22.RectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay22.ReverseColor = System.Drawing.Color.Transparent;
            this.numberDisplay22.Size = new System.Drawing.Size(73, 13);
            this.numberDisplay22.TabIndex = 81;
            this.numberDisplay22.TextAlignment = System.Drawing.StringAlignment.Far;
            this.numberDisplay22.Txt = "12345678";
            this.numberDisplay22.ZeroIsBlank = false;
            // 
            // numberDisplay23
            // 
            this.numberDisplay23.Appearance.BackColor = System.Drawing.Color.Black;
            this.numberDisplay23.Appearance.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numberDisplay23.Appearance.ForeColor = System.Drawing.Color.Yellow;
            this.numberDisplay23.Appearance.Options.UseBackColor = true;
            this.numberDisplay23.Appearance.Options.UseFont = true;
            this.numberDisplay23.Appearance.Options.UseForeColor = true;
            this.numberDisplay23.BlinkBackColor = System.Drawing.Color.Yellow;
            this.numberDisplay23.BlinkForeColor = System.Drawing.Color.Black;
            this.numberDisplay23.BorderLine = false;
            this.numberDisplay23.DecideColorByPrevText = false;
            this.numberDisplay23.DisplayType = DisplayType.Other;
            this.numberDisplay23.DispUnit = false;
            this.numberDisplay23.Element = Weldaro.RealTimeData.Element.年初来高値;
            this.numberDisplay23.EnableDispUnit = false;
            this.numberDisplay23.FillRectangle = false;
            this.numberDisplay23.FillRectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay23.FillRectForeColor = System.Drawing.Color.Black;
            this.numberDisplay23.FormatString = "";
            this.numberDisplay23.Index = 0;
            this.numberDisplay23.IsBlink = true;
            this.numberDisplay23.IsOrder = false;
            this.numberDisplay23.IsValueReverseColor = false;
            this.numberDisplay23.LinkForeColorControl = null;
            this.numberDisplay23.Location = new System.Drawing.Point(34, 258);
            this.numberDisplay23.MinusColor = System.Drawing.Color.Transparent;
            this.numberDisplay23.Name = "numberDisplay23";
            this.numberDisplay23.NumberOnly = false;
            this.numberDisplay23.OrderText = "○";
            this.numberDisplay23.PlusColor = System.Drawing.Color.Transparent;
            this.numberDisplay23.PrevText = "";
            this.numberDisplay23.RectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay23.ReverseColor = System.Drawing.Color.Transparent;
            this.numberDisplay23.Size = new System.Drawing.Size(73, 13);
            this.numberDisplay23.TabIndex = 80;
            this.numberDisplay23.TextAlignment = System.Drawing.StringAlignment.Far;
            this.numberDisplay23.Txt = "12345678";
            this.numberDisplay23.ZeroIsBlank = false;
            // 
            // numberDisplay17
            // 
            this.numberDisplay17.Appearance.BackColor = System.Drawing.Color.Black;
            this.numberDisplay17.Appearance.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numberDisplay17.Appearance.ForeColor = System.Drawing.Color.Yellow;
            this.numberDisplay17.Appearance.Options.UseBackColor = true;
            this.numberDisplay17.Appearance.Options.UseFont = true;
            this.numberDisplay17.Appearance.Options.UseForeColor = true;
            this.numberDisplay17.BlinkBackColor = System.Drawing.Color.Yellow;
            this.numberDisplay17.BlinkForeColor = System.Drawing.Color.Black;
            this.numberDisplay17.BorderLine = false;
            this.numberDisplay17.DecideColorByPrevText = false;
            this.numberDisplay17.DisplayType = DisplayType.Other;
            this.numberDisplay17.DispUnit = false;
            this.numberDisplay17.Element = Weldaro.RealTimeData.Element.時価総額;
            this.numberDisplay17.EnableDispUnit = false;
            this.numberDisplay17.FillRectangle = false;
            this.numberDisplay17.FillRectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay17.FillRectForeColor = System.Drawing.Color.Black;
            this.numberDisplay17.FormatString = "{0:#,#}";
            this.numberDisplay17.Index = 0;
            this.numberDisplay17.IsBlink = false;
            this.numberDisplay17.IsOrder = false;
            this.numberDisplay17.IsValueReverseColor = false;
            this.numberDisplay17.LinkForeColorControl = null;
            this.numberDisplay17.Location = new System.Drawing.Point(68, 72);
            this.numberDisplay17.MinusColor = System.Drawing.Color.Transparent;
            this.numberDisplay17.Name = "numberDisplay17";
            this.numberDisplay17.NumberOnly = false;
            this.numberDisplay17.OrderText = "○";
            this.numberDisplay17.PlusColor = System.Drawing.Color.Transparent;
            this.numberDisplay17.PrevText = "";
            this.numberDisplay17.RectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay17.ReverseColor = System.Drawing.Color.Transparent;
            this.numberDisplay17.Size = new System.Drawing.Size(120, 13);
            this.numberDisplay17.TabIndex = 76;
            this.numberDisplay17.TextAlignment = System.Drawing.StringAlignment.Far;
            this.numberDisplay17.Txt = "";
            this.numberDisplay17.ZeroIsBlank = false;
            // 
            // numberDisplay16
            // 
            this.numberDisplay16.Appearance.BackColor = System.Drawing.Color.Black;
            this.numberDisplay16.Appearance.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numberDisplay16.Appearance.ForeColor = System.Drawing.Color.Yellow;
            this.numberDisplay16.Appearance.Options.UseBackColor = true;
            this.numberDisplay16.Appearance.Options.UseFont = true;
            this.numberDisplay16.Appearance.Options.UseForeColor = true;
            this.numberDisplay16.BlinkBackColor = System.Drawing.Color.Yellow;
            this.numberDisplay16.BlinkForeColor = System.Drawing.Color.Black;
            this.numberDisplay16.BorderLine = false;
            this.numberDisplay16.DecideColorByPrevText = false;
            this.numberDisplay16.DisplayType = DisplayType.Other;
            this.numberDisplay16.DispUnit = false;
            this.numberDisplay16.Element = Weldaro.RealTimeData.Element.PBR;
            this.numberDisplay16.EnableDispUnit = false;
            this.numberDisplay16.FillRectangle = false;
            this.numberDisplay16.FillRectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay16.FillRectForeColor = System.Drawing.Color.Black;
            this.numberDisplay16.FormatString = "";
            this.numberDisplay16.Index = 0;
            this.numberDisplay16.IsBlink = false;
            this.numberDisplay16.IsOrder = false;
            this.numberDisplay16.IsValueReverseColor = false;
            this.numberDisplay16.LinkForeColorControl = null;
            this.numberDisplay16.Location = new System.Drawing.Point(115, 102);
            this.numberDisplay16.MinusColor = System.Drawing.Color.Transparent;
            this.numberDisplay16.Name = "numberDisplay16";
            this.numberDisplay16.NumberOnly = false;
            this.numberDisplay16.OrderText = "○";
            this.numberDisplay16.PlusColor = System.Drawing.Color.Transparent;
            this.numberDisplay16.PrevText = "";
            this.numberDisplay16.RectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay16.ReverseColor = System.Drawing.Color.Transparent;
            this.numberDisplay16.Size = new System.Drawing.Size(73, 13);
            this.numberDisplay16.TabIndex = 74;
            this.numberDisplay16.TextAlignment = System.Drawing.StringAlignment.Far;
            this.numberDisplay16.Txt = "12345678";
            this.numberDisplay16.ZeroIsBlank = false;
            // 
            // numberDisplay15
            // 
            this.numberDisplay15.Appearance.BackColor = System.Drawing.Color.Black;
            this.numberDisplay15.Appearance.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numberDisplay15.Appearance.ForeColor = System.Drawing.Color.Yellow;
            this.numberDisplay15.Appearance.Options.UseBackColor = true;
            this.numberDisplay15.Appearance.Options.UseFont = true;
            this.numberDisplay15.Appearance.Options.UseForeColor = true;
            this.numberDisplay15.BlinkBackColor = System.Drawing.Color.Yellow;
            this.numberDisplay15.BlinkForeColor = System.Drawing.Color.Black;
            this.numberDisplay15.BorderLine = false;
            this.numberDisplay15.DecideColorByPrevText = false;
            this.numberDisplay15.DisplayType = DisplayType.Other;
            this.numberDisplay15.DispUnit = false;
            this.numberDisplay15.Element = Weldaro.RealTimeData.Element.PER;
            this.numberDisplay15.EnableDispUnit = false;
            this.numberDisplay15.FillRectangle = false;
            this.numberDisplay15.FillRectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay15.FillRectForeColor = System.Drawing.Color.Black;
            this.numberDisplay15.FormatString = "";
            this.numberDisplay15.Index = 0;
            this.numberDisplay15.IsBlink = false;
            this.numberDisplay15.IsOrder = false;
            this.numberDisplay15.IsValueReverseColor = false;
            this.numberDisplay15.LinkForeColorControl = null;
            this.numberDisplay15.Location = new System.Drawing.Point(115, 87);
            this.numberDisplay15.MinusColor = System.Drawing.Color.Transparent;
            this.numberDisplay15.Name = "numberDisplay15";
            this.numberDisplay15.NumberOnly = false;
            this.numberDisplay15.OrderText = "○";
            this.numberDisplay15.PlusColor = System.Drawing.Color.Transparent;
            this.numberDisplay15.PrevText = "";
            this.numberDisplay15.RectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay15.ReverseColor = System.Drawing.Color.Transparent;
            this.numberDisplay15.Size = new System.Drawing.Size(73, 13);
            this.numberDisplay15.TabIndex = 73;
            this.numberDisplay15.TextAlignment = System.Drawing.StringAlignment.Far;
            this.numberDisplay15.Txt = "12345678";
            this.numberDisplay15.ZeroIsBlank = false;
            // 
            // numberDisplay14
            // 
            this.numberDisplay14.Appearance.BackColor = System.Drawing.Color.Black;
            this.numberDisplay14.Appearance.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numberDisplay14.Appearance.ForeColor = System.Drawing.Color.Yellow;
            this.numberDisplay14.Appearance.Options.UseBackColor = true;
            this.numberDisplay14.Appearance.Options.UseFont = true;
            this.numberDisplay14.Appearance.Options.UseForeColor = true;
            this.numberDisplay14.BlinkBackColor = System.Drawing.Color.Yellow;
            this.numberDisplay14.BlinkForeColor = System.Drawing.Color.Black;
            this.numberDisplay14.BorderLine = false;
            this.numberDisplay14.DecideColorByPrevText = false;
            this.numberDisplay14.DisplayType = DisplayType.Other;
            this.numberDisplay14.DispUnit = false;
            this.numberDisplay14.Element = Weldaro.RealTimeData.Element.安値時刻;
            this.numberDisplay14.EnableDispUnit = false;
            this.numberDisplay14.FillRectangle = false;
            this.numberDisplay14.FillRectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay14.FillRectForeColor = System.Drawing.Color.Black;
            this.numberDisplay14.FormatString = "";
            this.numberDisplay14.Index = 0;
            this.numberDisplay14.IsBlink = true;
            this.numberDisplay14.IsOrder = false;
            this.numberDisplay14.IsValueReverseColor = false;
            this.numberDisplay14.LinkForeColorControl = null;
            this.numberDisplay14.Location = new System.Drawing.Point(115, 230);
            this.numberDisplay14.MinusColor = System.Drawing.Color.Transparent;
            this.numberDisplay14.Name = "numberDisplay14";
            this.numberDisplay14.NumberOnly = false;
            this.numberDisplay14.OrderText = "○";
            this.numberDisplay14.PlusColor = System.Drawing.Color.Transparent;
            this.numberDisplay14.PrevText = "";
            this.numberDisplay14.RectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay14.ReverseColor = System.Drawing.Color.Transparent;
            this.numberDisplay14.Size = new System.Drawing.Size(73, 13);
            this.numberDisplay14.TabIndex = 70;
            this.numberDisplay14.TextAlignment = System.Drawing.StringAlignment.Far;
            this.numberDisplay14.Txt = "12345678";
            this.numberDisplay14.ZeroIsBlank = false;
            // 
            // numberDisplay13
            // 
            this.numberDisplay13.Appearance.BackColor = System.Drawing.Color.Black;
            this.numberDisplay13.Appearance.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numberDisplay13.Appearance.ForeColor = System.Drawing.Color.Yellow;
            this.numberDisplay13.Appearance.Options.UseBackColor = true;
            this.numberDisplay13.Appearance.Options.UseFont = true;
            this.numberDisplay13.Appearance.Options.UseForeColor = true;
            this.numberDisplay13.BlinkBackColor = System.Drawing.Color.Yellow;
            this.numberDisplay13.BlinkForeColor = System.Drawing.Color.Black;
            this.numberDisplay13.BorderLine = false;
            this.numberDisplay13.DecideColorByPrevText = false;
            this.numberDisplay13.DisplayType = DisplayType.Other;
            this.numberDisplay13.DispUnit = false;
            this.numberDisplay13.Element = Weldaro.RealTimeData.Element.高値時刻;
            this.numberDisplay13.EnableDispUnit = false;
            this.numberDisplay13.FillRectangle = false;
            this.numberDisplay13.FillRectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay13.FillRectForeColor = System.Drawing.Color.Black;
            this.numberDisplay13.FormatString = "";
            this.numberDisplay13.Index = 0;
            this.numberDisplay13.IsBlink = true;
            this.numberDisplay13.IsOrder = false;
            this.numberDisplay13.IsValueReverseColor = false;
            this.numberDisplay13.LinkForeColorControl = null;
            this.numberDisplay13.Location = new System.Drawing.Point(115, 214);
            this.numberDisplay13.MinusColor = System.Drawing.Color.Transparent;
            this.numberDisplay13.Name = "numberDisplay13";
            this.numberDisplay13.NumberOnly = false;
            this.numberDisplay13.OrderText = "○";
            this.numberDisplay13.PlusColor = System.Drawing.Color.Transparent;
            this.numberDisplay13.PrevText = "";
            this.numberDisplay13.RectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay13.ReverseColor = System.Drawing.Color.Transparent;
            this.numberDisplay13.Size = new System.Drawing.Size(73, 13);
            this.numberDisplay13.TabIndex = 69;
            this.numberDisplay13.TextAlignment = System.Drawing.StringAlignment.Far;
            this.numberDisplay13.Txt = "12345678";
            this.numberDisplay13.ZeroIsBlank = false;
            // 
            // numberDisplay12
            // 
            this.numberDisplay12.Appearance.BackColor = System.Drawing.Color.Black;
            this.numberDisplay12.Appearance.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numberDisplay12.Appearance.ForeColor = System.Drawing.Color.Yellow;
            this.numberDisplay12.Appearance.Options.UseBackColor = true;
            this.numberDisplay12.Appearance.Options.UseFont = true;
            this.numberDisplay12.Appearance.Options.UseForeColor = true;
            this.numberDisplay12.BlinkBackColor = System.Drawing.Color.Yellow;
            this.numberDisplay12.BlinkForeColor = System.Drawing.Color.Black;
            this.numberDisplay12.BorderLine = false;
            this.numberDisplay12.DecideColorByPrevText = false;
            this.numberDisplay12.DisplayType = DisplayType.Other;
            this.numberDisplay12.DispUnit = false;
            this.numberDisplay12.Element = Weldaro.RealTimeData.Element.始値時刻;
            this.numberDisplay12.EnableDispUnit = false;
            this.numberDisplay12.FillRectangle = false;
            this.numberDisplay12.FillRectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay12.FillRectForeColor = System.Drawing.Color.Black;
            this.numberDisplay12.FormatString = "";
            this.numberDisplay12.Index = 0;
            this.numberDisplay12.IsBlink = true;
            this.numberDisplay12.IsOrder = false;
            this.numberDisplay12.IsValueReverseColor = false;
            this.numberDisplay12.LinkForeColorControl = null;
            this.numberDisplay12.Location = new System.Drawing.Point(115, 198);
            this.numberDisplay12.MinusColor = System.Drawing.Color.Transparent;
            this.numberDisplay12.Name = "numberDisplay12";
            this.numberDisplay12.NumberOnly = false;
            this.numberDisplay12.OrderText = "○";
            this.numberDisplay12.PlusColor = System.Drawing.Color.Transparent;
            this.numberDisplay12.PrevText = "";
            this.numberDisplay12.RectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay12.ReverseColor = System.Drawing.Color.Transparent;
            this.numberDisplay12.Size = new System.Drawing.Size(73, 13);
            this.numberDisplay12.TabIndex = 68;
            this.numberDisplay12.TextAlignment = System.Drawing.StringAlignment.Far;
            this.numberDisplay12.Txt = "12345678";
            this.numberDisplay12.ZeroIsBlank = false;
            // 
            // numberDisplay11
            // 
            this.numberDisplay11.Appearance.BackColor = System.Drawing.Color.Black;
            this.numberDisplay11.Appearance.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numberDisplay11.Appearance.ForeColor = System.Drawing.Color.Yellow;
            this.numberDisplay11.Appearance.Options.UseBackColor = true;
            this.numberDisplay11.Appearance.Options.UseFont = true;
            this.numberDisplay11.Appearance.Options.UseForeColor = true;
            this.numberDisplay11.BlinkBackColor = System.Drawing.Color.Yellow;
            this.numberDisplay11.BlinkForeColor = System.Drawing.Color.Black;
            this.numberDisplay11.BorderLine = false;
            this.numberDisplay11.DecideColorByPrevText = false;
            this.numberDisplay11.DisplayType = DisplayType.Other;
            this.numberDisplay11.DispUnit = false;
            this.numberDisplay11.Element = Weldaro.RealTimeData.Element.安値;
            this.numberDisplay11.EnableDispUnit = false;
            this.numberDisplay11.FillRectangle = false;
            this.numberDisplay11.FillRectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay11.FillRectForeColor = System.Drawing.Color.Black;
            this.numberDisplay11.FormatString = "";
            this.numberDisplay11.Index = 0;
            this.numberDisplay11.IsBlink = true;
            this.numberDisplay11.IsOrder = false;
            this.numberDisplay11.IsValueReverseColor = false;
            this.numberDisplay11.LinkForeColorControl = null;
            this.numberDisplay11.Location = new System.Drawing.Point(34, 230);
            this.numberDisplay11.MinusColor = System.Drawing.Color.Transparent;
            this.numberDisplay11.Name = "numberDisplay11";
            this.numberDisplay11.NumberOnly = false;
            this.numberDisplay11.OrderText = "○";
            this.numberDisplay11.PlusColor = System.Drawing.Color.Transparent;
            this.numberDisplay11.PrevText = "";
            this.numberDisplay11.RectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay11.ReverseColor = System.Drawing.Color.Transparent;
            this.numberDisplay11.Size = new System.Drawing.Size(73, 13);
            this.numberDisplay11.TabIndex = 67;
            this.numberDisplay11.TextAlignment = System.Drawing.StringAlignment.Far;
            this.numberDisplay11.Txt = "12345678";
            this.numberDisplay11.ZeroIsBlank = false;
            // 
            // numberDisplay10
            // 
            this.numberDisplay10.Appearance.BackColor = System.Drawing.Color.Black;
            this.numberDisplay10.Appearance.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numberDisplay10.Appearance.ForeColor = System.Drawing.Color.Yellow;
            this.numberDisplay10.Appearance.Options.UseBackColor = true;
            this.numberDisplay10.Appearance.Options.UseFont = true;
            this.numberDisplay10.Appearance.Options.UseForeColor = true;
            this.numberDisplay10.BlinkBackColor = System.Drawing.Color.Yellow;
            this.numberDisplay10.BlinkForeColor = System.Drawing.Color.Black;
            this.numberDisplay10.BorderLine = false;
            this.numberDisplay10.DecideColorByPrevText = false;
            this.numberDisplay10.DisplayType = DisplayType.Other;
            this.numberDisplay10.DispUnit = false;
            this.numberDisplay10.Element = Weldaro.RealTimeData.Element.高値;
            this.numberDisplay10.EnableDispUnit = false;
            this.numberDisplay10.FillRectangle = false;
            this.numberDisplay10.FillRectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay10.FillRectForeColor = System.Drawing.Color.Black;
            this.numberDisplay10.FormatString = "";
            this.numberDisplay10.Index = 0;
            this.numberDisplay10.IsBlink = true;
            this.numberDisplay10.IsOrder = false;
            this.numberDisplay10.IsValueReverseColor = false;
            this.numberDisplay10.LinkForeColorControl = null;
            this.numberDisplay10.Location = new System.Drawing.Point(34, 214);
            this.numberDisplay10.MinusColor = System.Drawing.Color.Transparent;
            this.numberDisplay10.Name = "numberDisplay10";
            this.numberDisplay10.NumberOnly = false;
            this.numberDisplay10.OrderText = "○";
            this.numberDisplay10.PlusColor = System.Drawing.Color.Transparent;
            this.numberDisplay10.PrevText = "";
            this.numberDisplay10.RectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay10.ReverseColor = System.Drawing.Color.Transparent;
            this.numberDisplay10.Size = new System.Drawing.Size(73, 13);
            this.numberDisplay10.TabIndex = 66;
            this.numberDisplay10.TextAlignment = System.Drawing.StringAlignment.Far;
            this.numberDisplay10.Txt = "12345678";
            this.numberDisplay10.ZeroIsBlank = false;
            // 
            // numberDisplay9
            // 
            this.numberDisplay9.Appearance.BackColor = System.Drawing.Color.Black;
            this.numberDisplay9.Appearance.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numberDisplay9.Appearance.ForeColor = System.Drawing.Color.Yellow;
            this.numberDisplay9.Appearance.Options.UseBackColor = true;
            this.numberDisplay9.Appearance.Options.UseFont = true;
            this.numberDisplay9.Appearance.Options.UseForeColor = true;
            this.numberDisplay9.BlinkBackColor = System.Drawing.Color.Yellow;
            this.numberDisplay9.BlinkForeColor = System.Drawing.Color.Black;
            this.numberDisplay9.BorderLine = false;
            this.numberDisplay9.DecideColorByPrevText = false;
            this.numberDisplay9.DisplayType = DisplayType.Other;
            this.numberDisplay9.DispUnit = false;
            this.numberDisplay9.Element = Weldaro.RealTimeData.Element.始値;
            this.numberDisplay9.EnableDispUnit = false;
            this.numberDisplay9.FillRectangle = false;
            this.numberDisplay9.FillRectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay9.FillRectForeColor = System.Drawing.Color.Black;
            this.numberDisplay9.FormatString = "";
            this.numberDisplay9.Index = 0;
            this.numberDisplay9.IsBlink = true;
            this.numberDisplay9.IsOrder = false;
            this.numberDisplay9.IsValueReverseColor = false;
            this.numberDisplay9.LinkForeColorControl = null;
            this.numberDisplay9.Location = new System.Drawing.Point(34, 198);
            this.numberDisplay9.MinusColor = System.Drawing.Color.Transparent;
            this.numberDisplay9.Name = "numberDisplay9";
            this.numberDisplay9.NumberOnly = false;
            this.numberDisplay9.OrderText = "○";
            this.numberDisplay9.PlusColor = System.Drawing.Color.Transparent;
            this.numberDisplay9.PrevText = "";
            this.numberDisplay9.RectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay9.ReverseColor = System.Drawing.Color.Transparent;
            this.numberDisplay9.Size = new System.Drawing.Size(73, 13);
            this.numberDisplay9.TabIndex = 65;
            this.numberDisplay9.TextAlignment = System.Drawing.StringAlignment.Far;
            this.numberDisplay9.Txt = "12345678";
            this.numberDisplay9.ZeroIsBlank = false;
            // 
            // numberDisplay8
            // 
            this.numberDisplay8.Appearance.BackColor = System.Drawing.Color.Black;
            this.numberDisplay8.Appearance.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numberDisplay8.Appearance.ForeColor = System.Drawing.Color.Yellow;
            this.numberDisplay8.Appearance.Options.UseBackColor = true;
            this.numberDisplay8.Appearance.Options.UseFont = true;
            this.numberDisplay8.Appearance.Options.UseForeColor = true;
            this.numberDisplay8.BlinkBackColor = System.Drawing.Color.Yellow;
            this.numberDisplay8.BlinkForeColor = System.Drawing.Color.Black;
            this.numberDisplay8.BorderLine = false;
            this.numberDisplay8.DecideColorByPrevText = false;
            this.numberDisplay8.DisplayType = DisplayType.Other;
            this.numberDisplay8.DispUnit = false;
            this.numberDisplay8.Element = Weldaro.RealTimeData.Element.VWAP;
            this.numberDisplay8.EnableDispUnit = false;
            this.numberDisplay8.FillRectangle = false;
            this.numberDisplay8.FillRectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay8.FillRectForeColor = System.Drawing.Color.Black;
            this.numberDisplay8.FormatString = "";
            this.numberDisplay8.Index = 0;
            this.numberDisplay8.IsBlink = false;
            this.numberDisplay8.IsOrder = false;
            this.numberDisplay8.IsValueReverseColor = false;
            this.numberDisplay8.LinkForeColorControl = null;
            this.numberDisplay8.Location = new System.Drawing.Point(115, 161);
            this.numberDisplay8.MinusColor = System.Drawing.Color.Transparent;
            this.numberDisplay8.Name = "numberDisplay8";
            this.numberDisplay8.NumberOnly = false;
            this.numberDisplay8.OrderText = "○";
            this.numberDisplay8.PlusColor = System.Drawing.Color.Transparent;
            this.numberDisplay8.PrevText = "";
            this.numberDisplay8.RectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay8.ReverseColor = System.Drawing.Color.Transparent;
            this.numberDisplay8.Size = new System.Drawing.Size(73, 13);
            this.numberDisplay8.TabIndex = 64;
            this.numberDisplay8.TextAlignment = System.Drawing.StringAlignment.Far;
            this.numberDisplay8.Txt = "12345678";
            this.numberDisplay8.ZeroIsBlank = false;
            // 
            // numberDisplay7
            // 
            this.numberDisplay7.Appearance.BackColor = System.Drawing.Color.Black;
            this.numberDisplay7.Appearance.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numberDisplay7.Appearance.ForeColor = System.Drawing.Color.Yellow;
            this.numberDisplay7.Appearance.Options.UseBackColor = true;
            this.numberDisplay7.Appearance.Options.UseFont = true;
            this.numberDisplay7.Appearance.Options.UseForeColor = true;
            this.numberDisplay7.BlinkBackColor = System.Drawing.Color.Yellow;
            this.numberDisplay7.BlinkForeColor = System.Drawing.Color.Black;
            this.numberDisplay7.BorderLine = false;
            this.numberDisplay7.DecideColorByPrevText = false;
            this.numberDisplay7.DisplayType = DisplayType.Other;
            this.numberDisplay7.DispUnit = false;
            this.numberDisplay7.Element = Weldaro.RealTimeData.Element.売買代金;
            this.numberDisplay7.EnableDispUnit = false;
            this.numberDisplay7.FillRectangle = false;
            this.numberDisplay7.FillRectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay7.FillRectForeColor = System.Drawing.Color.Black;
            this.numberDisplay7.FormatString = "{0:#,#}";
            this.numberDisplay7.Index = 0;
            this.numberDisplay7.IsBlink = false;
            this.numberDisplay7.IsOrder = false;
            this.numberDisplay7.IsValueReverseColor = false;
            this.numberDisplay7.LinkForeColorControl = null;
            this.numberDisplay7.Location = new System.Drawing.Point(68, 147);
            this.numberDisplay7.MinusColor = System.Drawing.Color.Transparent;
            this.numberDisplay7.Name = "numberDisplay7";
            this.numberDisplay7.NumberOnly = false;
            this.numberDisplay7.OrderText = "○";
            this.numberDisplay7.PlusColor = System.Drawing.Color.Transparent;
            this.numberDisplay7.PrevText = "";
            this.numberDisplay7.RectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay7.ReverseColor = System.Drawing.Color.Transparent;
            this.numberDisplay7.Size = new System.Drawing.Size(120, 13);
            this.numberDisplay7.TabIndex = 63;
            this.numberDisplay7.TextAlignment = System.Drawing.StringAlignment.Far;
            this.numberDisplay7.Txt = "123456789";
            this.numberDisplay7.ZeroIsBlank = false;
            // 
            // numberDisplay6
            // 
            this.numberDisplay6.Appearance.BackColor = System.Drawing.Color.Black;
            this.numberDisplay6.Appearance.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numberDisplay6.Appearance.ForeColor = System.Drawing.Color.Yellow;
            this.numberDisplay6.Appearance.Options.UseBackColor = true;
            this.numberDisplay6.Appearance.Options.UseFont = true;
            this.numberDisplay6.Appearance.Options.UseForeColor = true;
            this.numberDisplay6.BlinkBackColor = System.Drawing.Color.Yellow;
            this.numberDisplay6.BlinkForeColor = System.Drawing.Color.Black;
            this.numberDisplay6.BorderLine = false;
            this.numberDisplay6.DecideColorByPrevText = false;
            this.numberDisplay6.DisplayType = DisplayType.Other;
            this.numberDisplay6.DispUnit = false;
            this.numberDisplay6.Element = Weldaro.RealTimeData.Element.出来高;
            this.numberDisplay6.EnableDispUnit = false;
            this.numberDisplay6.FillRectangle = false;
            this.numberDisplay6.FillRectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay6.FillRectForeColor = System.Drawing.Color.Black;
            this.numberDisplay6.FormatString = "{0:#,#}";
            this.numberDisplay6.Index = 0;
            this.numberDisplay6.IsBlink = false;
            this.numberDisplay6.IsOrder = false;
            this.numberDisplay6.IsValueReverseColor = false;
            this.numberDisplay6.LinkForeColorControl = null;
            this.numberDisplay6.Location = new System.Drawing.Point(68, 133);
            this.numberDisplay6.MinusColor = System.Drawing.Color.Transparent;
            this.numberDisplay6.Name = "numberDisplay6";
            this.numberDisplay6.NumberOnly = false;
            this.numberDisplay6.OrderText = "○";
            this.numberDisplay6.PlusColor = System.Drawing.Color.Transparent;
            this.numberDisplay6.PrevText = "";
            this.numberDisplay6.RectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay6.ReverseColor = System.Drawing.Color.Transparent;
            this.numberDisplay6.Size = new System.Drawing.Size(120, 13);
            this.numberDisplay6.TabIndex = 62;
            this.numberDisplay6.TextAlignment = System.Drawing.StringAlignment.Far;
            this.numberDisplay6.Txt = "123456789";
            this.numberDisplay6.ZeroIsBlank = false;
            // 
            // ChangePer
            // 
            this.ChangePer.Appearance.BackColor = System.Drawing.Color.Black;
            this.ChangePer.Appearance.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ChangePer.Appearance.ForeColor = System.Drawing.Color.Yellow;
            this.ChangePer.Appearance.Options.UseBackColor = true;
            this.ChangePer.Appearance.Options.UseFont = true;
            this.ChangePer.Appearance.Options.UseForeColor = true;
            this.ChangePer.BlinkBackColor = System.Drawing.Color.Yellow;
            this.ChangePer.BlinkForeColor = System.Drawing.Color.Black;
            this.ChangePer.BorderLine = false;
            this.ChangePer.DecideColorByPrevText = false;
            this.ChangePer.DisplayType = DisplayType.Other;
            this.ChangePer.DispUnit = false;
            this.ChangePer.Element = Weldaro.RealTimeData.Element.前日比率;
            this.ChangePer.EnableDispUnit = false;
            this.ChangePer.FillRectangle = false;
            this.ChangePer.FillRectBackColor = System.Drawing.Color.Aqua;
            this.ChangePer.FillRectForeColor = System.Drawing.Color.Black;
            this.ChangePer.FormatString = "{0:+0.#;-0.#}%";
            this.ChangePer.Index = 0;
            this.ChangePer.IsBlink = false;
            this.ChangePer.IsOrder = false;
            this.ChangePer.IsValueReverseColor = false;
            this.ChangePer.LinkForeColorControl = null;
            this.ChangePer.Location = new System.Drawing.Point(115, 44);
            this.ChangePer.MinusColor = System.Drawing.Color.Lime;
            this.ChangePer.Name = "ChangePer";
            this.ChangePer.NumberOnly = false;
            this.ChangePer.OrderText = "○";
            this.ChangePer.PlusColor = System.Drawing.Color.Red;
            this.ChangePer.PrevText = "";
            this.ChangePer.RectBackColor = System.Drawing.Color.Aqua;
            this.ChangePer.ReverseColor = System.Drawing.Color.Transparent;
            this.ChangePer.Size = new System.Drawing.Size(73, 13);
            this.ChangePer.TabIndex = 54;
            this.ChangePer.TextAlignment = System.Drawing.StringAlignment.Far;
            this.ChangePer.Txt = "12345678";
            this.ChangePer.ZeroIsBlank = false;
            // 
            // Change
            // 
            this.Change.Appearance.BackColor = System.Drawing.Color.Black;
            this.Change.Appearance.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Change.Appearance.ForeColor = System.Drawing.Color.Yellow;
            this.Change.Appearance.Options.UseBackColor = true;
            this.Change.Appearance.Options.UseFont = true;
            this.Change.Appearance.Options.UseForeColor = true;
            this.Change.BlinkBackColor = System.Drawing.Color.Yellow;
            this.Change.BlinkForeColor = System.Drawing.Color.Black;
            this.Change.BorderLine = false;
            this.Change.DecideColorByPrevText = false;
            this.Change.DisplayType = DisplayType.Other;
            this.Change.DispUnit = false;
            this.Change.Element = Weldaro.RealTimeData.Element.前日比;
            this.Change.EnableDispUnit = false;
            this.Change.FillRectangle = false;
            this.Change.FillRectBackColor = System.Drawing.Color.Aqua;
            this.Change.FillRectForeColor = System.Drawing.Color.Black;
            this.Change.FormatString = "{0:+0.#;-0.#}";
            this.Change.Index = 0;
            this.Change.IsBlink = false;
            this.Change.IsOrder = false;
            this.Change.IsValueReverseColor = false;
            this.Change.LinkForeColorControl = null;
            this.Change.Location = new System.Drawing.Point(115, 31);
            this.Change.MinusColor = System.Drawing.Color.Lime;
            this.Change.Name = "Change";
            this.Change.NumberOnly = false;
            this.Change.OrderText = "○";
            this.Change.PlusColor = System.Drawing.Color.Red;
            this.Change.PrevText = "";
            this.Change.RectBackColor = System.Drawing.Color.Aqua;
            this.Change.ReverseColor = System.Drawing.Color.Transparent;
            this.Change.Size = new System.Drawing.Size(73, 13);
            this.Change.TabIndex = 53;
            this.Change.TextAlignment = System.Drawing.StringAlignment.Far;
            this.Change.Txt = "12345678";
            this.Change.ZeroIsBlank = false;
            // 
            // numberDisplay3
            // 
            this.numberDisplay3.Appearance.BackColor = System.Drawing.Color.Black;
            this.numberDisplay3.Appearance.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numberDisplay3.Appearance.ForeColor = System.Drawing.Color.Yellow;
            this.numberDisplay3.Appearance.Options.UseBackColor = true;
            this.numberDisplay3.Appearance.Options.UseFont = true;
            this.numberDisplay3.Appearance.Options.UseForeColor = true;
            this.numberDisplay3.BlinkBackColor = System.Drawing.Color.Yellow;
            this.numberDisplay3.BlinkForeColor = System.Drawing.Color.Black;
            this.numberDisplay3.BorderLine = false;
            this.numberDisplay3.DecideColorByPrevText = false;
            this.numberDisplay3.DisplayType = DisplayType.Other;
            this.numberDisplay3.DispUnit = false;
            this.numberDisplay3.Element = Weldaro.RealTimeData.Element.現在値時刻;
            this.numberDisplay3.EnableDispUnit = false;
            this.numberDisplay3.FillRectangle = false;
            this.numberDisplay3.FillRectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay3.FillRectForeColor = System.Drawing.Color.Black;
            this.numberDisplay3.FormatString = "";
            this.numberDisplay3.Index = 0;
            this.numberDisplay3.IsBlink = false;
            this.numberDisplay3.IsOrder = false;
            this.numberDisplay3.IsValueReverseColor = false;
            this.numberDisplay3.LinkForeColorControl = null;
            this.numberDisplay3.Location = new System.Drawing.Point(115, 18);
            this.numberDisplay3.MinusColor = System.Drawing.Color.Transparent;
            this.numberDisplay3.Name = "numberDisplay3";
            this.numberDisplay3.NumberOnly = false;
            this.numberDisplay3.OrderText = "○";
            this.numberDisplay3.PlusColor = System.Drawing.Color.Transparent;
            this.numberDisplay3.PrevText = "";
            this.numberDisplay3.RectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay3.ReverseColor = System.Drawing.Color.Transparent;
            this.numberDisplay3.Size = new System.Drawing.Size(73, 13);
            this.numberDisplay3.TabIndex = 51;
            this.numberDisplay3.TextAlignment = System.Drawing.StringAlignment.Far;
            this.numberDisplay3.Txt = "12345678";
            this.numberDisplay3.ZeroIsBlank = false;
            // 
            // LastTrade
            // 
            this.LastTrade.Appearance.BackColor = System.Drawing.Color.Black;
            this.LastTrade.Appearance.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LastTrade.Appearance.ForeColor = System.Drawing.Color.Yellow;
            this.LastTrade.Appearance.Options.UseBackColor = true;
            this.LastTrade.Appearance.Options.UseFont = true;
            this.LastTrade.Appearance.Options.UseForeColor = true;
            this.LastTrade.BlinkBackColor = System.Drawing.Color.Yellow;
            this.LastTrade.BlinkForeColor = System.Drawing.Color.Black;
            this.LastTrade.BorderLine = false;
            this.LastTrade.DecideColorByPrevText = true;
            this.LastTrade.DisplayType = DisplayType.Other;
            this.LastTrade.DispUnit = false;
            this.LastTrade.Element = Weldaro.RealTimeData.Element.現在値;
            this.LastTrade.EnableDispUnit = false;
            this.LastTrade.FillRectangle = false;
            this.LastTrade.FillRectBackColor = System.Drawing.Color.Aqua;
            this.LastTrade.FillRectForeColor = System.Drawing.Color.Black;
            this.LastTrade.FormatString = "";
            this.LastTrade.Index = 0;
            this.LastTrade.IsBlink = true;
            this.LastTrade.IsOrder = false;
            this.LastTrade.IsValueReverseColor = false;
            this.LastTrade.LinkForeColorControl = null;
            this.LastTrade.Location = new System.Drawing.Point(115, 5);
            this.LastTrade.MinusColor = System.Drawing.Color.Lime;
            this.LastTrade.Name = "LastTrade";
            this.LastTrade.NumberOnly = true;
            this.LastTrade.OrderText = "○";
            this.LastTrade.PlusColor = System.Drawing.Color.Red;
            this.LastTrade.PrevText = "";
            this.LastTrade.RectBackColor = System.Drawing.Color.Aqua;
            this.LastTrade.ReverseColor = System.Drawing.Color.Transparent;
            this.LastTrade.Size = new System.Drawing.Size(73, 13);
            this.LastTrade.TabIndex = 50;
            this.LastTrade.TextAlignment = System.Drawing.StringAlignment.Far;
            this.LastTrade.Txt = "12345678";
            this.LastTrade.ZeroIsBlank = false;
            // 
            // numberDisplay1
            // 
            this.numberDisplay1.Appearance.BackColor = System.Drawing.Color.Black;
            this.numberDisplay1.Appearance.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numberDisplay1.Appearance.ForeColor = System.Drawing.Color.Yellow;
            this.numberDisplay1.Appearance.Options.UseBackColor = true;
            this.numberDisplay1.Appearance.Options.UseFont = true;
            this.numberDisplay1.Appearance.Options.UseForeColor = true;
            this.numberDisplay1.BlinkBackColor = System.Drawing.Color.Yellow;
            this.numberDisplay1.BlinkForeColor = System.Drawing.Color.Black;
            this.numberDisplay1.BorderLine = false;
            this.numberDisplay1.DecideColorByPrevText = false;
            this.numberDisplay1.DisplayType = DisplayType.Other;
            this.numberDisplay1.DispUnit = false;
            this.numberDisplay1.Element = Weldaro.RealTimeData.Element.現在値フラグ;
            this.numberDisplay1.EnableDispUnit = false;
            this.numberDisplay1.FillRectangle = false;
            this.numberDisplay1.FillRectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay1.FillRectForeColor = System.Drawing.Color.Black;
            this.numberDisplay1.FormatString = "";
            this.numberDisplay1.Index = 0;
            this.numberDisplay1.IsBlink = false;
            this.numberDisplay1.IsOrder = false;
            this.numberDisplay1.IsValueReverseColor = false;
            this.numberDisplay1.LinkForeColorControl = null;
            this.numberDisplay1.Location = new System.Drawing.Point(68, 5);
            this.numberDisplay1.MinusColor = System.Drawing.Color.Transparent;
            this.numberDisplay1.Name = "numberDisplay1";
            this.numberDisplay1.NumberOnly = false;
            this.numberDisplay1.OrderText = "○";
            this.numberDisplay1.PlusColor = System.Drawing.Color.Transparent;
            this.numberDisplay1.PrevText = "";
            this.numberDisplay1.RectBackColor = System.Drawing.Color.Aqua;
            this.numberDisplay1.ReverseColor = System.Drawing.Color.Transparent;
            this.numberDisplay1.Size = new System.Drawing.Size(17, 13);
            this.numberDisplay1.TabIndex = 49;
            this.numberDisplay1.TextAlignment = System.Drawing.StringAlignment.Far;
            this.numberDisplay1.Txt = "12345678";
            this.numberDisplay1.ZeroIsBlank = false;
            // 
            // Tick
            // 
            this.Tick.Appearance.BackColor = System.Drawing.Color.Black;
            this.Tick.Appearance.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Tick.Appearance.ForeColor = System.Drawing.Color.Yellow;
            this.Tick.Appearance.Options.UseBackColor = true;
            this.Tick.Appearance.Options.UseFont = true;
            this.Tick.Appearance.Options.UseForeColor = true;
            this.Tick.BlinkBackColor = System.Drawing.Color.Yellow;
            this.Tick.BlinkForeColor = System.Drawing.Color.Black;
            this.Tick.BorderLine = false;
            this.Tick.DecideColorByPrevText = false;
            this.Tick.DisplayType = DisplayType.Other;
            this.Tick.DispUnit = false;
            this.Tick.Element = Weldaro.RealTimeData.Element.現在値ティック;
            this.Tick.EnableDispUnit = false;
            this.Tick.FillRectangle = false;
            this.Tick.FillRectBackColor = System.Drawing.Color.Aqua;
            this.Tick.FillRectForeColor = System.Drawing.Color.Black;
            this.Tick.FormatString = "{0:↑;↓;}";
            this.Tick.Index = 0;
            this.Tick.IsBlink = false;
            this.Tick.IsOrder = false;
            this.Tick.IsValueReverseColor = false;
            this.Tick.LinkForeColorControl = null;
            this.Tick.Location = new System.Drawing.Point(45, 5);
            this.Tick.MinusColor = System.Drawing.Color.Lime;
            this.Tick.Name = "Tick";
            this.Tick.NumberOnly = false;
            this.Tick.OrderText = "○";
            this.Tick.PlusColor = System.Drawing.Color.Red;
            this.Tick.PrevText = "";
            this.Tick.RectBackColor = System.Drawing.Color.Aqua;
            this.Tick.ReverseColor = System.Drawing.Color.Transparent;
            this.Tick.Size = new System.Drawing.Size(17, 13);
            this.Tick.TabIndex = 48;
            this.Tick.TextAlignment = System.Drawing.StringAlignment.Far;
            this.Tick.Txt = "12345678";
            this.Tick.ZeroIsBlank = false;
            // 
            // BoardInfo
            // 
            this.Appearance.BackColor = System.Drawing.Color.Black;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Controls.Add(this.numberDisplay18);
            this.Controls.Add(this.labelControl16);
            this.Controls.Add(this.numberDisplay21);
            this.Controls.Add(this.numberDisplay22);
            this.Controls.Add(this.numberDisplay23);
            this.Controls.Add(this.labelControl13);
            this.Controls.Add(this.labelControl14);
            this.Controls.Add(this.labelControl15);
            this.Controls.Add(this.numberDisplay17);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.numberDisplay16);
            this.Controls.Add(this.numberDisplay15);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.numberDisplay14);
            this.Controls.Add(this.numberDisplay13);
            this.Controls.Add(this.numberDisplay12);
            this.Controls.Add(this.numberDisplay11);
            this.Controls.Add(this.numberDisplay10);
            this.Controls.Add(this.numberDisplay9);
            this.Controls.Add(this.numberDisplay8);
            this.Controls.Add(this.numberDisplay7);
            this.Controls.Add(this.numberDisplay6);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.ChangePer);
            this.Controls.Add(this.Change);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.numberDisplay3);
            this.Controls.Add(this.LastTrade);
            this.Controls.Add(this.numberDisplay1);
            this.Controls.Add(this.Tick);
            this.Controls.Add(this.labelControl3);
            this.Name = "BoardInfo";
            this.Size = new System.Drawing.Size(194, 330);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl3;
        private NumberDisplay Tick;
        private NumberDisplay numberDisplay1;
        private NumberDisplay LastTrade;
        private NumberDisplay numberDisplay3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private NumberDisplay Change;
        private NumberDisplay ChangePer;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private NumberDisplay numberDisplay6;
        private NumberDisplay numberDisplay7;
        private NumberDisplay numberDisplay8;
        private NumberDisplay numberDisplay9;
        private NumberDisplay numberDisplay10;
        private NumberDisplay numberDisplay11;
        private NumberDisplay numberDisplay12;
        private NumberDisplay numberDisplay13;
        private NumberDisplay numberDisplay14;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private NumberDisplay numberDisplay15;
        private NumberDisplay numberDisplay16;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private NumberDisplay numberDisplay17;
        private NumberDisplay numberDisplay21;
        private NumberDisplay numberDisplay22;
        private NumberDisplay numberDisplay23;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private NumberDisplay numberDisplay18;
        private DevExpress.XtraEditors.LabelControl labelControl16;
    }
}
