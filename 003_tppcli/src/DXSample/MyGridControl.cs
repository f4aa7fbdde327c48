/*
 * Defines grid views that never scroll to bring a row into view. MyGridView also replaces the base
 * view's private tab control with a MyViewTab through reflection. MyAdvGridViewInfo is a grid view
 * info type with no behavior of its own. MyGridControl registers MyGridView as its default view.
 */
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using System.Reflection;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
namespace DXSample {
	[DesignerCategory("")]
	public class MyGridView : DevExpress.XtraGrid.Views.Grid.GridView {
		public MyGridView() : this(null) {
			MyViewTab vt = new MyViewTab(this);
			fi.SetValue(this,vt);
		}
		/// <summary>
		/// Looks up the private tabControl field of BaseView so both constructors can overwrite it;
		/// GetField returns null when no such field exists, and SetValue on null would then throw.
		/// </summary>
		FieldInfo fi = typeof(BaseView).GetField("tabControl",BindingFlags.Instance | BindingFlags.NonPublic);
		public System.Drawing.Font TabFont {
			get;
			set;
		}
		public MyGridView(GridControl grid) : base(grid) {
			MyViewTab vt = new MyViewTab(this);
			fi.SetValue(this,vt);
		}
		protected override string ViewName { get { return "MyGridView"; } }
		/// <summary>
		/// Left empty, so any request to scroll the grid until a row is visible does nothing.
		/// </summary>
		protected override void MakeRowVisibleCore(int rowHandle, bool invalidate) {
		}
	}
	/// <summary>
	/// A grid whose default view is a MyGridView, offered to the grid by its own registrator.
	/// </summary>
	public class MyGridControl : GridControl {
		protected override BaseView CreateDefaultView() { return CreateView("MyGridView"); }
		protected override void RegisterAvailableViewsCore(DevExpress.XtraGrid.Registrator.InfoCollection collection) {
			base.RegisterAvailableViewsCore(collection);
			collection.Add(new MyGridViewInfoRegistrator());
		}
	}
	public class MyGridViewInfoRegistrator : DevExpress.XtraGrid.Registrator.GridInfoRegistrator {
		public override string ViewName { get { return "MyGridView"; } }
		public override BaseView CreateView(GridControl grid) { return new MyGridView(grid); }
	}
	public class MyAdvGridView : DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView {
		protected override void MakeRowVisibleCore(int rowHandle, bool invalidate) {
		}
		public MyAdvGridView() : base() {
		}
	}
	public class MyAdvGridViewInfo : GridViewInfo {
		public MyAdvGridViewInfo(GridView gridView) : base(gridView) {}
	}
}
