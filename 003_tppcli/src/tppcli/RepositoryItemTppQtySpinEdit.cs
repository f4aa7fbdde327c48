/*
 * Defines a DevExpress spin editor whose settings pick a numeric mask by SpinMode, and whose
 * control selects all its text in modes other than Qty. Both static constructors call Register, so
 * using either type adds the editor to the default registry under the name TppSpinEdit. The
 * AlreadySpined flag is reset on leave, and it is set on keyboard focus or on the first mouse-up
 * with no selection, so text is selected at most once per visit.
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

namespace tppcli {
	[UserRepositoryItem("Register")]
	public class RepositoryItemTppSpinEdit : RepositoryItemSpinEdit {
		internal const string EditorName = "TppSpinEdit";
		public string Code;
		public Weldaro.Definitions.ItemKind ItemKind;
		public Weldaro.Definitions.FutureKind FutureKind;
		public enum SpinMode { Qty, Price };
		public SpinMode Mode { get; set; }
		static RepositoryItemTppSpinEdit() {
			Register();
		}

		public RepositoryItemTppSpinEdit() {
			MaskSettings.Numeric maskSettings = MaskSettings.Configure<MaskSettings.Numeric>();
			if (Mode == SpinMode.Qty) {
				maskSettings.MaskExpression = ("###,###,###");
				maskSettings.ValueAfterDelete = NumericMaskManager.ValueAfterDelete.Set1;
				maskSettings.HideInsignificantZeros = true;
			} else {
				// The price mask allows up to two fractional digits, and the separator is hidden
				// when there are none.
				maskSettings.MaskExpression = ("###,###,###,###.##");
				maskSettings.ValueAfterDelete = NumericMaskManager.ValueAfterDelete.Set1;
				maskSettings.HideInsignificantZeros = true;
				maskSettings.AutoHideDecimalSeparator = true;
			}
			UseMaskAsDisplayFormat = true;
			Buttons.Clear();
			Buttons.Add(new EditorButton(ButtonPredefines.SpinUp));
			Buttons.Add(new EditorButton(ButtonPredefines.SpinDown));
		}

		public static void Register() {
			// Both static constructors call this, and each call adds an entry to the default
			// registry.
			EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, typeof(TppSpinEdit), typeof(RepositoryItemTppSpinEdit),
				typeof(BaseSpinEditViewInfo), new ButtonEditPainter(), true, null, typeof(BaseSpinEditAccessible)));
		}

		public override string EditorTypeName { get { return EditorName; } }
		/// <summary>
		/// Beyond what the base copies, only Mode is carried over to the copy.
		/// </summary>
		public override void Assign(RepositoryItem item) {
			base.Assign(item);
			RepositoryItemTppSpinEdit source = item as RepositoryItemTppSpinEdit;
			if (source != null) {
				Mode = source.Mode;
			}
		}
	}

    public class TppSpinEdit: SpinEdit {

		static TppSpinEdit() {
			RepositoryItemTppSpinEdit.Register();
		}

		public TppSpinEdit() : base() {
			
		} 

		public override string EditorTypeName { get { return "TppSpinEdit"; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemTppSpinEdit Properties { get { return base.Properties as RepositoryItemTppSpinEdit; } }

		/// <summary>
		/// Qty mode leaves the caret where the user put it, while other modes select everything so
		/// that typing replaces the value.
		/// </summary>
		void TextSelect() {
			if (this.Properties.Mode != RepositoryItemTppSpinEdit.SpinMode.Qty)
				SelectAll();
		}

		bool AlreadySpined = false;
		protected override void OnKeyUp(KeyEventArgs e) {
			switch (e.KeyData) {
			case Keys.Up:
				break;
			case Keys.Down:
				break;
			}
			base.OnKeyUp(e);
		}

		protected override void OnDoubleClick(EventArgs e) {
			TextSelect();
			base.OnDoubleClick(e);
		}

		protected override void OnClick(EventArgs e) {
			TextSelect();
			base.OnClick(e);
		}

		protected override void OnLeave(EventArgs e) {
			AlreadySpined = false;
			base.OnLeave(e);
		}

		protected override void OnGotFocus(EventArgs e) {
			// No mouse button is down, so focus arrived by keyboard and the text is selected now.
			// Focus by mouse is left to OnMouseUp, which runs after the click has placed the
			// caret.
			if (MouseButtons == MouseButtons.None) {
				AlreadySpined = true;
				TextSelect();
			}
			base.OnGotFocus(e);
		}

		protected override void OnMouseUp(MouseEventArgs e) {
			// A zero selection length means the user did not drag a selection, so a drag is kept.
			// The flag then stops later clicks in the same visit from selecting again.
			if (!AlreadySpined && base.SelectionLength == 0) {
				AlreadySpined = true;
				TextSelect();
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
