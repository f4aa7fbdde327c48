using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;


namespace Weldaro.ClientDefinitions.SortItem
{
	public class SortItem
	{
		public Guid Guid { get; set; }
		public bool Enabled { get; set; } = true; //有効:true / 無効:false
		public baseBrokerManager.BrokerTypeArgument Broker { get; set; }
		public Definitions.ItemKind ItemKind { get; set; }
		//Broker Stock,OP
		public string Code { get; set; } //銘柄コード
										 //Broker Future
		public Definitions.FutureKind FutureKind { get; set; }
		public string Gengetu { get; set; } //限月
		public TategyokuKbn TategyokuKbn { get; set; }
		public MarginDetail MarginDetail { get; set; }
		public Definitions.AzukariKbn AzukariKbn { get; set; }
		public Priority Priority { get; set; }
		//売買区分
		public Definitions.Side Side { get; set; }
		public int Qty { get; set; }
		public override string ToString()
		{
			if (ItemKind == Definitions.ItemKind.Stock)
			{
				string name = "";
				var info = StockInfoManager.GetInstance().Find(Broker, Code);
				if (info != null)
				{
					name = info.Name;
				}
				if (TategyokuKbn == TategyokuKbn.現物)
				{
					return $"{Broker.ToString()} {Code} {name} {TategyokuKbn.ToString()} { AzukariKbn.ToString()} 数量:{Qty}";
				}
				else
				{
					return $"{Broker.ToString()} {Code} {name} {TategyokuKbn.ToString()} {MarginDetail.ToString()} {Side.ToString()} 数量:{Qty}";
				}
			}
			else if (ItemKind == Definitions.ItemKind.Future)
			{
				return $"{Broker.ToString()} {FutureKind.ToString()} {Gengetu} {Side.ToString()} 数量:{Qty}";
			}
			else
			{
				return "";
			}
		}
	}

	/// <summary>
	/// 即時発注タブ用設定クラス
	/// </summary>
	public class NariyukiButtonSetting : SortItemSetting
	{
		//実体はここで確保
		private static NariyukiButtonSetting nariyukiButtonSetting = new NariyukiButtonSetting();
		public static NariyukiButtonSetting GetInstance()
		{
			return nariyukiButtonSetting;
		}

		public void Load()
		{
			//ファイルが無ければ初期ボタンを作る
			Items = new Dictionary<Guid, List<SortItem>>() { { Guid.NewGuid(), new List<SortItem>() } };

			try
			{
				Items = JsonConvert.DeserializeObject<Dictionary<Guid, List<SortItem>>>(File.ReadAllText(this.SettingFileName)) ?? Items;
			}
			catch { }
		}
	}
}
