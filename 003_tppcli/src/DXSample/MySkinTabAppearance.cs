/*
 * Customises skinned tab header drawing so that no page ever appears selected. The control's view
 * info reports no selected page at all. The header view info maps each page's computed state from
 * selected to normal while keeping hot tracking. It also creates pages as MyBaseTabPageViewInfo.
 */
using DevExpress.XtraTab.ViewInfo;
using DevExpress.XtraTab;
using DevExpress.XtraTab.Drawing;
using DevExpress.Utils.Drawing;
namespace DXSample {
	public class MySkinTabControlViewInfo : SkinTabControlViewInfo {
		public MySkinTabControlViewInfo(IXtraTab tabControl) : base(tabControl) { }
		public override BaseTabPageViewInfo SelectedTabPageViewInfo { get { return null; } }
	}
	public class MySkinTabHeaderViewInfo : SkinTabHeaderViewInfo {
		public MySkinTabHeaderViewInfo(BaseTabControlViewInfo viewInfo) : base(viewInfo) { }
		protected override BaseTabPageViewInfo CreatePage(IXtraTabPage page) {
			return new MyBaseTabPageViewInfo(page); 
		}
		public override ObjectState CalcPageState(IXtraTabPage page) {
			ObjectState state = base.CalcPageState(page);
			// A selected page under the mouse (Selected | Hot) becomes plain Hot, so it still
			// highlights on hover like any other page.
			if(state == ObjectState.Selected) state = ObjectState.Normal;
			if(state == (ObjectState.Selected | ObjectState.Hot)) state = ObjectState.Hot;
			return state;
		}
	}
	public class MyBaseTabPageViewInfo : BaseTabPageViewInfo {
		public MyBaseTabPageViewInfo(IXtraTabPage page) : base(page) { }
	}
	public class MySkinTabPainter : SkinTabPainter {
		public MySkinTabPainter(IXtraTab tabControl) : base(tabControl) { }
	}
}
