/*
 * Holds a fixed table of per-broker trading rules and exposes it through one shared instance.
 * BrokerBehavor carries every rule with a default value, and each table entry overrides only what
 * differs for its broker through an object initializer. The table is built once in the private
 * constructor and then read through the indexer. The indexer falls back to the なし entry for any
 * unregistered broker type. Entries can also carry login and logout hooks that act on the main
 * form and the real-time data manager.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using static Weldaro.baseBrokerManager;
using System.Windows.Forms;
using Weldaro.Definitions;
using Weldaro.RealTimeData;
using DevExpress.XtraBars;
using tppcli.Properties;
 
namespace tppcli {
	/// <summary>
	/// Property initializers run per instance, so every entry gets its own default lists; an entry
	/// that overrides a list replaces it whole rather than adding to it.
	/// </summary>
	public class BrokerBehavor {
		/// <summary>
		/// Nullable although defaulted to true; null appears only if something assigns it, and
		/// every shown entry sets a concrete value.
		/// </summary>
		public bool? EnableCorrectQtyWhenStock { get; set; } = true;
		public bool? EnableCorrectQtyWhenFuture { get; set; }  = true;
		public bool EnableCorrectNariyukiWhenFuture { get; set; }
		public bool EnableBrokerIndividualSetting { get; set; }
		public int StockInputMarketsDefault { get; set; }
		public bool? EnableSOROrder { get; set; } = true;
		/// <summary>
		/// Default stock order conditions, split into the two groups Nari and Sasi; entries that
		/// override either group replace the whole list.
		/// </summary>
		public List<OrderCondition> OrderMethodNari { get; set; } = new List<OrderCondition>{
				OrderCondition.成行,
				OrderCondition.寄成,
				OrderCondition.引成,
				OrderCondition.IOC成,
			};
		public List<OrderCondition> OrderMethodSasi { get; set; } = new List<OrderCondition> {
				OrderCondition.指値,
				OrderCondition.寄指,
				OrderCondition.引指,
				OrderCondition.不成,
				OrderCondition.IOC指,
			};
		/// <summary>
		/// Empty by default, so an entry that never sets these, including the なし fallback, offers
		/// no future order conditions.
		/// </summary>
		public List<OrderCondition> FutureOrderMethodNari { get; set; } = new List<OrderCondition>();
		public List<OrderCondition> FutureOrderMethodSasi { get; set; } = new List<OrderCondition>();

		/// <summary>
		/// Conditions offered on the stock input form; entries that drop an order condition above
		/// usually drop the matching input condition too.
		/// </summary>
		public List<OrderConditionForInput> StockInputOrderCondition { get; set; } 
			= new List<OrderConditionForInput> {
				OrderConditionForInput.条件なし,
				OrderConditionForInput.寄付,
				OrderConditionForInput.引け,
				OrderConditionForInput.不成,
				OrderConditionForInput.IOC
			};
		public List<OrderConditionForInput> FutureInputOrderCondition { get; set; }
			= new List<OrderConditionForInput> {
				OrderConditionForInput.条件なし,
				OrderConditionForInput.引け
			};
		/// <summary>
		/// Market names shown for stock input; only an entry that sets its own list narrows it, so
		/// the なし fallback keeps all nine.
		/// </summary>
		public List<string> StockInputMarkets { get; set; } = new List<string> {
				"SOR",
				"東証",
				"名証",
				"札証",
				"福証",
				"PTS",
				"JNX",
				"Chi-X",
				"JAX"
		};
		/// <summary>
		/// Stock and future variants are configured independently; by default correction is on for
		/// both, the correction direction is false and the trigger direction is true.
		/// </summary>
		public bool EnableCorrectStopTrigger { get; set; } = true;
		public bool FutureEnableCorrectStopTrigger { get; set; } = true;
		public bool CorrectStopTriggerDir { get; set; }
		public bool FutureCorrectStopTriggerDir { get; set; }

		public bool StopTriggerDir { get; set; } = true;
		public bool FutureStopTriggerDir { get; set; } = true;

		public bool SplitActualOrder { get; set; } 
		public bool SplitFutureButton { get; set; } 
		public bool HaveCloseOrderPriority { get; set; } = true;
		public bool FutureHaveCloseOrderPriority { get; set; } 
		public bool CloseOrderHaveAllInterests { get; set; } 

		public bool EnableJNETCross { get; set; } 
		public bool EnableTopixFuture { get; set; }  = true;
		public bool EnableMothersFuture { get; set; }  = true;
		/// <summary>
		/// Custom .NET date-time format strings; an entry can shorten them to month and day only,
		/// or drop the seconds.
		/// </summary>
		public string OrderDateFormatString { get; set; } = "MM/dd HH:mm:ss";
		public string FutureOrderDateFormatString { get; set; } = "MM/dd HH:mm:ss";

		/// <summary>
		/// Hooks called with the main form and the broker type; they stay null unless an entry sets
		/// one, and invoking a null Action throws, so a caller must test for null first.
		/// </summary>
		public Action<Form1, BrokerTypeArgument> CmdLoginSpecificFunc { get; set; }
		public Action<Form1, BrokerTypeArgument> CmdLogoutSpecificFunc { get; set; }
		public bool FutureRequireNotifyOrders { get; set; } 
		public bool SaveCookie { get; set; } 

		public bool IPOModifyButton { get; set; } = true;
		public bool EnableZenbaGobaHikeNari { get; set; } 
		/// <summary>
		/// Refresh intervals, in seconds per their names; the heartbeat defaults to 0, while
		/// several entries raise it to 900 and others lower panel refresh to 10.
		/// </summary>
		public int? AutoUpdateSecEnableOrderPanel { get; set; } = 5;
		public int? AutoUpdateSecPortfolio { get; set; } = 5;
		public int? AutoUpdateSecHeartBeat { get; set; } = 0;
		public bool EnableSpecificMarginIppan { get; set; }  


	}
	public class BrokerBehavors:System.Collections.IEnumerable {
		/// <summary>
		/// Created eagerly by the static initializer; the private constructor means this is the
		/// only instance.
		/// </summary>
		private static BrokerBehavors brokerBehavors = new BrokerBehavors();
        /// <summary>
        /// Filled only in the constructor and never exposed for writing, so the set of brokers is
        /// fixed. The BrokerBehavor objects are returned by reference, so a change made by a caller
        /// is visible to everyone.
        /// </summary>
        private Dictionary<BrokerTypeArgument, BrokerBehavor> behavors;
		private BrokerBehavors() {
			behavors = new Dictionary<BrokerTypeArgument, BrokerBehavor>();
			// This entry narrows the markets to six and sets its own future conditions. It raises
			// the heartbeat to 900 and shortens the stock date format to month and day. Its login
			// hook only presses the connect button.
			behavors[BrokerTypeArgument.SBI] = new BrokerBehavor {
				EnableCorrectQtyWhenStock = false,
				EnableSOROrder = true,
				StockInputMarkets = new List<string> {
					"SOR",
					"東証",
					"名証",
					"札証",
					"福証",
					"PTS"
				},
				FutureOrderMethodNari = new List<OrderCondition> {
					OrderCondition.FAK成行,
					OrderCondition.FOK成行,
					OrderCondition.引成,
				},
				FutureOrderMethodSasi = new List<OrderCondition> {
					OrderCondition.指値,
					OrderCondition.FAK指値,
					OrderCondition.FOK指値,
				},
				StopTriggerDir = false,
				FutureStopTriggerDir = false,
				SplitActualOrder = true,
				SplitFutureButton = true,
				AutoUpdateSecHeartBeat = 900,
				EnableJNETCross = true,
				OrderDateFormatString = "MM/dd",
				FutureRequireNotifyOrders = true,
				SaveCookie = true,
				CmdLoginSpecificFunc = (form, bType) => {
					// Shows the form's connect button in its pressed state once the login hook
					// runs.
					form.barButtonItemConnectSBI.Down = true;
				}
			};
			// SOR is disabled here and "SOR" is also left out of the markets, keeping the two
			// settings consistent; panel and portfolio refresh slow to 10.
			behavors[BrokerTypeArgument.松井] = new BrokerBehavor {
				EnableCorrectQtyWhenStock = false,
				EnableSOROrder = false,
				AutoUpdateSecEnableOrderPanel = 10,
				AutoUpdateSecPortfolio = 10,
				StockInputMarkets = new List<string> {
					"東証",
					"名証",
					"札証",
					"福証",
					"PTS"
				},
				FutureOrderMethodNari = new List<OrderCondition> {
					OrderCondition.成行,
					OrderCondition.FOK成行,
					OrderCondition.引成,
				},
				FutureOrderMethodSasi = new List<OrderCondition> {
					OrderCondition.指値,
					OrderCondition.FAK指値,
					OrderCondition.不成,
					OrderCondition.引指
				},
				StopTriggerDir = false,
				HaveCloseOrderPriority = false,
				EnableCorrectQtyWhenFuture = false,
				IPOModifyButton = false,
				AutoUpdateSecHeartBeat = 900,
			};
			// Only four exchanges are offered. IOC is removed from both the stock order conditions
			// and the input conditions, so the form cannot offer a condition that has no order
			// mapping.
			behavors[BrokerTypeArgument.岡三オンライン] = new BrokerBehavor {
				EnableCorrectQtyWhenStock = true,
				EnableSOROrder = false,
				AutoUpdateSecEnableOrderPanel = 10,
				AutoUpdateSecPortfolio = 10,
				StockInputMarkets = new List<string> {
					"東証",
					"名証",
					"札証",
					"福証"
				},
				OrderMethodNari = new List<OrderCondition> {
					OrderCondition.成行,
					OrderCondition.寄成,
					OrderCondition.引成,
				},
				OrderMethodSasi = new List<OrderCondition> {
					OrderCondition.指値,
					OrderCondition.寄指,
					OrderCondition.引指,
					OrderCondition.不成,
				},
				FutureOrderMethodNari = new List<OrderCondition> {
					OrderCondition.FAK成行,
					OrderCondition.FOK成行,
					OrderCondition.引成,
				},
				FutureOrderMethodSasi = new List<OrderCondition> {
					OrderCondition.指値,
					OrderCondition.FAK指値,
					OrderCondition.不成,
					OrderCondition.引指
				},
				StockInputOrderCondition = new List<OrderConditionForInput> {
					OrderConditionForInput.条件なし,
					OrderConditionForInput.寄付,
					OrderConditionForInput.引け,
					OrderConditionForInput.不成
				},
				StopTriggerDir = false,
				HaveCloseOrderPriority = false,
				FutureHaveCloseOrderPriority = true,
				SplitActualOrder = true,
				SplitFutureButton = false,
				IPOModifyButton = false
			};
			// Future condition lists are not set, so they stay empty. 大引不成 is added to the stock
			// order conditions and to the input conditions together.
			behavors[BrokerTypeArgument.楽天] = new BrokerBehavor {
				EnableCorrectQtyWhenStock = false,
				EnableCorrectQtyWhenFuture = false,
				EnableSOROrder = true,
				StockInputMarkets = new List<string> {
					"SOR",
					"東証",
					"名証",
					"JAX",
					"JNX",
					"Chi-X"
				},
				OrderMethodNari = new List<OrderCondition> {
					OrderCondition.成行,
					OrderCondition.寄成,
					OrderCondition.引成,
				},
				OrderMethodSasi = new List<OrderCondition> {
					OrderCondition.指値,
					OrderCondition.寄指,
					OrderCondition.引指,
					OrderCondition.不成,
					OrderCondition.大引不成,
				},
				StockInputOrderCondition = new List<OrderConditionForInput> {
					OrderConditionForInput.条件なし,
					OrderConditionForInput.寄付,
					OrderConditionForInput.引け,
					OrderConditionForInput.不成,
					OrderConditionForInput.大引不成,
				},
				CorrectStopTriggerDir = true,
				HaveCloseOrderPriority = false,
				IPOModifyButton = false,
				EnableSpecificMarginIppan = true,
				SaveCookie = true
			};
			// Offers only two markets and disables both optional future types. Both date formats
			// drop the seconds.
			behavors[BrokerTypeArgument.GMOクリック] = new BrokerBehavor {
				EnableCorrectQtyWhenStock = false,
				EnableSOROrder = true,
				StockInputMarkets = new List<string> {
					"SOR",
					"東証"
				},
				HaveCloseOrderPriority = false,
				CloseOrderHaveAllInterests = true,
				EnableTopixFuture = false,
				EnableMothersFuture = false,
				OrderDateFormatString = "MM/dd HH:mm",
				FutureOrderDateFormatString = "MM/dd HH:mm",
				FutureOrderMethodNari = new List<OrderCondition> {
					OrderCondition.FAK成行,
					OrderCondition.FOK成行,
					OrderCondition.引成,
				},
				FutureOrderMethodSasi = new List<OrderCondition> {
					OrderCondition.指値,
					OrderCondition.FAK指値,
					OrderCondition.FOK指値,
					OrderCondition.引指,
				},
				StockInputOrderCondition = new List<OrderConditionForInput> {
					OrderConditionForInput.条件なし,
					OrderConditionForInput.引け,
					OrderConditionForInput.IOC
				},
				FutureEnableCorrectStopTrigger = false,
				EnableCorrectQtyWhenFuture = false,
				SaveCookie = true,
			};
			// Splits the opening and closing conditions into 前場 and 後場 variants, with input
			// conditions to match. Replaces "東証" with "MS東証". It is the only entry with individual
			// settings and a logout hook.
			behavors[BrokerTypeArgument.三菱UFJeスマート] = new BrokerBehavor {
				EnableCorrectQtyWhenStock = true,
				EnableSOROrder = true,
				AutoUpdateSecEnableOrderPanel = 5,
				AutoUpdateSecHeartBeat = 900,
				OrderMethodNari = new List<OrderCondition> {
					OrderCondition.成行,
					OrderCondition.寄成_前場,
					OrderCondition.寄成_後場,
					OrderCondition.引成_前場,
					OrderCondition.引成_後場,
					OrderCondition.IOC成,
				},
				OrderMethodSasi = new List<OrderCondition> {
					OrderCondition.指値,
					OrderCondition.寄指_前場,
					OrderCondition.寄指_後場,
					OrderCondition.引指_前場,
					OrderCondition.引指_後場,
					OrderCondition.不成,
					OrderCondition.大引不成,
					OrderCondition.IOC指
				},
				FutureOrderMethodNari = new List<OrderCondition> {
					OrderCondition.FAK成行,
					OrderCondition.FOK成行,
					OrderCondition.引成,
				},
				FutureOrderMethodSasi = new List<OrderCondition> {
					OrderCondition.指値,
					OrderCondition.FAK指値,
					OrderCondition.FOK指値,
					OrderCondition.引指
				},
				StockInputOrderCondition = new List<OrderConditionForInput> {
					OrderConditionForInput.条件なし,
					OrderConditionForInput.前場寄付,
					OrderConditionForInput.後場寄付,
					OrderConditionForInput.前場引け,
					OrderConditionForInput.後場引け,
					OrderConditionForInput.不成,
					OrderConditionForInput.IOC
				},
				HaveCloseOrderPriority = false,
				EnableBrokerIndividualSetting = true,
				StockInputMarkets = new List<string> {
					"SOR",
					"MS東証",
					"名証",
					"札証",
					"福証",
				},
				CmdLoginSpecificFunc = (form, bType) => {
					// Presses this broker's connect button before switching on its real-time
					// engine.
					form.barButtonItemConnectQuanolor.Down = true;
					// quanolorだけ放置で情報取得できないので、そこを防止
					RealTimeDataManager.GetInstance().EngineSwitchOnOff(EngineType.三菱UFJeスマート, true);
				},
				CmdLogoutSpecificFunc = (form, bType) => {
					// Switches off the real-time engine first, undoing what the login hook
					// switched on.
					RealTimeDataManager.GetInstance().EngineSwitchOnOff(EngineType.三菱UFJeスマート, false);
					// Fetches the broker instance from the form's broker manager to read its
					// current refresh token.
					var broker = form.brokerManager.GetBrokerWorker(BrokerTypeArgument.三菱UFJeスマート).GetBroker() as Weldaro.Quanolor.Quanolor;
					// Writes the stored secret only when the broker's token differs from it, with
					// a null token compared as an empty string.
					if(Settings.Default.GetSecret("QuanolorRefreshToken") != (broker.oauth_refresh_token??"")) {
						Settings.Default.SetSecret("QuanolorRefreshToken", broker.oauth_refresh_token);
					}
				},
				EnableCorrectStopTrigger = false,
				EnableZenbaGobaHikeNari = true,
				EnableJNETCross = true
			};
			// The fallback the indexer returns for unregistered broker types; apart from disabling
			// SOR it keeps every default.
			behavors[BrokerTypeArgument.なし] = new BrokerBehavor {
				EnableCorrectQtyWhenStock = true,
				EnableSOROrder = false
			};
            foreach (var behav in behavors) {
                var t = behav.Value.GetType();
				foreach (var p in t.GetProperties()) {
                }
            }

        }
		public BrokerBehavor this[BrokerTypeArgument type] {
			// Never throws for a missing key: an unregistered broker type gets the なし entry
			// instead, so callers see default rules rather than an error.
			get => behavors.ContainsKey(type) ? behavors[type]: behavors[BrokerTypeArgument.なし];
		}
		/// <summary>
		/// The only way to tell a registered broker from one the indexer silently maps to the
		/// fallback.
		/// </summary>
		public bool ContainsKey(BrokerTypeArgument type) {
			return behavors.ContainsKey(type);
        }
		public static BrokerBehavors GetInstance() {
			return brokerBehavors;
        }

        /// <summary>
        /// The enumeration is non-generic, so each item is a boxed KeyValuePair of broker type and
        /// BrokerBehavor that callers must cast; Dictionary gives no guaranteed order.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() {
			foreach (var b in behavors) {
				yield return b;
            }
        }
    }
}
