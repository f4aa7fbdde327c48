/*
 * A single process-wide manager keeps track of which securities and data elements callers have
 * subscribed to, counts references to each subscription, and forwards each new subscription to one
 * active real-time engine chosen from the `Engines` registry. Callers subscribe and unsubscribe
 * through `Add`/`Delete` with either a group or a single element plus a callback. Only the first
 * subscription for a key reaches the engine; later ones just raise a counter and get the cached
 * values. Engines push values back through `EngineDispatcher`, which stores them on the item and
 * fires its callbacks. `SetMainEngine`, `IdleEngine` and `RestartEngine` move or re-send every
 * recorded subscription, and `StartEngine` must clear `Idle` before on/off switches can change the
 * main engine.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using Weldaro.Definitions;
using System.Diagnostics;
using Newtonsoft.Json;

namespace Weldaro.RealTimeData {
	/// <summary>
	/// Subscription state lives in `RealTimeItems` and `MainEngine` and is changed without locking,
	/// so calls are expected to be serialized by the host, apart from the timer callback.
	/// </summary>
	public class RealTimeDataManager {
		/// <summary>
		/// Inner dictionaries map each element to itself, so they act as sets and give
		/// constant-time `ContainsKey` checks for group membership.
		/// </summary>
		public class ElementGroupElementCollection : Dictionary<ElementGroup, Dictionary<Element, Element>> { }

		/// <summary>
		/// Created as soon as the type is first used, and its constructor starts the keep-alive
		/// timer at that moment.
		/// </summary>
		public static RealTimeDataManager realTimeDataManager = new RealTimeDataManager();
		private System.Timers.Timer CheckAliveTimer;
		/// <summary>
		/// Holds the enum's default value until `SetMainEngine` or `IdleEngine` assigns it;
		/// `Engines` must contain this key before `Add`, `Delete` or `GetDataOne` forward to it.
		/// </summary>
		private EngineType MainEngine;

		public Dictionary<EngineType, RealTimeEngine> Engines = new Dictionary<EngineType, RealTimeEngine>();
		/// <summary>
		/// Keyed by value equality on kind, future kind and code, so a newly built item with the
		/// same fields finds the stored instance that carries the counts and callbacks.
		/// </summary>
		public Dictionary<RealTimeItem, RealTimeItem> RealTimeItems = new Dictionary<RealTimeItem, RealTimeItem>();
		/// <summary>
		/// Supplied by the host; it must return a JSON array of engine types in order of
		/// preference, or JSON null to use the built-in order.
		/// </summary>
		public Func<string> GetSortEngine;
		/// <summary>
		/// Starts true and is cleared only by `StartEngine`. While it is true, `EngineSwitchOnOff`
		/// only flips the engine's flag, and `IsRegistered` reports false.
		/// </summary>
		private bool Idle = true;

		#region ElementGroup定義
		/// <summary>
		/// `Add` and `Delete` reject any group not listed here except `None`, and
		/// `ElementGroupData` creates one empty value slot for each listed element.
		/// </summary>
		public static ElementGroupElementCollection ElementGroupElement = new ElementGroupElementCollection() {
			{ElementGroup.現在値のみ,
				new Dictionary<Element,Element>() {
					{Element.現在値,Element.現在値 }
				}
			}
			,{ElementGroup.銘柄情報,
				new Dictionary<Element,Element>() {
					{Element.現在値,Element.現在値 },
					{Element.現在値フラグ,Element.現在値フラグ },
					{Element.現在値ティック,Element.現在値ティック },
					{Element.現在値時刻,Element.現在値時刻 },
					{Element.前日終値,Element.前日終値 },
					{Element.前日比,Element.前日比 },
					{Element.前日比率,Element.前日比率 },
					{Element.始値,Element.始値 },
					{Element.始値時刻,Element.始値時刻 },
					{Element.高値,Element.高値 },
					{Element.高値時刻,Element.高値時刻 },
					{Element.安値,Element.安値 },
					{Element.安値時刻,Element.安値時刻 },
					{Element.出来高,Element.出来高 },
					{Element.売買代金,Element.売買代金 },
					{Element.VWAP,Element.VWAP },
					{Element.年初来高値,Element.年初来高値 },
					{Element.年初来安値,Element.年初来安値 },
					{Element.上場来高値,Element.上場来高値 },
					{Element.上場来安値,Element.上場来安値 },
					{Element.PER,Element.PER },
					{Element.PBR,Element.PBR },
					{Element.時価総額,Element.時価総額 }
				}
			}
			,{ElementGroup.板情報,
				new Dictionary<Element,Element>() {
					{Element.売気配数量1,Element.売気配数量1 },
					{Element.売気配数量2,Element.売気配数量2 },
					{Element.売気配数量3,Element.売気配数量3 },
					{Element.売気配数量4,Element.売気配数量4 },
					{Element.売気配数量5,Element.売気配数量5 },
					{Element.売気配数量6,Element.売気配数量6 },
					{Element.売気配数量7,Element.売気配数量7 },
					{Element.売気配数量8,Element.売気配数量8 },
					{Element.売気配数量9,Element.売気配数量9 },
					{Element.売気配数量10,Element.売気配数量10 },
					{Element.売気配値段1,Element.売気配値段1 },
					{Element.売気配値段2,Element.売気配値段2 },
					{Element.売気配値段3,Element.売気配値段3 },
					{Element.売気配値段4,Element.売気配値段4 },
					{Element.売気配値段5,Element.売気配値段5 },
					{Element.売気配値段6,Element.売気配値段6 },
					{Element.売気配値段7,Element.売気配値段7 },
					{Element.売気配値段8,Element.売気配値段8 },
					{Element.売気配値段9,Element.売気配値段9 },
					{Element.売気配値段10,Element.売気配値段10 },
					{Element.買気配数量1,Element.買気配数量1 },
					{Element.買気配数量2,Element.買気配数量2 },
					{Element.買気配数量3,Element.買気配数量3 },
					{Element.買気配数量4,Element.買気配数量4 },
					{Element.買気配数量5,Element.買気配数量5 },
					{Element.買気配数量6,Element.買気配数量6 },
					{Element.買気配数量7,Element.買気配数量7 },
					{Element.買気配数量8,Element.買気配数量8 },
					{Element.買気配数量9,Element.買気配数量9 },
					{Element.買気配数量10,Element.買気配数量10 },
					{Element.買気配値段1,Element.買気配値段1 },
					{Element.買気配値段2,Element.買気配値段2 },
					{Element.買気配値段3,Element.買気配値段3 },
					{Element.買気配値段4,Element.買気配値段4 },
					{Element.買気配値段5,Element.買気配値段5 },
					{Element.買気配値段6,Element.買気配値段6 },
					{Element.買気配値段7,Element.買気配値段7 },
					{Element.買気配値段8,Element.買気配値段8 },
					{Element.買気配値段9,Element.買気配値段9 },
					{Element.買気配値段10,Element.買気配値段10 },
					{Element.OVER,Element.OVER },
					{Element.UNDER,Element.UNDER },
					{Element.売成行数量,Element.売成行数量 },
					{Element.買成行数量,Element.買成行数量 }
				}
			}
			,{ElementGroup.銘柄情報and板情報,
				new Dictionary<Element,Element>() {
					{Element.銘柄名,Element.銘柄名 },
					{Element.現在値,Element.現在値 },
					{Element.現在値フラグ,Element.現在値フラグ },
					{Element.現在値ティック,Element.現在値ティック },
					{Element.現在値時刻,Element.現在値時刻 },
					{Element.前日終値,Element.前日終値 },
					{Element.前日比,Element.前日比 },
					{Element.前日比率,Element.前日比率 },
					{Element.始値,Element.始値 },
					{Element.始値時刻,Element.始値時刻 },
					{Element.高値,Element.高値 },
					{Element.高値時刻,Element.高値時刻 },
					{Element.安値,Element.安値 },
					{Element.安値時刻,Element.安値時刻 },
					{Element.出来高,Element.出来高 },
					{Element.売買代金,Element.売買代金 },
					{Element.VWAP,Element.VWAP },
					{Element.年初来高値,Element.年初来高値 },
					{Element.年初来安値,Element.年初来安値 },
					{Element.上場来高値,Element.上場来高値 },
					{Element.上場来安値,Element.上場来安値 },
					{Element.PER,Element.PER },
					{Element.PBR,Element.PBR },
					{Element.時価総額,Element.時価総額 },
					{Element.売気配数量1,Element.売気配数量1 },
					{Element.売気配数量2,Element.売気配数量2 },
					{Element.売気配数量3,Element.売気配数量3 },
					{Element.売気配数量4,Element.売気配数量4 },
					{Element.売気配数量5,Element.売気配数量5 },
					{Element.売気配数量6,Element.売気配数量6 },
					{Element.売気配数量7,Element.売気配数量7 },
					{Element.売気配数量8,Element.売気配数量8 },
					{Element.売気配数量9,Element.売気配数量9 },
					{Element.売気配数量10,Element.売気配数量10 },
					{Element.売気配値段1,Element.売気配値段1 },
					{Element.売気配値段2,Element.売気配値段2 },
					{Element.売気配値段3,Element.売気配値段3 },
					{Element.売気配値段4,Element.売気配値段4 },
					{Element.売気配値段5,Element.売気配値段5 },
					{Element.売気配値段6,Element.売気配値段6 },
					{Element.売気配値段7,Element.売気配値段7 },
					{Element.売気配値段8,Element.売気配値段8 },
					{Element.売気配値段9,Element.売気配値段9 },
					{Element.売気配値段10,Element.売気配値段10 },
					{Element.買気配数量1,Element.買気配数量1 },
					{Element.買気配数量2,Element.買気配数量2 },
					{Element.買気配数量3,Element.買気配数量3 },
					{Element.買気配数量4,Element.買気配数量4 },
					{Element.買気配数量5,Element.買気配数量5 },
					{Element.買気配数量6,Element.買気配数量6 },
					{Element.買気配数量7,Element.買気配数量7 },
					{Element.買気配数量8,Element.買気配数量8 },
					{Element.買気配数量9,Element.買気配数量9 },
					{Element.買気配数量10,Element.買気配数量10 },
					{Element.買気配値段1,Element.買気配値段1 },
					{Element.買気配値段2,Element.買気配値段2 },
					{Element.買気配値段3,Element.買気配値段3 },
					{Element.買気配値段4,Element.買気配値段4 },
					{Element.買気配値段5,Element.買気配値段5 },
					{Element.買気配値段6,Element.買気配値段6 },
					{Element.買気配値段7,Element.買気配値段7 },
					{Element.買気配値段8,Element.買気配値段8 },
					{Element.買気配値段9,Element.買気配値段9 },
					{Element.買気配値段10,Element.買気配値段10 },
					{Element.OVER,Element.OVER },
					{Element.UNDER,Element.UNDER },
					{Element.売成行数量,Element.売成行数量 },
					{Element.買成行数量,Element.買成行数量 },
					{Element.日中始値,Element.日中始値 },
					{Element.日中高値,Element.日中高値 },
					{Element.日中安値,Element.日中安値 },
					{Element.夕場始値,Element.夕場始値 },
					{Element.夕場高値,Element.夕場高値 },
					{Element.夕場安値,Element.夕場安値 },
					{Element.夕場終値,Element.夕場終値 }

				}
			}
			,{ElementGroup.ForRSSPilot,
				new Dictionary<Element,Element>() {
					{Element.銘柄名,Element.銘柄名},
					{Element.年初来高値日付,Element.年初来高値日付},
					{Element.年初来安値日付,Element.年初来安値日付},
					{Element.上場来高値日付,Element.上場来高値日付},
					{Element.上場来安値日付,Element.上場来安値日付},
					{Element.年初来高値,Element.年初来高値},
					{Element.年初来安値,Element.年初来安値},
					{Element.上場来高値,Element.上場来高値},
					{Element.上場来安値,Element.上場来安値},
					{Element.前日終値,Element.前日終値},
					{Element.始値,Element.始値},
					{Element.前場終値,Element.前場終値},
					{Element.後場始値,Element.後場始値},
					{Element.始値時刻,Element.始値時刻},
					{Element.安値時刻,Element.安値時刻},
					{Element.高値時刻,Element.高値時刻 },
					{Element.現在値時刻,Element.現在値時刻},
					{Element.前日比,Element.前日比},
					{Element.前日比率,Element.前日比率},
					{Element.出来高, Element.出来高},
					{Element.売買代金,Element.売買代金},
					{Element.高値,Element.高値},
					{Element.安値,Element.安値},
					{Element.VWAP,Element.VWAP},
					{Element.売気配数量1,Element.売気配数量1},
					{Element.売気配値段1,Element.売気配値段1},
					{Element.買気配数量1,Element.買気配数量1},
					{Element.買気配値段1,Element.買気配値段1},
					{Element.現在値,Element.現在値},
					{Element.特別売気配フラグ,Element.特別売気配フラグ},
					{Element.特別買気配フラグ,Element.特別買気配フラグ},
					{Element.日中高値,Element.日中高値},
				}
			}
			,{ElementGroup.Portfolio,
				new Dictionary<Element,Element>() {
					{Element.始値,Element.始値},
					{Element.前日終値, Element.前日終値},
					{Element.前日比率,Element.前日比率},
					{Element.現在値, Element.現在値},
					{Element.買気配値段1, Element.買気配値段1},
				}
			}
		};
		#endregion ElementGroup定義

		/// <summary>
		/// Private, so `GetInstance` is the only way to get the manager; trace listeners are
		/// attached afterwards through `AddTraceListener`.
		/// </summary>
		private RealTimeDataManager() {
			traceSource = new TraceSource(this.GetType().ToString());
			traceSource.Switch.Level = SourceLevels.All;

			// 3 × 60 × 1000 = 180000 ms, so the timer fires every three minutes.
			CheckAliveTimer = new System.Timers.Timer(3 * 60 * 1000);
			CheckAliveTimer.Enabled = true;
			CheckAliveTimer.Elapsed += OnTimedEvent;
			CheckAliveTimer.Start();
		}

		/// <summary>
		/// Stops the timer around the query so a slow engine call cannot overlap the next tick,
		/// which then comes three minutes after the query ends. Any exception, including a main
		/// engine missing from `Engines`, is logged as a warning so the timer still restarts.
		/// </summary>
		private static void OnTimedEvent(Object source, System.Timers.ElapsedEventArgs e) {
			RealTimeDataManager manager = RealTimeDataManager.GetInstance();
			var item = new RealTimeItem();
			item.itemKind = ItemKind.Stock;
			item.Code = "9984";
			System.Timers.Timer timer = (System.Timers.Timer)source;
			timer.Stop();
			try {
				manager.Engines[manager.MainEngine].GetDataOne(item, Element.現在値, true);
			}
			catch (Exception ex) {
				manager.traceSource.TraceData(TraceEventType.Warning, 0, ex.Message);
			}
			timer.Start();
		}

		public static RealTimeDataManager GetInstance() { return realTimeDataManager; }

		/// <summary>
		/// Only the `None` placeholder engine is registered and switched on here; because `Idle` is
		/// still true, no main-engine selection happens yet.
		/// </summary>
		public void Initialize() {
			var ddeEngine = new DdeEngine();
			AddEngine(EngineType.None, new NoneEngine());
			EngineSwitchOnOff(EngineType.None, true);
		}
		public void AddTraceListener(TraceListener traceListener) {
			traceSource.Listeners.Add(traceListener);
		}

		/// <summary>
		/// Replaces any engine already stored under the same type, without moving the subscriptions
		/// that engine held.
		/// </summary>
		public void AddEngine(EngineType eType, RealTimeEngine engine) {
			Engines[eType] = engine;
		}

		/// <summary>
		/// Unknown engine types are ignored. Once the manager is started, switching off the current
		/// main engine makes `SetMainEngine` move every subscription to the next preferred engine
		/// that is on.
		/// </summary>
		public void EngineSwitchOnOff(EngineType eType, bool sw) {
			if (!Engines.ContainsKey(eType)) { return; }
			Engines[eType].On = sw;
			if (Idle) { return; }
			SetMainEngine();
		}

		/// <summary>
		/// 市場がオフライン時にNoneに切り替える
		/// 市場がオンライン時は何もしない
		/// </summary>
		public void IdleEngine() {
			// 市場引け後の切り替えを防ぐ: 事前に登録済みが切り替え後にNoneへ登録されるのを防ぐ
			if (EngineType.None == MainEngine) { return; }

			// Each recorded element and group subscription is deleted from the old engine and
			// added to `None`, iterating over copies of the collections taken with `ToList`.
			EngineType oldEngine = MainEngine;
			EngineType newEngine = EngineType.None;
			foreach (var item in RealTimeItems.ToList()) {
				foreach (KeyValuePair<Element, ElementData> elem in item.Value.ElementDatas.ToList()) {
					Engines[oldEngine].Delete(item.Key, ElementGroup.None, elem.Key);
					Engines[newEngine].Add(item.Key, ElementGroup.None, elem.Key, EngineDispatcher);
				}
				foreach (KeyValuePair<ElementGroup, ElementGroupData> elem in item.Value.ElementGroupDatas.ToList()) {
					Engines[oldEngine].Delete(item.Key, elem.Key, Element.None);
					Engines[newEngine].Add(item.Key, elem.Key, Element.None, EngineDispatcher);
				}
			}
			// Setting `Idle` keeps later on/off switches from selecting another engine until
			// `StartEngine` is called.
			MainEngine = EngineType.None;
			Idle = true;
		}

		/// <summary>
		/// Noneに切り替えられている場合、三菱Uに切り替える
		/// </summary>
		public void StartEngine() {
			// Clearing `Idle` first is required, because `SetMainEngine` is the only path here
			// that leaves `None`.
			Idle = false;
			SetMainEngine();
		}
			
		/// <summary>
		/// 提供元情報一覧からメインのエンジンを決める
		/// </summary>
		public void SetMainEngine() {
			// The two defaults are appended when the host's order lacks them, so host order [RSS]
			// becomes [RSS, 三菱UFJeスマート]. If no candidate is registered and on, `newEngine` stays
			// `None`.
			List<EngineType> defaultEngines = new List<EngineType> { EngineType.三菱UFJeスマート, EngineType.RSS };
			var sortEngines = JsonConvert.DeserializeObject<List<EngineType>>(GetSortEngine());
			EngineType newEngine = EngineType.None;

			if (null == sortEngines) { sortEngines = defaultEngines; }
			foreach (var engine in defaultEngines) {
				if (!sortEngines.Contains(engine)) { sortEngines.Add(engine); }
			}
			foreach (var engine in sortEngines) {
				if (Engines.ContainsKey(engine) && null != Engines[engine] && Engines[engine].On) {
					newEngine = engine;
					break;
				}
			}
			// ON/OFF、オフライン時は切り替えない
			if (newEngine == MainEngine) { return; }

			// Subscriptions move one at a time, and a failure is logged without stopping the loop.
			// `MainEngine` is switched afterwards even if some moves failed.
			EngineType oldEngine = MainEngine;
			foreach (var item in RealTimeItems.ToList()) {
				foreach(KeyValuePair<Element, ElementData> element in item.Value.ElementDatas.ToList()) {
					try {
						Engines[oldEngine].Delete(item.Key, ElementGroup.None, element.Key);
						Engines[newEngine].Add(item.Key, ElementGroup.None, element.Key, EngineDispatcher);
					}
					catch (RealTimeEngine.ConnectException ex) {
						traceSource.TraceInformation(ex.Message);
					}
					catch (Exception ex) {
						traceSource.TraceData(TraceEventType.Error, 0, ex);
					}
				}
				foreach (KeyValuePair<ElementGroup, ElementGroupData> element in item.Value.ElementGroupDatas.ToList()) {
					try {
						Engines[oldEngine].Delete(item.Key, element.Key, Element.None);
						Engines[newEngine].Add(item.Key, element.Key, Element.None, EngineDispatcher);
					}
					catch (RealTimeEngine.ConnectException ex) {
						traceSource.TraceInformation(ex.Message);
					}
					catch (Exception ex) {
						traceSource.TraceData(TraceEventType.Error, 0, ex);
					}
				}
			}
			MainEngine = newEngine;
		}

		/// <summary>
		/// 設定は変わらないが再接続が必要な場合に使用
		/// 1)DDE:起動順が変わった
		/// 2)ALLDDE: CETのRestart
		/// </summary>
		public void RestartEngine() {
			// When `Reset` returns false, each subscription is deleted and then added again; when
			// it returns true, only `Add` is called for each one.
			bool notChange = Engines[MainEngine].Reset();
			foreach (var item in RealTimeItems.ToList()) {
				foreach (KeyValuePair<Element, ElementData> element in item.Value.ElementDatas.ToList()) {
					try {
						if (!notChange) { Engines[MainEngine].Delete(item.Key, ElementGroup.None, element.Key); }
						Engines[MainEngine].Add(item.Key, ElementGroup.None, element.Key, EngineDispatcher);
					}
					catch (RealTimeEngine.ConnectException ex) {
						traceSource.TraceInformation(ex.Message);
					}
					catch (Exception ex) {
						traceSource.TraceData(TraceEventType.Error, 0, ex);
					}
				}
				foreach (KeyValuePair<ElementGroup, ElementGroupData> element in item.Value.ElementGroupDatas.ToList()) {
					try {
						if (!notChange) { Engines[MainEngine].Delete(item.Key, element.Key, Element.None); }
						Engines[MainEngine].Add(item.Key, element.Key, Element.None, EngineDispatcher);
					}
					catch (RealTimeEngine.ConnectException ex) {
						traceSource.TraceInformation(ex.Message);
					}
					catch (Exception ex) {
						traceSource.TraceData(TraceEventType.Error, 0, ex);
					}
				}
			}
		}

		/// <summary>
		/// Removes every recorded subscription from each of the two provider engines that is
		/// registered and on. `MainEngine`, `Idle`, the counts and the callbacks are left
		/// unchanged, so the records can be sent to an engine again later.
		/// </summary>
		public void StopEngine() {
			List<EngineType> targetEngine = new List<EngineType>() { EngineType.三菱UFJeスマート , EngineType.RSS };
			foreach (EngineType engine in targetEngine) {
				// Main以外到達しない
				if (Engines.ContainsKey(engine) && null != Engines[engine] && Engines[engine].On == true) {
					foreach (var item in RealTimeItems.ToList()) {
						foreach (KeyValuePair<Element, ElementData> element in item.Value.ElementDatas.ToList()) {
							Engines[engine].Delete(item.Key, ElementGroup.None, element.Key);
						}
						foreach (KeyValuePair<ElementGroup, ElementGroupData> element in item.Value.ElementGroupDatas.ToList()) {
							Engines[engine].Delete(item.Key, element.Key, Element.None);
						}
					}
				}
			}
		}

		public EngineType GetMainEngineType() { return MainEngine; }

		/// <summary>
		/// `None` is not a key of the group table, so this returns false for `ElementGroup.None`.
		/// </summary>
		public static bool EGEContainsKey(ElementGroup group, Element elem) {
			if (ElementGroupElement.ContainsKey(group) && ElementGroupElement[group].ContainsKey(elem)) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns a new list in the table's enumeration order; an undefined group gives an empty
		/// list rather than an exception.
		/// </summary>
		public static List<Element> GetElementsByElementGroup(ElementGroup group) {
			List<Element> list = new List<Element>();
			if (!ElementGroupElement.ContainsKey(group)) { return list; }
			foreach( var elementData in ElementGroupElement[group] ) {
				list.Add(elementData.Key);
			}
			return list;
		}

		private TraceSource traceSource { get; set; }

		private ISynchronizeInvoke _execThread;
		public ISynchronizeInvoke ExecThread {
			get {
				return _execThread;
			}
			set {
				_execThread = value;
			}
		}

		/// <summary>
		/// Reports false while idle or on the `None` engine. Otherwise it returns true only when
		/// the stored item has the group with a positive reference count.
		/// </summary>
		public bool IsRegistered(RealTimeItem registData, ElementGroup group) {
			if (EngineType.None == MainEngine) { return false; }
			if (Idle) { return false; }
			if (!ElementGroupElement.ContainsKey(group)) { return false; }
			if (RealTimeItems.ContainsKey(registData)) {
				var item = RealTimeItems[registData];
				if (!item.ElementGroupDatas.ContainsKey(group)) { return false; }
				if (0 < item.ElementGroupDatas[group].RefCount) { return true; }
			}
			return false;
		}

		public override string ToString() {
			return $"使用ソース {MainEngine}\r\n";
		}

		/// <summary>
		/// On first use the passed instance itself is stored and given a fresh group dictionary.
		/// Later equal items reuse the stored instance, so counts and callbacks collect there while
		/// `func` is still called with `registData`.
		/// </summary>
		public void Add(RealTimeItem registData, ElementGroup group, Element specificElem, ElementData.ItemUpdateEventDelegate func) {
			if (ElementGroup.None != group && !ElementGroupElement.ContainsKey(group)) { return; }

			RealTimeItem item = null;

			if (RealTimeItems.ContainsKey(registData)) {
				item = RealTimeItems[registData];
			} 
			else {
				RealTimeItems[registData] = registData;
				registData.ElementGroupDatas = new Dictionary<ElementGroup, ElementGroupData>();
				item = registData;
			}

			// An existing element subscription gets its count raised, the new callback receives
			// the cached value at once, and then it is attached. A new one starts at count 1 and
			// is forwarded to the main engine. If the engine call fails, the record is kept and
			// counted, so the next engine switch or restart sends it again.
			Action<Element> CommonExec = delegate (Element elem) {
				if (item.ElementDatas.ContainsKey(elem)) {
					item.ElementDatas[elem].RefCount++;
					func(registData, elem, item.ElementDatas[elem].Value);
					item.ElementDatas[elem].ItemUpdateEvent += func;
				} else {
					item.ElementDatas[elem] = new ElementData();
					item.ElementDatas[elem].Element = elem;
					item.ElementDatas[elem].RefCount = 1;
					item.ElementDatas[elem].ItemUpdateEvent += func;
					try {
						Engines[MainEngine].Add(item, group, elem, EngineDispatcher);
					}
					catch(RealTimeEngine.ConnectException ex) {
						traceSource.TraceInformation(ex.Message);
					}
					catch (Exception ex) {
						traceSource.TraceData(TraceEventType.Error, 0, ex);
					}
				}
			};

			// For a repeat group subscriber, `AllExec` raises the shared event, so every callback
			// already attached to the group also receives each current value again.
			if (ElementGroup.None != group) {
				if (item.ElementGroupDatas.ContainsKey(group)) {
					item.ElementGroupDatas[group].RefCount++;
					item.ElementGroupDatas[group].ItemUpdateEvent += func;
					item.ElementGroupDatas[group].AllExec(item);
				} else {
					// The new group record's value slots start as empty strings until the engine
					// delivers values.
					item.ElementGroupDatas[group] = new ElementGroupData(group);
					item.ElementGroupDatas[group].RefCount = 1;
					item.ElementGroupDatas[group].ItemUpdateEvent += func;
					try {
						Engines[MainEngine].Add(item, group, specificElem, EngineDispatcher);
					}
					catch(RealTimeEngine.ConnectException ex) {
						traceSource.TraceInformation(ex.Message);
					}
					catch (Exception ex) {
						traceSource.TraceData(TraceEventType.Error, 0, ex);
					}
				}
			}
			else {
				CommonExec(specificElem);
			}
		}

		/// <summary>
		/// Mirrors `Add`: each call lowers a count and detaches the callback. The engine is told
		/// and the record removed only when the count drops to zero or below. Unknown items and
		/// items of kind `None` are ignored, and the item stays in `RealTimeItems` even after all
		/// its records are gone.
		/// </summary>
		public void Delete(RealTimeItem deleteData, ElementGroup group, Element specificElem, ElementData.ItemUpdateEventDelegate func) {
			if (ElementGroup.None != group && !ElementGroupElement.ContainsKey(group)) { return; }
			if (ItemKind.None == deleteData.itemKind) { return; }

			RealTimeItem item = null;
			if (RealTimeItems.ContainsKey(deleteData)) {
				item = RealTimeItems[deleteData];
			} 
			else {
				return;
			}

			Action<Element> CommonExec = delegate (Element elem) {
				if (item.ElementDatas.ContainsKey(elem)) {
					item.ElementDatas[elem].RefCount--;
					item.ElementDatas[elem].ItemUpdateEvent -= func;
					if (0 >= item.ElementDatas[elem].RefCount) {
						Engines[MainEngine].Delete(deleteData, group, elem);
						item.ElementDatas.Remove(elem);
						System.Console.WriteLine($"delete realtimeitem{elem} {deleteData.Code}");
					}
				} else {
					return;
				}
			};
			
			if (ElementGroup.None != group) {
				if (item.ElementGroupDatas.ContainsKey(group)) {
					item.ElementGroupDatas[group].RefCount--;
					item.ElementGroupDatas[group].ItemUpdateEvent -= func;
					if (0 >= item.ElementGroupDatas[group].RefCount) {
						Engines[MainEngine].Delete(deleteData, group, specificElem);
						item.ElementGroupDatas.Remove(group);
						System.Console.WriteLine($"delete realtimeitem group{group} {deleteData.Code}");
					}
				} else {
					return;
				}
			}
			else {
				CommonExec(specificElem);
			}
		}

		/// <summary>
		/// Looks in the cache first: a counted element record, then the first group, in dictionary
		/// order, that defines the element, even if its slot still holds the initial empty string.
		/// Only when neither exists does it query the main engine, and any engine error leaves the
		/// empty string.
		/// </summary>
		public string GetDataOne(RealTimeItem srcItem, Element elem) {
			if(RealTimeItems.ContainsKey(srcItem)) {
				var item = RealTimeItems[srcItem];
				// ElementDatasに値を持っている場合、Elementで登録している
				if (item.ElementDatas.ContainsKey(elem) && 0 < item.ElementDatas[elem].RefCount) {
					return item.ElementDatas[elem].Value;
				} 
				// ElementGroupDatasに値が存在する場合、Dataの登録を行なった
				foreach (KeyValuePair<ElementGroup, ElementGroupData> elementGroupData in item.ElementGroupDatas) {
					// ElementGroup単位で最新値を保存しているためElementGroup内の値をチェックする
					if (elementGroupData.Value.ContainsElem(elem)) {
						return elementGroupData.Value.GetValue(elem);
					}
				}
			}
			string v = "";
			try {
				v = Engines[MainEngine].GetDataOne(srcItem, elem, false);
			}
			catch (Exception ex) {
				traceSource.TraceInformation(ex.Message);
			}
			return v;
		}

		/// <summary>
		/// An element update (group `None`) stores the value on the element record and fires its
		/// callbacks, and then also updates every group of the item that defines that element. A
		/// group update reaches only that group's record.
		/// </summary>
		public void EngineDispatcher(RealTimeEngine sender, RealTimeItem item, ElementGroup elementGroup, Element element, string value) {
			// ElementGroupがない場合はSpecificElemで1個決め打ちなので複雑にしない
			if (ElementGroup.None == elementGroup) {
				if (item.ElementDatas.ContainsKey(element)) {
					item.ElementDatas[element].Value = value;
					item.ElementDatas[element].Exec(item, element, value);
				}
				item.UpdateValue(element, value);
			}
			else {
				item.UpdateValue(elementGroup, element, value);
			}
		}
	}
}
