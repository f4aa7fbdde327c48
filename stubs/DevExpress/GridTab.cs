// Stand-in additions for the DevExpress grid (see Grid.cs): the view registrators through which a
// GridControl subclass offers its own views, and the tab strip of a view (ViewTab) with the
// registrator (BaseViewInfoRegistrator) that makes its view info, header view info and painter;
// the popup menu of a grid view (GridViewMenu) with its items and the kind of menu shown.
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraTab.Drawing;
using DevExpress.XtraTab.Registrator;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraGrid.Registrator
{
    public abstract class BaseInfoRegistrator
    {
        public abstract string ViewName { get; }
        public abstract BaseView CreateView(GridControl grid);
    }
    public class GridInfoRegistrator : BaseInfoRegistrator
    {
        public override string ViewName => "GridView";
        public override BaseView CreateView(GridControl grid) => new GridView(grid);
    }
    public class InfoCollection : List<BaseInfoRegistrator> { }
}

namespace DevExpress.XtraTab.Registrator
{
    public class BaseViewInfoRegistrator
    {
        public virtual BaseTabControlViewInfo CreateViewInfo(IXtraTab tabControl) => new BaseTabControlViewInfo(tabControl);
        public virtual BaseTabHeaderViewInfo CreateHeaderViewInfo(BaseTabControlViewInfo viewInfo) => new BaseTabHeaderViewInfo(viewInfo);
        public virtual BaseTabPainter CreatePainter(IXtraTab tabControl) => new BaseTabPainter(tabControl);
    }
    public class SkinViewInfoRegistrator : BaseViewInfoRegistrator
    {
        public override BaseTabControlViewInfo CreateViewInfo(IXtraTab tabControl) => new SkinTabControlViewInfo(tabControl);
        public override BaseTabHeaderViewInfo CreateHeaderViewInfo(BaseTabControlViewInfo viewInfo) => new SkinTabHeaderViewInfo(viewInfo);
        public override BaseTabPainter CreatePainter(IXtraTab tabControl) => new SkinTabPainter(tabControl);
    }
}

namespace DevExpress.XtraGrid.Tab
{
    /// <summary>The tab strip of a view; its View registrator makes the view info and painter it draws with.</summary>
    public class ViewTab : IXtraTab
    {
        public ViewTab(BaseView view) { OwnerView = view; }
        public BaseView OwnerView { get; }
        public virtual BaseViewInfoRegistrator View => new SkinViewInfoRegistrator();
    }
}

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public string Caption { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
    }
    public class DXMenuItemCollection : List<DXMenuItem> { }
    public class DXPopupMenu : DXMenuItem
    {
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
    }
}

namespace DevExpress.XtraGrid.Menu
{
    public class GridViewMenu : Utils.Menu.DXPopupMenu { }
}

namespace DevExpress.XtraGrid.Localization
{
    public enum GridStringId { MenuColumnSortAscending, MenuColumnSortDescending, MenuColumnGroup, MenuGroupPanelShow, MenuColumnRemoveColumn, MenuColumnBestFit }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMenuType { User, Summary, Column, Group, Row }
}
