/*
 * Classes that mirror the JSON returned by the futures active-order request; GetFutureOrders
 * deserializes it into Root with Newtonsoft.Json and walks its rows. Each column of a row is a
 * small object with dispData, the display text or HTML, and data, the raw typed value, along with
 * isUpdate, action and arg fields.
 */
using System;
using System.Collections.Generic;

namespace Weldaro
{
	public partial class Okasan
	{
		public class JsonOrder
		{
			public class Button
			{
				public bool isButton { get; set; }
				public List<Button> buttons { get; set; }
			}

			public class Button2
			{
				public string text { get; set; }
				public string disabled { get; set; }
				public string action { get; set; }
				public string arg { get; set; }
				public object classes { get; set; }
			}

			public class CashMargin
			{
				public string dispData { get; set; }
				public bool isUpdate { get; set; }
				public int data { get; set; }
				public object action { get; set; }
				public object arg { get; set; }
			}

			public class CheckBox
			{
				public bool display { get; set; }
				public bool check { get; set; }
			}

			public class Day
			{
				public string dispData { get; set; }
				public bool isUpdate { get; set; }
				/// <summary>
				/// Deserialized with local time-zone handling and used directly as OrderDate.
				/// </summary>
				public DateTime data { get; set; }
				public object action { get; set; }
				public object arg { get; set; }
			}

			public class Exchange
			{
				public string dispData { get; set; }
				public bool isUpdate { get; set; }
				public int data { get; set; }
				public object action { get; set; }
				public object arg { get; set; }
			}

			public class ExecAvgPrice
			{
				public string dispData { get; set; }
				public bool isUpdate { get; set; }
				public decimal data { get; set; }
				public object action { get; set; }
				public object arg { get; set; }
			}

			public class FilterOption
			{
				public string FieldName { get; set; }
				public List<Option> Option { get; set; }
			}

			public class Option
			{
				public string text { get; set; }
				public string value { get; set; }
				public bool selected { get; set; }
			}

			public class OrdTypeText
			{
				public string dispData { get; set; }
				public bool isUpdate { get; set; }
				public string data { get; set; }
				public object action { get; set; }
				public object arg { get; set; }
			}

			public class Qty
			{
				public string dispData { get; set; }
				public bool isUpdate { get; set; }
				/// <summary>
				/// A double in the JSON; GetFutureOrders truncates it to uint when it is positive
				/// and otherwise falls back to RecvQty.
				/// </summary>
				public double data { get; set; }
				public object action { get; set; }
				public object arg { get; set; }
			}

			public class RecvQty
			{
				public string dispData { get; set; }
				public bool isUpdate { get; set; }
				public double data { get; set; }
				public object action { get; set; }
				public object arg { get; set; }
			}

			public class Result
			{
				public bool isOK { get; set; }
				public object msg { get; set; }
			}

			/// <summary>
			/// Top-level reply; only rows is read, with one entry per order.
			/// </summary>
			public class Root
			{
				public List<FilterOption> filterOptions { get; set; }
				/// <summary>
				/// The property name itself is the JSON key it binds to.
				/// </summary>
				public object 注文数量合計 { get; set; }
				public int total { get; set; }
				public List<Row> rows { get; set; }
				public List<object> footer { get; set; }
				public string lastTime { get; set; }
				public Result result { get; set; }
			}

			/// <summary>
			/// One order. GetFutureOrders reads OrderID, SecurityType, StateDetailText,
			/// TriggerText, Symbol, CashMargin, Side, Day, Qty, RecvQty, ExecAvgPrice and
			/// OrdTypeText; the other columns are only bound.
			/// </summary>
			public class Row
			{
				public string OrderID { get; set; }
				public string GroupID { get; set; }
				public Symbol Symbol { get; set; }
				public SecurityType SecurityType { get; set; }
				public Exchange Exchange { get; set; }
				public CashMargin CashMargin { get; set; }
				/// <summary>
				/// Here Side is the nested wrapper class, not the order-side enum; its data 2 maps
				/// to buy and 1 to sell.
				/// </summary>
				public Side Side { get; set; }
				public OrdTypeText OrdTypeText { get; set; }
				public TriggerText TriggerText { get; set; }
				public RecvQty RecvQty { get; set; }
				public Qty Qty { get; set; }
				public ExecAvgPrice ExecAvgPrice { get; set; }
				public Day Day { get; set; }
				public StateText StateText { get; set; }
				public StateDetailText StateDetailText { get; set; }
				public bool IsParent { get; set; }
				public bool IsEmpty { get; set; }
				public CheckBox checkBox { get; set; }
				public Button button { get; set; }
				public string param { get; set; }
			}

			public class SecurityType
			{
				public string dispData { get; set; }
				public bool isUpdate { get; set; }
				/// <summary>
				/// Raw security code that GetFutureOrders maps to a FutureKind; rows with unmapped
				/// values are skipped.
				/// </summary>
				public int data { get; set; }
				public object action { get; set; }
				public object arg { get; set; }
			}

			public class Side
			{
				public string dispData { get; set; }
				public bool isUpdate { get; set; }
				public int data { get; set; }
				public object action { get; set; }
				public object arg { get; set; }
			}

			public class StateDetailText
			{
				public string dispData { get; set; }
				public bool isUpdate { get; set; }
				/// <summary>
				/// A string code; GetFutureOrders drops rows with 28 or 4 when only enabled orders
				/// are requested.
				/// </summary>
				public string data { get; set; }
				public string action { get; set; }
				public string arg { get; set; }
			}

			public class StateText
			{
				public string dispData { get; set; }
				public bool isUpdate { get; set; }
				public List<int> data { get; set; }
				public object action { get; set; }
				public object arg { get; set; }
			}

			public class Symbol
			{
				/// <summary>
				/// HTML whose digits after '/&gt;' give the contract month.
				/// </summary>
				public string dispData { get; set; }
				public bool isUpdate { get; set; }
				public string data { get; set; }
				public object action { get; set; }
				public object arg { get; set; }
			}

			public class TriggerText
			{
				public string dispData { get; set; }
				public bool isUpdate { get; set; }
				/// <summary>
				/// Untyped; only dispData, the trigger condition text, is read.
				/// </summary>
				public object data { get; set; }
				public object action { get; set; }
				public object arg { get; set; }
			}
		}
	}
}
