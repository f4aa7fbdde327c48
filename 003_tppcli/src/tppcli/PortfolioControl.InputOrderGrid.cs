/*
 * Drives the nested input-order grid under each portfolio position row. It fills the market
 * dropdown, adds and removes pending input orders, picks a per-cell editor by item kind and
 * broker, sets up the quantity and price spin editors, and builds and sends market close orders.
 * Most handlers find the focused Position the same way: the main view's FocusedRowHandle goes
 * through GetDataSourceRowIndex into positionBindingSource.List. NariyukiSendMain wraps each
 * position in a CommandCloseOrder. When confirmation is on, it first submits a PreProcess
 * look-ahead, shows the dialog, and then submits a PostProcess or Cancel command under the same
 * LookAheadGuid.
 */
using DataTable = System.Data.DataTable;
using NPOI.SS.Formula.PTG;
using System.Data.SqlClient;
using System.Net.Http;
using Utils = tppcli.Utils;
using static Weldaro.Broker;
using tppcli.Properties;
using System.Threading;
using Newtonsoft.Json.Linq;
using System.Security.Policy;
using System.Windows.Forms.VisualStyles;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.Utils;
using Weldaro;
using Definitions = Weldaro.Definitions;
using static Weldaro.baseBrokerManager;
using static tppcli.RepositoryItemTppQtySpinEdit;
using static tppcli.RepositoryItemTppPriceSpinEdit;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using NPOI.OpenXmlFormats.Dml;

namespace tppcli
{
	public partial class PortfolioControl : UserControl, ISaveRestoreLayoutSupport
	{
		/// <summary>
		/// Rebuilds the market list each time the dropdown opens, based on the focused position.
		/// Only stock positions get items, so for other kinds the list stays empty after clearing.
		/// SOR comes first when the broker's behavior enables it, followed by the markets from
		/// stock info when the code is found.
		/// </summary>
		private void repositoryItemComboBoxMarket_QueryPopUp(object sender, CancelEventArgs e)
		{
			var repositoryItemComboBox = sender as ComboBoxEdit;

			var gridView = gridControlPortfolio.MainView as GridView;

			// Clearing first stops items from a previously opened row from piling up in the same
			// editor.
			repositoryItemComboBox.Properties.Items.Clear();

			int rowHandle = gridView.FocusedRowHandle;
			// Row handles are mapped to data-source indexes because the grid's handle order can
			// differ from the order of the bound list when sorted or grouped.
			int rowIndex = gridView.GetDataSourceRowIndex(rowHandle);
			var position = positionBindingSource.List[rowIndex] as Position;

			if (position.ItemKind == Definitions.ItemKind.Stock)
			{
				var code = position.Code;

				var stockInfo = StockInfoManager.GetInstance().Find(position.BrokerType, code);
				if (BrokerBehavors.GetInstance()[position.BrokerType].EnableSOROrder == true)
				{
					repositoryItemComboBox.Properties.Items.Add(Definitions.Market.SOR);
				}
				if (stockInfo != null)
				{
					foreach (var market in stockInfo.Markets)
					{
						repositoryItemComboBox.Properties.Items.Add(market);
					}
				}
			}
		}

		/// <summary>
		/// Appends a default input order, built by GetDefaultInputOrder, to the focused position's
		/// InputOrders.
		/// </summary>
		private void barButtonItemAddOrder_ItemClick(object sender, ItemClickEventArgs e)
		{
			var gridView = gridControlPortfolio.MainView as GridView;

			int rowHandle = gridView.FocusedRowHandle;
			// int.MinValue is the grid's invalid row handle, meaning no row is focused.
			if (rowHandle == int.MinValue)
			{
				return;
			}

			var rowIndex = gridView.GetDataSourceRowIndex(rowHandle);
			var position = positionBindingSource.List[rowIndex] as Position;
			var order = GetDefaultInputOrder(position);

			var newOrder = order;
			position.InputOrders.Add(newOrder);

			// Collapsing and re-expanding relation 1 redraws the detail grid so the list change
			// shows up. This only happens when the detail is already visible, so a collapsed row
			// stays collapsed.
			if(gridViewPortfolio.GetVisibleDetailView(rowHandle) != null)
			{
				gridViewPortfolio.CollapseMasterRow(rowHandle);
				gridViewPortfolio.ExpandMasterRow(rowHandle, 1);
			}
		}

		/// <summary>
		/// Removes the focused detail row's order from the focused position and then refreshes the
		/// detail the same way the add handler does.
		/// </summary>
		private void barButtonItemDeleteOrder_ItemClick(object sender, ItemClickEventArgs e)
		{
			var position = GetFocusedPosition();
			if (position == null)
			{
				return;
			}

			var DetailIndex = GetFocusedDetailIndex(position);
			// -1 from GetFocusedDetailIndex means no detail row is focused, so nothing is removed.
			if (DetailIndex == -1)
			{
				return;
			}

			position.InputOrders.RemoveAt(DetailIndex);

			var gridView = gridControlPortfolio.MainView as GridView;
			int rowHandle = gridView.FocusedRowHandle;
			if (gridViewPortfolio.GetVisibleDetailView(rowHandle) != null)
			{
				gridViewPortfolio.CollapseMasterRow(rowHandle);
				gridViewPortfolio.ExpandMasterRow(rowHandle, 1);
			}
		}

		/// <summary>
		/// Any cell edit marks the focused order as Edited. It also stores that order's priority as
		/// the default that NariyukiSendMain reads for new close orders, even when the edited
		/// column was not the priority column.
		/// </summary>
		private void gridViewInputOrder_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			var position = GetFocusedPosition();
			if (position == null)
			{
				return;
			}

			var DetailIndex = GetFocusedDetailIndex(position);
			if (DetailIndex == -1)
			{
				return;
			}

			var order = position.InputOrders[DetailIndex];
			order.Edited = true;
			Settings.Default.DefaultOrderPriorityForInputInPortfolio = (int)order.InputOrderPriority;
		}

		/// <summary>
		/// Selecting all on entry lets typed digits replace the current quantity instead of being
		/// inserted into it.
		/// </summary>
		private void repositoryItemTppSpinEditOrderQty_Enter(object sender, EventArgs e)
		{
			(sender as TppSpinEdit).SelectAll();
		}

		/// <summary>
		/// Chooses a per-cell editor in the detail view. SourceRow is the master Position, so the
		/// choice depends on the parent position rather than on the order row. Cells not matched
		/// here keep their column's default editor.
		/// </summary>
		private void gridViewInputOrder_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
		{
			if (e.Column.Caption == "返済優先順位")
			{
				// 現物 positions get an empty editor in this column.
				// gridViewInputOrder_ShowingEditor also blocks editing there.
				if (((sender as GridView).SourceRow as Position).BaibaiKbn == Weldaro.Definitions.BaibaiKbn.現物)
				{
					e.RepositoryItem = this.EmptyRepositoryItem;
					return;
				}
			}
			else if (e.Column.FieldName == "Market")
			{
				if (((sender as GridView).SourceRow as Position).ItemKind == Weldaro.Definitions.ItemKind.Future)
				{
					e.RepositoryItem = this.RepositoryItemCheckEditFutureMarket;
					this.RepositoryItemCheckEditFutureMarket.Caption = "SOR";
					this.RepositoryItemCheckEditFutureMarket.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
					// This handler runs for many cells, so removing each handler before adding it
					// keeps exactly one subscription instead of stacking a new one on every call.
					RepositoryItemCheckEditFutureMarket.QueryValueByCheckState -= Market_QueryValueByCheckState;
					RepositoryItemCheckEditFutureMarket.QueryValueByCheckState += Market_QueryValueByCheckState;
					RepositoryItemCheckEditFutureMarket.QueryCheckStateByValue -= Market_QueryCheckStateByValue;
					RepositoryItemCheckEditFutureMarket.QueryCheckStateByValue += Market_QueryCheckStateByValue;
					return;
				}
			}
			else if (e.Column.FieldName == "InputOrderCondition")
			{
				var position = (sender as GridView).SourceRow as Position;
				if (position.ItemKind == Definitions.ItemKind.Stock)
				{
					// The dictionary indexer throws if the position's BrokerType has no entry, so
					// every broker type shown needs a combo in both maps.
					e.RepositoryItem = this.repositoryItemComboBoxStockOrderConditionMap[position.BrokerType];
				}

				else if (position.ItemKind == Definitions.ItemKind.Future)
				{
					e.RepositoryItem = this.repositoryItemComboBoxFutureOrderConditionMap[position.BrokerType];
				}
			}
		}

		/// <summary>
		/// Maps the stored market value to the checkbox state. A value whose text is "SOR" shows as
		/// checked and any other value shows as unchecked. Setting Handled replaces the editor's
		/// default value mapping.
		/// </summary>
		private void Market_QueryCheckStateByValue(object sender, QueryCheckStateByValueEventArgs e)
		{
			if (e.Value.ToString() == "SOR")
			{
				e.CheckState = CheckState.Checked;
			}
			else
			{
				e.CheckState = CheckState.Unchecked;
			}
			e.Handled = true;
		}

		/// <summary>
		/// This is the reverse mapping: checked stores Market.SOR and unchecked stores Market.None.
		/// A future order holding any other market becomes None after it is toggled on and off
		/// again.
		/// </summary>
		private void Market_QueryValueByCheckState(object sender, QueryValueByCheckStateEventArgs e)
		{
			if (e.CheckState == CheckState.Checked)
			{
				e.Value = Definitions.Market.SOR;
			}
			else
			{
				e.Value = Definitions.Market.None;
			}
			e.Handled = true;
		}

		/// <summary>
		/// Blanks the priority cell when its value is なし and leaves every other column's text as
		/// the grid formats it.
		/// </summary>
		private void gridViewInputOrder_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
		{
			// Rows with no data-source row, such as the new-item row, are skipped before e.Value
			// is cast.
			if (e.ListSourceRowIndex == int.MinValue)
			{
				return;
			}
			else if (e.Column.FieldName == "InputOrderPriority")
			{
				if ((Definitions.OrderPriorityForInput)e.Value == Definitions.OrderPriorityForInput.なし)
				{
					e.DisplayText = "";
				}
			}
		}


		/// <summary>
		/// Stops the priority editor from opening for 現物 positions. This works together with the
		/// empty editor assigned in CustomRowCellEdit.
		/// </summary>
		private void gridViewInputOrder_ShowingEditor(object sender, CancelEventArgs e)
		{
			//	現物売側発注時自動返済区分選択不可

			if ((sender as GridView).FocusedColumn.Caption == "返済優先順位")
			{
				if (((sender as GridView).SourceRow as Position).BaibaiKbn == Weldaro.Definitions.BaibaiKbn.現物)
				{
					e.Cancel = true;
					return;
				}
			}
		}

		/// <summary>
		/// Returns the spin step for a future kind from user settings. Index 0 holds the big step
		/// and index 1 the small step. なし returns 0 before the table is built. The table is rebuilt
		/// on every call, so settings changes take effect immediately. A kind missing from the
		/// table throws KeyNotFoundException.
		/// </summary>
		private int GetSpinNum(SpinMode spinMode, Weldaro.Definitions.FutureKind futureKind)
		{
			var settings = Settings.Default;

			if (futureKind == Definitions.FutureKind.なし)
			{
				return 0;
			}

			Dictionary<Weldaro.Definitions.FutureKind, List<int>> SpinTable =
				new Dictionary<Definitions.FutureKind, List<int>>()
			{
				{ Weldaro.Definitions.FutureKind.日経平均先物, new List<int>(){settings.N225SpinLarge, settings.N225SpinSmall, } },
				{ Weldaro.Definitions.FutureKind.日経平均先物ミニ, new List<int>(){settings.N225MiniSpinLarge, settings.N225MiniSpinSmall, } },
				{ Weldaro.Definitions.FutureKind.TOPIX先物, new List<int>(){settings.TOPIXSpinLarge, settings.TOPIXSpinSmall, } },
				{ Weldaro.Definitions.FutureKind.グロース250先物, new List<int>(){settings.MothersSpinLarge, settings.MothersSpinSmall, } },
			};

			if (spinMode == SpinMode.Big)
			{
				return SpinTable[futureKind][0];
			}
			else
			{
				return SpinTable[futureKind][1];
			}
		}

		/// <summary>
		/// Resets the plain spin editor's limits and increment from the focused position. The
		/// maximum is the unordered remainder, Qty minus OrderedQty. For example, holding 500 with
		/// 200 already ordered allows at most 300.
		/// </summary>
		private void repositoryItemSpinEditOrderQuantity_Spin(object sender, SpinEventArgs e)
		{
			var repositoryItemSpinEdit = sender as SpinEdit;

			var gridView = gridControlPortfolio.MainView as GridView;

			int rowHandle = gridView.FocusedRowHandle;
			int rowIndex = gridView.GetDataSourceRowIndex(rowHandle);
			var position = positionBindingSource.List[rowIndex] as Position;

			var code = position.Code;
			decimal text = repositoryItemSpinEdit.Text.ToDecimal();

			var holdQty = position.Qty;
			var orderedQty = position.OrderedQty;
			BrokerTypeArgument brokerType = GetBrokerTypeFromName(GetBrokerName(position.BrokerType));
			if (position.ItemKind == Definitions.ItemKind.Stock)
			{
				var stockInfo = StockInfoManager.GetInstance().Find(brokerType, code);
				int unit = 1;
				if (stockInfo != null)
				{
					unit = stockInfo.unit;
				}

				var settings = Settings.Default;
				if (settings.EnableFixUnit && unit < settings.FixUnit)
				{
					// Rounds FixUnit down to a multiple of the trading unit. For example, unit 100
					// with FixUnit 250 gives 250 - 50 = 200. The step is only replaced when the
					// unit is smaller than FixUnit.
					unit = settings.FixUnit - settings.FixUnit % unit;
				}
				repositoryItemSpinEdit.Properties.MaxValue = holdQty - orderedQty;
				// The minimum uses the raw stock-info unit, not the FixUnit-adjusted step, and
				// falls back to 1 when the code is unknown.
				repositoryItemSpinEdit.Properties.MinValue = stockInfo != null ? stockInfo.unit : 1;
				repositoryItemSpinEdit.Properties.Increment = unit;
			}
			else if (position.ItemKind == Weldaro.Definitions.ItemKind.Future)
			{
				repositoryItemSpinEdit.Properties.MaxValue = holdQty - orderedQty;
				repositoryItemSpinEdit.Properties.MinValue = 1;
				// Futures step by the small spin amount from GetSpinNum. For FutureKind なし that
				// amount is 0.
				repositoryItemSpinEdit.Properties.Increment = GetSpinNum(SpinMode.Small, position.FutureKind);
			}
		}

		/// <summary>
		/// Sets the increment to the tick size NominalPrice returns for the current text, code and
		/// kind. The spin direction is passed so the step fits a move up or a move down from that
		/// price.
		/// </summary>
		private void repositoryItemSpinEditLimit_Spin(object sender, SpinEventArgs e)
		{
			var repositoryItemSpinEdit = sender as SpinEdit;

			var gridView = gridControlPortfolio.MainView as GridView;

			int rowHandle = gridView.FocusedRowHandle;
			int rowIndex = gridView.GetDataSourceRowIndex(rowHandle);
			var position = positionBindingSource.List[rowIndex] as Position;

			var code = position.Code;
			var text = repositoryItemSpinEdit.Text.ToDecimal();
			var plusMinus = e.IsSpinUp ? NominalPrice.PlusMinus.Plus : NominalPrice.PlusMinus.Minus;
			repositoryItemSpinEdit.Properties.Increment =  NominalPrice.GetInstance().GetNominalPrice(text, plusMinus, code, position.ItemKind, position.FutureKind, NominalPrice.GetNominalPriceResultOptions.IncreaseOrDecreasePrice);
		}

		/// <summary>
		/// Shared quantity spin path. It reads the current text as a long and, when maxFlg is set,
		/// replaces it with the unordered remainder. Utils.GetSpinedNum gets that value, the edit
		/// to update, and the remainder as its cap.
		/// </summary>
		private void SpinQtyCommon(TppQtySpinEdit edit, Utils.SpinDir dir, Utils.SpinSize size, bool maxFlg = false)
		{
			var gridView = gridControlPortfolio.MainView as GridView;

			int rowHandle = gridView.FocusedRowHandle;
			int rowIndex = gridView.GetDataSourceRowIndex(rowHandle);
			var position = positionBindingSource.List[rowIndex] as Position;

			var code = position.Code;
			var editValue = edit.Text.ToLong();
			var orderedQty = position.OrderedQty;
			if (maxFlg == true)
			{
				editValue = position.Qty - orderedQty;
			}
			BrokerTypeArgument brokerType = GetBrokerTypeFromName(GetBrokerName(position.BrokerType));

			Utils.GetSpinedNum(dir, size, editValue, brokerType, position.ItemKind, position.FutureKind, code, edit, position.Qty - orderedQty);
		}

		private void repositoryItemTppQtySpinEdit3_MinusBigButtonEventHandler(object sender, RepositoryItemTppQtySpinEdit rep, EventArgs e)
		{
			SpinQtyCommon(sender as TppQtySpinEdit, Utils.SpinDir.Down, Utils.SpinSize.Big);
		}

		private void repositoryItemTppQtySpinEdit_PlusBigButtonEventHandler(object sender, RepositoryItemTppQtySpinEdit rep, EventArgs e)
		{
			SpinQtyCommon(sender as TppQtySpinEdit, Utils.SpinDir.Up, Utils.SpinSize.Big);
		}

		/// <summary>
		/// Up and Down keys spin the quantity like the buttons do. Because KeyData is compared for
		/// equality, a chord such as Shift+Up does not match. Item kinds other than stock and
		/// future keep the small step.
		/// </summary>
		private void repositoryItemTppQtySpinEdit_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyData == Keys.Up || e.KeyData == Keys.Down)
			{
				Utils.SpinDir dir = e.KeyData == Keys.Up ? Utils.SpinDir.Up : Utils.SpinDir.Down;

				var gridView = gridControlPortfolio.MainView as GridView;

				int rowHandle = gridView.FocusedRowHandle;
				int rowIndex = gridView.GetDataSourceRowIndex(rowHandle);
				var position = positionBindingSource.List[rowIndex] as Position;

				Utils.SpinSize size = Utils.SpinSize.Small;
				if (position.ItemKind == Definitions.ItemKind.Stock)
				{
					size = Settings.Default.UseMagQtySpin ? Utils.SpinSize.Big : Utils.SpinSize.Small;
				}
				else if (position.ItemKind == Definitions.ItemKind.Future)
				{
					size = Settings.Default.UseMagFutureQtySpin ? Utils.SpinSize.Big : Utils.SpinSize.Small;
				}
				SpinQtyCommon(sender as TppQtySpinEdit, dir, size);
			}
		}

		/// <summary>
		/// The all button starts from the full unordered remainder, because maxFlg overwrites the
		/// typed value before the spin helper runs.
		/// </summary>
		private void repositoryItemTppQtySpinEdit_AllButtonEventHandler(object sender, RepositoryItemTppQtySpinEdit rep, EventArgs e)
		{
			SpinQtyCommon(sender as TppQtySpinEdit, Utils.SpinDir.Up, Utils.SpinSize.Small, maxFlg:true);
		}

		private void repositoryItemTppPriceSpinEdit_MinusSmallButtonEventHandler(object sender, RepositoryItemTppPriceSpinEdit rep, EventArgs e)
		{
			(sender as TppPriceSpinEdit).PriceSpin(rep, false);
		}

		private void repositoryItemTppPriceSpinEdit_PlusSmallButtonEventHandler(object sender, RepositoryItemTppPriceSpinEdit rep, EventArgs e)
		{
			(sender as TppPriceSpinEdit).PriceSpin(rep, true);
		}

		/// <summary>
		/// Setting Handled stops the editor's built-in increment from being applied on top of
		/// PriceSpin. This handler passes the repositoryItemTppPriceSpinEdit field rather than a
		/// per-event repository item.
		/// </summary>
		private void repositoryItemTppPriceSpinEdit_Spin(object sender, SpinEventArgs e)
		{
			(sender as TppPriceSpinEdit).PriceSpin(repositoryItemTppPriceSpinEdit, e.IsSpinUp);
			e.Handled = true;
		}

		/// <summary>
		/// Converts a spin into one of the editor's four button events. The magnified setting picks
		/// big or small and the direction picks plus or minus. Stock uses UseMagQtySpin, and every
		/// non-stock kind uses UseMagFutureQtySpin. The repositoryItemTppQtySpinEdit field is
		/// passed as the repository item. The text is selected again afterwards so the next
		/// keystroke overwrites it.
		/// </summary>
		private void QtySpin(object sender, bool up = true)
		{
			var gridView = gridControlPortfolio.MainView as GridView;

			TppQtySpinEdit view = sender as TppQtySpinEdit;

			int rowIndex = gridView.GetDataSourceRowIndex(gridView.FocusedRowHandle);
			var p = positionBindingSource.List[rowIndex] as Position;

			Action<object, RepositoryItemTppQtySpinEdit, EventArgs> action = null;

			bool big = false;
			if (p.ItemKind == Definitions.ItemKind.Stock)
			{
				if (Settings.Default.UseMagQtySpin)
				{
					big = true;
				}
			}
			else
			{
				if (Settings.Default.UseMagFutureQtySpin)
				{
					big = true;
				}
			}

			if (big)
			{
				if (up)
				{
					action = view.PlusBigButtonEvent;
				}
				else
				{
					action = view.MinusBigButtonEvent;
				}
			}
			else 
			{
				if(up)
				{
					action = view.PlusSmallButtonEvent;
				}
				else
				{
					action = view.MinusSmallButtonEvent;
				}
			}

			action(sender, repositoryItemTppQtySpinEdit, new EventArgs());

			view.SelectAll();
		}
		
		/// <summary>
		/// Marked handled so the editor does not also apply its own increment after QtySpin.
		/// </summary>
		private void repositoryItemTppQtySpinEdit_Spin(object sender, SpinEventArgs e)
		{
			QtySpin(sender, e.IsSpinUp);
			e.Handled = true;
		}

		private void repositoryItemTppQtySpinEdit3_MinusSmallButtonEventHandler(object sender, RepositoryItemTppQtySpinEdit rep, EventArgs e)
		{
			QtySpin(sender, false);
		}

		private void repositoryItemTppQtySpinEdit_PlusSmallButtonEventHandler(object sender, RepositoryItemTppQtySpinEdit rep, EventArgs e)
		{
			QtySpin(sender, true);
		}

		/// <summary>
		/// Picks the close-order condition variant for NariyukiSendMain, with なし meaning a plain 成行
		/// order.
		/// </summary>
		enum HikenariMode
		{
			なし,
			引成_通常,
			引成_前場,
			引成_後場,
		}

		/// <summary>
		/// Builds one market close command per data-source index and sends them, with optional
		/// confirmation. An empty list returns without doing anything. Each command's Position
		/// holds exactly one new InputOrder covering the whole unordered remainder.
		/// </summary>
		private void NariyukiSendMain(List<int> indicies, HikenariMode hikenari = HikenariMode.なし)
		{
			var gridView = gridControlPortfolio.MainView;

			if (indicies.Count <= 0)
			{
				return;
			}

			List<CommandCloseOrder> orders = new List<CommandCloseOrder>();

			bool isSend = true;

			foreach (var index in indicies)
			{
				int rowIndex = index;

				var position = positionBindingSource.List[rowIndex] as Position;

				CommandCloseOrder GCO = new CommandCloseOrder();
				GCO.LookAheadGuid = Guid.NewGuid();
				GCO.Position = position.Clone();
				// The command's Position has its InputOrders cleared so it carries only the order
				// built below.
				GCO.Position.InputOrders.Clear();
				Position.InputOrder order = new Position.InputOrder();
				order.OrderCondition = Definitions.OrderCondition.成行;
				order.SORKbn = (Definitions.SORKbn)Settings.Default.FutureSORMode;

				BrokerBehavor behavor = BrokerBehavors.GetInstance()[position.BrokerType];
				// The 前場 and 後場 variants fall back to plain 引成 when the broker's behavior lacks
				// EnableZenbaGobaHikeNari.
				if (hikenari == HikenariMode.引成_通常)
				{
					order.OrderCondition = Definitions.OrderCondition.引成;
				}
				else if(hikenari == HikenariMode.引成_前場)
				{
					if(behavor.EnableZenbaGobaHikeNari)
					{
						order.OrderCondition = Definitions.OrderCondition.引成_前場;
					}
					else
					{
						order.OrderCondition = Definitions.OrderCondition.引成;
					}
				}
				else if (hikenari == HikenariMode.引成_後場)
				{
					if (behavor.EnableZenbaGobaHikeNari)
					{
						order.OrderCondition = Definitions.OrderCondition.引成_後場;
					}
					else
					{
						order.OrderCondition = Definitions.OrderCondition.引成;
					}
				}

				// Closes everything not yet ordered. For example, Qty 500 with OrderedQty 200
				// gives an order of 300.
				order.Qty = position.Qty - position.OrderedQty;
				order.HaveOpenInterestFlg = false;
				order.Market = GetDefaultMarket(GCO.Position);

				// For one broker type, margin (信用) stock positions on the market checked here are
				// routed to SOR, overriding GetDefaultMarket.
				if (position.BrokerType == BrokerTypeArgument.三菱UFJeスマート
					&& position.BaibaiKbn == Weldaro.Definitions.BaibaiKbn.信用
					&& position.ItemKind == Definitions.ItemKind.Stock
					&& position.Market == Definitions.Market.MS東証)
				{
					order.Market = Definitions.Market.SOR;
				}
				order.InputOrderPriority = (Definitions.OrderPriorityForInput)Settings.Default.DefaultOrderPriorityForInputInPortfolio;
				order.AzukariKbn = GCO.Position.AzukariKbn;

				// Brokers without close-order priority for this item kind need explicit open
				// interests. Each detail with a positive Qty is listed, or every detail when
				// CloseOrderHaveAllInterests is set, and each is ordered in full (OrderQty equals
				// Qty).
				if ((GCO.Position.ItemKind == Definitions.ItemKind.Stock && behavor.HaveCloseOrderPriority == false)
					|| (GCO.Position.ItemKind == Definitions.ItemKind.Future && behavor.FutureHaveCloseOrderPriority == false))
				{
					order.HaveOpenInterestFlg = true;
					order.OpenInterests = new List<Position.InputOrder.OpenInterest>();
					var openInterestTotalQty = 0;
					for (int i = 0; i < position.Details.Count; i++)
					{
						Position.Detail detail = position.Details[i];
						if (detail.Qty > 0 || behavor.CloseOrderHaveAllInterests == true)
						{
							Position.InputOrder.OpenInterest openInterest = new Position.InputOrder.OpenInterest();
							openInterest.Market = detail.Market;
							openInterest.Price = detail.Price;
							openInterest.Qty = detail.Qty;
							openInterest.TradeDate = detail.TradeDay;
							openInterest.OrderQty = detail.Qty;
							openInterest.PositionId = detail.PositionId;
							openInterest.PositionIdSub = detail.PositionIdSub;
							order.OpenInterests.Add(openInterest);
							openInterestTotalQty += detail.Qty;
						}
					}
				}
				GCO.Position.InputOrders.Add(order);
				//	優先市場を割り当て
				if (position.ItemKind == Definitions.ItemKind.Stock)
				{
					var code = position.Code;

					var stockInfo = StockInfoManager.GetInstance().Find(position.BrokerType, code);
					if (stockInfo != null)
					{
						order.PriorityMarket = stockInfo.PriorityMarket;
					}
				}
				else
				{
					// Futures switch the base condition to FAK成行 and then apply the same 引成
					// mapping again, so the stock-side mapping above never survives for a future.
					GCO.IsFuture = true;
					order.OrderCondition = Definitions.OrderCondition.FAK成行;

					if (hikenari == HikenariMode.引成_通常)
					{
						order.OrderCondition = Definitions.OrderCondition.引成;
					}
					else if (hikenari == HikenariMode.引成_前場)
					{
						if (behavor.EnableZenbaGobaHikeNari)
						{
							order.OrderCondition = Definitions.OrderCondition.引成_前場;
						}
						else
						{
							order.OrderCondition = Definitions.OrderCondition.引成;
						}
					}
					else if (hikenari == HikenariMode.引成_後場)
					{
						if (behavor.EnableZenbaGobaHikeNari)
						{
							order.OrderCondition = Definitions.OrderCondition.引成_後場;
						}
						else
						{
							order.OrderCondition = Definitions.OrderCondition.引成;
						}
					}
				}
				orders.Add(GCO);
			}


			// Confirmation path. The message lists one line per command, and every command is
			// submitted as a PreProcess look-ahead before the dialog is shown.
			if (Settings.Default.ConfirmSendOrder)
			{

				var text = "";
				foreach (var order in orders)
				{

					var market = order.Position.InputOrders.First().Market;
					var status = "成行";
					if (hikenari == HikenariMode.引成_通常)
					{
						status = "引成";
					}
					else if (hikenari == HikenariMode.引成_前場)
					{
						status = "引成(前場)";
					}
					else if (hikenari == HikenariMode.引成_後場)
					{
						status = "引成(後場)";
					}

					text += string.Format("{0} {1} {2} {3}株 {4}\n", order.Position.Name, order.Position.Code, market, order.Position.Qty - order.Position.OrderedQty, status);
					order.LookAhead = baseBrokerManager.Command.LookAheadState.PreProcess;
				}
				text += "本当に送信してもよろしいですか？";

				foreach(var order in orders)
				{
					brokerManager.AddCommand(order.Position.BrokerType, order, true); 
				}

				CancellationTokenSource cts2;

				Utils.BoxColor boxColor = Utils.BoxColor.Normal;
				cts2 = new CancellationTokenSource();
				if (Settings.Default.ReadOrderConfirm)
				{
					// The item name is read aloud only when exactly one order is being confirmed.
					if (orders.Count == 1)
					{
						var order = orders.First();
						PlaySound.PlayItemNameSound(order.Position.ItemKind, order.Position.FutureKind, order.Position.Code);
					}
				}
				var msgBoxResult = Utils.MyMessageBox(this, text, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.None, boxColor);
				cts2.Cancel();
				// The loop runs over a copy because assigning orders[...] inside it changes the
				// list, and enumerating the list itself would then throw. Each command is replaced
				// by a fresh one that shares the LookAheadGuid and Position. Yes marks it
				// PostProcess for the final send. No submits a Cancel right away and clears
				// isSend, so nothing further goes out.
				foreach (var order in new List<CommandCloseOrder>(orders))
				{
					CommandCloseOrder newOrder = new CommandCloseOrder();
					if (order.Position.ItemKind == Definitions.ItemKind.Future)
					{
						newOrder.IsFuture = true;
					}
					newOrder.LookAheadGuid = order.LookAheadGuid;
					newOrder.Position = order.Position;
					orders[orders.IndexOf(order)] = newOrder;
					if (msgBoxResult == DialogResult.Yes)
					{
						newOrder.LookAhead = baseBrokerManager.Command.LookAheadState.PostProcess;
						isSend = true;
					}
					else
					{
						newOrder.LookAhead = baseBrokerManager.Command.LookAheadState.Cancel;
						brokerManager.AddCommand(order.Position.BrokerType, newOrder, true);
						isSend = false;
					}
				}
			}
			else
			{
				isSend = true;
			}

			// Without confirmation, the commands are sent once, without the LookAhead state being
			// set here.
			if (isSend)
			{
				foreach (var order in orders)
				{
					brokerManager.AddCommand(order.Position.BrokerType, order, true);
				}
			}
		}

		/// <summary>
		/// Sends a plain market close for the focused row only, wrapping its data-source index in a
		/// one-item list and using the default HikenariMode.なし.
		/// </summary>
		private void repositoryItemButtonEditAllNariyukiSend_Click(object sender, EventArgs e)
		{
			var gridView = gridControlPortfolio.MainView as GridView;

			int rowHandle = gridView.FocusedRowHandle;
			if (rowHandle == int.MinValue)
			{
				return;
			}
			List<int> dummy = new List<int>() { gridView.GetDataSourceRowIndex(gridView.FocusedRowHandle) };
			NariyukiSendMain(dummy);
		}
	}
}
