/*
 * Holds one position's values as public fields: instrument, market, side, trade and end dates,
 * quantities, prices, profit and loss, and expenses.
 */
using System;

namespace Weldaro
{
	public partial class Okasan
	{
		public class CsvPosition
		{
			public string NameGengetu;
			public string Market;
			public string Side;
			public string Name;
			public DateTime TradeDay;
			public DateTime EndTradeDay;
			public int Qty;
			public int OrderedQty;
			public decimal Price;
			public decimal LastTrade;
			public decimal PL;
			public decimal Seisan;
			public int Miseisan;
			public int Expenses;
		}
	}
}
