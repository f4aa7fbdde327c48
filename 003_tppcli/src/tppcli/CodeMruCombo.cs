/*
 * Wires a DevExpress ComboBoxEdit so that it takes only digits and upper-case letters and offers
 * the recently used codes as its drop-down list. Attach sets the editor's properties and hooks
 * Enter, Leave, MouseUp, BeforePopup and CloseUp. On each focus and on each popup it rebuilds the
 * list from CodeMruManager and looks up a name for each code through StockInfoManager. A per-combo
 * flag captured by the handlers decides whether the select-all runs right after focus or waits for
 * the mouse button to be released.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Weldaro;

namespace tppcli {

	/// <summary>
	/// 銘柄コードEditBoxの共通化フック(CodeMruCombo)。
	/// 各画面の ComboBoxEdit に下記を一括適用する:
	///  ・単一行編集+ドロップダウンボタン(直接入力可/AutoComplete OFF/ホイール無効)
	///  ・入力は英大文字と数字のみ
	///  ・履歴の銘柄名表示と選択時のコード確定
	///  ・ドロップダウン幅=表示内容に合わせて自動幅調整(最大 MaxPopupWidth)
	///  ・フォーカス取得時に内容全選択。クリックでのフォーカス時は
	///    ドラッグ選択が無ければ MouseUp で全選択する
	/// </summary>
	public static class CodeMruCombo {
		private const int MaxPopupWidth = 400; // 幅調整の上限(最長銘柄名が全幅を埋めるのを防ぐ)

		/// <summary>
		/// A null combo is ignored. The ComboBoxEdit is configured in place, so all of these
		/// settings and handlers apply to that one instance.
		/// </summary>
		public static void Attach(ComboBoxEdit combo) {
			if (combo == null) return;

			// 単一行編集(入力可・ドロップダウンボタン維持)
			combo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			combo.Properties.AutoComplete = false;
			combo.Properties.ImmediatePopup = false;
			combo.Properties.AllowMouseWheel = false; // マウスホイールで選択肢を変えない
			combo.Properties.AutoHeight = false;
			combo.Properties.DropDownRows = 8;
			ApplyCodeMask(combo.Properties);
			if (combo.Properties.Buttons.Count == 0) {
				combo.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(
					DevExpress.XtraEditors.Controls.ButtonPredefines.Combo));
			}
			// クリックでフォーカスを得た時は MouseUp で全選択する
			bool selectOnMouseUp = false;
			Control hookedMaskBox = null;
			// The flag is cleared on the first call. Because the handler is hooked to both the
			// combo and its MaskBox, the second MouseUp from the same click returns early.
			MouseEventHandler onMouseUp = delegate(object s, MouseEventArgs e) {
				if (!selectOnMouseUp) return;
				selectOnMouseUp = false;
				if (combo.SelectionLength > 0) return; // ドラッグ選択はそのまま残す
				combo.SelectAll();
			};
			combo.MouseUp += onMouseUp;
			combo.Leave += delegate { selectOnMouseUp = false; };
			// Each entry refreshes the list and the popup width before the user can open it. It
			// then sets the flag so that a click-focus can still select all on MouseUp.
			combo.Enter += delegate {
				RebuildItems(combo);
				combo.Properties.PopupFormWidth = CalcPopupWidth(combo);
				selectOnMouseUp = true;
				// MaskBox(実編集欄)に MouseUp を登録(差し替わった時だけ付け替える)
				Control mb = combo.MaskBox;
				// MaskBox may be a different control at a later Enter. Unhooking the old one keeps
				// a stale editor from holding the handler.
				if (!object.ReferenceEquals(mb, hookedMaskBox)) {
					if (hookedMaskBox != null) hookedMaskBox.MouseUp -= onMouseUp;
					hookedMaskBox = mb;
					if (mb != null) mb.MouseUp += onMouseUp;
				}
				// キーボードでのフォーカス時はここで全選択し、MouseUp での全選択は不要にする
				SelectAllDeferred(combo, delegate { selectOnMouseUp = false; });
			};
			// 開いた瞬間に候補一覧を作り直す
			combo.Properties.BeforePopup += delegate {
				RebuildItems(combo);
				combo.Properties.PopupFormWidth = CalcPopupWidth(combo);
			};

			// 選択側: 銘柄名表示から銘柄コードだけを編集欄へ確定
			combo.Properties.CloseUp += delegate(object s, DevExpress.XtraEditors.Controls.CloseUpEventArgs e) {
				// Only CodeMruItem values are rewritten. Any other value, such as typed text,
				// passes through unchanged, so the edit box gets the bare code.
				CodeMruItem item = e.Value as CodeMruItem;
				if (item != null) e.Value = item.Code;
			};
		}

		/// <summary>銘柄コード EditBox の入力マスクを適用する</summary>
		public static void ApplyCodeMask(RepositoryItemTextEdit props) {
			props.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			// 数字(0-9)と英大文字(A-Z)のみ。長さは制限しない
			props.Mask.EditMask = "[0-9A-Z]*";
			props.Mask.UseMaskAsDisplayFormat = true;
			// キャレットのアニメーションは使わない
			props.AdvancedModeOptions.AllowCaretAnimation = DefaultBoolean.False;
		}

		/// <summary>フォーカス取得の既定処理の後に全選択する</summary>
		private static void SelectAllDeferred(ComboBoxEdit combo, Action done) {
			// Without a handle BeginInvoke cannot post. Nothing is selected in that case, and the
			// MouseUp flag stays set.
			if (!combo.IsHandleCreated) return;
			combo.BeginInvoke((MethodInvoker)delegate {
				if (combo.IsDisposed || !combo.Focused) return;
				// The callback runs after the pending focus messages. When a button is still held,
				// done() is skipped so that MouseUp does the select-all instead.
				if (Control.MouseButtons != MouseButtons.None) return; // マウス押下中は MouseUp に任せる
				done();
				combo.SelectAll();
			});
		}

		private static void RebuildItems(ComboBoxEdit combo) {
			combo.Properties.BeginUpdate();
			try {
				combo.Properties.Items.Clear();
				StockInfoManager mgr = StockInfoManager.GetInstance();
				// The order of the codes from GetCodes is kept. Duplicates, if any, appear as
				// separate items.
				foreach (string code in CodeMruManager.GetInstance().GetCodes()) {
					string name = "";
					// 共通の銘柄情報に無ければ証券会社指定なしで探す
					StockInfo info = mgr.CommonFind(code);
					if (info == null) info = mgr.Find(baseBrokerManager.BrokerTypeArgument.なし, code);
					// A code with no stock info still gets an item, with an empty name.
					if (info != null) name = info.Name;
					combo.Properties.Items.Add(new CodeMruItem { Code = code, Name = name });
				}
			} finally {
				combo.Properties.EndUpdate();
			}
		}

		/// <summary>候補の表示幅(最大 MaxPopupWidth)</summary>
		private static int CalcPopupWidth(ComboBoxEdit combo) {
			int width = 0;
			foreach (object item in combo.Properties.Items) {
				Size sz = TextRenderer.MeasureText(item.ToString(), combo.Font);
				if (sz.Width > width) width = sz.Width;
			}
			// The cap is applied after the combo-width floor. Example: a longest text of 300 plus
			// 28 gives 328, and a 120-wide combo gives a 328 popup; a 500-wide text gives 400; a
			// 450-wide combo also gets 400. With no items the width is 28, raised to the combo
			// width.
			width += 28; // 余白(スクロールバー等込み)
			if (width < combo.Width) width = combo.Width; // 元の幅は常に確保
			if (width > MaxPopupWidth) width = MaxPopupWidth;
			return width;
		}
	}
}
