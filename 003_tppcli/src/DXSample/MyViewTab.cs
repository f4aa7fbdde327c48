/*
 * The tab strip that MyGridView puts in place of its base view's own: it draws its pages with the
 * skinned tab classes of MySkinTabAppearance, so no page ever looks selected.
 */
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTab;
using DevExpress.XtraTab.Drawing;
using DevExpress.XtraTab.Registrator;
using DevExpress.XtraTab.ViewInfo;
namespace DXSample {
	public class MyViewTab : DevExpress.XtraGrid.Tab.ViewTab {
		public MyViewTab(BaseView view) : base(view) { }
		public override BaseViewInfoRegistrator View { get { return new MySkinViewInfoRegistrator(); } }
	}
	public class MySkinViewInfoRegistrator : SkinViewInfoRegistrator {
		public override BaseTabControlViewInfo CreateViewInfo(IXtraTab tabControl) { return new MySkinTabControlViewInfo(tabControl); }
		public override BaseTabHeaderViewInfo CreateHeaderViewInfo(BaseTabControlViewInfo viewInfo) { return new MySkinTabHeaderViewInfo(viewInfo); }
		public override BaseTabPainter CreatePainter(IXtraTab tabControl) { return new MySkinTabPainter(tabControl); }
	}
}
