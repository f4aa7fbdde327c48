/*
 * Describes a subscribed security by kind, future kind and code, plus the element and group
 * records that hold its latest values, reference counts and update callbacks. Equality uses only
 * those three identifying fields, so separately built items for the same security share one
 * dictionary entry. Engine values arrive through `UpdateValue`, which writes group slots under
 * each group's lock and then raises that group's event.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Weldaro.RealTimeData {
	/// <summary>
	/// 利用者の登録する銘柄
	/// </summary>
	public class RealTimeItem
	{
		/// <summary>
		/// ElementGroup毎に登録値数を計算して登録方法を効率化する
		/// </summary>
		public Dictionary<ElementGroup, ElementGroupData> ElementGroupDatas;

		public Definitions.ItemKind itemKind { get; set; }
		public Definitions.FutureKind futureKind { get; set; }

		public string Code { get; set; }

		/// <summary>
		/// Combines the same three fields that `Equals` compares, using XOR; `Code` must be set,
		/// because its hash is taken directly.
		/// </summary>
		public override int GetHashCode() {
			return itemKind.GetHashCode() ^futureKind.GetHashCode() ^ Code.GetHashCode();
		}

		public override bool Equals(object obj) {
			if(null == obj) return false;
			RealTimeItem another = obj as RealTimeItem;
			// argが異なる場合
			return (itemKind == another.itemKind &&
				futureKind == another.futureKind &&
				Code == another.Code);
		}

		/// <summary>
		/// 最小単位の登録値数を計算して登録するため冗長となる
		/// </summary>
		public Dictionary<Element, ElementData> ElementDatas = new Dictionary<Element, ElementData>();
		/// <summary>
		/// RealTimeItem Initialize.
		/// </summary>
		public RealTimeItem() { }
		/// <summary>
		/// The single-argument form marks the item as a stock, and the two-argument form marks it
		/// as a future of the given kind.
		/// </summary>
		public RealTimeItem(string Code) {
			this.itemKind = Definitions.ItemKind.Stock;
			this.Code = Code;
		}
		public RealTimeItem(Definitions.FutureKind futureKind, string Code) {
			this.itemKind = Definitions.ItemKind.Future;
			this.futureKind = futureKind;
			this.Code = Code;
		}

		/// <summary>
		/// Sends one element value to every group that defines it and skips the others.
		/// `ElementGroupDatas` is assigned by the manager's first `Add`.
		/// </summary>
		public void UpdateValue(Element elem, string value) {
			foreach (KeyValuePair<ElementGroup, ElementGroupData> item in ElementGroupDatas) {
				// ElementGroupに排他制御があるため外側でロックできる
				if (item.Value.ContainsElem(elem)) {
					item.Value.SetValue(elem, value);
					item.Value.Exec(this, elem, value);
				}
			}
		}

		/// <summary>
		/// Unknown groups are ignored. For an element the group does not define, `SetValue` stores
		/// nothing, but `Exec` still passes the value to the callbacks.
		/// </summary>
		public void UpdateValue(ElementGroup elementGroup, Element elem, string value) {
			if (!ElementGroupDatas.ContainsKey(elementGroup)) { return; ; }
			ElementGroupDatas[elementGroup].SetValue(elem, value);
			ElementGroupDatas[elementGroup].Exec(this, elem, value);
		}
	}

	public class ElementData {
		private readonly object _valueLock = new object();
		public Element Element;
		private string _Value = "";

		public string Value {
			get { lock (_valueLock) { return _Value; } }
			set { lock (_valueLock) { _Value = value; } }
		}
		/// <summary>
		/// A plain field that the manager raises and lowers without locking; only `Value` is
		/// guarded.
		/// </summary>
		public int RefCount = 0;

		public event ItemUpdateEventDelegate ItemUpdateEvent;

		public delegate void ItemUpdateEventDelegate(RealTimeItem r, Element e, string s);
		public void Exec(RealTimeItem item, Element element, string value) {
			ItemUpdateEvent?.Invoke(item, element, value);
		}
	}

	public class ElementGroupData {
		private readonly object _valuesLock = new object();
		public ElementGroup ElementGroup;
		public Dictionary<Element, string> _values = new Dictionary<Element, string>();

		public int RefCount = 0;

		/// <summary>
		/// Creates one empty slot per element listed for the group, so `ContainsElem` reflects the
		/// group definition; the group must exist in the manager's table.
		/// </summary>
		public ElementGroupData(ElementGroup elemGroup) {
			this.ElementGroup = elemGroup;
			foreach (KeyValuePair<Element, Element> item in RealTimeDataManager.ElementGroupElement[ElementGroup]) {
				_values[item.Key] = "";
				
			}
		}

		public string GetValue(Element elem) {
			lock (_valuesLock) {
				if (!_values.ContainsKey(elem)) { return ""; }
				return _values[elem];
			}
		}

		/// <summary>
		/// 更新前値を返す
		/// </summary>
		/// <param name="elem"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public string SetValue(Element elem, string value) {
			// Returns the previous value; for an element outside the group it returns an empty
			// string and stores nothing.
			lock (_valuesLock) {
				if (!_values.ContainsKey(elem)) { return ""; }
				var before = _values[elem];
				_values[elem] = value;
				return before;
			}
		}

		public bool ContainsElem(Element elem) {
			lock (_valuesLock) {
				return _values.ContainsKey(elem);
			}
		}

		public event ElementData.ItemUpdateEventDelegate ItemUpdateEvent;

		public void Exec(RealTimeItem item, Element element, string value) {
			ItemUpdateEvent?.Invoke(item, element, value);
		}
		/// <summary>
		/// Replays every defined element's current value, possibly empty, through the shared event,
		/// so every attached callback receives each one.
		/// </summary>
		public void AllExec(RealTimeItem item) {
			foreach (KeyValuePair<Element, Element> elem in RealTimeDataManager.ElementGroupElement[ElementGroup]) {
				string value = GetValue(elem.Key);
				Exec(item, elem.Key, value);
			}
		}
	}
}
