/*
 * Defines settings for a price editor that has a clear button and one up and one down step. The
 * constructor sets a numeric mask with one decimal place, adds the buttons, and routes presses and
 * spins to events that carry the settings object. Stepping is done by whatever subscribes to those
 * events, while clear always calls the editor's OnClear after any clear subscribers have run.
 * Static construction registers the editor under the name TppPriceSpinEdit.
 */
using System;
using System.Windows.Forms;
using DevExpress.Accessibility;
using DevExpress.Data.Mask;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;


namespace tppcli {
	public class RepositoryItemTppPriceSpinEdit : RepositoryItemButtonEdit {
		internal const string EditorName = "TppPriceSpinEdit";
		/// <summary>
		/// These defaults are empty code, no item kind and no future kind. The getters are read
		/// whenever a subscriber calls them, so reassigning them affects later steps.
		/// </summary>
		public System.Func<string /*code*/>					CodeGetter			= ()=> { return ""; };
		public System.Func<Weldaro.Definitions.ItemKind /*itemKind*/>	ItemKindGetter		= ()=> { return Weldaro.Definitions.ItemKind.None; };
		public System.Func<Weldaro.Definitions.FutureKind /*futureKind*/>	FutureKindGetter	= ()=> { return Weldaro.Definitions.FutureKind.なし; };
		static RepositoryItemTppPriceSpinEdit() {
			Register();
		}

		public RepositoryItemTppPriceSpinEdit() {
			MaskSettings.Numeric maskSettings = MaskSettings.Configure<MaskSettings.Numeric>();
			// At most one digit after the decimal point can be entered or shown.
			maskSettings.MaskExpression = ("###,###,###.#");
			maskSettings.ValueAfterDelete = NumericMaskManager.ValueAfterDelete.Set1;
			maskSettings.HideInsignificantZeros = true;
			UseMaskAsDisplayFormat = true;
			PutButtons(true);
			base.ButtonPressed += new ButtonPressedEventHandler(PriceButtonClick);
			base.Spin += new SpinEventHandler(this.SpinEvent);
		}

        // ボタンスピンイベント
        public void SpinEvent(object sender, SpinEventArgs e) {
            if (this.MySpin != null) 
                this.MySpin(sender, this, e);
        } 
        /// <summary>
        /// Passing false swaps the two step buttons. PriceButtonClick matches by caption, so the
        /// order does not change behaviour.
        /// </summary>
        public void PutButtons(bool defaultPos = true) {
            Buttons.Clear();
            int w = 16;
            Buttons.Add(new EditorButton(ButtonPredefines.Glyph) { Caption = "C", Width = w });
            if(defaultPos) {
                Buttons.Add(new EditorButton(ButtonPredefines.Glyph) { Caption = "▲", Width = w });
                Buttons.Add(new EditorButton(ButtonPredefines.Glyph) { Caption = "▼", Width = w });
            } else {
                Buttons.Add(new EditorButton(ButtonPredefines.Glyph) { Caption = "▼", Width = w });
                Buttons.Add(new EditorButton(ButtonPredefines.Glyph) { Caption = "▲", Width = w });
            }
        }

        #region クリアボタンなどのイベントハンドラ
		public delegate void ButtonEvent(object sender, RepositoryItemTppPriceSpinEdit rep, EventArgs e);
		public delegate void MySpinEvent(object sender, RepositoryItemTppPriceSpinEdit rep, SpinEventArgs e);
		public event ButtonEvent ClearButtonEventHandler = null;
		public event ButtonEvent MinusSmallButtonEventHandler = null;
		public event ButtonEvent PlusSmallButtonEventHandler = null;
		public event MySpinEvent MySpin = null;

		/// <summary>
		/// Only C, ▼ and ▲ are matched, and a step button with no subscriber does nothing. rep is
		/// the pressing editor cast to TppPriceSpinEdit.
		/// </summary>
		private void PriceButtonClick(object sender, ButtonPressedEventArgs e) {
			var rep = sender as TppPriceSpinEdit;
            if (e.Button.Caption == "C") {
                if (ClearButtonEventHandler != null) ClearButtonEventHandler(sender, this, e);
                rep.OnClear(e);
                return;
            } 
            if (e.Button.Caption == "▼") {
                if (MinusSmallButtonEventHandler != null) {
                    MinusSmallButtonEventHandler(sender, this, e);
                    return;
                }
            } 
            if(e.Button.Caption == "▲") {
                if (PlusSmallButtonEventHandler != null) {
                    PlusSmallButtonEventHandler(sender, this, e);
                    return;
                }
            } 
        }
        #endregion

		public static void Register() {
			EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, typeof(TppPriceSpinEdit), typeof(RepositoryItemTppPriceSpinEdit),
				typeof(ButtonEditViewInfo), new ButtonEditPainter(), true, null, typeof(ButtonEditAccessible)));
		}

		public override string EditorTypeName { get { return EditorName; } }
		/// <summary>
		/// The getter fields are copied; the custom events are not copied by this override.
		/// </summary>
		public override void Assign(RepositoryItem item) {
			base.Assign(item);
			RepositoryItemTppPriceSpinEdit source = item as RepositoryItemTppPriceSpinEdit;
			if (source == null) return;
			CodeGetter = source.CodeGetter;
			ItemKindGetter = source.ItemKindGetter;
			FutureKindGetter = source.FutureKindGetter;
		}
	}
}
