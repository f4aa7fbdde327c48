/*
 * Provides the quantity editor: a button edit with a clear button, small and large up/down steps,
 * and an all button. Its settings turn button presses and spins into events that carry the
 * settings object. The settings hold getter delegates for code, item kind, future kind and maximum
 * quantity, and each step reads them when it runs. The control subscribes its own step handlers.
 * Each handler parses the current text and passes it, the getter values and the control itself to
 * Utils.GetSpinedNum. A spin takes a large or small step depending on user settings and item kind.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Accessibility;
using DevExpress.Data.Mask;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using Weldaro;

namespace tppcli {
    public class RepositoryItemTppQtySpinEdit : RepositoryItemButtonEdit {
        internal const string EditorName = "TppQtySpinEdit";
		/// <summary>
		/// These defaults make an editor usable before the host assigns the getters. They are read
		/// on each press rather than copied, so a reassigned getter applies from the next step.
		/// </summary>
		public System.Func<string /*code*/>					CodeGetter			= ()=> { return ""; };
		public System.Func<Weldaro.Definitions.ItemKind /*itemKind*/>	ItemKindGetter		= ()=> { return Weldaro.Definitions.ItemKind.None; };
		public System.Func<Weldaro.Definitions.FutureKind /*futureKind*/>	FutureKindGetter	= ()=> { return Weldaro.Definitions.FutureKind.なし; };
		/// <summary>
		/// Only the up steps pass this limit.
		/// </summary>
		public System.Func<long /*qtyMax*/>					QtyMaxGetter		= ()=> { return long.MaxValue; };

        static RepositoryItemTppQtySpinEdit() {
			Register();
		}

		public RepositoryItemTppQtySpinEdit() {
			MaskSettings.Numeric maskSettings = MaskSettings.Configure<MaskSettings.Numeric>();
			maskSettings.MaskExpression = ("###,###,###");
			maskSettings.ValueAfterDelete = NumericMaskManager.ValueAfterDelete.Set1;
			maskSettings.HideInsignificantZeros = true;
			UseMaskAsDisplayFormat = true;
			// Handlers are attached to the settings, so they serve every editor that uses this
			// settings object.
			PutButtons(true);
			base.ButtonPressed += new ButtonPressedEventHandler(QtyButtonClick);
			base.Spin += new SpinEventHandler(this.SpinEvent);
		}

        /// <summary>
        /// Builds the six buttons; passing false puts down before up in each pair. QtyButtonClick
        /// tells the buttons apart by Caption alone, so changing a caption here disconnects its
        /// action.
        /// </summary>
        public void PutButtons(bool defaultPos = true) {
            Buttons.Clear();
            int w = 16;
            Buttons.Add(new EditorButton(ButtonPredefines.Glyph) { Caption = "C", Width = w });
            if(defaultPos) {
                Buttons.Add(new EditorButton(ButtonPredefines.Glyph) { Caption = "▲", Width = w });
                Buttons.Add(new EditorButton(ButtonPredefines.Glyph) { Caption = "▼", Width = w });
                Buttons.Add(new EditorButton(ButtonPredefines.Glyph) { Caption = "△", Width = w });
                Buttons.Add(new EditorButton(ButtonPredefines.Glyph) { Caption = "▽", Width = w });
            } else {
                // ボタンの位置調整
                Buttons.Add(new EditorButton(ButtonPredefines.Glyph) { Caption = "▼", Width = w });
                Buttons.Add(new EditorButton(ButtonPredefines.Glyph) { Caption = "▲", Width = w });
                Buttons.Add(new EditorButton(ButtonPredefines.Glyph) { Caption = "▽", Width = w });
                Buttons.Add(new EditorButton(ButtonPredefines.Glyph) { Caption = "△", Width = w });
            }
            Buttons.Add(new EditorButton(ButtonPredefines.Glyph) { Caption = "全", Width = w });
        }
        #region クリアボタンなどのイベントハンドラ
		public delegate void ButtonEvent(object sender, RepositoryItemTppQtySpinEdit rep, EventArgs e);
		public delegate void MySpinEvent(object sender, RepositoryItemTppQtySpinEdit rep, SpinEventArgs e);
		public event ButtonEvent ClearButtonEventHandler = null;
		public event ButtonEvent MinusSmallButtonEventHandler = null;
		public event ButtonEvent MinusBigButtonEventHandler = null;
		public event ButtonEvent PlusSmallButtonEventHandler = null;
		public event ButtonEvent PlusBigButtonEventHandler = null;
		public event ButtonEvent AllButtonEventHandler = null;
		public event MySpinEvent MySpin = null;

        // ボタンスピンイベント
        public void SpinEvent(object sender, SpinEventArgs e) {
            if (this.MySpin != null) 
                this.MySpin(sender, this, e);
        }


		/// <summary>
		/// Dispatches on the button caption. C always clears the editor after any clear subscribers
		/// have run. 全 only raises AllButtonEventHandler. The four step captions raise their event
		/// when it has subscribers, and otherwise they do nothing.
		/// </summary>
		private void QtyButtonClick(object sender, ButtonPressedEventArgs e) {
			var rep = sender as TppQtySpinEdit;
            // Clear subscribers run before OnClear, so they still see the old text.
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
            if (e.Button.Caption == "▽") {
                if (MinusBigButtonEventHandler != null) {
                    MinusBigButtonEventHandler(sender, this, e);
                    return;
                }
            }
            if (e.Button.Caption == "△") {
                if (PlusBigButtonEventHandler != null) {
                    PlusBigButtonEventHandler(sender, this, e);
                    return;
                }
            }
            if (e.Button.Caption == "全") {
                if (AllButtonEventHandler != null)
                    AllButtonEventHandler(sender, this, e);
                return;
            }
        }
        #endregion

        public static void Register() {
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, 
                typeof(TppQtySpinEdit), 
                typeof(RepositoryItemTppQtySpinEdit),
				typeof(ButtonEditViewInfo), 
                new ButtonEditPainter(), 
                true, 
                null,
				typeof(ButtonEditAccessible)));
        }

        public override string EditorTypeName {
            get { return EditorName; }
        }

        /// <summary>
        /// The getter fields are copied; the custom events are not copied by this override.
        /// </summary>
        public override void Assign(RepositoryItem item) {
            base.Assign(item);
            RepositoryItemTppQtySpinEdit source = item as RepositoryItemTppQtySpinEdit;
            if (source == null) return;
            CodeGetter = source.CodeGetter;
            ItemKindGetter = source.ItemKindGetter;
            FutureKindGetter = source.FutureKindGetter;
            QtyMaxGetter = source.QtyMaxGetter;
        }
    }

    public class TppQtySpinEdit: ButtonEdit {
		bool AlreadySpined = false;

		static TppQtySpinEdit() {
			RepositoryItemTppQtySpinEdit.Register();
		}

		/// <summary>
		/// Subscribes the step and spin handlers on the settings object present at construction.
		/// Clear is not subscribed because QtyButtonClick calls OnClear directly, and 全 has no
		/// handler here.
		/// </summary>
		public TppQtySpinEdit() : base() {
			Properties.MinusSmallButtonEventHandler += MinusSmallButtonEvent;
			Properties.MinusBigButtonEventHandler += MinusBigButtonEvent;
			Properties.PlusSmallButtonEventHandler += PlusSmallButtonEvent;
			Properties.PlusBigButtonEventHandler += PlusBigButtonEvent;
			Properties.MySpin += this.MySpinEvent;
		} 
		/// <summary>
		/// Small down step. The parsed text, broker type なし, the getter values and this control go
		/// to GetSpinedNum, with no maximum passed.
		/// </summary>
		public void MinusSmallButtonEvent(object sender, RepositoryItemTppQtySpinEdit rep, EventArgs e) {
			Utils.SpinSize ss = Utils.SpinSize.Small;
			Utils.GetSpinedNum(
				Utils.SpinDir.Down, 
				ss, 
				this.Text.ToLong(), 
				Weldaro.baseBrokerManager.BrokerTypeArgument.なし, 
				rep.ItemKindGetter(), 
				rep.FutureKindGetter(), 
				rep.CodeGetter(), 
				this);
		}
		public void MinusBigButtonEvent(object sender, RepositoryItemTppQtySpinEdit rep, EventArgs e) {
			Utils.GetSpinedNum(
				Utils.SpinDir.Down, 
				Utils.SpinSize.Big, 
				this.Text.ToLong(), 
				Weldaro.baseBrokerManager.BrokerTypeArgument.なし, 
				rep.ItemKindGetter(), 
				rep.FutureKindGetter(), 
				rep.CodeGetter(), 
				this);
		}
		/// <summary>
		/// Up steps also pass the QtyMaxGetter value, which is the only place the maximum is used.
		/// </summary>
		public void PlusSmallButtonEvent(object sender, RepositoryItemTppQtySpinEdit rep, EventArgs e) {
			Utils.SpinSize ss = Utils.SpinSize.Small;
			Utils.GetSpinedNum(
				Utils.SpinDir.Up, 
				ss, 
				this.Text.ToLong(), 
				Weldaro.baseBrokerManager.BrokerTypeArgument.なし, 
				rep.ItemKindGetter(), 
				rep.FutureKindGetter(), 
				rep.CodeGetter(), 
				this, 
				rep.QtyMaxGetter());
		}
		public void PlusBigButtonEvent(object sender, RepositoryItemTppQtySpinEdit rep, EventArgs e) {
			Utils.GetSpinedNum(
				Utils.SpinDir.Up, 
				Utils.SpinSize.Big, 
				this.Text.ToLong(), 
				Weldaro.baseBrokerManager.BrokerTypeArgument.なし,
				rep.ItemKindGetter(), 
				rep.FutureKindGetter(), 
				rep.CodeGetter(), 
				this, 
				rep.QtyMaxGetter());
		}

		// スピンボタン(ドラッグで選択数量)
		public void MySpinEvent(object sender, RepositoryItemTppQtySpinEdit rep, SpinEventArgs e) {
			Action<object, RepositoryItemTppQtySpinEdit, EventArgs> action = null;
			bool mag = false;
			// Stock uses UseMagQtySpin, and every other kind, None included, uses
			// UseMagFutureQtySpin. When the chosen setting is on, spins take big steps. For
			// example, a stock with UseMagQtySpin true that spins up calls PlusBigButtonEvent.
			var k = rep.ItemKindGetter();
			if (k == Weldaro.Definitions.ItemKind.Stock) {
				if (tppcli.Properties.Settings.Default.UseMagQtySpin)
					mag = true;
			} else {
				if (tppcli.Properties.Settings.Default.UseMagFutureQtySpin)
					mag = true;
			}
			if (mag) {
				if (e.IsSpinUp) 
					action = PlusBigButtonEvent;
				else
					action = MinusBigButtonEvent;
			} else {
				if (e.IsSpinUp) 
					action = PlusSmallButtonEvent;
				else
					action = MinusSmallButtonEvent;
			}
			action(sender, rep, e);
			// Marks the spin as handled so the editor does no further processing of it.
			e.Handled = true;
		}

		public override string EditorTypeName { get { return "TppQtySpinEdit"; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemTppQtySpinEdit Properties { get { return base.Properties as RepositoryItemTppQtySpinEdit; } }

		void TextSelect() {

		}

		protected override void OnKeyUp(KeyEventArgs e) {
			base.OnKeyUp(e);
		}

		protected override void OnDoubleClick(EventArgs e) {
			base.OnDoubleClick(e);
		}

		protected override void OnClick(EventArgs e) {
			base.OnClick(e);
		}

		protected override void OnLeave(EventArgs e) {
			AlreadySpined = false;
			base.OnLeave(e);
		}

		/// <summary>
		/// Public and virtual so that the settings' QtyButtonClick can call it and a subclass can
		/// change what clearing does.
		/// </summary>
		public virtual void OnClear(EventArgs e) {
			this.Text = "";
		}

		/// <summary>
		/// Keeps the same focus flag as TppSpinEdit but selects no text.
		/// </summary>
		protected override void OnGotFocus(EventArgs e) {
			if (MouseButtons == MouseButtons.None) {
				AlreadySpined = true;
			}
			base.OnGotFocus(e);
		}

		protected override void OnMouseUp(MouseEventArgs e) {
			if (!AlreadySpined && base.SelectionLength == 0) {
				AlreadySpined = true;
			}
			base.OnMouseUp(e);
		}

		protected override void OnClickButton(EditorButtonObjectInfoArgs buttonInfo) {
			base.OnClickButton(buttonInfo);
		}

		protected override void OnSpin(SpinEventArgs e) {
			base.OnSpin(e);
		}
	}
}
