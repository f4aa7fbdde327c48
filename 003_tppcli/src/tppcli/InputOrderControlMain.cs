/*
 * Hosts one order-entry window in one of three modes: stock, futures or board. The mode picks a
 * toolbar, a right-click menu and a set of child controls. A static factory opens a floating dock
 * panel, builds this control with a copy of the saved settings, shows the chosen screen type and
 * sizes the floating form to fit it. The screens are created lazily and cached in per-mode lists.
 * Toolbar and menu handlers act on the screen at activeControlIndex and write each choice back
 * into Setting. Broker login callbacks and the code-link event are subscribed according to the
 * mode and removed when the panel closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;

namespace tppcli
{
    /// <summary>
    /// User control that owns the toolbars, popup menus and cached order screens for a single
    /// docked window; the InputMode passed to the constructor fixes which list, bar and menu it
    /// uses.
    /// </summary>
    public class InputOrderControlMain : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Slot in the current mode's control list that is on screen; ShowInputOrder sets it after
        /// clamping, and every toolbar handler indexes the list with it.
        /// </summary>
        private int activeControlIndex;
        /// <summary>
        /// The numeric values are used as-is by the settings, so reordering them would change how
        /// stored modes are read.
        /// </summary>
        public enum InputMode
        {
            Stock=0,
            Future=1,
            Board=2
        }
        public InputMode Mode {  get; set; }       // 発注タイプ 0:株式,1:先物,2:板
        /// <summary>
        /// Per-window settings, replaced by a clone in OpenNewInputorderWindow; menu handlers write
        /// to it so a new window opened from this one starts with the same choices.
        /// </summary>
        public Form1.InputOrderSetting Setting = new Form1.InputOrderSetting();    // 画面毎の設定値


        // 親フォーム
        public Form1 form;

        // 画面が起動されているDockゼネレータのパネル(クローズされたかを判定するため）
        public DevExpress.XtraBars.Docking.DockPanel Panel;

        // ブローカー管理
        public Weldaro.baseBrokerManager brokerManager;

        // 保存注文管理
        public SavedOrderControl savedOrderControl;

        // 表示中のツールバー
        private DevExpress.XtraBars.Bar MainBar;

        // 発注タイプメニューの項目
        private List<DevExpress.XtraBars.BarCheckItem> checkItems;

        // 倍率固定メニュー
        private DevExpress.XtraBars.BarCheckItem barCheckItemZoomLock;

        // 倍率固定メニューの状態同期中
        private bool syncingZoomMenu;

        // 株式用発注コントロール
        public List<InputOrderControlBase> InputOrderControls = new List<InputOrderControlBase>(new InputOrderControlBase[] { null, null ,null, null});
        
        // 先物用発注コントロール
        public List<InputFutureOrderControlBase> InputFutureOrderControls = new List<InputFutureOrderControlBase>(new InputFutureOrderControlBase[] { null, null ,null, null });

        // 板発注用コントロール
        public List<BoardControl.BoardOrderControl> InputBoardControls = new List<tppcli.BoardControl.BoardOrderControl>(new tppcli.BoardControl.BoardOrderControl [] { null});

        // コンストラクタ
        public InputOrderControlMain(Weldaro.BrokerManager _brokerManager,  SavedOrderControl _savedOrderControl, InputMode mode)
        {
            // Must run first, because the bar fields read below are created here.
            InitializeComponent();

            brokerManager = _brokerManager;
            savedOrderControl = _savedOrderControl;
            Mode = mode;

            // MainBar is the one toolbar that stays visible; the other two are hidden in the Load
            // handler, and saveToolbarVisible ignores them.
            if (mode == InputMode.Board)
            {
                // 板発注
                MainBar = barBoard;
                    
            }
            else if (mode == InputMode.Future)
            {
                MainBar = barFuture;
            }
            else
            {
                MainBar = barInput;
            }
            // The zoom submenu is added only for stock, since only stock screens expose a Zoom
            // object; barCheckItemZoomLock therefore stays null in the other modes.
            if (mode == InputMode.Stock)
            {
                InitZoomMenu();
            }
        }

        // InputOrderControlの後処理
        private void IocInit(InputOrderControlBase io)
        {
            if (io != null)
            {
                // Right-clicks inside the child are routed back here so that the stock popup menu
                // is shown.
                io.RclickFunc = new Action<Object, System.EventArgs>(RClick);
                io.Dock = DockStyle.Fill;
                io.ParentController = this;
                io.brokerManager = this.brokerManager;
                io.savedOrderControl = this.savedOrderControl;
                // The scale is stored only while this screen is visible, so a cached hidden screen
                // cannot overwrite the scale of the one in use.
                io.Zoom.ScaleChanged += delegate {
                    if (io.Visible)
                    {
                        Setting.ZoomScale = io.Zoom.Scale;
                    }
                };

            }
        }

        // InputFutureOrderControlの後処理
        private void IfocInit(InputFutureOrderControlBase io)
        {
            if (io != null)
            {
                // Same wiring as IocInit, but for futures screens, which have no zoom and use the
                // futures popup.
                io.RclickFunc = new Action<Object, System.EventArgs>(RClickFuture);
                io.Dock = DockStyle.Fill;
                io.ParentController = this;
                io.brokerManager = this.brokerManager;
                io.savedOrderControl = this.savedOrderControl;
            }
        }

        // BoardOrderControlの後処理
        private void BoardInit(BoardControl.BoardOrderControl board)
        {
            // Board screens get only the callback, docking and parent; brokerManager and
            // savedOrderControl are not handed to them here.
            if (board != null)
            {
                board.RclickFunc = new Action<Object, System.EventArgs>(RClickBoard);
                board.Dock = DockStyle.Fill;
                board.ParentController = this;
            }
        }

        /// <summary>
        /// Builds a "表示倍率" submenu with a lock toggle and a reset-to-100% button and appends it to
        /// the stock popup as a new group; it is called once, from the constructor.
        /// </summary>
        private void InitZoomMenu()
        {
            DevExpress.XtraBars.BarSubItem zoomMenu = new DevExpress.XtraBars.BarSubItem(barManager1, "表示倍率");
            barCheckItemZoomLock = new DevExpress.XtraBars.BarCheckItem(barManager1, false);
            barCheckItemZoomLock.Caption = "倍率を固定";
            barCheckItemZoomLock.CheckedChanged += barCheckItemZoomLock_CheckedChanged;

            DevExpress.XtraBars.BarButtonItem barButtonItemZoomReset = new DevExpress.XtraBars.BarButtonItem(barManager1, "100%に戻す");
            barButtonItemZoomReset.ItemClick += barButtonItemZoomReset_ItemClick;

            zoomMenu.AddItem(barCheckItemZoomLock);
            zoomMenu.AddItem(barButtonItemZoomReset);
            popupMenu1.AddItem(zoomMenu).BeginGroup = true;
        }
        /// <summary>
        /// Returns null when the index is outside the stock list or the slot has not been created
        /// yet; the zoom handlers rely on this instead of indexing directly.
        /// </summary>
        private InputOrderControlBase GetActiveStockControl()
        {
            if (activeControlIndex < 0 || activeControlIndex >= InputOrderControls.Count)
            {
                return null;
            }
            return InputOrderControls[activeControlIndex];
        }

        /// <summary>
        /// Fires both when the user clicks and when RClick copies Setting.ZoomLocked into the item;
        /// the syncingZoomMenu flag lets the second case return without touching the screen.
        /// </summary>
        private void barCheckItemZoomLock_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (syncingZoomMenu)
            {
                return;
            }
            InputOrderControlBase io = GetActiveStockControl();
            if (io == null)
            {
                return;
            }
            // Lock state and the current scale are saved together so a reopened window restores
            // both; on unlock the stored scaling is reapplied at once.
            io.Zoom.Locked = barCheckItemZoomLock.Checked;
            Setting.ZoomLocked = barCheckItemZoomLock.Checked;
            Setting.ZoomScale = io.Zoom.Scale;
            if (!barCheckItemZoomLock.Checked)
            {
                io.Zoom.Apply();
            }
        }

        /// <summary>
        /// Resets the active stock screen to scale 1.0 and, if the panel is floating, refits the
        /// window to the new content size.
        /// </summary>
        private void barButtonItemZoomReset_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            InputOrderControlBase io = GetActiveStockControl();
            if (io == null)
            {
                return;
            }
            // The ScaleChanged handler from IocInit will also record the scale if the screen is
            // visible; the explicit write below covers the case where it is not.
            io.Zoom.SetScale(1.0f);
            Setting.ZoomScale = 1.0f;
            if (this.Panel != null && this.Panel.FloatForm != null)
            {
                FitFloatForm(this, Panel, io);
            }
        }

        // Guidの先頭4文字を除いた文字列を返す
        public static string GetTruthGuid(Guid guid)
        {
            // Guid.ToString() gives 36 characters in the hyphenated form, so the result is the
            // last 32 characters and begins part-way through the first group.
            return guid.ToString().Substring(4);
        }

        /// <summary>
        /// Registers the broker readiness callbacks for this mode and hides the two toolbars that
        /// do not belong to it; ClosedPanel undoes each registration by mode.
        /// </summary>
        private void InputOrderControlMain_Load(object sender, EventArgs e)
        {
            if (this.Mode == InputMode.Stock)
            {
                // 株式の場合は、SetIsReadyFuncにSetEnableBrokerButtonを登録する
                brokerManager.SetIsReadyFunc(IsReadyChangedFunc);

                // タブを非表示に
                barBoard.Visible = false;
                barFuture.Visible = false;

            }
            else if (this.Mode == InputMode.Future)
            {
                // 先物の場合は、SetFutureIsReadyFuncにSetEnableBrokerButtonを登録する
                brokerManager.SetFutureIsReadyFunc(FutureIsReadyChangedFunc);
                // 表示前に先物ログイン済みの証券会社も載せる(一度外してから入れるので重ならない)
                foreach (var bt in brokerManager.GetOnlineBrokerTypes(true))
                {
                    // Replays the login state of brokers that were already online before this
                    // window opened; the false call comes first so that each broker ends in the
                    // logged-in state.
                    FutureIsReadyChangedFunc(bt, false);
                    FutureIsReadyChangedFunc(bt, true);
                }
                
                // 限月取得イベントの登録
                form.GetGengetuEventHandler += GetGengetuEvent;

                // タブを非表示に
                barBoard.Visible = false;
                barInput.Visible = false;
            }else if (this.Mode == InputMode.Board)
            {
                // 板発注の場合は、SetIsReadyFuncにSetEnableBrokerButtonStockを登録する
                brokerManager.SetIsReadyFunc(IsReadyChangedBoardFunc);
                // 板発注の場合は、SetFutureIsReadyFuncにSetEnableBrokerButtonFutureを登録する
                brokerManager.SetFutureIsReadyFunc(FutureIsReadyChangedBoardFunc);

                // タブを非表示に
                barInput.Visible = false;
                barFuture.Visible = false;
            }

        }

        /// <summary>
        /// Switches the visible screen for the current mode, creating it on first use, then pushes
        /// the stored settings into the menu items and records the index; Panel must be set before
        /// calling, since its FloatForm is read.
        /// </summary>
        public void ShowInputOrder(int index)
        {
            if (this.Mode == InputMode.Stock)
            {
                // Stock and futures both have four slots; for example, a stored DisplayNumber of 7
                // falls back to screen 0.
                if (index < 0 || index >= 4)
                {
                    // 範囲外ならデフォルトにする
                    index = 0;
                }

                // Hides every cached screen first, so that only the chosen one is left visible
                // below.
                foreach (InputOrderControlBase io in InputOrderControls)
                {
                    if (io != null)
                    {
                        io.Visible = false;
                    }
                }
                if (InputOrderControls[index] == null)
                {
                    InputOrderControlBase io = null;
                    // Stock index 0 maps to InputOrderControl2 and index 1 to the base control;
                    // the futures mapping further down lists these two in the other order.
                    switch (index)
                    {
                        case 0:
                            io = new InputOrderControl2();
                            break;
                        case 1:
                            io = new InputOrderControlBase();
                            break;
                        case 2:
                            io = new InputOrderSimple1();
                            break;
                        case 3:
                            io = new InputOrderSimple2();
                            break;
                    }
                    IocInit(io);
                    this.Controls.Add(io);
                    // OnClear runs after the control has been added to Controls, so the screen is
                    // cleared while already parented to this window.
                    io.OnClear();
                    this.InputOrderControls[index] = io;
                }
                // Setting the check items below raises their CheckedChanged handlers, which push
                // each display flag into the active screen and may resize the form.
                this.InputOrderControls[index].Visible = true;
                // 板情報表示／非表示
                this.barCheckItemDispBoard.Checked = Setting.DispBoard;
                // 注表示／非表示
                this.barCheckItemDispOrder.Checked = Setting.DispBoardOrder;
                // 単位表示／非表示
                this.barCheckItemDispUnit.Checked = Setting.DispUnit;
                // 情報表示／非表示
                this.barCheckItemDispInfo.Checked = Setting.DispBoardInfo;
                // Lets the screen reload its own stored options after the shared display flags
                // have been set.
                InputOrderControls[index].RestoreSetting();
                // A docked panel has no FloatForm, so resizing happens only while floating; stock
                // screens resize through FitFloatForm so that zoom fitting completes first.
                if (this.Panel.FloatForm != null)
                {
                    FitFloatForm(this, Panel, InputOrderControls[index]);
                }
            }
            else if (this.Mode == InputMode.Future)    
            {
                if (index < 0 || index >= 4)
                {
                    // 範囲外ならデフォルトにする
                    index = 0;
                }

                foreach (InputFutureOrderControlBase io in InputFutureOrderControls)
                {
                    if (io != null)
                    {
                        io.Visible = false;
                    }
                }
                if (InputFutureOrderControls[index] == null)
                {
                    InputFutureOrderControlBase io = null;
                    switch (index)
                    {
                        case 0:
                            io = new InputFutureOrderControlBase();
                            break;
                        case 1:
                            io = new InputFutureOrderControl2();
                            break;
                        case 2:
                            io = new InputFutureOrderControlSimple1();
                            break;
                        case 3:
                            io = new InputFutureOrderControlSimple2();
                            break;
                    }
                    IfocInit(io);
                    this.Controls.Add(io);
                    io.OnClear();
                    this.InputFutureOrderControls[index] = io;
                }
                this.InputFutureOrderControls[index].Visible = true;
                // 銘柄コードリンクは非表示
                this.barCheckItemCodeLink.Visibility = BarItemVisibility.Never;

                // 板情報表示／非表示
                this.barCheckItemDispBoard.Checked = Setting.DispBoard;
                // 注表示／非表示
                this.barCheckItemDispOrder.Checked = Setting.DispBoardOrder;
                // 単位表示／非表示
                this.barCheckItemDispUnit.Checked = Setting.DispUnit;
                // 情報表示／非表示
                this.barCheckItemDispInfo.Checked = Setting.DispBoardInfo; 
                InputFutureOrderControls[index].RestoreSetting();
                if (this.Panel.FloatForm != null)
                {
                    this.Panel.FloatForm.Size = GetWindowSize(this, Panel, InputFutureOrderControls[index]);
                }
            }
            else if (this.Mode == InputMode.Board)
            {
                // InputBoardControls has a single slot, so any index other than 0 is reset to 0
                // and only case 0 below is ever reached.
                if (index < 0 || index >= InputBoardControls.Count)
                {
                    // 範囲外ならデフォルトにする
                    index = 0;
                }

                foreach (BoardControl.BoardOrderControl io in InputBoardControls)
                {
                    if (io != null)
                    {
                        io.Visible = false;
                    }
                }
                if (InputBoardControls[index] == null)
                {
                    BoardControl.BoardOrderControl io = null;
                    switch (index)
                    {
                        case 0:
                            io = new BoardControl.BoardOrderControl();
                            break;
                        case 1:
                            break;
                        case 2:
                            break;
                        case 3:
                            break;
                    }
                    BoardInit(io);
                    this.Controls.Add(io);
                    this.InputBoardControls[index] = io;
                }
                this.InputBoardControls[index].Visible = true;
                // 単位表示／非表示
                this.barCheckItemDispUnit.Checked = Setting.DispUnit;
                // 情報表示／非表示
                this.barCheckItemDispInfo.Checked = Setting.BoardSetting.DispBoardInfo;
                // 注表示／非表示
                this.barCheckItemDispOrder.Checked = Setting.DispBoardOrder;
                InputBoardControls[index].RestoreSetting();
                if (this.Panel.FloatForm != null)
                {
                    this.Panel.FloatForm.Size = GetWindowSize(this, Panel, InputBoardControls[index]);
                }
            }

            // Saved in Setting so that OpenNewInputorderWindow and later restores start on the
            // same screen type.
            activeControlIndex = index;
            Setting.DisplayNumber = index;
            // Checking the link item raises barCheckItemCodeLink_CheckedChanged, which subscribes
            // to the form's code event when Setting.Link is true.
            this.barCheckItemCodeLink.Checked = Setting.Link;
            this.barCheckItemClearWhenSend.Checked = Setting.ClearWhenSend;
            
            // ツールバーの表示
            this.MainBar.Visible = Setting.ToolBarVisible;
            // Keeps the popup's toolbar item in step with the bar; its change handler writes the
            // same value back into Setting.
            this.barCheckItemToolbar.Checked = Setting.ToolBarVisible;
            
            // 発注タイプメニューの状態を設定
            checkItems = new List<DevExpress.XtraBars.BarCheckItem>(new DevExpress.XtraBars.BarCheckItem[] { barCheckItem1, barCheckItem2, barCheckItem5, barCheckItem6 });
            // Leaves exactly the item at index checked; for example, index 2 checks barCheckItem5
            // and clears the other three. In board mode the index is 0, so barCheckItem1 is
            // checked.
            for (int j = 0; j < checkItems.Count; j++)
            {
                if (j != index)
                {  // ほかはOFF
                    checkItems[j].Checked = false;
                }
                else
                {
                    checkItems[j].Checked = true;
                }
            }
        }

        // 右クリック(株式）
        private void RClick(Object sender, EventArgs e)
        {
            // Copies the saved lock state into the menu just before it opens; the flag stops the
            // change handler from pushing the same value back into the screen.
            if (barCheckItemZoomLock != null)
            {
                syncingZoomMenu = true;
                barCheckItemZoomLock.Checked = Setting.ZoomLocked;
                syncingZoomMenu = false;
            }
            popupMenu1.ShowPopup(Cursor.Position);
        }
        // 右クリック(先物）
        private void RClickFuture(Object sender, EventArgs e)
        {
            popupMenuFuture.ShowPopup(Cursor.Position);
        }
        // 右クリック(板)
        private void RClickBoard(Object sender, EventArgs e)
        {
            popupMenuBoard.ShowPopup(Cursor.Position);
        }
        // メニューからの発注タイプ変更
        private void fromMenuShowInputOrder(int index)
        {
            // When the user clicks the item of the type already shown, the item unchecks itself;
            // it is simply checked again instead of rebuilding the screen. Any other click
            // switches screens.
            if (activeControlIndex == index && !checkItems[index].Checked)
            {
                checkItems[index].Checked = true;
            }else
            {
                ShowInputOrder(index);
            }
        }
        // 右クリックメニュー　入力画面タイプ１クリック
        private void barCheckItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            fromMenuShowInputOrder(0);
        }

        // 右クリックメニュー　入力画面タイプ２クリック
        private void barCheckItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            fromMenuShowInputOrder(1);
        }
        // 右クリックメニュー　入力画面タイプ３クリック
        private void barCheckItem5_ItemClick(object sender, ItemClickEventArgs e)
        {
            fromMenuShowInputOrder(2);
        }
        // 右クリックメニュー　入力画面タイプ４クリック
        private void barCheckItem6_ItemClick(object sender, ItemClickEventArgs e)
        {
            fromMenuShowInputOrder(3);
        }

        // 発注画面生成処理（標準メソッド）
        public static void OpenNewInputorderWindow(InputMode mode, Form1 form, int DisplayNumber, Form1.InputOrderSetting setting = null)
        {

            // 新しいドッキング画面作成
            DevExpress.XtraBars.Docking.DockPanel pnl = form.dockManager1.AddPanel(DockingStyle.Float);
            if (mode == InputMode.Stock)
            {
                pnl.Text = "株式注文入力";
            }
            else if (mode == InputMode.Future)
            {
                pnl.Text = "先物注文入力";
            }
            else if (mode == InputMode.Board)
            {
                pnl.Text = "板発注";
            }

            // Panel scaling is fixed at 96 DPI so that the designer sizes of the child screens
            // scale with the system DPI.
            pnl.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            pnl.AutoScaleDimensions = new SizeF(96F, 96F);
            FontConverter fc = new FontConverter();
            pnl.Font = fc.ConvertFromString("MS UI Gothic, 9pt") as Font;
            // GUIDを生成して格納
            pnl.ID = System.Guid.NewGuid();
            InputOrderControlMain ioc = new InputOrderControlMain(form.brokerManager, form.savedOrderControl, mode);
            ioc.Dock = DockStyle.Fill;
            if (setting != null)
            {
                // A clone, so the new window and the window that opened it do not share one
                // settings object.
                ioc.Setting = setting.Clone();
            }
            ioc.Setting.Guid = pnl.ID;
            ioc.Setting.DisplayNumber = DisplayNumber;
            ioc.form = form;
            // Panel has to be assigned before ShowInputOrder, which reads Panel.FloatForm.
            ioc.Panel = pnl;
            
            ioc.ShowInputOrder(DisplayNumber);
            if (mode == InputMode.Stock)
            {
                // Stock uses FitFloatForm so that a zoom fit finishes before the size is measured;
                // the other modes measure directly.
                FitFloatForm(ioc, pnl, ioc.InputOrderControls[DisplayNumber]);
            }
            else if (mode == InputMode.Future)
            {
                pnl.FloatForm.Size = GetWindowSize(ioc, pnl, ioc.InputFutureOrderControls[DisplayNumber]);
            }
            else if (mode == InputMode.Board)
            {
                //フォームのサイズをコントロールに合わせる
                pnl.FloatForm.Size = GetWindowSize(ioc, pnl, ioc.InputBoardControls[DisplayNumber]);
            }
            pnl.FloatForm.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            pnl.FloatForm.AutoScaleDimensions = new SizeF(96F, 96F);

            
            // ClosedPanel unregisters callbacks and disposes this control, so the panel's close is
            // the only teardown path.
            pnl.ClosedPanel += ioc.ClosedPanel;

            // メインウィンドウの中心に配置する
            System.Drawing.Point p = new Point(form.Location.X + form.Size.Width / 2 - pnl.FloatForm.Size.Width / 2, form.Location.Y + form.Size.Height / 2 - pnl.FloatForm.Size.Height / 2);
            pnl.MakeFloat(p);
            form.WireFloatFormKeyDown(pnl);
            pnl.ControlContainer.Controls.Add(ioc);

            if (mode == InputMode.Stock)
            {
                // Cleared again after the control is placed in the panel's container; board
                // screens get no OnClear call.
                ioc.InputOrderControls[DisplayNumber].OnClear();
            }
            else if (mode == InputMode.Future)
            {
                ioc.InputFutureOrderControls[DisplayNumber].OnClear();
            }
        }

        // 新規入力画面ボタンのクリックイベント
        private void barButtonItemOpenNewWindow_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens a sibling window with this window's mode, current screen type and settings;
            // the clone inside the factory keeps the two independent.
            OpenNewInputorderWindow(Mode, form, Setting.DisplayNumber, Setting);
        }


        // 画面がクローズされた
        public void ClosedPanel(object sender, DockPanelEventArgs e)
        {
            // Releases everything tied to this window: the dock panel, the broker callbacks
            // registered in Load for this mode, the code-link subscription, every cached screen,
            // and finally this control.
            this.form.dockManager1.RemovePanel(this.Panel);
            if (this.Mode == InputMode.Stock)
            {
                brokerManager.RemoveIsReadyFunc(IsReadyChangedFunc);
            }else if (this.Mode == InputMode.Future)
            {
                brokerManager.RemoveFutureIsReadyFunc(FutureIsReadyChangedFunc);
     
                // 限月取得イベントの解除
                form.GetGengetuEventHandler -= GetGengetuEvent;
            }
            else if (this.Mode == InputMode.Board)
            {
                brokerManager.RemoveIsReadyFunc(IsReadyChangedBoardFunc);
                brokerManager.RemoveFutureIsReadyFunc(FutureIsReadyChangedBoardFunc);
            }

            // 銘柄連携が起動されていたらイベントハンドラから削除する
            if (Setting.Link)
            {
                // Only unsubscribed when the link is on, matching the subscription made in
                // barCheckItemCodeLink_CheckedChanged.
                this.form.CaptureCodeEvent -= this.CaptureCodeEvent;
            }
            // All three lists are walked whatever the mode; slots of other modes stay null and are
            // skipped.
            foreach(InputOrderControlBase io in InputOrderControls)
            {
                if(io != null)
                {
                    io.Dispose();
                }
            }
            foreach (InputFutureOrderControlBase io in InputFutureOrderControls)
            {
                if (io != null)
                {
                    io.Dispose();
                }
            }
            foreach (BoardControl.BoardOrderControl io in InputBoardControls)
            {
                if (io != null)
                {
                    io.Dispose();
                }
            }
            this.Dispose();
        }

        // ブローカー(株式)接続状態変更イベント
        public void IsReadyChangedFunc(Weldaro.baseBrokerManager.BrokerTypeArgument brokerType, bool logined)
        {
            // メインスレッドでない時はメインスレッドで実行するように制御
            if (this.InvokeRequired)
            {
                Action<Weldaro.baseBrokerManager.BrokerTypeArgument, bool> IrC = new Action<Weldaro.baseBrokerManager.BrokerTypeArgument, bool>(IsReadyChangedFunc);
                this.BeginInvoke(IrC, new object[] { brokerType, logined });
                return;
            }
            // Every cached stock screen is updated, hidden ones included, so switching screens
            // later shows the correct broker buttons.
            foreach (InputOrderControlBase ioc in InputOrderControls)
            {
                if (ioc != null)
                {
                    ioc.SetEnableBrokerButton(brokerType, logined);
                }
            }
        }
        // ブローカー(先物)接続状態変更イベント
        public void FutureIsReadyChangedFunc(Weldaro.baseBrokerManager.BrokerTypeArgument brokerType, bool logined)
        {
            // メインスレッドでない時はメインスレッドで実行するように制御
            if (this.InvokeRequired)
            {
                Action<Weldaro.baseBrokerManager.BrokerTypeArgument, bool> IrC = new Action<Weldaro.baseBrokerManager.BrokerTypeArgument, bool>(FutureIsReadyChangedFunc);
                this.BeginInvoke(IrC, new object[] { brokerType, logined });
                return;
            }
            // Futures counterpart of IsReadyChangedFunc; it also runs directly from the Load
            // handler to replay brokers that were already online.
            foreach (InputFutureOrderControlBase ioc in InputFutureOrderControls)
            {
                if (ioc != null)
                {
                    ioc.SetEnableBrokerButton(brokerType, logined);
                }
            }
        }
        // ブローカー板発注(株式)接続状態変更イベント
        public void IsReadyChangedBoardFunc(Weldaro.baseBrokerManager.BrokerTypeArgument brokerType, bool logined)
        {
            // メインスレッドでない時はメインスレッドで実行するように制御
            if (this.InvokeRequired)
            {
                Action<Weldaro.baseBrokerManager.BrokerTypeArgument, bool> IrC = new Action<Weldaro.baseBrokerManager.BrokerTypeArgument, bool>(IsReadyChangedBoardFunc);
                this.BeginInvoke(IrC, new object[] { brokerType, logined });
                return;
            }
            // Board screens take both stock and futures login changes, through separate methods
            // for each market.
            foreach (BoardControl.BoardOrderControl ioc in InputBoardControls)
            {
                if (ioc != null)
                {
                    ioc.SetEnableBrokerButtonStock(brokerType, logined);
                }
            }
        }
        // ブローカー板発注(先物)接続状態変更イベント
        public void FutureIsReadyChangedBoardFunc(Weldaro.baseBrokerManager.BrokerTypeArgument brokerType, bool logined)
        {
            // メインスレッドでない時はメインスレッドで実行するように制御
            if (this.InvokeRequired)
            {
                Action<Weldaro.baseBrokerManager.BrokerTypeArgument, bool> IrC = new Action<Weldaro.baseBrokerManager.BrokerTypeArgument, bool>(FutureIsReadyChangedBoardFunc);
                this.BeginInvoke(IrC, new object[] { brokerType, logined });
                return;
            }
            foreach (BoardControl.BoardOrderControl ioc in InputBoardControls)
            {
                if (ioc != null)
                {
                    ioc.SetEnableBrokerButtonFuture(brokerType, logined);
                }
            }
        }

        // 限月取得イベント時のコールバック（先物)
        public void GetGengetuEvent(Weldaro.baseBrokerManager.BrokerTypeArgument bType)
        {

            // Runs on the thread that raises the form's event, without marshalling, and refreshes
            // every cached futures screen.
            foreach (InputFutureOrderControlBase ioc in InputFutureOrderControls)
            {
                if (ioc != null)
                {
                    ioc.SetControlStatusByOtherParam();
                }
            }
        }

        // ツールバーボタンがクリックされたらツールバーを非表示にする
        private void barButtonItemToolBar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Unchecking the item hides the bar through barCheckItemToolbar_CheckedChanged, which
            // also saves the new state.
            barCheckItemToolbar.Checked = false;
        }

        private void barCheckItemToolbar_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // Setting.ToolBarVisible is read back by ShowInputOrder and GetWindowSize when sizing
            // the window.
            this.MainBar.Visible = barCheckItemToolbar.Checked;
            Setting.ToolBarVisible = this.MainBar.Visible;
        }

        // 銘柄リンク取得のイベント
        private void CaptureCodeEvent(String code)
        {
            if (this.InvokeRequired)
            {
                Action<String> IrC = new Action<String>(new Action<String>(CaptureCodeEvent));
                this.Invoke(IrC, new object[] { code });
                return;
            }
            
            if (Mode == InputMode.Stock)
            {
                if (InputOrderControls[activeControlIndex] !=null)
                {
                    if (InputOrderControls[activeControlIndex].textEditCode.Visible == true)
                    {
                        // The text is cleared first so the box sees a change even when the same
                        // code arrives twice.
                        InputOrderControls[activeControlIndex].textEditCode.Text = "";
                        InputOrderControls[activeControlIndex].textEditCode.Text = code;
                    }
                    else
                    {//入力画面 タイプ2 は銘柄コードが別にある
                        InputOrderControls[activeControlIndex].textEditCode2.Text = "";
                        InputOrderControls[activeControlIndex].textEditCode2.Text = code;
                    }
                }
            }
            else if (Mode == InputMode.Future)
            {
                //先物からは呼ばれない
            }else if (Mode == InputMode.Board)
            {
                if (InputBoardControls[activeControlIndex] != null)
                {
                    InputBoardControls[activeControlIndex].textEditCode.Text = "";
                    InputBoardControls[activeControlIndex].textEditCode.Text = code;
                    // Linking a code into a board screen also resets the item-kind selection to
                    // its first option.
                    InputBoardControls[activeControlIndex].radioGroupItemKind.SelectedIndex = 0;
                }
            }
        }

        // 銘柄コードリンクボタン
        private void barCheckItemCodeLink_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // The event is wired and unwired on each toggle; ClosedPanel relies on Setting.Link to
            // know whether a subscription is still held.
            Setting.Link = barCheckItemCodeLink.Checked;
            if (Setting.Link)
            {// オンなら銘柄コードリンクにデリゲートを追加する
                form.CaptureCodeEvent += CaptureCodeEvent;
            }
            else
            {// オフならイベントハンドラを削除する                
                form.CaptureCodeEvent -= CaptureCodeEvent;
            }
        }

        // 送信時クリアスイッチ
        private void barCheckItemClearWhenSend_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            Setting.ClearWhenSend = barCheckItemClearWhenSend.Checked;
        }

        // ポーズ
        private void barCheckItemPause_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (Mode == InputMode.Stock)
            {
                if (InputOrderControls[activeControlIndex] != null)
                {
                    // Passes the pause state to the active screen's board; ChangeTheWorld is the
                    // board's own method.
                    InputOrderControls[activeControlIndex].boardBase1.ChangeTheWorld(barCheckItemPause.Checked);
                }
            }
            else if (Mode == InputMode.Future)
            {
                if (InputFutureOrderControls[activeControlIndex] != null)
                {
                    InputFutureOrderControls[activeControlIndex].boardBase1.ChangeTheWorld(barCheckItemPause.Checked);
                }
            }
            else if (Mode == InputMode.Board)
            {
                if (InputBoardControls[activeControlIndex] != null)
                {
                    InputBoardControls[activeControlIndex].boardBase1.ChangeTheWorld(barCheckItemPause.Checked);
                }
            }
        }
        // 右クリックメニューの単位表示・非表示
        private void barCheckItemDispUnitForPopup_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // Popup and toolbar items mirror each other; the mirroring stops because the second
            // assignment writes a value equal to the current one.
            barCheckItemDispUnit.Checked = barCheckItemDispUnitForPopup.Checked;
        }
        // 単位表示・非表示
        private void barCheckItemDispUnit_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // Only board and stock screens react; in futures mode the items are mirrored but no
            // setting changes.
            barCheckItemDispUnitForPopup.Checked = barCheckItemDispUnit.Checked;
            if (Mode == InputMode.Board)
            {
                if (InputBoardControls[activeControlIndex] != null)
                {
                    Setting.DispUnit = barCheckItemDispUnit.Checked;
                    InputBoardControls[activeControlIndex].boardBase1.SetDispUnit(Setting.DispUnit);
                }
            }
            else if (Mode == InputMode.Stock)
            {
                if (InputOrderControls[activeControlIndex] != null)
                {
                    Setting.DispUnit = barCheckItemDispUnit.Checked;
                    InputOrderControls[activeControlIndex].boardBase1.SetDispUnit(Setting.DispUnit);
                }
            }
        }
        // 設定画面ボタン
        private void barButtonItemConfig_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The settings dialog is always opened with the "板発注" type; the dialog is created once
            // on the main form and shown again with ReShow afterwards.
            String type = "板発注";
            Form1 mainForm = Form1.GetInstance();

            if (null == mainForm._config)
            {
                mainForm._config = new Config(type);
                mainForm._config.ShowDialog(mainForm);
            }
            else
            {
                mainForm._config.ReShow(mainForm, type);
            }
        }

        /// <summary>
        /// 発注画面のフォームサイズを調整する
        /// </summary>
        /// <param name="ioc">発注画面上位コントロール</param>
        /// <param name="panel">発注画面</param>
        /// <param name="io">発注画面の下位コントロール（派生コントロール可)</param>
        private static void FitFloatForm(InputOrderControlMain ioc, DockPanel panel, InputOrderControlBase io)
        { 
            // The resize is deferred as a callback so that, when the screen has a Zoom, the form
            // is measured only after Zoom.Fit has finished.
            Action doAfter = delegate {
                panel.FloatForm.Size = GetWindowSize(ioc, panel, io);
            };
            if (io.Zoom != null)
            {
                io.Zoom.Fit(doAfter);
            }
            else
            {
                doAfter();
            }
        }
        // 発注画面のFormサイズを調整する
        public static Size GetWindowSize(InputOrderControlMain ioc, DockPanel panel, System.Windows.Forms.Control ctrl)
        {
            // Takes the bounding box of the visible child controls; for example, children at (0,0)
            // 300x200 and (0,210) 300x50 give 300x260.
            Size s = new Size(0, 0);
            foreach (System.Windows.Forms.Control c in ctrl.Controls)
            {
                // Bar dock areas are skipped because the toolbar's size is added separately below.
                if (c.Visible && !(c is BarDockControl))
                {
                    s.Width = Math.Max(s.Width, c.Location.X + c.Size.Width);
                    s.Height = Math.Max(s.Height, c.Location.Y + c.Size.Height);
                }
            }

            //ツールバーを表示する場合は加算
            if (ioc.MainBar.Visible && !ioc.MainBar.IsFloating)
            {
                // バーのサイズはBarのプロパティから取得できないので
                // Reflectionで内部のbarControlを取得してサイズを取る
                ioc.barManager1.ForceInitialize();
                // ForceInitialize comes first so that the bar's control exists and has a size; the
                // private barControl field is then read by reflection.
                Size barSize = ((((Object)ioc.MainBar).GetType().GetField("barControl",
                                                                           System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ioc.MainBar)) as DevExpress.XtraBars.Controls.CustomBarControl).Size;
                // A bar docked at the side adds width, one docked at the top or bottom adds
                // height; continuing the example, a 24-pixel top bar makes 300x284.
                if (ioc.MainBar.DockStyle == BarDockStyle.Left || ioc.MainBar.DockStyle == BarDockStyle.Right)
                {   // 横なので横幅を採用
                    s.Width += barSize.Width;
                }
                else if (ioc.MainBar.DockStyle == BarDockStyle.Top || ioc.MainBar.DockStyle == BarDockStyle.Bottom)
                {// 縦なので高さを採用
                    s.Height += barSize.Height;
                }
            }

            // panelとControlContainerの差分を見てウィンドウ枠を追加
            s.Height += panel.Height - panel.ControlContainer.Height;
            // ちょっと見た目を調整するため、少し足しておく
            s.Width += 10;
            s.Height += 5;
            return s;
        }

        // 銘柄情報表示ボタン
        private void barCheckItemDispInfo_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // Saves the flag, applies it to the active screen and refits the floating form,
            // because the screen's content size changes.
            if (Mode == InputMode.Stock)
            {
                if (InputOrderControls[activeControlIndex] != null)
                {
                    Setting.DispBoardInfo = barCheckItemDispInfo.Checked;
                    InputOrderControls[activeControlIndex].SetDispInfo(Setting.DispBoardInfo);
                    if (this.Panel.FloatForm != null)
                    {
                        FitFloatForm(this, Panel, InputOrderControls[activeControlIndex]);
                    }
                }
            }
            else if (Mode == InputMode.Future)
            {
                if (InputFutureOrderControls[activeControlIndex] != null)
                {
                    Setting.DispBoardInfo = barCheckItemDispInfo.Checked;
                    InputFutureOrderControls[activeControlIndex].SetDispInfo(Setting.DispBoardInfo);
                    if (this.Panel.FloatForm != null)
                    {
                        this.Panel.FloatForm.Size = GetWindowSize(this, Panel, InputFutureOrderControls[activeControlIndex]);
                    }
                }
            }
            else if (Mode == InputMode.Board)
            {
                if (InputBoardControls[activeControlIndex] != null)
                {
                    // Board mode keeps this flag in Setting.BoardSetting, matching what
                    // ShowInputOrder reads for board screens.
                    Setting.BoardSetting.DispBoardInfo = barCheckItemDispInfo.Checked;
                    InputBoardControls[activeControlIndex].SetDispInfo(Setting.BoardSetting.DispBoardInfo);
                    if (this.Panel.FloatForm != null)
                    {
                        this.Panel.FloatForm.Size = GetWindowSize(this, Panel, InputBoardControls[activeControlIndex]);
                    }
                }
            }
        }

        // 右クリックメニューの注文状態表示
        private void barCheckItemDispOrderForPopup_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            barCheckItemDispOrder.Checked = barCheckItemDispOrderForPopup.Checked;
        }
        // 注文状態表示ボタン
        private void barCheckItemDispOrder_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // Mirrors to the popup copy first, then applies the flag in whichever mode is active
            // and refits the floating form.
            barCheckItemDispOrderForPopup.Checked = barCheckItemDispOrder.Checked;
            if (Mode == InputMode.Future)
            {
                if (InputFutureOrderControls[activeControlIndex] != null)
                {
                    Setting.DispBoardOrder = barCheckItemDispOrder.Checked;
                    InputFutureOrderControls[activeControlIndex].SetDispOrder(Setting.DispBoardOrder);
                    if (this.Panel.FloatForm != null)
                    {
                        this.Panel.FloatForm.Size = GetWindowSize(this, Panel, InputFutureOrderControls[activeControlIndex]);
                    }
                }
            }
            else if (Mode == InputMode.Board)
            {
                if (InputBoardControls[activeControlIndex] != null)
                {
                    Setting.DispBoardOrder = barCheckItemDispOrder.Checked;
                    InputBoardControls[activeControlIndex].SetDispOrder(Setting.DispBoardOrder);
                    if (this.Panel.FloatForm != null)
                    {
                        this.Panel.FloatForm.Size = GetWindowSize(this, Panel, InputBoardControls[activeControlIndex]);
                    }
                }
            }
            else if (Mode == InputMode.Stock)
            {
                if (InputOrderControls[activeControlIndex] != null)
                {
                    Setting.DispBoardOrder = barCheckItemDispOrder.Checked;
                    InputOrderControls[activeControlIndex].SetDispOrder(Setting.DispBoardOrder);
                    if (this.Panel.FloatForm != null)
                    {
                        FitFloatForm(this, Panel, InputOrderControls[activeControlIndex]);
                    }
                }
            }
        }
            
        // 右クリックメニューの板情報表示
        private void barCheckItem3_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            barCheckItemDispBoard.Checked = barCheckItem3.Checked;
        }
        // 板情報表示ボタン
        private void barCheckItemDispBoard_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // Mirrors to the popup copy; board mode has no branch here, so the flag is saved only
            // for futures and stock.
            barCheckItem3.Checked = barCheckItemDispBoard.Checked;
            if (Mode == InputMode.Future)
            {
                if (InputFutureOrderControls[activeControlIndex] != null)
                {
                    Setting.DispBoard = barCheckItemDispBoard.Checked;
                    InputFutureOrderControls[activeControlIndex].SetDispBoard(Setting.DispBoard);
                    if (this.Panel.FloatForm != null)
                    {
                        this.Panel.FloatForm.Size = GetWindowSize(this, Panel, InputFutureOrderControls[activeControlIndex]);
                    }
                }
            }
            else if (Mode == InputMode.Stock)
            {
                if (InputOrderControls[activeControlIndex] != null)
                {
                    Setting.DispBoard = barCheckItemDispBoard.Checked;
                    InputOrderControls[activeControlIndex].SetDispBoard(Setting.DispBoard);
                    if (this.Panel.FloatForm != null)
                    {
                        FitFloatForm(this, Panel, InputOrderControls[activeControlIndex]);
                   }
                }
            }
        }

        // ツールバーの表示状態が変更されたら覚えておく
        private void saveToolbarVisible(object sender)
        {
            // All three bars share this method; only a change to this window's MainBar is saved,
            // so the bars hidden in the Load handler do not overwrite Setting.ToolBarVisible.
            DevExpress.XtraBars.Bar bar = (DevExpress.XtraBars.Bar)sender;
            if (MainBar == bar)
            {
                Setting.ToolBarVisible = bar.Visible;
            }
        }
        private void barInput_VisibleChanged(object sender, EventArgs e)
        {
            saveToolbarVisible(sender);
        }

        private void barBoard_VisibleChanged(object sender, EventArgs e)
        {
            saveToolbarVisible(sender);
        }

        private void barFuture_VisibleChanged(object sender, EventArgs e)
        {
            saveToolbarVisible(sender);
        }

        #region コンポーネント デザイナーで生成されたコード

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.BarManager barManager1;
        /// <summary>
        /// Stock toolbar; barBoard and barFuture are the board and futures toolbars, and the
        /// constructor picks one of the three as MainBar.
        /// </summary>
        private DevExpress.XtraBars.Bar barInput;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarSubItem barSubItemChangeControler;
        private DevExpress.XtraBars.BarCheckItem barCheckItem1;
        private DevExpress.XtraBars.BarCheckItem barCheckItem2;
        private DevExpress.XtraBars.BarCheckItem barCheckItemToolbar;
        /// <summary>
        /// Stock right-click menu; InitZoomMenu appends the zoom submenu to it at run time.
        /// </summary>
        public DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarCheckItem barCheckItem5;
        private DevExpress.XtraBars.BarCheckItem barCheckItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOpenNewWindow;
        private DevExpress.XtraBars.BarButtonItem barButtonItemToolBar;
        private DevExpress.XtraBars.BarCheckItem barCheckItemCodeLink;
        private DevExpress.XtraBars.BarCheckItem barCheckItemClearWhenSend;
        private DevExpress.XtraBars.Bar barBoard;
        public DevExpress.XtraBars.BarCheckItem barCheckItemPause;
        private DevExpress.XtraBars.BarCheckItem barCheckItemDispUnit;
        /// <summary>
        /// Popup copy of barCheckItemDispUnit; the two are kept equal by their CheckedChanged
        /// handlers.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem barCheckItemDispUnitForPopup;
        private DevExpress.XtraBars.PopupMenu popupMenuBoard;
        private DevExpress.XtraBars.BarButtonItem barButtonItemConfig;
        private DevExpress.XtraBars.BarCheckItem barCheckItemDispInfo;
        private DevExpress.XtraBars.BarCheckItem barCheckItemDispOrder;
        /// <summary>
        /// Popup copy of barCheckItemDispOrder, mirrored in the same way.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem barCheckItemDispOrderForPopup;
        private DevExpress.XtraBars.BarCheckItem barCheckItemDispBoard;
        /// <summary>
        /// Popup copy of barCheckItemDispBoard, used by the stock and futures menus.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem barCheckItem3;
        private DevExpress.XtraBars.Bar barFuture;
        private DevExpress.XtraBars.PopupMenu popupMenuFuture;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer-created components, including barManager1 and the three popup
            // menus; the cached order screens are disposed in ClosedPanel instead.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputOrderControlMain));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barInput = new DevExpress.XtraBars.Bar();
            this.barButtonItemOpenNewWindow = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemChangeControler = new DevExpress.XtraBars.BarSubItem();
            this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem2 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem5 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem6 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemCodeLink = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemClearWhenSend = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemDispBoard = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemDispInfo = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemDispUnit = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemDispOrder = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemPause = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItemToolBar = new DevExpress.XtraBars.BarButtonItem();
            this.barBoard = new DevExpress.XtraBars.Bar();
            this.barButtonItemConfig = new DevExpress.XtraBars.BarButtonItem();
            this.barFuture = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barCheckItemToolbar = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemDispUnitForPopup = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemDispOrderForPopup = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem3 = new DevExpress.XtraBars.BarCheckItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuBoard = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuFuture = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuBoard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuFuture)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barInput,
            this.barBoard,
            this.barFuture});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSubItemChangeControler,
            this.barCheckItem1,
            this.barCheckItem2,
            this.barCheckItemToolbar,
            this.barCheckItem5,
            this.barCheckItem6,
            this.barButtonItemOpenNewWindow,
            this.barButtonItemToolBar,
            this.barCheckItemCodeLink,
            this.barCheckItemClearWhenSend,
            this.barCheckItemPause,
            this.barCheckItemDispUnit,
            this.barCheckItemDispUnitForPopup,
            this.barButtonItemConfig,
            this.barCheckItemDispInfo,
            this.barCheckItemDispOrder,
            this.barCheckItemDispOrderForPopup,
            this.barCheckItemDispBoard,
            this.barCheckItem3});
            this.barManager1.MaxItemId = 26;
            // 
            // barInput
            // 
            this.barInput.BarName = "株式";
            this.barInput.DockCol = 0;
            this.barInput.DockRow = 0;
            this.barInput.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barInput.FloatLocation = new System.Drawing.Point(1607, 406);
            this.barInput.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOpenNewWindow),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemChangeControler),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemCodeLink),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemClearWhenSend),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemDispBoard),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemDispInfo),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemDispUnit),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemDispOrder),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemPause),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemToolBar)});
            this.barInput.Text = "株式";
            this.barInput.VisibleChanged += new System.EventHandler(this.barInput_VisibleChanged);
            // 
            // barButtonItemOpenNewWindow
            // 
            this.barButtonItemOpenNewWindow.Caption = "新規入力画面";
            this.barButtonItemOpenNewWindow.Id = 8;
            this.barButtonItemOpenNewWindow.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemOpenNewWindow.ImageOptions.Image")));
            this.barButtonItemOpenNewWindow.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemOpenNewWindow.ImageOptions.LargeImage")));
            this.barButtonItemOpenNewWindow.Name = "barButtonItemOpenNewWindow";
            this.barButtonItemOpenNewWindow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOpenNewWindow_ItemClick);
            // 
            // barSubItemChangeControler
            // 
            this.barSubItemChangeControler.Caption = "画面切替";
            this.barSubItemChangeControler.Id = 0;
            this.barSubItemChangeControler.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barSubItemChangeControler.ImageOptions.Image")));
            this.barSubItemChangeControler.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barSubItemChangeControler.ImageOptions.LargeImage")));
            this.barSubItemChangeControler.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem5),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem6)});
            this.barSubItemChangeControler.Name = "barSubItemChangeControler";
            this.barSubItemChangeControler.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // barCheckItem1
            // 
            this.barCheckItem1.Caption = "入力画面タイプ１";
            this.barCheckItem1.Id = 1;
            this.barCheckItem1.Name = "barCheckItem1";
            this.barCheckItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem1_ItemClick);
            // 
            // barCheckItem2
            // 
            this.barCheckItem2.Caption = "入力画面タイプ２(拡張画面なし)";
            this.barCheckItem2.Id = 2;
            this.barCheckItem2.Name = "barCheckItem2";
            this.barCheckItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem2_ItemClick);
            // 
            // barCheckItem5
            // 
            this.barCheckItem5.Caption = "入力画面タイプ３（シンプル、横長）";
            this.barCheckItem5.Id = 6;
            this.barCheckItem5.Name = "barCheckItem5";
            this.barCheckItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem5_ItemClick);
            // 
            // barCheckItem6
            // 
            this.barCheckItem6.Caption = "入力画面タイプ４（シンプル、縦長）";
            this.barCheckItem6.Id = 7;
            this.barCheckItem6.Name = "barCheckItem6";
            this.barCheckItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem6_ItemClick);
            // 
            // barCheckItemCodeLink
            // 
            this.barCheckItemCodeLink.Caption = "銘柄コードリンク";
            this.barCheckItemCodeLink.Id = 11;
            this.barCheckItemCodeLink.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barCheckItemCodeLink.ImageOptions.Image")));
            this.barCheckItemCodeLink.Name = "barCheckItemCodeLink";
            toolTipItem1.Text = "銘柄コードリンク\r\n\r\n銘柄コード取込機能を使用した際、この銘柄コードリンクボタンが押されたパネルが銘柄コード入力対象になります。";
            superToolTip1.Items.Add(toolTipItem1);
            this.barCheckItemCodeLink.SuperTip = superToolTip1;
            this.barCheckItemCodeLink.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemCodeLink_CheckedChanged);
            // 
            // barCheckItemClearWhenSend
            // 
            this.barCheckItemClearWhenSend.Caption = "送信時注文入力データをクリアする";
            this.barCheckItemClearWhenSend.Id = 13;
            this.barCheckItemClearWhenSend.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barCheckItemClearWhenSend.ImageOptions.Image")));
            this.barCheckItemClearWhenSend.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barCheckItemClearWhenSend.ImageOptions.LargeImage")));
            this.barCheckItemClearWhenSend.Name = "barCheckItemClearWhenSend";
            this.barCheckItemClearWhenSend.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemClearWhenSend_CheckedChanged);
            // 
            // barCheckItemDispBoard
            // 
            this.barCheckItemDispBoard.Caption = "板";
            this.barCheckItemDispBoard.Id = 24;
            this.barCheckItemDispBoard.Name = "barCheckItemDispBoard";
            toolTipItem2.Text = "板情報表示／非表示";
            superToolTip2.Items.Add(toolTipItem2);
            this.barCheckItemDispBoard.SuperTip = superToolTip2;
            this.barCheckItemDispBoard.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemDispBoard_CheckedChanged);
            // 
            // barCheckItemDispInfo
            // 
            this.barCheckItemDispInfo.Caption = "銘柄情報画面表示";
            this.barCheckItemDispInfo.Id = 21;
            this.barCheckItemDispInfo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barCheckItemDispInfo.ImageOptions.Image")));
            this.barCheckItemDispInfo.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barCheckItemDispInfo.ImageOptions.LargeImage")));
            this.barCheckItemDispInfo.Name = "barCheckItemDispInfo";
            this.barCheckItemDispInfo.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemDispInfo_CheckedChanged);
            // 
            // barCheckItemDispUnit
            // 
            this.barCheckItemDispUnit.Caption = "単";
            this.barCheckItemDispUnit.Hint = "単元数単位表示";
            this.barCheckItemDispUnit.Id = 17;
            this.barCheckItemDispUnit.Name = "barCheckItemDispUnit";
            toolTipItem3.Text = "単元数単位表示／非表示";
            superToolTip3.Items.Add(toolTipItem3);
            this.barCheckItemDispUnit.SuperTip = superToolTip3;
            this.barCheckItemDispUnit.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemDispUnit_CheckedChanged);
            // 
            // barCheckItemDispOrder
            // 
            this.barCheckItemDispOrder.Caption = "注";
            this.barCheckItemDispOrder.Id = 22;
            this.barCheckItemDispOrder.Name = "barCheckItemDispOrder";
            toolTipItem4.Text = "注文状態表示／非表示";
            superToolTip4.Items.Add(toolTipItem4);
            this.barCheckItemDispOrder.SuperTip = superToolTip4;
            this.barCheckItemDispOrder.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemDispOrder_CheckedChanged);
            // 
            // barCheckItemPause
            // 
            this.barCheckItemPause.Caption = "一時停止";
            this.barCheckItemPause.Id = 16;
            this.barCheckItemPause.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barCheckItemPause.ImageOptions.Image")));
            this.barCheckItemPause.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barCheckItemPause.ImageOptions.LargeImage")));
            this.barCheckItemPause.Name = "barCheckItemPause";
            toolTipItem5.Text = "板情報の更新を一時停止します。\r\n\r\n板情報にフォーカスがある状態でコントロールキーを押し続ける事でも一時停止します。";
            superToolTip5.Items.Add(toolTipItem5);
            this.barCheckItemPause.SuperTip = superToolTip5;
            this.barCheckItemPause.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemPause_CheckedChanged);
            // 
            // barButtonItemToolBar
            // 
            this.barButtonItemToolBar.Caption = "ツールバー";
            this.barButtonItemToolBar.Id = 10;
            this.barButtonItemToolBar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemToolBar.ImageOptions.Image")));
            this.barButtonItemToolBar.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemToolBar.ImageOptions.LargeImage")));
            this.barButtonItemToolBar.Name = "barButtonItemToolBar";
            this.barButtonItemToolBar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemToolBar_ItemClick);
            // 
            // barBoard
            // 
            this.barBoard.BarName = "板発注ツール";
            this.barBoard.DockCol = 0;
            this.barBoard.DockRow = 1;
            this.barBoard.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barBoard.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOpenNewWindow),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemCodeLink),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemDispInfo),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemDispUnit),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemDispOrder),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemPause),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemToolBar),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemConfig)});
            this.barBoard.Text = "板";
            this.barBoard.VisibleChanged += new System.EventHandler(this.barBoard_VisibleChanged);
            // 
            // barButtonItemConfig
            // 
            this.barButtonItemConfig.Caption = "設定画面を開く";
            this.barButtonItemConfig.Id = 20;
            this.barButtonItemConfig.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemConfig.ImageOptions.Image")));
            this.barButtonItemConfig.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemConfig.ImageOptions.LargeImage")));
            this.barButtonItemConfig.Name = "barButtonItemConfig";
            this.barButtonItemConfig.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemConfig_ItemClick);
            // 
            // barFuture
            // 
            this.barFuture.BarName = "先物";
            this.barFuture.DockCol = 0;
            this.barFuture.DockRow = 2;
            this.barFuture.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barFuture.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOpenNewWindow),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemChangeControler),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemClearWhenSend),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemDispBoard),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemDispInfo),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemDispOrder),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemPause),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemToolBar)});
            this.barFuture.Text = "先物";
            this.barFuture.VisibleChanged += new System.EventHandler(this.barFuture_VisibleChanged);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(319, 86);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 190);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(319, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 86);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 104);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(319, 86);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 104);
            // 
            // barCheckItemToolbar
            // 
            this.barCheckItemToolbar.Caption = "ツールバー";
            this.barCheckItemToolbar.Id = 5;
            this.barCheckItemToolbar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barCheckItemToolbar.ImageOptions.Image")));
            this.barCheckItemToolbar.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barCheckItemToolbar.ImageOptions.LargeImage")));
            this.barCheckItemToolbar.Name = "barCheckItemToolbar";
            this.barCheckItemToolbar.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemToolbar_CheckedChanged);
            // 
            // barCheckItemDispUnitForPopup
            // 
            this.barCheckItemDispUnitForPopup.Caption = "単元単位表示／非表示";
            this.barCheckItemDispUnitForPopup.Id = 19;
            this.barCheckItemDispUnitForPopup.Name = "barCheckItemDispUnitForPopup";
            this.barCheckItemDispUnitForPopup.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemDispUnitForPopup_CheckedChanged);
            // 
            // barCheckItemDispOrderForPopup
            // 
            this.barCheckItemDispOrderForPopup.Caption = "注文状態表示／非表示";
            this.barCheckItemDispOrderForPopup.Id = 23;
            this.barCheckItemDispOrderForPopup.Name = "barCheckItemDispOrderForPopup";
            this.barCheckItemDispOrderForPopup.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemDispOrderForPopup_CheckedChanged);
            // 
            // barCheckItem3
            // 
            this.barCheckItem3.Caption = "板情報表示／非表示";
            this.barCheckItem3.Id = 25;
            this.barCheckItem3.Name = "barCheckItem3";
            this.barCheckItem3.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem3_CheckedChanged);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOpenNewWindow),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemChangeControler),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemCodeLink),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemClearWhenSend),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemDispInfo),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemDispUnitForPopup),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemDispOrderForPopup),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemPause),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemToolbar)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // popupMenuBoard
            // 
            this.popupMenuBoard.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOpenNewWindow),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemCodeLink),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemDispInfo),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemDispUnitForPopup),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemDispOrderForPopup),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemPause),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemToolbar),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemConfig)});
            this.popupMenuBoard.Manager = this.barManager1;
            this.popupMenuBoard.Name = "popupMenuBoard";
            // 
            // popupMenuFuture
            // 
            this.popupMenuFuture.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOpenNewWindow),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemChangeControler),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemClearWhenSend),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemDispInfo),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemDispOrderForPopup),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemPause),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemToolbar)});
            this.popupMenuFuture.Manager = this.barManager1;
            this.popupMenuFuture.Name = "popupMenuFuture";
            // 
            // InputOrderControlMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "InputOrderControlMain";
            this.Size = new System.Drawing.Size(319, 190);
            this.Load += new System.EventHandler(this.InputOrderControlMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuBoard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuFuture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
