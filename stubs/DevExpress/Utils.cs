// Stand-in for the DevExpress WinForms utility types the tpp2 UI uses (DevExpress.Utils, .Data, .LookAndFeel,
// .Skins, .Accessibility, .XtraSplashScreen, .XtraTab, .XtraLayout): appearances, formats, masks, tooltips,
// image lists, look-and-feel, skins, splash screen, workspaces and the layout control, kept as plain values over
// Windows Forms (a workspace keeps the form's bounds and its dock panels' places). No rendering finesse, no skins, no design-time support.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace DevExpress.Accessibility
{
    public class BaseSpinEditAccessible { }
    public class ButtonEditAccessible { }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public class SelectionChangedEventArgs : EventArgs { }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class VirtualServerModeSource : Component, ISupportInitialize
    {
        public VirtualServerModeSource(IContainer container) { container?.Add(this); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.Data.Helpers
{
    public class FindSearchParser { }
}

namespace DevExpress.Data.Mask
{
    /// <summary>Mask settings as key/value pairs; a numeric mask makes text editors accept only number input.</summary>
    public class MaskSettings
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public void Set(string key, object value) { values[key] = value; }
        public object Get(string key) { object v; return values.TryGetValue(key, out v) ? v : null; }
        public T Configure<T>() where T : Numeric, new()
        {
            Set("MaskManagerType", typeof(NumericMaskManager));
            return new T { owner = this };
        }
        internal bool IsNumeric => Equals(Get("MaskManagerType"), typeof(NumericMaskManager));

        public class Numeric
        {
            internal MaskSettings owner;
            public string MaskExpression { get => owner.Get("mask") as string; set => owner.Set("mask", value); }
            public NumericMaskManager.ValueAfterDelete ValueAfterDelete
            {
                get => owner.Get("valueAfterDelete") is NumericMaskManager.ValueAfterDelete v ? v : NumericMaskManager.ValueAfterDelete.ZeroThenNull;
                set => owner.Set("valueAfterDelete", value);
            }
            public bool HideInsignificantZeros { get => Equals(owner.Get("hideInsignificantZeros"), true); set => owner.Set("hideInsignificantZeros", value); }
            public bool AutoHideDecimalSeparator { get => Equals(owner.Get("autoHideDecimalSeparator"), true); set => owner.Set("autoHideDecimalSeparator", value); }
        }
    }

    public class NumericMaskManager
    {
        public enum ValueAfterDelete { ZeroThenNull, Null, MinValue, InvalidValue, FormatEmptyValue, ValueUnchanged, Set1 }
    }

    public class SimpleMaskManager { }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; private set; } = "";
        public string ActiveSvgPaletteName { get; private set; } = "";
        /// <summary>
        /// The names are only stored here. Nothing is repainted, whereas DevExpress applies the
        /// chosen skin and palette to controls that use the default look and feel.
        /// </summary>
        public void SetSkinStyle(string skinName) { SkinName = skinName ?? ""; }
        public void SetSkinStyle(string skinName, string paletteName) { SetSkinStyle(skinName); ActiveSvgPaletteName = paletteName ?? ""; }
    }
}

namespace DevExpress.Skins
{
    public static class CommonSkins
    {
        static readonly Skin skin = new Skin();
        /// <summary>
        /// The argument is ignored: every caller gets the same shared Skin. DevExpress returns the
        /// skin of the given look and feel's active skin.
        /// </summary>
        public static Skin GetSkin(object lookAndFeel) => skin;
    }

    public class Skin
    {
        public SkinColors Colors { get; } = new SkinColors();
    }

    /// <summary>Named skin colours, mapped onto the system colours.</summary>
    public class SkinColors
    {
        /// <summary>
        /// "ReadOnly" gives SystemColors.Control. Any other name goes through Color.FromName, so a
        /// name that is not a known colour gives a colour whose ARGB is zero. DevExpress reads
        /// these colours from the active skin instead.
        /// </summary>
        public Color this[string name] => name == "ReadOnly" ? SystemColors.Control : Color.FromName(name);
    }
}

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }
    public enum ToolTipAnchor { Default, BottomRight, Cursor, Object }

    public class AppearanceOptions
    {
        internal AppearanceObject owner;
        bool useBackColor, useBorderColor, useFont, useForeColor, useTextOptions;
        public bool UseBackColor { get => useBackColor; set { useBackColor = value; owner?.OnChanged(); } }
        public bool UseBorderColor { get => useBorderColor; set { useBorderColor = value; owner?.OnChanged(); } }
        public bool UseFont { get => useFont; set { useFont = value; owner?.OnChanged(); } }
        public bool UseForeColor { get => useForeColor; set { useForeColor = value; owner?.OnChanged(); } }
        public bool UseTextOptions { get => useTextOptions; set { useTextOptions = value; owner?.OnChanged(); } }
    }

    public class TextOptions
    {
        internal AppearanceObject owner;
        HorzAlignment hAlignment;
        WordWrap wordWrap;
        public HorzAlignment HAlignment { get => hAlignment; set { hAlignment = value; owner?.OnChanged(); } }
        public WordWrap WordWrap { get => wordWrap; set { wordWrap = value; owner?.OnChanged(); } }
    }

    /// <summary>Colours, font and text options of an element; owners apply them to their Windows Forms control.</summary>
    public class AppearanceObject : IDisposable
    {
        Color backColor, backColor2, borderColor, foreColor;
        Font font;
        internal event EventHandler Changed;

        public AppearanceObject()
        {
            Options = new AppearanceOptions { owner = this };
            TextOptions = new TextOptions { owner = this };
        }
        public Color BackColor { get => backColor; set { backColor = value; OnChanged(); } }
        public Color BackColor2 { get => backColor2; set { backColor2 = value; OnChanged(); } }
        public Color BorderColor { get => borderColor; set { borderColor = value; OnChanged(); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; OnChanged(); } }
        public Font Font { get => font ?? Control.DefaultFont; set { font = value; OnChanged(); } }
        public AppearanceOptions Options { get; }
        public TextOptions TextOptions { get; }
        internal bool HasFont => font != null;
        internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        /// <summary>Copies the colours and font that are set onto the control.</summary>
        internal void ApplyTo(Control c)
        {
            if (!backColor.IsEmpty) c.BackColor = backColor;
            if (!foreColor.IsEmpty) c.ForeColor = foreColor;
            if (font != null) c.Font = font;
        }

        internal void AssignTo(AppearanceObject a)
        {
            a.backColor = backColor; a.backColor2 = backColor2; a.borderColor = borderColor; a.foreColor = foreColor; a.font = font;
        }

        /// <summary>Takes over the colours and font that the other appearance sets.</summary>
        internal void MergeFrom(AppearanceObject a)
        {
            if (!a.backColor.IsEmpty) backColor = a.backColor;
            if (!a.foreColor.IsEmpty) foreColor = a.foreColor;
            if (a.font != null) font = a.font;
        }

        internal ContentAlignment Alignment(ContentAlignment def) =>
            TextOptions.HAlignment == HorzAlignment.Near ? ContentAlignment.MiddleLeft :
            TextOptions.HAlignment == HorzAlignment.Far ? ContentAlignment.MiddleRight :
            TextOptions.HAlignment == HorzAlignment.Center ? ContentAlignment.MiddleCenter : def;

        public void Dispose() { }
    }

    public class AppearanceObjectEx : AppearanceObject { }
    public class SerializableAppearanceObject : AppearanceObject { }

    /// <summary>Display format of a value: a .NET format string applied as the format type says.</summary>
    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }

        public string Format(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString) && value is IFormattable f)
            {
                try { return FormatString.Contains("{0") ? string.Format(FormatString, value) : f.ToString(FormatString, null); } catch (FormatException) { }
            }
            return value.ToString();
        }
    }

    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta) : base(button, clicks, x, y, delta) { }
        public bool Handled { get; set; }
        public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e) =>
            e as DXMouseEventArgs ?? new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
    }

    public class HyperlinkClickEventArgs : EventArgs
    {
        public string Link { get; set; }
    }

    /// <summary>The images of a collection as a form's resources keep them (read from bytes, kept as nothing here).</summary>
    [TypeConverter(typeof(ImageCollectionStreamer.BytesConverter))]
    public class ImageCollectionStreamer
    {
        class BytesConverter : TypeConverter
        {
            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) { return sourceType == typeof(byte[]) || base.CanConvertFrom(context, sourceType); }
            /// <summary>
            /// The resource bytes are dropped and an empty streamer is returned, so no images are
            /// loaded from the form's resources. DevExpress rebuilds the stored images from that
            /// stream.
            /// </summary>
            public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value) { return value is byte[] ? new ImageCollectionStreamer() : base.ConvertFrom(context, culture, value); }
        }
    }

    /// <summary>A list of images whose key names can be set by index (names of missing images are kept aside).</summary>
    public class Images : List<Image>
    {
        readonly Dictionary<int, string> keys = new Dictionary<int, string>();
        /// <summary>
        /// The name goes into a dictionary that no member reads, so images cannot be looked up by
        /// it as they can in DevExpress.
        /// </summary>
        public void SetKeyName(int index, string name) { keys[index] = name; }
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection(IContainer container) { container?.Add(this); }
        public Size ImageSize { get; set; } = new Size(16, 16);
        public ImageCollectionStreamer ImageStream { get; set; }
        public Images Images { get; } = new Images();
        public Color TransparentColor { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    public class BaseToolTipItem { }
    public class ToolTipItem : BaseToolTipItem
    {
        public string Text { get; set; }
    }
    public class ToolTipTitleItem : ToolTipItem { }
    public class ToolTipSeparatorItem : BaseToolTipItem { }

    public class ToolTipItemCollection : List<BaseToolTipItem>
    {
        public new int Add(BaseToolTipItem item) { base.Add(item); return Count - 1; }
    }

    public class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();
        public override string ToString() => string.Join(Environment.NewLine, Items.OfType<ToolTipItem>().Select(i => i.Text));
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
        public object Object { get; }
        public string Text { get; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point position) { SelectedControl = control; ControlMousePosition = position; }
        public Control SelectedControl { get; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }
    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>Tooltips over a Windows Forms ToolTip; controls that use it ask GetActiveObjectInfo on mouse moves.</summary>
    public class ToolTipController : Component
    {
        readonly ToolTip tip = new ToolTip();
        public ToolTipController(IContainer container) { container?.Add(this); }
        public int InitialDelay { get => tip.InitialDelay; set => tip.InitialDelay = value; }
        public void SetToolTip(Control control, string text) { if (tip.GetToolTip(control) != (text ?? "")) tip.SetToolTip(control, text); }   // Mono asks the X server for the pointer on every set
        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        /// <summary>
        /// Only the text of a standard Windows Forms ToolTip is changed. DevExpress draws its own
        /// tooltip windows with titles, separators and anchoring. A handler that leaves Info null
        /// clears the tip.
        /// </summary>
        internal void ShowFor(Control control, Point position)
        {
            var e = new ToolTipControllerGetActiveObjectInfoEventArgs(control, position);
            GetActiveObjectInfo?.Invoke(this, e);
            string text = e.Info?.Text ?? "";
            if (tip.GetToolTip(control) != text) tip.SetToolTip(control, text);
        }
        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }

    public class WorkspaceEventArgs : EventArgs { }
    public delegate void WorkspaceEventHandler(object sender, WorkspaceEventArgs e);

    /// <summary>Keeps named workspaces (the target form's bounds) in memory and in XML files.</summary>
    public class WorkspaceManager : Component
    {
        readonly Dictionary<string, XElement> workspaces = new Dictionary<string, XElement>();
        public WorkspaceManager(IContainer container) { container?.Add(this); }
        public object TargetControl { get; set; }
        public bool SaveTargetControlSettings { get; set; }
        public DefaultBoolean AllowTransitionAnimation { get; set; }
        public Animation.BaseTransition TransitionType { get; set; }
        public event WorkspaceEventHandler WorkspaceSaved;

        /// <summary>
        /// The workspace holds only the bounds and, with SaveTargetControlSettings, the dock panels
        /// of managers on that form. When the form is maximized or minimized, its restore bounds
        /// are stored, so a capture taken while maximized stores the restore rectangle rather than
        /// the screen-sized one.
        /// </summary>
        public void CaptureWorkspace(string name, bool overwrite)
        {
            if (!(TargetControl is Control c) || (!overwrite && workspaces.ContainsKey(name))) return;
            Rectangle b = c is Form f && f.WindowState != FormWindowState.Normal ? f.RestoreBounds : c.Bounds;
            workspaces[name] = new XElement("Workspace", new XAttribute("Name", name),
                new XAttribute("Bounds", new RectangleConverter().ConvertToInvariantString(b)),
                SaveTargetControlSettings ? XtraBars.Docking.DockManager.all.Where(m => m.Form == c).SelectMany(m => m.SaveLayout()) : null);
        }

        public bool SaveWorkspace(string name, string path, bool createDirectory)
        {
            XElement ws;
            if (!workspaces.TryGetValue(name, out ws)) return false;
            if (createDirectory) Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            ws.Save(path);
            WorkspaceSaved?.Invoke(this, new WorkspaceEventArgs());
            return true;
        }

        public bool LoadWorkspace(string name, string path, bool overwrite)
        {
            if (!File.Exists(path)) return false;
            workspaces[name] = XElement.Load(path);
            return true;
        }

        /// <summary>
        /// AllowTransitionAnimation and TransitionType are not used, so the bounds change at once.
        /// DevExpress can animate the switch between workspaces.
        /// </summary>
        public bool ApplyWorkspace(string name)
        {
            XElement ws;
            if (!workspaces.TryGetValue(name, out ws) || !(TargetControl is Control c)) return false;
            c.Bounds = (Rectangle)new RectangleConverter().ConvertFromInvariantString((string)ws.Attribute("Bounds"));
            foreach (var m in XtraBars.Docking.DockManager.all.Where(m => m.Form == c).ToList()) m.RestoreLayout(ws.Elements("Panel"));
            return true;
        }
    }
}

namespace DevExpress.Utils.Animation
{
    public class BaseTransition { }
    public class PushTransition : BaseTransition { }
}

namespace DevExpress.Utils.Behaviors
{
    public class Behavior { }

    public class BehaviorManager : Component, ISupportInitialize
    {
        readonly Dictionary<object, Behavior[]> behaviors = new Dictionary<object, Behavior[]>();
        public BehaviorManager(IContainer container) { container?.Add(this); }
        /// <summary>
        /// The behaviors are only stored. Just as DragDropBehavior.Create ignores all of its
        /// arguments, nothing is attached to the target control.
        /// </summary>
        public void SetBehaviors(object target, Behavior[] items) { behaviors[target] = items; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.Utils.DragDrop
{
    public enum InsertType { None, Before, After, AsChild }

    public class DragDropBehavior : Behaviors.Behavior
    {
        public static Behaviors.Behavior Create(Type sourceType, bool previewVisible, bool insertIndicatorVisible, bool allowDrop, bool allowDrag, DragDropEvents events) =>
            new DragDropBehavior();
    }

    public class DragDropEventArgs : EventArgs
    {
        public bool Handled { get; set; }
        public InsertType InsertType { get; set; }
        public object Source { get; set; }
        public object Target { get; set; }
        public object Data { get; set; }
        public T GetData<T>() => Data is T t ? t : default(T);
    }
    public delegate void DragDropEventHandler(object sender, DragDropEventArgs e);

    public class DragOverEventArgs : EventArgs
    {
        public DragDropActions Action { get; set; }
        public object InsertIndicatorLocation { get; set; }
        public InsertType InsertType { get; set; }
        public object Source { get; set; }
        public object Target { get; set; }
    }
    public delegate void DragOverEventHandler(object sender, DragOverEventArgs e);

    [Flags] public enum DragDropActions { None = 0, Copy = 1, Move = 2, Link = 4, All = 7 }

    /// <summary>Drag-and-drop event source of a behavior; row dragging is not rebuilt, so no event is raised.</summary>
    public class DragDropEvents : Component
    {
        public DragDropEvents(IContainer container) { container?.Add(this); }
        public event DragDropEventHandler DragDrop;
        public event DragOverEventHandler DragOver;
    }
}

namespace DevExpress.Utils.Drawing
{
    [Flags] public enum ObjectState { Normal = 0, Hot = 1, Pressed = 2, Disabled = 4, Selected = 8 }
}

namespace DevExpress.XtraSplashScreen
{
    public enum SplashFormStartPosition { Default, Manual, CenterScreen }
    public class SplashScreen : DevExpress.XtraEditors.XtraForm { }

    /// <summary>Shows a splash form of the given type at a point until CloseForm.</summary>
    public class SplashScreenManager : Component
    {
        static Form splash;
        /// <summary>
        /// Every argument is ignored, and so is ClosingDelay. Only the static ShowForm and
        /// CloseForm act.
        /// </summary>
        public SplashScreenManager(Form parent, Type splashType, bool useFadeIn, bool useFadeOut, SplashFormStartPosition position, Point location) { }
        public int ClosingDelay { get; set; }

        /// <summary>
        /// The splash is created and shown on the calling thread, without fading. DevExpress shows
        /// it on a separate thread. Default and CenterScreen both centre the form on the screen.
        /// </summary>
        public static void ShowForm(Form parent, Type splashType, bool useFadeIn, bool useFadeOut, SplashFormStartPosition position, Point location)
        {
            CloseForm();
            splash = (Form)Activator.CreateInstance(splashType);
            if (position == SplashFormStartPosition.Manual) { splash.StartPosition = FormStartPosition.Manual; splash.Location = location; }
            else splash.StartPosition = FormStartPosition.CenterScreen;
            splash.ShowInTaskbar = false;
            splash.Show();
            splash.Update();
        }

        public static void CloseForm()
        {
            splash?.Close();
            splash = null;
        }
    }
}

namespace DevExpress.XtraTab
{
    public interface IXtraTab { }
    public interface IXtraTabPage { }
}

namespace DevExpress.XtraTab.Drawing
{
    public class BaseTabPainter
    {
        public BaseTabPainter(IXtraTab tabControl) { }
    }
    public class SkinTabPainter : BaseTabPainter
    {
        public SkinTabPainter(IXtraTab tabControl) : base(tabControl) { }
    }
}

namespace DevExpress.XtraTab.ViewInfo
{
    public class BaseTabPageViewInfo
    {
        public BaseTabPageViewInfo(IXtraTabPage page) { Page = page; }
        public IXtraTabPage Page { get; }
    }

    public class BaseTabControlViewInfo
    {
        public BaseTabControlViewInfo(IXtraTab tabControl) { }
        /// <summary>
        /// This is always null, and CalcPageState below always gives Normal. DevExpress works out
        /// the selected page and the hot, pressed or selected states from the tab control.
        /// </summary>
        public virtual BaseTabPageViewInfo SelectedTabPageViewInfo => null;
    }
    public class SkinTabControlViewInfo : BaseTabControlViewInfo
    {
        public SkinTabControlViewInfo(IXtraTab tabControl) : base(tabControl) { }
    }

    public class BaseTabHeaderViewInfo
    {
        public BaseTabHeaderViewInfo(BaseTabControlViewInfo viewInfo) { }
        public virtual Utils.Drawing.ObjectState CalcPageState(IXtraTabPage page) => Utils.Drawing.ObjectState.Normal;
        protected virtual BaseTabPageViewInfo CreatePage(IXtraTabPage page) => new BaseTabPageViewInfo(page);
    }
    public class SkinTabHeaderViewInfo : BaseTabHeaderViewInfo
    {
        public SkinTabHeaderViewInfo(BaseTabControlViewInfo viewInfo) : base(viewInfo) { }
    }
}

namespace DevExpress.XtraLayout
{
    public class BaseLayoutItem : Component
    {
        public string Name { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public bool TextVisible { get; set; } = true;
    }

    public class LayoutItemCollection : List<BaseLayoutItem> { }

    public class LayoutGroup : BaseLayoutItem
    {
        public LayoutItemCollection Items { get; } = new LayoutItemCollection();
        public Utils.DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; } = true;
    }

    public class LayoutControlGroup : LayoutGroup, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem, ISupportInitialize
    {
        public Control Control { get; set; }
        public Size TextSize { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Places each item's control at the item's bounds, scaled from the root group's size to the control's.</summary>
    public class LayoutControl : Control, ISupportInitialize
    {
        LayoutControlGroup root;
        public LayoutControlGroup Root { get => root; set { root = value; PerformLayout(); } }
        public void BeginInit() { }
        public void EndInit() { PerformLayout(); }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (root == null || root.Size.Width <= 0 || root.Size.Height <= 0) return;
            // Positions scale in proportion. With a 400x300 root and an 800x600 client area, sx
            // and sy are 2, so an item at (10,20) sized 100x25 is placed at (20,40) sized 200x50.
            // Only direct LayoutControlItem children of the root are placed, and their text labels
            // are not drawn, unlike DevExpress layout.
            float sx = (float)ClientSize.Width / root.Size.Width, sy = (float)ClientSize.Height / root.Size.Height;
            foreach (var item in root.Items.OfType<LayoutControlItem>().Where(i => i.Control != null))
                item.Control.Bounds = Rectangle.Round(new RectangleF(item.Location.X * sx, item.Location.Y * sy, item.Size.Width * sx, item.Size.Height * sy));
        }
    }
}
