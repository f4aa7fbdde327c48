/*
 * Declares an advanced banded grid input handler that adds no behavior of its own to the base
 * handler.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.Handler;
namespace DXSample {
	public class MyAdvGridHandler : AdvBandedGridHandler {
		public MyAdvGridHandler(AdvBandedGridView gridView) : base(gridView) { }
	} 
}
