// Stand-in for the DevExpress WinForms bars the tpp2 UI uses (DevExpress.XtraBars, .Controls): BarManager, Bar and
// bar items on MenuStrip/ToolStrip items, PopupMenu on a ContextMenuStrip. Items raise ItemClick (and
// CheckedChanged for check items); item shortcuts raise the manager's ShortcutItemClick. No customization, no skins.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Utils;
using DevExpress.XtraBars.Controls;

namespace DevExpress.XtraBars
{
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
    [Flags] public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarLinkUserDefines { None = 0, Caption = 1, Glyph = 2, PaintStyle = 4, Width = 8 }

    public class BarShortcut
    {
        public BarShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
        public override string ToString() => new KeysConverter().ConvertToString(Key);
    }

    public class BarItemImageOptions
    {
        internal Action changed;
        Image image, largeImage;
        int imageIndex = -1;
        public Image Image { get => image; set { image = value; changed?.Invoke(); } }
        /// <summary>
        /// LargeImage is stored but never shown here, because the view's image comes only from
        /// Image or ImageIndex; DevExpress uses it where items are drawn with large glyphs.
        /// </summary>
        public Image LargeImage { get => largeImage; set { largeImage = value; changed?.Invoke(); } }
        public int ImageIndex { get => imageIndex; set { imageIndex = value; changed?.Invoke(); } }
    }

    public class BarItemLink
    {
        internal BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
    }

    public class BarItemLinkCollection : List<BarItemLink>
    {
        public BarItemLink Add(BarItem item) { var link = new BarItemLink(item); Add(link); return link; }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        /// <summary>
        /// Here userDefines, beginGroup and visible are all dropped and the link never begins a
        /// group, whereas DevExpress keeps them, so a true beginGroup there starts a new group.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefines, bool beginGroup, BarItem item, bool visible) : this(item, false) { }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    /// <summary>Designer link list: each added entry becomes a link of the owner.</summary>
    public class LinksInfo : List<LinkPersistInfo>
    {
        readonly BarItemLinkCollection links;
        internal LinksInfo(BarItemLinkCollection links) { this.links = links; }
        public new void AddRange(IEnumerable<LinkPersistInfo> items)
        {
            foreach (LinkPersistInfo i in items) { Add(i); links.Add(i.Item).BeginGroup = i.BeginGroup; }
        }
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ShortcutItemClickEventArgs : CancelEventArgs
    {
        public ShortcutItemClickEventArgs(BarItem item, BarShortcut shortcut) { Item = item; Shortcut = shortcut; }
        public BarItem Item { get; }
        public BarShortcut Shortcut { get; }
    }
    public delegate void ShortcutItemClickEventHandler(object sender, ShortcutItemClickEventArgs e);

    /// <summary>A command shown as menu/tool strip items (one per link); bindable so that settings can drive it.</summary>
    public class BarItem : Component, IBindableComponent, INotifyPropertyChanged
    {
        readonly List<ToolStripItem> views = new List<ToolStripItem>();
        string caption = "", hint;
        bool enabled = true;
        BarItemVisibility visibility;
        ControlBindingsCollection dataBindings;
        BindingContext bindingContext;

        public BarItem() { ImageOptions.changed = Refresh; }
        public BarManager Manager { get; set; }
        public string Caption { get => caption; set { caption = value ?? ""; Refresh(); } }
        public Guid CategoryGuid { get; set; }
        public bool Enabled { get => enabled; set { enabled = value; Refresh(); } }
        public string Hint { get => hint; set { hint = value; Refresh(); } }
        public int Id { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public BarShortcut ItemShortcut { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// PaintStyle is stored but Apply ignores it, so each view shows both caption and image,
        /// whereas in DevExpress it decides whether the caption, the glyph or both are drawn.
        /// </summary>
        public BarItemPaintStyle PaintStyle { get; set; }
        public string ShortcutKeyDisplayString { get; set; }
        public object Tag { get; set; }
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; Refresh(); } }
        public SuperToolTip SuperTip { get; set; }
        /// <summary>Bindings of the item's properties; they follow the source's PropertyChanged and are written back on each change.</summary>
        public ControlBindingsCollection DataBindings
        {
            get
            {
                if (dataBindings != null) return dataBindings;
                dataBindings = new ControlBindingsCollection(this);
                dataBindings.CollectionChanged += (s, e) =>
                {
                    if (e.Action != CollectionChangeAction.Add || !(e.Element is Binding b) || !(b.DataSource is INotifyPropertyChanged source)) return;
                    source.PropertyChanged += (o, a) => { if (a.PropertyName == b.BindingMemberInfo.BindingField) b.ReadValue(); };
                };
                return dataBindings;
            }
        }
        public BindingContext BindingContext
        {
            get => bindingContext ?? Manager?.Form?.BindingContext ?? (bindingContext = new BindingContext());
            set => bindingContext = value;
        }
        public event ItemClickEventHandler ItemClick;
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
            if (dataBindings == null) return;
            foreach (Binding b in dataBindings)
                if (b.PropertyName == name && b.DataSourceUpdateMode == DataSourceUpdateMode.OnPropertyChanged) b.WriteValue();
        }
        public void PerformClick() { OnClick(); }
        internal virtual void OnClick() { ItemClick?.Invoke(this, new ItemClickEventArgs(this, null)); }

        Image Image
        {
            get
            {
                if (ImageOptions.Image != null) return ImageOptions.Image;
                Images images = (Manager?.Images as ImageCollection)?.Images;
                int i = ImageOptions.ImageIndex;
                return images != null && i >= 0 && i < images.Count ? images[i] : null;
            }
        }

        /// <summary>Creates the Windows Forms item that shows this item in a menu or bar.</summary>
        internal ToolStripItem CreateView()
        {
            ToolStripMenuItem view = NewView();
            view.Click += (s, e) => OnClick();
            view.Disposed += (s, e) => views.Remove(view);
            views.Add(view);
            FillView(view);
            Apply(view);
            return view;
        }

        internal virtual ToolStripMenuItem NewView() => new ToolStripMenuItem();
        internal virtual void FillView(ToolStripMenuItem view) { }

        internal virtual void Apply(ToolStripMenuItem view)
        {
            view.Text = caption;
            view.Enabled = enabled;
            view.Available = visibility != BarItemVisibility.Never;
            view.Image = Image;
            view.ToolTipText = hint ?? SuperTip?.ToString();
            view.ShortcutKeyDisplayString = ShortcutKeyDisplayString ?? ItemShortcut?.ToString();
        }

        protected void Refresh() { foreach (ToolStripMenuItem v in views.ToArray()) Apply(v); }
    }

    public class BarBaseButtonItem : BarItem
    {
        bool down;
        public BarButtonStyle ButtonStyle { get; set; }
        public bool Down { get => down; set { down = value; Refresh(); } }
        internal override void Apply(ToolStripMenuItem view) { base.Apply(view); view.Checked = down; view.BackColor = down ? SystemColors.ControlDark : Color.Empty; }
    }

    /// <summary>A button; with a PopupMenu as DropDownControl it shows that menu's links as its drop-down, which the arrow
    /// at its right edge opens (a click on the rest raises ItemClick only).</summary>
    public class BarButtonItem : BarBaseButtonItem
    {
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) { Manager = manager; Caption = caption; manager?.Items.Add(this); }
        public object DropDownControl { get; set; }

        internal override ToolStripMenuItem NewView() => DropDownControl is PopupMenuBase menu ? new SplitView(menu) : base.NewView();

        sealed class SplitView : ToolStripMenuItem
        {
            const int ArrowWidth = 16;
            readonly PopupMenuBase menu;
            bool arrowHit;
            public SplitView(PopupMenuBase menu) { this.menu = menu; Padding = new Padding(Padding.Left, Padding.Top, Padding.Right + ArrowWidth, Padding.Bottom); }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                arrowHit = e.Button == MouseButtons.Left && Owner != null && Owner.PointToClient(Cursor.Position).X >= Bounds.Right - ArrowWidth; // Mono gives e in the bar's coordinates
                if (arrowHit) menu.ShowPopup(Owner.PointToScreen(new Point(Bounds.Left, Bounds.Bottom)));
                else base.OnMouseDown(e);
            }
            protected override void OnClick(EventArgs e) { if (!arrowHit) base.OnClick(e); arrowHit = false; }
            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                TextRenderer.DrawText(e.Graphics, "▼", Font, new Rectangle(Width - ArrowWidth, 0, ArrowWidth, Height), Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
            }
        }
    }

    /// <summary>A check item: a click toggles Checked, which raises CheckedChanged and notifies bindings.</summary>
    public class BarCheckItem : BarBaseButtonItem
    {
        bool isChecked;
        public BarCheckItem() { }
        public BarCheckItem(BarManager manager, bool isChecked) { Manager = manager; this.isChecked = isChecked; manager?.Items.Add(this); }

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                Refresh();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null));
                OnPropertyChanged(nameof(Checked));
            }
        }
        public bool BindableChecked { get => Checked; set => Checked = value; }
        public event ItemClickEventHandler CheckedChanged;

        internal override void OnClick() { Checked = !Checked; base.OnClick(); }
        internal override void Apply(ToolStripMenuItem view) { base.Apply(view); view.Checked = isChecked || Down; }
    }

    /// <summary>An item holding links of its own (a sub menu).</summary>
    public class BarCustomContainerItem : BarItem
    {
        public BarCustomContainerItem() { LinksPersistInfo = new LinksInfo(ItemLinks); }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; }
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public event EventHandler Popup;

        internal override void FillView(ToolStripMenuItem view)
        {
            PopupMenuBase.Fill(view.DropDownItems, ItemLinks);
            view.DropDownOpening += (s, e) => { Popup?.Invoke(this, EventArgs.Empty); PopupMenuBase.Fill(view.DropDownItems, ItemLinks); };
        }
        internal override void OnClick() { }
    }

    public class BarSubItem : BarCustomContainerItem
    {
        public BarSubItem() { }
        public BarSubItem(BarManager manager, string caption) { Manager = manager; Caption = caption; manager?.Items.Add(this); }
    }

    /// <summary>
    /// Both skin items here are plain items with no drop-down, whereas in DevExpress they list the
    /// available skins or palettes and apply the one chosen.
    /// </summary>
    public class SkinDropDownButtonItem : BarItem { }
    public class SkinPaletteDropDownButtonItem : BarItem { }

    public class BarItems : NotifyList<BarItem>
    {
        readonly BarManager owner;
        internal BarItems(BarManager owner) { this.owner = owner; }
        protected override void InsertItem(int index, BarItem item) { item.Manager = owner; base.InsertItem(index, item); }
        public new void AddRange(IEnumerable<BarItem> items) { foreach (BarItem i in items) i.Manager = owner; base.AddRange(items); }
    }

    public class Bars : NotifyList<Bar>
    {
        readonly BarManager owner;
        internal Bars(BarManager owner) { this.owner = owner; }
        protected override void InsertItem(int index, Bar item) { item.Manager = owner; base.InsertItem(index, item); }
        public new void AddRange(IEnumerable<Bar> items) { foreach (Bar b in items) b.Manager = owner; base.AddRange(items); }
    }

    public class BarDockControls : List<BarDockControl> { }
    public class BarManagerCategoryCollection : List<BarManagerCategory> { }

    public class BarManagerCategory
    {
        public BarManagerCategory(string name, Guid guid) { Name = name; Guid = guid; }
        public string Name { get; }
        public Guid Guid { get; }
    }

    public class BarAppearance
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }

    /// <summary>
    /// These options are kept but nothing reads them, so for example UseWholeRow does not stretch a
    /// bar across its row and no quick customization button appears, as they would in DevExpress.
    /// </summary>
    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawDragBorder { get; set; } = true;
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    /// <summary>A tool bar or main menu: a strip (its private barControl) placed in the bar dock control of its side.</summary>
    public class Bar
    {
        CustomBarControl barControl;
        BarDockStyle dockStyle = BarDockStyle.Top;
        bool visible = true;

        public Bar() { LinksPersistInfo = new LinksInfo(ItemLinks); }
        internal BarManager Manager { get; set; }
        public BarAppearance BarAppearance { get; } = new BarAppearance();
        public string BarName { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// CanDockStyle, DockCol, DockRow, FloatLocation and Offset are only stored: Place docks a
        /// bar by DockStyle alone, whereas DevExpress uses them to position bars and to limit where
        /// users can drag them.
        /// </summary>
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get => dockStyle; set { dockStyle = value; if (barControl != null) Place(); } }
        public Point FloatLocation { get; set; }
        /// <summary>
        /// Always false here, since bars cannot float in this stub; in DevExpress it is true while
        /// a bar floats.
        /// </summary>
        public bool IsFloating => false;
        public int Offset { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public event EventHandler VisibleChanged;

        public bool Visible
        {
            get => visible;
            set
            {
                if (visible == value) return;
                visible = value;
                if (barControl != null) { barControl.wanted = value; barControl.Visible = value; }
                VisibleChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal void Build()
        {
            if (barControl != null) return;
            barControl = new CustomBarControl { wanted = visible, Visible = visible };
            if (BarAppearance.Normal.HasFont) barControl.Font = BarAppearance.Normal.Font;
            PopupMenuBase.Fill(barControl.Items, ItemLinks);
            Place();
        }

        void Place()
        {
            DockStyle side = dockStyle == BarDockStyle.Bottom ? System.Windows.Forms.DockStyle.Bottom : dockStyle == BarDockStyle.Left ? System.Windows.Forms.DockStyle.Left :
                dockStyle == BarDockStyle.Right ? System.Windows.Forms.DockStyle.Right : System.Windows.Forms.DockStyle.Top;
            barControl.Dock = side;
            barControl.LayoutStyle = side == System.Windows.Forms.DockStyle.Left || side == System.Windows.Forms.DockStyle.Right ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.Flow;
            Control host = (Control)Manager?.DockControls.FirstOrDefault(d => d.Dock == side) ?? Manager?.Form;
            host?.Controls.Add(barControl);
        }
    }

    /// <summary>The area at one side of the manager's form that holds the bars docked there; it sizes itself to them.</summary>
    public class BarDockControl : Control
    {
        public BarDockControl() { SetStyle(ControlStyles.Selectable, false); }
        public BarManager Manager { get; set; }

        // docked before the controls added to the parent later, so that a filling control starts below the bars
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null) Parent.ControlAdded += (s, a) => { if (!(a.Control is BarDockControl)) SendToBack(); };
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.VisibleChanged += (s, a) => FitBars();
            e.Control.SizeChanged += (s, a) => FitBars();
            FitBars();
        }

        void FitBars()
        {
            bool vertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
            int size = Controls.OfType<CustomBarControl>().Where(c => c.wanted).Sum(c => vertical ? c.Width : c.Height);
            if (vertical) Width = size; else Height = size;
        }
    }

    /// <summary>Owns the bars and items of a form or control, builds the bars, and routes item shortcuts.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        static readonly List<WeakReference> managers = new List<WeakReference>();
        static bool filterInstalled;
        bool built;

        public BarManager(IContainer container)
        {
            container?.Add(this);
            Items = new BarItems(this);
            Bars = new Bars(this);
            lock (managers)
            {
                managers.Add(new WeakReference(this));
                if (!filterInstalled) { filterInstalled = true; Application.AddMessageFilter(new ShortcutFilter()); }
            }
        }

        public Bars Bars { get; }
        public BarItems Items { get; }
        public BarManagerCategoryCollection Categories { get; } = new BarManagerCategoryCollection();
        public BarDockControls DockControls { get; } = new BarDockControls();
        public Control Form { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public Bar MainMenu { get; set; }
        public int MaxItemId { get; set; }
        public event ShortcutItemClickEventHandler ShortcutItemClick;

        public void BeginInit() { }
        public void EndInit() { ForceInitialize(); }

        public void ForceInitialize()
        {
            if (built) return;
            built = true;
            foreach (Bar bar in Bars) bar.Build();
        }

        /// <summary>
        /// Only each bar's name, visibility and dock style are written, in a format of this stub's
        /// own, whereas the DevExpress layout XML also holds bar positions, links and item
        /// settings.
        /// </summary>
        public void SaveLayoutToXml(string xmlFile)
        {
            new XElement("Bars", Bars.Select(b => new XElement("Bar", new XAttribute("Name", b.BarName ?? ""),
                new XAttribute("Visible", b.Visible), new XAttribute("DockStyle", b.DockStyle)))).Save(xmlFile);
        }

        public void RestoreLayoutFromXml(string xmlFile)
        {
            foreach (XElement e in XElement.Load(xmlFile).Elements("Bar"))
            {
                Bar bar = Bars.FirstOrDefault(b => (b.BarName ?? "") == (string)e.Attribute("Name"));
                if (bar == null) continue;
                bar.DockStyle = (BarDockStyle)Enum.Parse(typeof(BarDockStyle), (string)e.Attribute("DockStyle"));
                bar.Visible = (bool)e.Attribute("Visible");
            }
        }

        /// <summary>Clicks the items whose shortcut is the key when the focus is within the manager's form or control, unless cancelled.</summary>
        bool ProcessShortcut(Keys keys, Control focused)
        {
            if (Form == null || Form.IsDisposed || !Form.Contains(focused)) return false;
            bool handled = false;
            foreach (BarItem item in Items.Where(i => i.ItemShortcut != null && i.ItemShortcut.Key == keys && i.Enabled).ToList())
            {
                var e = new ShortcutItemClickEventArgs(item, item.ItemShortcut);
                ShortcutItemClick?.Invoke(this, e);
                if (e.Cancel) continue;
                item.PerformClick();
                handled = true;
            }
            return handled;
        }

        sealed class ShortcutFilter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg != 0x100 && m.Msg != 0x104) return false;
                Keys key = (Keys)(int)(long)m.WParam & Keys.KeyCode;
                if (key == Keys.ControlKey || key == Keys.ShiftKey || key == Keys.Menu) return false;
                Keys keys = key | Control.ModifierKeys;
                Control focused = Control.FromChildHandle(m.HWnd);
                if (focused == null) return false;
                List<BarManager> live;
                lock (managers)
                {
                    managers.RemoveAll(w => !w.IsAlive);
                    live = managers.Select(w => w.Target as BarManager).Where(b => b != null).ToList();
                }
                bool handled = false;
                foreach (BarManager b in live) handled |= b.ProcessShortcut(keys, focused);
                return handled;
            }
        }
    }

    /// <summary>A context menu built from its links each time it is shown.</summary>
    public class PopupMenuBase : Component, ISupportInitialize
    {
        ContextMenuStrip menu;
        public PopupMenuBase() { LinksPersistInfo = new LinksInfo(ItemLinks); }
        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; }
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public event CancelEventHandler BeforePopup;
        public void BeginInit() { }
        public void EndInit() { }

        public void ShowPopup(Point screenPoint)
        {
            var e = new CancelEventArgs();
            BeforePopup?.Invoke(this, e);
            if (e.Cancel) return;
            if (menu == null) menu = new ContextMenuStrip();
            Fill(menu.Items, ItemLinks);
            menu.Show(screenPoint);
        }

        internal static void Fill(ToolStripItemCollection target, IEnumerable<BarItemLink> links)
        {
            foreach (ToolStripItem old in target.Cast<ToolStripItem>().ToList()) old.Dispose();
            target.Clear();
            foreach (BarItemLink link in links)
            {
                if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(link.Item.CreateView());
            }
        }

        protected override void Dispose(bool disposing) { if (disposing) menu?.Dispose(); base.Dispose(disposing); }
    }

    public class PopupMenu : PopupMenuBase
    {
        public PopupMenu() { }
        public PopupMenu(IContainer container) { container?.Add(this); }
    }
}

namespace DevExpress.XtraBars.Controls
{
    /// <summary>The strip that shows a bar.</summary>
    public class CustomBarControl : MenuStrip
    {
        internal bool wanted = true;
        public CustomBarControl() { GripStyle = ToolStripGripStyle.Hidden; }
    }
}
