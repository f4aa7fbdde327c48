// Stand-in for the DevExpress WinForms editors the tpp2 UI uses (DevExpress.XtraEditors and its Controls, Drawing,
// Mask, Registrator, Repository and ViewInfo namespaces), each mapped onto the Windows Forms control it resembles:
// TextEdit/ButtonEdit/SpinEdit/TimeEdit on a TextBox with buttons, ComboBoxEdit on a ComboBox, CheckEdit on a CheckBox,
// RadioGroup on RadioButtons, PictureEdit on a PictureBox, LabelControl drawn as a label, SimpleButton on a Button,
// ListBoxControl on a ListBox, panels and forms on Control/Form/UserControl. Repository items hold the settings; the
// editor registry creates them by EditorTypeName. Masks act only as input rules. No rendering finesse or design time.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data.Mask;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    /// <summary>A list that tells its owner when it changes.</summary>
    public class NotifyList<T> : Collection<T>
    {
        internal event EventHandler Changed;
        internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
        public new int Add(T item) { base.Add(item); return Count - 1; }
        public void AddRange(IEnumerable<T> items) { foreach (T item in items) Items.Add(item); OnChanged(); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>Base of the stand-in controls: tooltips, super tips, style controller.</summary>
    public class BaseControl : Control, ISupportInitialize
    {
        static readonly ToolTip tips = new ToolTip();
        string toolTip;
        SuperToolTip superTip;
        public string ToolTip { get => toolTip; set { toolTip = value; ShowTip(); } }
        public SuperToolTip SuperTip { get => superTip; set { superTip = value; ShowTip(); } }
        public object StyleController { get; set; }
        public virtual void BeginInit() { }
        public virtual void EndInit() { }

        void ShowTip()
        {
            string text = string.IsNullOrEmpty(toolTip) ? superTip?.ToString() : toolTip;
            tips.SetToolTip(this, text);
            foreach (Control c in Controls) tips.SetToolTip(c, text);
        }
        protected override void OnMouseEnter(EventArgs e) { ShowTip(); base.OnMouseEnter(e); }
        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); e.Control.MouseEnter += (s, a) => ShowTip(); }
    }

    /// <summary>A control whose Appearance is applied to it.</summary>
    public class BaseStyleControl : BaseControl
    {
        public BaseStyleControl()
        {
            Appearance.Changed += (s, e) => ApplyAppearance();
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        protected virtual void ApplyAppearance() { Appearance.ApplyTo(this); Invalidate(); }
    }

    /// <summary>Base editor: creates its Properties from the editor registry by EditorTypeName.</summary>
    public class BaseEdit : BaseControl
    {
        readonly RepositoryItem properties;
        object lastValue;

        public BaseEdit()
        {
            properties = EditorRegistrationInfo.Default.CreateRepositoryItem(EditorTypeName);
            properties.OwnerEdit = this;
            SetStyle(ControlStyles.Selectable, false);
        }

        public virtual string EditorTypeName => "BaseEdit";
        public RepositoryItem Properties => properties;
        public object MenuManager { get; set; }
        public virtual object EditValue { get; set; }
        public event EventHandler EditValueChanged;

        protected void RaiseEditValueChanged()
        {
            object value = EditValue;
            // EditValueChanging is raised here only after the value has already changed, and a
            // handler's Cancel or NewValue is ignored. In DevExpress the event comes before the
            // change, and setting Cancel keeps the old value.
            properties.RaiseEditValueChanging(this, new ChangingEventArgs(lastValue, value));
            lastValue = value;
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            properties.RaiseEditValueChanged(this);
        }

        /// <summary>Applies the settings of Properties to the control.</summary>
        protected internal virtual void OnPropertiesChanged()
        {
            properties.Appearance.ApplyTo(this);
            Enabled = properties.Enabled;
        }

        public void SendMouse(Point point, MouseButtons buttons)
        {
            var e = new MouseEventArgs(buttons, 1, point.X, point.Y, 0);
            OnMouseDown(e);
            OnMouseUp(e);
            OnClick(e);
        }

        /// <summary>Hooks a hosted Windows Forms control so that its input events are raised by this editor.</summary>
        protected void Forward(Control c)
        {
            c.KeyDown += (s, e) => OnKeyDown(e);
            c.KeyUp += (s, e) => OnKeyUp(e);
            c.KeyPress += (s, e) => OnKeyPress(e);
            c.MouseDown += (s, e) => OnMouseDown(e);
            c.MouseUp += (s, e) => OnMouseUp(e);
            c.MouseWheel += (s, e) => OnMouseWheel(e);
            c.Click += (s, e) => OnClick(e);
            c.DoubleClick += (s, e) => OnDoubleClick(e);
            c.GotFocus += (s, e) => OnGotFocus(e);
        }

        protected override void OnEnter(EventArgs e) { base.OnEnter(e); properties.RaiseEnter(this, e); }
        protected override void OnClick(EventArgs e) { base.OnClick(e); properties.RaiseClick(this, e); }
        protected override void OnValidating(CancelEventArgs e) { base.OnValidating(e); properties.RaiseValidating(this, e); }
    }

    /// <summary>A text editor on a TextBox (its MaskBox).</summary>
    public class TextEdit : BaseEdit
    {
        readonly Control box;

        public TextEdit()
        {
            box = CreateBox();
            box.Dock = DockStyle.Fill;
            Controls.Add(box);
            Forward(box);
            box.TextChanged += (s, e) => { OnTextChanged(e); OnBoxTextChanged(); };
            Size = new Size(100, 20);
            OnPropertiesChanged();
        }

        protected virtual Control CreateBox() => new TextBox();
        public override string EditorTypeName => "TextEdit";
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
        public Control MaskBox => box;
        public override string Text { get => box?.Text ?? ""; set { if (box != null) box.Text = value; } }
        public new bool Focus() => box.Focus();
        public new bool Focused => box.Focused;
        public new bool TabStop { get => box.TabStop; set => box.TabStop = value; }

        public override object EditValue { get => TextToValue(Text); set => Text = ValueToText(value); }
        protected virtual object TextToValue(string text) => text;
        protected virtual string ValueToText(object value) => Convert.ToString(value, CultureInfo.CurrentCulture) ?? "";
        protected virtual void OnBoxTextChanged() { RaiseEditValueChanged(); }

        public int SelectionStart => box is ComboBox cb ? cb.SelectionStart : ((TextBoxBase)box).SelectionStart;
        public int SelectionLength => box is ComboBox cb ? cb.SelectionLength : ((TextBoxBase)box).SelectionLength;
        public void SelectAll() { if (box is ComboBox cb) cb.SelectAll(); else ((TextBoxBase)box).SelectAll(); }

        public event SpinEventHandler Spin;
        protected virtual void OnSpin(SpinEventArgs e)
        {
            Properties.RaiseSpin(this, e);
            Spin?.Invoke(this, e);
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); if (!box.Focused) box.Focus(); }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !Accepts(e.KeyChar)) e.Handled = true;
            base.OnKeyPress(e);
        }

        /// <summary>The mask as an input rule: numeric masks take digits and separators, RegEx masks what matches.</summary>
        bool Accepts(char c)
        {
            RepositoryItemTextEdit p = Properties;
            // Masks here only filter typed keys. A numeric mask lets through any digit, '.', ','
            // or '-', whatever the culture, and a RegEx mask is tested against the whole text
            // after the key. DevExpress masks also format and complete the text while it is typed.
            if (p.MaskSettings.IsNumeric || p.Mask.MaskType == MaskType.Numeric) return char.IsDigit(c) || ".,-".IndexOf(c) >= 0;
            if (p.Mask.MaskType != MaskType.RegEx || string.IsNullOrEmpty(p.Mask.EditMask)) return true;
            string s = Text.Remove(SelectionStart, SelectionLength).Insert(SelectionStart, c.ToString());
            return Regex.IsMatch(s, "^(?:" + p.Mask.EditMask + ")$");
        }

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (box == null) return;
            AppearanceObject a = Properties.Appearance;
            if (!a.BackColor.IsEmpty) box.BackColor = a.BackColor;
            if (box is TextBox t)
            {
                t.ReadOnly = Properties.ReadOnly;
                t.TextAlign = a.TextOptions.HAlignment == HorzAlignment.Far ? HorizontalAlignment.Right :
                    a.TextOptions.HAlignment == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            }
        }
    }

    /// <summary>A text editor with buttons at its right, which raise ButtonPressed/ButtonClick (spin buttons raise Spin).</summary>
    public class ButtonEdit : TextEdit
    {
        readonly List<GlyphButton> buttonControls = new List<GlyphButton>();

        public ButtonEdit()
        {
            MaskBox.Dock = DockStyle.None;
            Properties.Buttons.Changed += (s, e) => BuildButtons();
            BuildButtons();
        }

        public override string EditorTypeName => "ButtonEdit";
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        protected virtual IEnumerable<EditorButton> ShownButtons => Properties.Buttons;

        void BuildButtons()
        {
            foreach (GlyphButton c in buttonControls) { Controls.Remove(c); c.Dispose(); }
            buttonControls.Clear();
            foreach (EditorButton b in ShownButtons.Where(b => b.Visible))
            {
                var btn = new GlyphButton { Text = b.DisplayText, NaturalWidth = (b.Width > 0 ? b.Width : 16) + 2, Enabled = b.Enabled };
                btn.Click += (s, e) => OnClickButton(new EditorButtonObjectInfoArgs(b));
                buttonControls.Add(btn);
                Controls.Add(btn);
            }
        }

        /// <summary>The buttons take their widths at the right edge and the text box the rest; where they would leave the
        /// text less than a third of the editor, they narrow alike.</summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int natural = buttonControls.Sum(c => c.NaturalWidth), room = Math.Min(natural, Width * 2 / 3), x = Width;
            for (int i = buttonControls.Count - 1; i >= 0; i--)
            {
                int w = buttonControls[i].NaturalWidth * room / natural;
                buttonControls[i].SetBounds(x -= w, 0, w, Height);
            }
            MaskBox.SetBounds(0, 0, x, MaskBox.Height);
        }

        /// <summary>A small push button that does not take the focus from the text.</summary>
        sealed class GlyphButton : Control
        {
            bool pressed;
            public int NaturalWidth;
            public GlyphButton() { SetStyle(ControlStyles.Selectable, false); SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true); }
            protected override void OnMouseDown(MouseEventArgs e) { pressed = true; Invalidate(); base.OnMouseDown(e); }
            protected override void OnMouseUp(MouseEventArgs e) { pressed = false; Invalidate(); base.OnMouseUp(e); }
            protected override void OnPaint(PaintEventArgs e)
            {
                ControlPaint.DrawButton(e.Graphics, ClientRectangle, pressed ? ButtonState.Pushed : ButtonState.Normal);
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
            }
        }

        protected virtual void OnClickButton(EditorButtonObjectInfoArgs buttonInfo)
        {
            var e = new ButtonPressedEventArgs(buttonInfo.Button);
            Properties.RaiseButtonPressed(this, e);
            ButtonPressed?.Invoke(this, e);
            Properties.RaiseButtonClick(this, e);
            ButtonClick?.Invoke(this, e);
            ButtonPredefines kind = buttonInfo.Button.Kind;
            if (kind == ButtonPredefines.SpinUp || kind == ButtonPredefines.SpinDown) OnSpin(new SpinEventArgs(kind == ButtonPredefines.SpinUp));
        }
    }

    public class PopupBaseEdit : ButtonEdit
    {
        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;
    }

    /// <summary>A combo box editor on a ComboBox. EditValue is the truth; SelectedIndex is its index in Properties.Items.</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        object value;
        bool syncing;

        public ComboBoxEdit()
        {
            Properties.Items.Changed += (s, e) => FillItems();
            Combo.SelectedIndexChanged += (s, e) =>
            {
                if (syncing || Combo.SelectedIndex < 0) return;
                var a = new CloseUpEventArgs(Combo.SelectedItem);
                Properties.RaiseCloseUp(this, a);
                SetValue(a.Value, !Equals(a.Value, Combo.SelectedItem));
            };
            Combo.DropDown += (s, e) =>
            {
                // Cancel set by a QueryPopUp handler is ignored, so the list still opens. In
                // DevExpress, setting Cancel in QueryPopUp keeps the popup closed.
                Properties.RaiseQueryPopUp(this, new CancelEventArgs());
                Properties.RaiseBeforePopup(this, e);
            };
            FillItems();
        }

        protected override Control CreateBox() => new EditCombo { IntegralHeight = false };
        ComboBox Combo => (ComboBox)MaskBox;

        /// <summary>Mono's ComboBox previews a key itself and then hands it to its inner text box, whose preview would
        /// take the same key up to a KeyPreview form a second time; keys are previewed once, as with DevExpress.</summary>
        sealed class EditCombo : ComboBox { protected override bool ProcessKeyPreview(ref Message m) => false; }

        public override string EditorTypeName => "ComboBoxEdit";
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        protected override IEnumerable<EditorButton> ShownButtons => Properties.Buttons.Where(b => b.Kind != ButtonPredefines.Combo);
        public event EventHandler SelectedIndexChanged;

        public override object EditValue { get => value; set => SetValue(value, true); }
        public int SelectedIndex
        {
            get => Properties.Items.IndexOf(value);
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null;
        }
        public object SelectedItem { get => SelectedIndex >= 0 ? value : null; set => EditValue = value; }

        void SetValue(object v, bool show)
        {
            if (Equals(v, value)) { if (show) ShowValue(); return; }
            int oldIndex = SelectedIndex;
            value = v;
            if (show) ShowValue();
            RaiseEditValueChanged();
            if (SelectedIndex != oldIndex) SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        void ShowValue()
        {
            syncing = true;
            try
            {
                int i = Properties.Items.IndexOf(value);
                if (Combo.SelectedIndex != i) Combo.SelectedIndex = i;
                if (i < 0 && Combo.DropDownStyle == ComboBoxStyle.DropDown) Combo.Text = Convert.ToString(value) ?? "";
            }
            finally { syncing = false; }
        }

        protected override void OnBoxTextChanged()
        {
            if (syncing || Combo.DropDownStyle != ComboBoxStyle.DropDown) return;
            if (Combo.SelectedIndex >= 0 && Convert.ToString(Combo.SelectedItem) == Text) return;
            SetValue(Text, false);
        }

        void FillItems()
        {
            syncing = true;
            try
            {
                Combo.BeginUpdate();
                Combo.Items.Clear();
                Combo.Items.AddRange(Properties.Items.ToArray());
                Combo.EndUpdate();
            }
            finally { syncing = false; }
            ShowValue();
        }

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (MaskBox == null) return;
            RepositoryItemComboBox p = Properties;
            ComboBoxStyle style = p.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            if (Combo.DropDownStyle != style) { Combo.DropDownStyle = style; ShowValue(); }
            if (p.DropDownRows > 0) Combo.MaxDropDownItems = p.DropDownRows;
            if (p.PopupFormWidth > 0) Combo.DropDownWidth = p.PopupFormWidth;
            Combo.Enabled = !p.ReadOnly && p.Enabled;
        }
    }

    /// <summary>A button editor that spins its value with its buttons, the Up/Down keys and the mouse wheel.</summary>
    public class BaseSpinEdit : ButtonEdit
    {
        static readonly EditorButton[] spinButtons = { new EditorButton(ButtonPredefines.SpinUp), new EditorButton(ButtonPredefines.SpinDown) };

        protected override IEnumerable<EditorButton> ShownButtons
        {
            get
            {
                var shown = Properties.Buttons.Where(b => b.Kind != ButtonPredefines.Combo).ToList();
                return shown.Count > 0 ? shown : spinButtons;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down) || Properties.ReadOnly) return;
            OnSpin(new SpinEventArgs(e.KeyCode == Keys.Up));
            e.Handled = true;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (e.Delta != 0 && Properties.AllowMouseWheel && !Properties.ReadOnly) OnSpin(new SpinEventArgs(e.Delta > 0));
        }
    }

    /// <summary>A numeric spin editor: EditValue is a decimal, stepped by Increment within MinValue..MaxValue.</summary>
    public class SpinEdit : BaseSpinEdit
    {
        public override string EditorTypeName => "SpinEdit";
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;
        public decimal Value { get => (decimal)EditValue; set => EditValue = value; }

        protected override object TextToValue(string text)
        {
            decimal d;
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out d) ? d : 0m;
        }
        protected override string ValueToText(object value) => value == null ? "" : Convert.ToDecimal(value, CultureInfo.CurrentCulture).ToString("G29", CultureInfo.CurrentCulture);

        protected override void OnSpin(SpinEventArgs e)
        {
            base.OnSpin(e);
            if (e.Handled) return;
            RepositoryItemSpinEdit p = Properties;
            decimal v = Value + (e.IsSpinUp ? p.Increment : -p.Increment);
            if (p.MaxValue > p.MinValue) v = Math.Max(p.MinValue, Math.Min(p.MaxValue, v));
            Value = v;
            e.Handled = true;
        }
    }

    /// <summary>A time editor: EditValue is a DateTime shown as H:mm:ss, spun by minutes.</summary>
    public class TimeEdit : BaseSpinEdit
    {
        static readonly string[] formats = { "H:mm:ss", "H:mm", "HH:mm:ss", "HH:mm" };
        DateTime date = DateTime.MinValue.Date;

        public override string EditorTypeName => "TimeEdit";
        public new RepositoryItemTimeEdit Properties => (RepositoryItemTimeEdit)base.Properties;
        public DateTime Time { get => (DateTime)EditValue; set => EditValue = value; }

        protected override object TextToValue(string text)
        {
            DateTime t;
            return DateTime.TryParseExact(text.Trim(), formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out t) ? date + t.TimeOfDay : date;
        }

        protected override string ValueToText(object value)
        {
            if (value is string s) value = TextToValue(s);
            if (value is TimeSpan ts) value = date + ts;
            if (!(value is DateTime dt)) return "";
            date = dt.Date;
            return dt.ToString("H:mm:ss", CultureInfo.InvariantCulture);
        }

        protected override void OnSpin(SpinEventArgs e)
        {
            base.OnSpin(e);
            if (e.Handled) return;
            // Spinning here always moves the time by one minute. The DevExpress TimeEdit spins the
            // hour, minute or second part under the caret.
            Time = Time.AddMinutes(e.IsSpinUp ? 1 : -1);
            e.Handled = true;
        }
    }

    public class BaseCheckEdit : BaseEdit { }

    /// <summary>A check box editor on a CheckBox; the caption is Properties.Caption.</summary>
    public class CheckEdit : BaseCheckEdit
    {
        readonly CheckBox box = new CheckBox { Dock = DockStyle.Fill };

        public CheckEdit()
        {
            Controls.Add(box);
            Forward(box);
            box.CheckedChanged += (s, e) => { CheckedChanged?.Invoke(this, e); RaiseEditValueChanged(); };
            Size = new Size(75, 20);
            OnPropertiesChanged();
        }

        public override string EditorTypeName => "CheckEdit";
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
        public bool Checked { get => box.Checked; set => box.Checked = value; }
        /// <summary>
        /// Only a bool true checks the box; any other value, null included, unchecks it.
        /// QueryCheckStateByValue and QueryValueByCheckState are never raised. DevExpress CheckEdit
        /// raises them and maps values through ValueChecked, ValueUnchecked and ValueGrayed.
        /// </summary>
        public override object EditValue { get => Checked; set => Checked = value is bool b && b; }
        public event EventHandler CheckedChanged;
        public override string Text { get => (base.Properties as RepositoryItemCheckEdit)?.Caption ?? ""; set => Properties.Caption = value; }
        public new bool Focus() => box.Focus();

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (box == null) return;
            RepositoryItemCheckEdit p = Properties;
            box.Text = p.Caption;
            box.AutoCheck = !p.ReadOnly;
            box.CheckAlign = p.GlyphAlignment == HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            box.TextAlign = p.GlyphAlignment == HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
        }
    }

    /// <summary>A radio group on RadioButtons built from Properties.Items; EditValue is the selected item's value.</summary>
    public class RadioGroup : BaseEdit
    {
        readonly List<RadioButton> buttons = new List<RadioButton>();
        int selectedIndex = -1;

        public RadioGroup()
        {
            Properties.Items.Changed += (s, e) => BuildItems();
            Size = new Size(100, 96);
        }

        public override string EditorTypeName => "RadioGroup";
        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;
        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                if (value == selectedIndex) return;
                selectedIndex = value;
                for (int i = 0; i < buttons.Count; i++) buttons[i].Checked = i == value;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                RaiseEditValueChanged();
            }
        }

        public override object EditValue
        {
            get => selectedIndex >= 0 && selectedIndex < Properties.Items.Count ? Properties.Items[selectedIndex].Value : null;
            set => SelectedIndex = Properties.Items.ToList().FindIndex(i => Equals(i.Value, value));
        }

        void BuildItems()
        {
            foreach (RadioButton b in buttons) { Controls.Remove(b); b.Dispose(); }
            buttons.Clear();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                int index = i;
                RadioGroupItem item = Properties.Items[i];
                var rb = new RadioButton { Text = item.Description, AutoCheck = false, Enabled = item.Enabled, Checked = i == selectedIndex };
                rb.Click += (s, e) => { if (!Properties.ReadOnly) SelectedIndex = index; OnClick(e); };
                Controls.Add(rb);
                buttons.Add(rb);
            }
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int n = buttons.Count;
            if (n == 0) return;
            int cols = Properties.Columns > 0 ? Properties.Columns :
                Properties.ItemsLayout == RadioGroupItemsLayout.Flow || ClientSize.Width >= ClientSize.Height * 2 ? n : 1;
            int rows = (n + cols - 1) / cols, w = ClientSize.Width / cols, h = ClientSize.Height / rows;
            for (int i = 0; i < n; i++) buttons[i].Bounds = new Rectangle(i % cols * w, i / cols * h, w, h);
        }
    }

    /// <summary>A picture editor on a PictureBox; EditValue is the image (or its bytes).</summary>
    public class PictureEdit : BaseEdit
    {
        readonly PictureBox box = new PictureBox { Dock = DockStyle.Fill };

        public PictureEdit()
        {
            Controls.Add(box);
            Forward(box);
            OnPropertiesChanged();
        }

        public override string EditorTypeName => "PictureEdit";
        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;
        public Image Image { get => box.Image; set { box.Image = value; RaiseEditValueChanged(); } }
        public override object EditValue
        {
            get => box.Image;
            set => Image = value is byte[] bytes ? Image.FromStream(new MemoryStream(bytes)) : value as Image;
        }

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (box == null) return;
            box.SizeMode = Properties.SizeMode == PictureSizeMode.Zoom ? PictureBoxSizeMode.Zoom :
                Properties.SizeMode == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Normal;
            if (!Properties.Appearance.BackColor.IsEmpty) box.BackColor = Properties.Appearance.BackColor;
        }
    }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum RadioGroupItemsLayout { Default, Columns, Flow }

    /// <summary>A label drawn with its Appearance; it sizes itself to its text as AutoSizeMode says.</summary>
    public class LabelControl : BaseStyleControl
    {
        LabelAutoSizeMode autoSizeMode;

        public LabelControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
        }

        public LabelAutoSizeMode AutoSizeMode { get => autoSizeMode; set { autoSizeMode = value; FitText(); } }
        protected virtual string DisplayText => Text;

        TextFormatFlags Flags
        {
            get
            {
                TextFormatFlags f = Appearance.TextOptions.WordWrap == WordWrap.Wrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine;
                HorzAlignment h = Appearance.TextOptions.HAlignment;
                return f | (h == HorzAlignment.Far ? TextFormatFlags.Right : h == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
            }
        }

        void FitText()
        {
            if (autoSizeMode == LabelAutoSizeMode.None || !IsHandleCreated && Parent == null) return;
            if (autoSizeMode == LabelAutoSizeMode.Vertical)
                Height = TextRenderer.MeasureText(DisplayText, Font, new Size(Width, int.MaxValue), Flags).Height;
            else
                Size = TextRenderer.MeasureText(DisplayText, Font, Size.Empty, Flags);
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitText(); Invalidate(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); FitText(); Invalidate(); }
        protected override void OnParentChanged(EventArgs e) { base.OnParentChanged(e); FitText(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, DisplayText, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, Flags);
        }
    }

    /// <summary>A label whose text "&lt;href=link&gt;caption&lt;/href&gt;" shows the caption and raises HyperlinkClick with the link.</summary>
    public class HyperlinkLabelControl : LabelControl
    {
        static readonly Regex href = new Regex("<href=([^>]*)>(.*?)</href>");
        public HyperlinkLabelControl() { Cursor = Cursors.Hand; ForeColor = Color.Blue; }
        protected override string DisplayText => href.Replace(Text, "$2");
        public event HyperlinkClickEventHandler HyperlinkClick;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Match m = href.Match(Text);
            HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs { Link = m.Success ? m.Groups[1].Value : Text });
        }
    }
    public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);

    public class SimpleButtonImageOptions
    {
        internal Action changed;
        Image image;
        public Image Image { get => image; set { image = value; changed?.Invoke(); } }
    }

    /// <summary>A push button on a Button; usable as a form's accept or cancel button.</summary>
    public class BaseButton : BaseStyleControl, IButtonControl
    {
        protected readonly Button button = new Button { Dock = DockStyle.Fill, UseVisualStyleBackColor = true };

        public BaseButton()
        {
            Controls.Add(button);
            button.Click += (s, e) => OnClick(e);
            // Mono's Button leaves out a line of text taller than its text area (a Japanese font in a 23-pixel button), so the
            // text of a button without an image is drawn here
            button.Paint += (s, e) =>
            {
                if (button.Image != null) return;
                ContentAlignment a = button.TextAlign;
                TextFormatFlags align = a == ContentAlignment.MiddleLeft ? TextFormatFlags.Left : a == ContentAlignment.MiddleRight ? TextFormatFlags.Right : TextFormatFlags.HorizontalCenter;
                TextRenderer.DrawText(e.Graphics, Text, button.Font, button.ClientRectangle, button.Enabled ? button.ForeColor : SystemColors.GrayText, align | TextFormatFlags.VerticalCenter);
            };
            button.MouseDown += (s, e) => OnMouseDown(e);
            button.MouseUp += (s, e) => OnMouseUp(e);
            button.GotFocus += (s, e) => OnGotFocus(e);
            SetStyle(ControlStyles.Selectable, false);
            Size = new Size(75, 23);
        }

        public DialogResult DialogResult { get; set; }
        public void NotifyDefault(bool value) { }
        public void PerformClick() { OnClick(EventArgs.Empty); }
        public new bool Focus() => button.Focus();
        public new bool TabStop { get => button.TabStop; set => button.TabStop = value; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (DialogResult != DialogResult.None && FindForm() is Form f) f.DialogResult = DialogResult;
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); ShowText(); }
        protected void ShowText() { button.Text = button.Image != null ? Text : ""; button.Invalidate(); }

        protected override void ApplyAppearance()
        {
            base.ApplyAppearance();
            if (!Appearance.BackColor.IsEmpty) button.BackColor = Appearance.BackColor;
            button.TextAlign = Appearance.Alignment(ContentAlignment.MiddleCenter);
        }
    }

    public class SimpleButton : BaseButton
    {
        public SimpleButton()
        {
            ImageOptions.changed = () => { button.Image = ImageOptions.Image; button.TextImageRelation = TextImageRelation.ImageBeforeText; ShowText(); };
        }
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
    }

    /// <summary>A button that toggles Checked on each click.</summary>
    public class CheckButton : SimpleButton
    {
        bool isChecked;
        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                button.BackColor = value ? SystemColors.ControlDark : SystemColors.Control;
                button.UseVisualStyleBackColor = !value;
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public event EventHandler CheckedChanged;
        protected override void OnClick(EventArgs e) { Checked = !Checked; base.OnClick(e); }
    }

    /// <summary>A button whose right edge opens its DropDownControl (a popup menu).</summary>
    public class DropDownButton : SimpleButton
    {
        bool arrowHit;
        public object DropDownControl { get; set; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            arrowHit = e.Button == MouseButtons.Left && e.X >= Width - 16 && DropDownControl is XtraBars.PopupMenuBase;
            if (arrowHit) ((XtraBars.PopupMenuBase)DropDownControl).ShowPopup(PointToScreen(new Point(0, Height)));
            base.OnMouseDown(e);
        }
        protected override void OnClick(EventArgs e) { if (!arrowHit) base.OnClick(e); arrowHit = false; }
    }

    /// <summary>A plain panel with a border.</summary>
    public class PanelControl : BaseStyleControl
    {
        public PanelControl() { SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true); }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }

    /// <summary>A panel with a caption bar at its top.</summary>
    public class GroupControl : PanelControl
    {
        public GroupControl() { Padding = new Padding(2, 22, 2, 2); }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var header = new Rectangle(0, 0, Width, 20);
            e.Graphics.FillRectangle(SystemBrushes.ControlLight, header);
            TextRenderer.DrawText(e.Graphics, Text, Font, header, ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>A horizontal line.</summary>
    public class SeparatorControl : BaseStyleControl
    {
        public SeparatorControl() { SetStyle(ControlStyles.ResizeRedraw, true); }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height / 2, Width, Height / 2);
        }
    }

    public class BaseListBoxControl : BaseStyleControl
    {
        protected readonly ListBox box = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        public BaseListBoxControl()
        {
            Controls.Add(box);
            box.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, e);
        }
        public int SelectedIndex { get => box.SelectedIndex; set => box.SelectedIndex = value; }
        public event EventHandler SelectedIndexChanged;
    }

    /// <summary>A list box on a ListBox.</summary>
    public class ListBoxControl : BaseListBoxControl
    {
        public ListBox.ObjectCollection Items => box.Items;
    }

    public class ControlNavigator : Control { }

    public class FormIconOptions
    {
        internal Form owner;
        Image image;
        public Icon Icon { get => owner.Icon; set => owner.Icon = value; }
        public Image Image { get => image; set { image = value; if (value is Bitmap b) owner.Icon = Icon.FromHandle(b.GetHicon()); } }
    }

    /// <summary>A Form with an Appearance and icon options.</summary>
    public class XtraForm : Form
    {
        public XtraForm()
        {
            IconOptions = new FormIconOptions { owner = this };
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormIconOptions IconOptions { get; }
    }

    /// <summary>A UserControl with an Appearance.</summary>
    public class XtraUserControl : UserControl
    {
        public XtraUserControl() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public enum FormatConditionDataUpdateTrigger { ValueChanged, Positive, Negative }
    public class FormatConditionRuleBase { }
    public class FormatConditionRuleDataUpdate : FormatConditionRuleBase
    {
        public DefaultBoolean AllowAnimation { get; set; }
        public AppearanceObjectEx Appearance { get; } = new AppearanceObjectEx();
        public int HighlightTime { get; set; }
        public FormatConditionDataUpdateTrigger Trigger { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Glyph, Close, Right, Left, Up, Down, OK, Plus, Minus, Redo, Undo, Delete, Search, Clear, Separator, Combo, SpinUp, SpinDown, SpinLeft, SpinRight }
    public enum CameraMenuItemVisibility { Auto, Always, Never }
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }
    public enum SpinStyles { Vertical, Horizontal }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButtonImageOptions { }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions imageOptions,
            KeyShortcut shortcut, AppearanceObject appearance, AppearanceObject appearanceHovered, AppearanceObject appearancePressed,
            AppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip, ToolTipAnchor toolTipAnchor)
        {
            Kind = kind; Caption = caption; Width = width; Enabled = enabled; Visible = visible; Shortcut = shortcut;
            if (appearance != null) Appearance = appearance;
            ToolTip = toolTip; Tag = tag;
        }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public KeyShortcut Shortcut { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string ToolTip { get; set; }
        public object Tag { get; set; }

        internal string DisplayText
        {
            get
            {
                if (!string.IsNullOrEmpty(Caption)) return Caption;
                switch (Kind)
                {
                    case ButtonPredefines.Combo: case ButtonPredefines.SpinDown: case ButtonPredefines.Down: return "▼";
                    case ButtonPredefines.SpinUp: case ButtonPredefines.Up: return "▲";
                    case ButtonPredefines.Close: case ButtonPredefines.Delete: case ButtonPredefines.Clear: return "×";
                    case ButtonPredefines.Glyph: return "";
                    default: return "…";
                }
            }
        }
    }

    public class EditorButtonCollection : NotifyList<EditorButton> { }
    public class ComboBoxItemCollection : NotifyList<object> { }

    public class RadioGroupItem
    {
        internal RadioGroupItemCollection owner;
        bool enabled = true;
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get => enabled; set { enabled = value; owner?.OnChanged(); } }
    }

    public class RadioGroupItemCollection : NotifyList<RadioGroupItem>
    {
        protected override void InsertItem(int index, RadioGroupItem item) { item.owner = this; base.InsertItem(index, item); }
        public new void AddRange(IEnumerable<RadioGroupItem> items) { foreach (var i in items) i.owner = this; base.AddRange(items); }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class SpinEventArgs : HandledEventArgs
    {
        public SpinEventArgs(bool isSpinUp) { IsSpinUp = isSpinUp; }
        public bool IsSpinUp { get; }
    }
    public delegate void SpinEventHandler(object sender, SpinEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value) { Value = value; }
        public object Value { get; set; }
    }
    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    public class QueryProcessKeyEventArgs : EventArgs
    {
        public QueryProcessKeyEventArgs(Keys keyData) { KeyData = keyData; }
        public Keys KeyData { get; }
        public bool IsNeededKey { get; set; }
    }
    public delegate void QueryProcessKeyEventHandler(object sender, QueryProcessKeyEventArgs e);

    public class QueryCheckStateByValueEventArgs : EventArgs
    {
        public object Value { get; set; }
        public CheckState CheckState { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void QueryCheckStateByValueEventHandler(object sender, QueryCheckStateByValueEventArgs e);

    public class QueryValueByCheckStateEventArgs : EventArgs
    {
        public CheckState CheckState { get; set; }
        public object Value { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void QueryValueByCheckStateEventHandler(object sender, QueryValueByCheckStateEventArgs e);
}

namespace DevExpress.XtraEditors.Drawing
{
    public class BaseEditPainter { }
    public class ButtonEditPainter : BaseEditPainter { }

    public class EditorButtonObjectInfoArgs
    {
        public EditorButtonObjectInfoArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    public class BaseEditViewInfo { }
    public class ButtonEditViewInfo : BaseEditViewInfo { }
    public class BaseSpinEditViewInfo : ButtonEditViewInfo { }
}

namespace DevExpress.XtraEditors.Registrator
{
    public class EditorClassInfo
    {
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, BaseEditPainter painter, bool designTimeVisible, Image image, Type accessibleType)
        {
            // Only the name, editor type and properties type are kept. The view info type,
            // painter, design-time flag, image and accessible type are dropped, whereas DevExpress
            // keeps them for the registered editor.
            Name = name; EditorType = editorType; PropertiesType = propertiesType;
        }
        public string Name { get; }
        public Type EditorType { get; }
        public Type PropertiesType { get; }
    }

    public class EditorClassInfoCollection : List<EditorClassInfo> { }

    /// <summary>The editor registry: editor name to repository item type; BaseEdit creates its Properties from it.</summary>
    public class EditorRegistrationInfo
    {
        public static EditorRegistrationInfo Default { get; } = new EditorRegistrationInfo();
        public EditorClassInfoCollection Editors { get; } = new EditorClassInfoCollection();

        EditorRegistrationInfo()
        {
            Add("BaseEdit", typeof(BaseEdit), typeof(RepositoryItem));
            Add("TextEdit", typeof(TextEdit), typeof(RepositoryItemTextEdit));
            Add("MemoEdit", typeof(TextEdit), typeof(RepositoryItemMemoEdit));
            Add("ButtonEdit", typeof(ButtonEdit), typeof(RepositoryItemButtonEdit));
            Add("ComboBoxEdit", typeof(ComboBoxEdit), typeof(RepositoryItemComboBox));
            Add("SpinEdit", typeof(SpinEdit), typeof(RepositoryItemSpinEdit));
            Add("TimeEdit", typeof(TimeEdit), typeof(RepositoryItemTimeEdit));
            Add("CheckEdit", typeof(CheckEdit), typeof(RepositoryItemCheckEdit));
            Add("RadioGroup", typeof(RadioGroup), typeof(RepositoryItemRadioGroup));
            Add("PictureEdit", typeof(PictureEdit), typeof(RepositoryItemPictureEdit));
        }

        void Add(string name, Type editor, Type item) { Editors.Add(new EditorClassInfo(name, editor, item, null, null, false, null, null)); }

        internal RepositoryItem CreateRepositoryItem(string name)
        {
            EditorClassInfo info = Editors.LastOrDefault(i => i.Name == name);
            if (info == null) throw new InvalidOperationException("Editor not registered: " + name);
            return (RepositoryItem)Activator.CreateInstance(info.PropertiesType);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class UserRepositoryItemAttribute : Attribute
    {
        public UserRepositoryItemAttribute(string registerMethodName) { RegisterMethodName = registerMethodName; }
        public string RegisterMethodName { get; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class MaskProperties
    {
        public string EditMask { get; set; } = "";
        public MaskType MaskType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }

    public class TextEditAdvancedModeOptions
    {
        public DefaultBoolean AllowCaretAnimation { get; set; }
    }

    /// <summary>The settings of an editor (shared by a standalone editor and by grid columns).</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        internal BaseEdit OwnerEdit;
        bool readOnly, enabled = true;

        public RepositoryItem() { Appearance.Changed += (s, e) => OnPropertiesChanged(); }
        public virtual string EditorTypeName => "BaseEdit";
        public string Name { get; set; }
        public bool AllowFocused { get; set; } = true;
        public bool AutoHeight { get; set; } = true;
        public bool AllowMouseWheel { get; set; } = true;
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnPropertiesChanged(); } }
        public bool Enabled { get => enabled; set { enabled = value; OnPropertiesChanged(); } }
        public Padding Padding { get; set; }
        /// <summary>
        /// NullText is stored but not shown: a null EditValue gives empty text in these editors,
        /// where DevExpress displays NullText.
        /// </summary>
        public string NullText { get; set; } = "";
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public virtual void Assign(RepositoryItem item)
        {
            item.Appearance.AssignTo(Appearance);
            AutoHeight = item.AutoHeight;
            AllowFocused = item.AllowFocused;
            AllowMouseWheel = item.AllowMouseWheel;
            readOnly = item.ReadOnly;
            enabled = item.Enabled;
            NullText = item.NullText;
            DisplayFormat.FormatString = item.DisplayFormat.FormatString;
            DisplayFormat.FormatType = item.DisplayFormat.FormatType;
            Click = item.Click;
            OnPropertiesChanged();
        }

        public void BeginInit() { }
        public void EndInit() { OnPropertiesChanged(); }
        public void BeginUpdate() { }
        public void EndUpdate() { OnPropertiesChanged(); }
        internal void OnPropertiesChanged() { OwnerEdit?.OnPropertiesChanged(); }

        public event QueryProcessKeyEventHandler QueryProcessKey;
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event EventHandler Enter;
        public event EventHandler Click;
        public event CancelEventHandler Validating;

        internal void RaiseEditValueChanged(object sender) { EditValueChanged?.Invoke(sender, EventArgs.Empty); }
        internal void RaiseEditValueChanging(object sender, ChangingEventArgs e) { EditValueChanging?.Invoke(sender, e); }
        internal void RaiseEnter(object sender, EventArgs e) { Enter?.Invoke(sender, e); }
        internal void RaiseClick(object sender, EventArgs e) { Click?.Invoke(sender, e); }
        internal void RaiseValidating(object sender, CancelEventArgs e) { Validating?.Invoke(sender, e); }
        internal bool IsNeededKey(object sender, Keys keys)
        {
            var e = new QueryProcessKeyEventArgs(keys);
            QueryProcessKey?.Invoke(sender, e);
            return e.IsNeededKey;
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public override string EditorTypeName => "TextEdit";
        public MaskProperties Mask { get; } = new MaskProperties();
        public MaskSettings MaskSettings { get; } = new MaskSettings();
        public bool UseMaskAsDisplayFormat { get; set; }
        public TextEditAdvancedModeOptions AdvancedModeOptions { get; } = new TextEditAdvancedModeOptions();
        public event SpinEventHandler Spin;
        internal void RaiseSpin(object sender, SpinEventArgs e) { Spin?.Invoke(sender, e); }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public override string EditorTypeName => "MemoEdit";
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;
        public override string EditorTypeName => "ButtonEdit";
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; OnPropertiesChanged(); } }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { ButtonClick?.Invoke(sender, e); }
        internal void RaiseButtonPressed(object sender, ButtonPressedEventArgs e) { ButtonPressed?.Invoke(sender, e); }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        int popupFormWidth;
        public int PopupFormWidth { get => popupFormWidth; set { popupFormWidth = value; OnPropertiesChanged(); } }
        public event EventHandler BeforePopup;
        public event CloseUpEventHandler CloseUp;
        public event CancelEventHandler QueryPopUp;
        internal void RaiseBeforePopup(object sender, EventArgs e) { BeforePopup?.Invoke(sender, e); }
        internal void RaiseCloseUp(object sender, CloseUpEventArgs e) { CloseUp?.Invoke(sender, e); }
        internal void RaiseQueryPopUp(object sender, CancelEventArgs e) { QueryPopUp?.Invoke(sender, e); }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        int dropDownRows = 7;
        public override string EditorTypeName => "ComboBoxEdit";
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        /// <summary>
        /// AutoComplete and ImmediatePopup are stored, but ComboBoxEdit here never reads them. In
        /// DevExpress they complete typed text from Items and open the list as soon as typing
        /// starts.
        /// </summary>
        public bool AutoComplete { get; set; } = true;
        public bool ImmediatePopup { get; set; }
        public int DropDownRows { get => dropDownRows; set { dropDownRows = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemBaseSpinEdit : RepositoryItemButtonEdit
    {
        public SpinStyles SpinStyle { get; set; }
    }

    public class RepositoryItemSpinEdit : RepositoryItemBaseSpinEdit
    {
        public override string EditorTypeName => "SpinEdit";
        public decimal Increment { get; set; } = 1m;
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
    }

    public class RepositoryItemTimeEdit : RepositoryItemBaseSpinEdit
    {
        public override string EditorTypeName => "TimeEdit";
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";
        HorzAlignment glyphAlignment;
        public override string EditorTypeName => "CheckEdit";
        public string Caption { get => caption; set { caption = value ?? ""; OnPropertiesChanged(); } }
        public HorzAlignment GlyphAlignment { get => glyphAlignment; set { glyphAlignment = value; OnPropertiesChanged(); } }
        public event QueryCheckStateByValueEventHandler QueryCheckStateByValue;
        public event QueryValueByCheckStateEventHandler QueryValueByCheckState;
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public override string EditorTypeName => "RadioGroup";
        public int Columns { get; set; }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public RadioGroupItemsLayout ItemsLayout { get; set; }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode sizeMode;
        public override string EditorTypeName => "PictureEdit";
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public PictureSizeMode SizeMode { get => sizeMode; set { sizeMode = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemCollection : List<RepositoryItem> { }
}
