/*
 * Scales a form's contents to fit its client area. Each child control's bounds, font and
 * appearance fonts are recorded at scale 1 (the "original"), and every layout is recomputed from
 * those records. Resize and VisibleChanged restart a short timer. When it fires, Apply derives a
 * scale from the client size, the recorded pad and the extent of the root's children, and
 * ApplyScale writes scaled values down the control tree. The static helpers let other code read
 * and set original-scale bounds through whichever root owns a control. The applying flag keeps the
 * writes made here from being treated as external moves.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace tppcli {

	/// <summary>
	/// ウィンドウをその場で拡大/縮小する(拡大率 0.5〜3.0)。
	/// Root の子コントロールを、原サイズを基準に拡大率ぶん
	/// スケーリングする(位置・サイズ・フォント・AppearanceObject のフォント)。
	/// </summary>
	public sealed class ZoomLayout {
		private const float MinScale = 0.5f;
		private const float MaxScale = 3.0f;
		private const int DebounceMs = 80;

		/// <summary>1画面 1インスタンス</summary>
		private static readonly Dictionary<Control, ZoomLayout> roots = new Dictionary<Control, ZoomLayout>();
		/// <summary>
		/// Fonts are shared by all instances and keyed by family, rounded size, style, unit and
		/// charset, so repeated zooms reuse the same Font objects.
		/// </summary>
		private static readonly Dictionary<string, Font> fontCache = new Dictionary<string, Font>();

		private readonly Control root;
		private readonly Timer timer;
		private readonly Dictionary<Control, Entry> entries = new Dictionary<Control, Entry>();
		private float scale = 1f;
		/// <summary>
		/// Set while this class itself sets Bounds. OnBoundsChanged checks it so that its own
		/// writes are not folded back into the original bounds.
		/// </summary>
		private bool applying;
		private Size pad = Size.Empty; // 利用可能サイズから差し引く余白

		/// <summary>現在の拡大率</summary>
		public float Scale { get { return scale; } }

		/// <summary>true の間は Apply で拡大率を変えない</summary>
		public bool Locked { get; set; }

		/// <summary>拡大率を適用した後に通知する</summary>
		public event Action ScaleChanged;

		/// <summary>Root に拡大/縮小を取り付ける</summary>
		public static ZoomLayout Attach(Control root) {
			ZoomLayout z = new ZoomLayout(root);
			// A second Attach for the same root replaces the mapping. FindOwner then returns the
			// newer instance.
			roots[root] = z;
			return z;
		}

		private ZoomLayout(Control _root) {
			root = _root;
			timer = new Timer();
			timer.Interval = DebounceMs;
			// Every Schedule call restarts the interval, so a burst of Resize events leads to a
			// single Apply 80 ms after the last one.
			timer.Tick += delegate { timer.Stop(); Apply(); };
			root.Resize += delegate { Schedule(); };
			root.VisibleChanged += delegate { Schedule(); };
			root.Disposed += delegate { timer.Stop(); timer.Dispose(); roots.Remove(root); };
		}

		/// <summary>Apply を Debounce して予約する</summary>
		private void Schedule() {
			if (root.IsDisposed) return;
			timer.Stop();
			timer.Start();
		}

		/// <summary>resize を実行した後、現拡大率での原サイズとの差を余白(最大 50px)として記録する</summary>
		public void Fit(Action resize) {
			resize();
			if (root.IsDisposed) return;
			RegisterNew(root);
			Size natural = NaturalExtent();
			// Example: at scale 1, a client width of 430 and a natural width of 400 give a pad of
			// 30. A gap of 70 is capped to 50, and a negative gap becomes 0.
			if (natural.Width <= 0 || natural.Height <= 0) return;
			pad = new Size(
				Math.Max(0, Math.Min(50, root.ClientSize.Width - (int)Math.Round(natural.Width * scale))),
				Math.Max(0, Math.Min(50, root.ClientSize.Height - (int)Math.Round(natural.Height * scale))));
			// Stopping the timer drops any Apply that the resize queued, so the new client size is
			// kept without rescaling.
			timer.Stop();
		}

		/// <summary>利用可能サイズに合う拡大率を求めて適用する</summary>
		public void Apply() {
			if (Locked) return;
			if (root.IsDisposed || !root.Visible) return;
			if (root.ClientSize.Width <= 0 || root.ClientSize.Height <= 0) return;
			RegisterNew(root); // 遅延生成の子も登録する
			Size natural = NaturalExtent();
			if (natural.Width <= 0 || natural.Height <= 0) return;
			// Example: a client of 800x600, pad 0 and a natural extent of 400x400 give fx=2 and
			// fy=1.5. The smaller value, 1.5, is used so that both axes fit, and it is then
			// clamped to 0.5–3.0.
			float fx = (float)(root.ClientSize.Width - pad.Width) / natural.Width;
			float fy = (float)(root.ClientSize.Height - pad.Height) / natural.Height;
			float s = Math.Max(MinScale, Math.Min(MaxScale, Math.Min(fx, fy)));
			// Changes under 0.005 are ignored. This stops tiny resizes from rewriting every
			// control and font.
			if (Math.Abs(s - scale) < 0.005f) return;
			scale = s;
			ApplyScale();
		}

		/// <summary>指定の拡大率へ変える</summary>
		public void SetScale(float s) {
			timer.Stop();
			if (root.IsDisposed) return;
			RegisterNew(root);
			s = Math.Max(MinScale, Math.Min(MaxScale, s));
			if (Math.Abs(s - scale) < 0.005f) return;
			scale = s;
			ApplyScale();
		}

		/// <summary>コントロールの原サイズでの境界(未登録なら現拡大率から逆算)</summary>
		public static Rectangle GetOriginalBounds(Control c) {
			ZoomLayout z = FindOwner(c);
			Entry e;
			// The recorded bounds are used first. An unregistered control under a root is
			// converted from its current bounds, and a control with no owner returns its bounds
			// as-is.
			if (z != null && z.entries.TryGetValue(c, out e)) return e.Bounds;
			if (z != null) return z.Unscale(c.Bounds);
			return c.Bounds;
		}
		public static Point GetOriginalLocation(Control c) { return GetOriginalBounds(c).Location; }

		/// <summary>原サイズでの位置を設定し現拡大率で反映する</summary>
		public static void SetOriginalLocation(Control c, Point p) {
			Rectangle b = GetOriginalBounds(c);
			SetOriginalBounds(c, new Rectangle(p, b.Size));
		}

		/// <summary>原サイズでのサイズを設定し現拡大率で反映する</summary>
		public static void SetOriginalSize(Control c, Size size) {
			Rectangle b = GetOriginalBounds(c);
			SetOriginalBounds(c, new Rectangle(b.Location, size));
		}

		/// <summary>原サイズでの境界を設定し現拡大率で反映する。
		/// 拡大対象外のコントロールにはそのまま設定する</summary>
		public static void SetOriginalBounds(Control c, Rectangle r) {
			ZoomLayout z = FindOwner(c);
			if (z == null) {
				c.Bounds = r; return;
			}
			// Register records the control if it is new before its original bounds are
			// overwritten. The applying flag then stops the scaled write from being read back by
			// OnBoundsChanged.
			z.Register(c).Bounds = r;
			z.applying = true;
			try {
				c.Bounds = z.ScaleRect(r);
			} finally {
				z.applying = false;
			}
		}

		/// <summary>Control の祖先に登録された拡大率オーナーを探す</summary>
		private static ZoomLayout FindOwner(Control c) {
			for (Control p = c.Parent; p != null; p = p.Parent) {
				ZoomLayout z;
				if (roots.TryGetValue(p, out z)) return z;
			}
			return null;
		}

		/// <summary>Root 直下の表示中・非ドックの子の原サイズから求める、必要な大きさ</summary>
		private Size NaturalExtent() {
			Size s = Size.Empty;
			foreach (Control c in root.Controls) {
				// Docked controls and BarDockControls take their size from the form, so counting
				// them would tie the natural extent to the client size.
				if (!c.Visible || c is BarDockControl || c.Dock != DockStyle.None) continue;
				Entry e;
				if (!entries.TryGetValue(c, out e)) continue;
				s.Width = Math.Max(s.Width, e.Bounds.Right);
				s.Height = Math.Max(s.Height, e.Bounds.Bottom);
			}
			return s;
		}

		// ---- 子の登録 ----

		private void RegisterNew(Control parent) {
			foreach (Control c in parent.Controls) {
				if (c is BarDockControl) continue;
				Register(c);
				RegisterNew(c);
			}
		}

		private Entry Register(Control c) {
			Entry e;
			if (entries.TryGetValue(c, out e)) return e;
			e = new Entry();
			// Unscale divides by the current scale. A control created while zoomed to 1.5 is
			// therefore stored at its 1/1.5 size.
			e.Bounds = Unscale(c.Bounds);
			// Editors and style controls draw with their appearances, which are collected below,
			// so their Control.Font is left alone.
			e.SetControlFont = !(c is BaseEdit) && !(c is BaseStyleControl);
			e.Font = UnscaleFont(c.Font);
			CollectAppearances(c, e);
			BaseEdit edit = c as BaseEdit;
			if (edit != null) {
				e.AutoHeight = edit.Properties.AutoHeight;
				CollectAppearances(edit.Properties, e);
				RepositoryItemButtonEdit buttonEdit = edit.Properties as RepositoryItemButtonEdit;
				if (buttonEdit != null) {
					foreach (EditorButton button in buttonEdit.Buttons) {
						CollectAppearances(button, e);
					}
				}
			}
			entries[c] = e;
			c.LocationChanged += OnBoundsChanged;
			c.SizeChanged += OnBoundsChanged;
			c.Disposed += delegate { entries.Remove(c); };
			return e;
		}

		/// <summary>公開プロパティの AppearanceObject のうち、"Appearance" またはフォント指定済みのものを記録する</summary>
		private void CollectAppearances(object owner, Entry e) {
			foreach (PropertyInfo pi in owner.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public)) {
				// Indexed properties cannot be read with a null index array, and a getter that
				// throws is skipped rather than stopping registration.
				if (!typeof(AppearanceObject).IsAssignableFrom(pi.PropertyType) || pi.GetIndexParameters().Length != 0) continue;
				AppearanceObject app;
				try {
					app = pi.GetValue(owner, null) as AppearanceObject;
				} catch (Exception) {
					continue;
				}
				if (app == null) continue;
				// An appearance is recorded only when it is the main "Appearance" property or it
				// already sets its own font. Other appearances keep inheriting their font.
				if (pi.Name == "Appearance" || app.Options.UseFont) {
					AppearanceEntry ae = new AppearanceEntry();
					ae.Appearance = app;
					ae.Font = UnscaleFont(app.Font);
					ae.UseFont = app.Options.UseFont;
					e.Appearances.Add(ae);
				}
			}
		}

		/// <summary>外部から位置・サイズが変えられた時、変わった方だけ原サイズへ取り込む</summary>
		private void OnBoundsChanged(object sender, EventArgs ev) {
			if (applying) return;
			Control c = (Control)sender;
			Entry e;
			if (!entries.TryGetValue(c, out e)) return;
			Rectangle scaled = ScaleRect(e.Bounds);
			Rectangle unscaled = Unscale(c.Bounds);
			// When the current location still equals the scaled original, the stored value is
			// kept, which avoids rounding drift. Example: at scale 1.5 a Size change to 150x45
			// stores 100x30 and leaves the location untouched.
			Point loc = c.Location == scaled.Location ? e.Bounds.Location : unscaled.Location;
			Size size = c.Size == scaled.Size ? e.Bounds.Size : unscaled.Size;
			e.Bounds = new Rectangle(loc, size);
		}

		// ---- 適用 ----

		private void ApplyScale() {
			// SuspendLayout keeps anchors and docking from acting on half-scaled children.
			// ResumeLayout(true) then lays out once, and ScaleChanged is raised only after
			// applying is cleared.
			applying = true;
			try {
				root.SuspendLayout();
				ApplyChildren(root);
				root.ResumeLayout(true);
			} finally {
				applying = false;
			}
			if (ScaleChanged != null) ScaleChanged();
		}

		private void ApplyChildren(Control parent) {
			foreach (Control c in parent.Controls) {
				Entry e;
				if (!entries.TryGetValue(c, out e)) continue;
				c.SuspendLayout();
				if (e.SetControlFont) c.Font = ScaleFont(e.Font);
				foreach (AppearanceEntry ae in e.Appearances) {
					// At scale 1 the original font and the recorded UseFont flag are both
					// restored, so the appearance returns to the state it had at registration.
					if (scale == 1f) {
						ae.Appearance.Font = ae.Font;
						ae.Appearance.Options.UseFont = ae.UseFont;
					} else {
						ae.Appearance.Font = ScaleFont(ae.Font);
					}
				}
				BaseEdit edit = c as BaseEdit;
				// Only editors that had AutoHeight on are changed. AutoHeight is turned off while
				// zoomed so the editor takes the scaled height from its bounds.
				if (edit != null && e.AutoHeight) edit.Properties.AutoHeight = scale == 1f;
				// Docked controls keep the bounds their parent's layout gives them. Fonts and
				// appearances above still apply to them.
				if (c.Dock == DockStyle.None) c.Bounds = ScaleRect(e.Bounds);
				ApplyChildren(c);
				c.ResumeLayout(true);
			}
		}

		private Rectangle ScaleRect(Rectangle r) {
			// The edges are scaled, not the size. Example: at scale 1.5, x=1, width=2 gives x=2
			// (1.5 rounds to even) and right=4 (4.5 rounds to even), so width 2. Neighbouring
			// controls keep their shared edges, and the size is at least 1.
			int x = (int)Math.Round(r.X * scale);
			int y = (int)Math.Round(r.Y * scale);
			int right = (int)Math.Round(r.Right * scale);
			int bottom = (int)Math.Round(r.Bottom * scale);
			return new Rectangle(x, y, Math.Max(1, right - x), Math.Max(1, bottom - y));
		}

		private Rectangle Unscale(Rectangle r) {
			if (scale == 1f) return r;
			// The inverse of ScaleRect. Example: at scale 2, (10,20,100,30) becomes (5,10,50,15).
			// No minimum of 1 applies here.
			int x = (int)Math.Round(r.X / scale);
			int y = (int)Math.Round(r.Y / scale);
			int right = (int)Math.Round(r.Right / scale);
			int bottom = (int)Math.Round(r.Bottom / scale);
			return new Rectangle(x, y, right - x, bottom - y);
		}

		private Font UnscaleFont(Font f) {
			if (scale == 1f) return f;
			return GetFont(f, f.Size / scale);
		}

		private Font ScaleFont(Font f) {
			if (scale == 1f) return f;
			return GetFont(f, f.Size * scale);
		}

		/// <summary>0.25 刻みに丸めたサイズのフォントをキャッシュから返す</summary>
		private static Font GetFont(Font f, float size) {
			// Example: 9pt at scale 1.1 gives 9.9, which becomes round(39.6)/4 = 10. The size
			// never falls below 1, and the cache key uses this rounded size.
			size = Math.Max(1f, (float)Math.Round(size * 4f) / 4f);
			string key = string.Format("{0}|{1}|{2}|{3}|{4}", f.FontFamily.Name, size, (int)f.Style, (int)f.Unit, f.GdiCharSet);
			Font font;
			if (!fontCache.TryGetValue(key, out font)) {
				font = new Font(f.FontFamily, size, f.Style, f.Unit, f.GdiCharSet);
				fontCache[key] = font;
			}
			return font;
		}

		private sealed class AppearanceEntry {
			public AppearanceObject Appearance;
			public Font Font;                 // 原サイズのフォント
			public bool UseFont;              // 登録時の Options.UseFont
		}

		private sealed class Entry {
			public Rectangle Bounds;          // 原サイズでの境界
			public Font Font;                 // 原サイズのフォント
			public bool SetControlFont;       // false の部品(BaseEdit・BaseStyleControl)は Control.Font を変えない
			public List<AppearanceEntry> Appearances = new List<AppearanceEntry>();
			public bool AutoHeight;           // 登録時の Properties.AutoHeight
		}

	}
}
