/*
 * Builds a settings panel of sound options in which each enabling check box turns its own path
 * text box and browse button on or off. Every browse button calls MyOpenFileDialog with a fixed
 * index into one list of text boxes, and the path the user picks is written back into that box.
 * The constructor must create the controls before SetStatus runs, because SetStatus reads and
 * writes them. The controls are public fields, so code outside the class reads and fills their
 * values directly.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;

namespace tppcli
{
    public class ConfigSound : XtraUserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Public so that code outside this class can reach the control directly, both to load its
        /// value and to read it back.
        /// </summary>
        public CheckEdit checkEditWavFileNameWhenStarted;
        public TextBox textBoxWavFileNameWhenStarted;
        public SimpleButton ButtonWavFileNameWhenStarted;
        public LabelControl labelControl1;

        public LabelControl labelControl2;
        public SimpleButton ButtonWaveFileError;
        public TextBox textBoxWavFileNameError;
        public CheckEdit checkEditWavFileNameError;

        public LabelControl labelControl3;
        public SimpleButton ButtonWaveFileAlert;
        public TextBox textBoxWavFileNameAlert;
        public CheckEdit checkEditWavFileNameAlert;

        public LabelControl labelControl4;
        public SimpleButton ButtonWaveFileChangePosition;
        public TextBox textBoxWavFileNameChangePosition;
        public CheckEdit checkEditWavFileNameChangePosition;

        public LabelControl labelControl5;
        public SimpleButton ButtonWaveFileSendOrder;
        public TextBox textBoxWavFileNameSendOrder;
        public CheckEdit checkEditWavFileNameSendOrder;

        public CheckEdit checkEditWavFileDir;

        public LabelControl labelControl6;

        public TextBox textBoxWavFileDir;

        public SimpleButton ButtonWaveFileDir;

        public CheckEdit checkEditMakeWavByVOICEVOX;

        private HyperlinkLabelControl hyperlinkLabelControl1;

        public SimpleButton ButtonVOICEBOXDir;

        public TextBox textBoxVOICEVOXDir;

        private LabelControl labelControl7;

        private LabelControl labelControl8;

        private LabelControl labelControl9;

        public TextEdit textEditVOICEVOXPort;

        public TextEdit textEditReadItemNameTime;

        private LabelControl labelControl10;

        public CheckEdit checkEditReadOrderConfirm;

        public LabelControl labelControl11;
        public SimpleButton ButtonWaveFileWarning;
        public TextBox textBoxWavFileNameWarning;
        public CheckEdit checkEditWavFileNameWarning;

        public LabelControl labelControl12;
        public SimpleButton simpleButtonWaveFIleNameSikkou;
        public TextBox textBoxWaveFileNameSikkou;
        public CheckEdit checkEditWaveFileNameSikkou;

        public ConfigSound()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the rows start enabled or disabled to match the
            // check boxes' initial state.
            SetStatus();
        }

        /// <summary>
        /// index picks the target text box by its position in the list below, and folder switches
        /// between choosing a file and choosing a folder. An index outside 0 to 8 returns without
        /// showing any dialog.
        /// </summary>
        private void MyOpenFileDialog(int index, bool folder = false)
        {
            // The order here is the contract with the click handlers: index 5 is the wav folder, 6
            // the VOICEVOX folder, and 8 the Sikkou box.
            var list = new List<TextBox>()
                {textBoxWavFileNameWhenStarted, textBoxWavFileNameError, textBoxWavFileNameAlert, textBoxWavFileNameChangePosition, textBoxWavFileNameSendOrder, textBoxWavFileDir, textBoxVOICEVOXDir, textBoxWavFileNameWarning, textBoxWaveFileNameSikkou };
            if ((index < 0) || (index >= list.Count)) return;
            var d = new OpenFileDialog();
            d.Title = "ファイル/フォルダを選択してください。";

            string initDir = list[index].Text;
            string resultDir;
            // The starting folder comes from the box's current text. For a relative path such as
            // sound\a.wav it is the current directory joined with sound. For a rooted path such as
            // C:\snd\a.wav it is C:\snd. If any of these path calls throws, the current directory
            // is used instead.
            if (!Path.IsPathRooted(initDir))
            {
                try { resultDir = Path.Combine(Environment.CurrentDirectory, Path.GetDirectoryName(initDir)); }
                catch { resultDir = Environment.CurrentDirectory; }
            }
            else
            {
                try { resultDir = Path.GetDirectoryName(initDir); }
                catch { resultDir = Environment.CurrentDirectory; }
            }
            d.InitialDirectory = resultDir;
            if (folder)
            {
                // OpenFileDialog cannot select folders, so a placeholder file name is offered. The
                // chosen folder is later taken from the directory part of the returned path.
                d.Filter = "Folder|.";
                d.FileName = "SelectFolder";
            }
            else
            {
                d.Filter = "wavファイル(*.wav;)|*.wav|すべてのファイル(*.*)|*.*";
                d.FileName = "";
            }
            // Without this, the dialog would refuse the placeholder name in folder mode and any
            // wav file name that does not exist yet.
            d.CheckFileExists = false;
            DialogResult result = d.ShowDialog();
            if (result == DialogResult.OK)
            {
                if (folder)
                {
                    // For example, C:\voices\SelectFolder becomes C:\voices.
                    list[index].Text = Path.GetDirectoryName(d.FileName);
                }
                else
                {
                    list[index].Text = d.FileName;
                }
            }
            d.Dispose();
        }

        /// <summary>
        /// Each handler passes its row's position in MyOpenFileDialog's list, so reordering that
        /// list breaks these indices.
        /// </summary>
        private void ButtonWavFileNameWhenStarted_Click(object sender, EventArgs e)
        {
            MyOpenFileDialog(0); //起動時再生音
        }

        private void ButtonWaveFileError_Click(object sender, EventArgs e)
        {
            MyOpenFileDialog(1); //エラー音
        }

        private void ButtonWaveFileAlert_Click(object sender, EventArgs e)
        {
            MyOpenFileDialog(2); //アラート音
        }

        private void ButtonWaveFileChangePosition_Click(object sender, EventArgs e)
        {
            MyOpenFileDialog(3); //保有銘柄に変化有音
        }

        private void ButtonWaveFileSendOrder_Click(object sender, EventArgs e)
        {
            MyOpenFileDialog(4); //注文送信音
        }

        private void ButtonWaveFileDir_Click(object sender, EventArgs e)
        {
            // true selects folder mode, so the text box gets a directory rather than a file.
            MyOpenFileDialog(5, true); //銘柄ごとの音声フォルダ
        }

        private void ButtonVOICEBOXDir_Click(object sender, EventArgs e)
        {
            MyOpenFileDialog(6, true); //VOICEVOXのインストールフォルダ
        }

        private void ButtonWaveFileWarning_Click(object sender, EventArgs e)
        {
            MyOpenFileDialog(7); //警告
        }

        private void simpleButtonWaveFIleNameSikkou_Click(object sender, EventArgs e)
        {
            MyOpenFileDialog(8); //注文失効
        }

        // 設定で使うコントローラを有効／無効にする
        private void SetStatus()
        {
            // Each check box gates only its own text box and button. checkEditReadOrderConfirm and
            // the two numeric TextEdits are never disabled here.
            bool b = checkEditWavFileNameWhenStarted.Checked;
            textBoxWavFileNameWhenStarted.Enabled = b;
            ButtonWavFileNameWhenStarted.Enabled = b;

            b = checkEditWavFileNameError.Checked;
            textBoxWavFileNameError.Enabled = b;
            ButtonWaveFileError.Enabled = b;

            b = checkEditWavFileNameAlert.Checked;
            textBoxWavFileNameAlert.Enabled = b;
            ButtonWaveFileAlert.Enabled = b;

            b = checkEditWavFileNameChangePosition.Checked;
            textBoxWavFileNameChangePosition.Enabled = b;
            ButtonWaveFileChangePosition.Enabled = b;

            b = checkEditWavFileNameSendOrder.Checked;
            textBoxWavFileNameSendOrder.Enabled = b;
            ButtonWaveFileSendOrder.Enabled = b;

            b = checkEditWavFileDir.Checked;
            textBoxWavFileDir.Enabled = b;
            ButtonWaveFileDir.Enabled = b;

            b = checkEditMakeWavByVOICEVOX.Checked;
            textBoxVOICEVOXDir.Enabled = b;
            ButtonVOICEBOXDir.Enabled = b;

            b = checkEditWavFileNameWarning.Checked;
            textBoxWavFileNameWarning.Enabled = b;
            ButtonWaveFileWarning.Enabled = b;

            b = checkEditWaveFileNameSikkou.Checked;
            textBoxWaveFileNameSikkou.Enabled = b;
            simpleButtonWaveFIleNameSikkou.Enabled = b;
        }

        /// <summary>
        /// Shared by the nine gating check boxes. It recomputes every row rather than only the
        /// sender's, so adding a new row means extending SetStatus as well.
        /// </summary>
        private void checkEditWavFileName_CheckedChanged(object sender, EventArgs e)
        {
            SetStatus();
        }

        private void hyperlinkLabelControl1_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            // Passes the clicked link target straight to Weldaro.WindowsEngine.Open.
            Weldaro.WindowsEngine.Open(e.Link);
        }

        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose and only when it has been set.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Property setup is bracketed by BeginInit/EndInit and SuspendLayout/ResumeLayout so the
        /// editors and layout apply all settings at once. The port and reading-time TextEdits use a
        /// numeric mask of five digit places.
        /// </summary>
        private void InitializeComponent()
        {
            checkEditWavFileNameWhenStarted = new CheckEdit();
            textBoxWavFileNameWhenStarted = new TextBox();
            ButtonWavFileNameWhenStarted = new SimpleButton();
            labelControl1 = new LabelControl();
            labelControl2 = new LabelControl();
            ButtonWaveFileError = new SimpleButton();
            textBoxWavFileNameError = new TextBox();
            checkEditWavFileNameError = new CheckEdit();
            labelControl3 = new LabelControl();
            ButtonWaveFileAlert = new SimpleButton();
            textBoxWavFileNameAlert = new TextBox();
            checkEditWavFileNameAlert = new CheckEdit();
            labelControl4 = new LabelControl();
            ButtonWaveFileChangePosition = new SimpleButton();
            textBoxWavFileNameChangePosition = new TextBox();
            checkEditWavFileNameChangePosition = new CheckEdit();
            labelControl5 = new LabelControl();
            ButtonWaveFileSendOrder = new SimpleButton();
            textBoxWavFileNameSendOrder = new TextBox();
            checkEditWavFileNameSendOrder = new CheckEdit();
            checkEditWavFileDir = new CheckEdit();
            labelControl6 = new LabelControl();
            textBoxWavFileDir = new TextBox();
            ButtonWaveFileDir = new SimpleButton();
            checkEditMakeWavByVOICEVOX = new CheckEdit();
            hyperlinkLabelControl1 = new HyperlinkLabelControl();
            ButtonVOICEBOXDir = new SimpleButton();
            textBoxVOICEVOXDir = new TextBox();
            labelControl7 = new LabelControl();
            labelControl8 = new LabelControl();
            labelControl9 = new LabelControl();
            textEditVOICEVOXPort = new TextEdit();
            textEditReadItemNameTime = new TextEdit();
            labelControl10 = new LabelControl();
            checkEditReadOrderConfirm = new CheckEdit();
            labelControl11 = new LabelControl();
            ButtonWaveFileWarning = new SimpleButton();
            textBoxWavFileNameWarning = new TextBox();
            checkEditWavFileNameWarning = new CheckEdit();
            labelControl12 = new LabelControl();
            simpleButtonWaveFIleNameSikkou = new SimpleButton();
            textBoxWaveFileNameSikkou = new TextBox();
            checkEditWaveFileNameSikkou = new CheckEdit();
            ((System.ComponentModel.ISupportInitialize)checkEditWavFileNameWhenStarted.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditWavFileNameError.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditWavFileNameAlert.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditWavFileNameChangePosition.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditWavFileNameSendOrder.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditWavFileDir.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditMakeWavByVOICEVOX.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditVOICEVOXPort.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditReadItemNameTime.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditReadOrderConfirm.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditWavFileNameWarning.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditWaveFileNameSikkou.Properties).BeginInit();
            SuspendLayout();
            // 
            // checkEditWavFileNameWhenStarted
            // 
            checkEditWavFileNameWhenStarted.Location = new System.Drawing.Point(3, 3);
            checkEditWavFileNameWhenStarted.Name = "checkEditWavFileNameWhenStarted";
            checkEditWavFileNameWhenStarted.Properties.Caption = "起動時再生音を鳴らす";
            checkEditWavFileNameWhenStarted.Size = new System.Drawing.Size(158, 21);
            checkEditWavFileNameWhenStarted.TabIndex = 0;
            checkEditWavFileNameWhenStarted.CheckedChanged += checkEditWavFileName_CheckedChanged;
            // 
            // textBoxWavFileNameWhenStarted
            // 
            textBoxWavFileNameWhenStarted.Location = new System.Drawing.Point(103, 30);
            textBoxWavFileNameWhenStarted.Name = "textBoxWavFileNameWhenStarted";
            textBoxWavFileNameWhenStarted.Size = new System.Drawing.Size(268, 25);
            textBoxWavFileNameWhenStarted.TabIndex = 1;
            // 
            // ButtonWavFileNameWhenStarted
            // 
            ButtonWavFileNameWhenStarted.Location = new System.Drawing.Point(377, 28);
            ButtonWavFileNameWhenStarted.Name = "ButtonWavFileNameWhenStarted";
            ButtonWavFileNameWhenStarted.Size = new System.Drawing.Size(52, 27);
            ButtonWavFileNameWhenStarted.TabIndex = 2;
            ButtonWavFileNameWhenStarted.Text = "参照";
            ButtonWavFileNameWhenStarted.Click += ButtonWavFileNameWhenStarted_Click;
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(21, 33);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(76, 17);
            labelControl1.TabIndex = 3;
            labelControl1.Text = "音声ファイル名";
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(21, 91);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(76, 17);
            labelControl2.TabIndex = 7;
            labelControl2.Text = "音声ファイル名";
            // 
            // ButtonWaveFileError
            // 
            ButtonWaveFileError.Location = new System.Drawing.Point(377, 86);
            ButtonWaveFileError.Name = "ButtonWaveFileError";
            ButtonWaveFileError.Size = new System.Drawing.Size(52, 27);
            ButtonWaveFileError.TabIndex = 5;
            ButtonWaveFileError.Text = "参照";
            ButtonWaveFileError.Click += ButtonWaveFileError_Click;
            // 
            // textBoxWavFileNameError
            // 
            textBoxWavFileNameError.Location = new System.Drawing.Point(103, 88);
            textBoxWavFileNameError.Name = "textBoxWavFileNameError";
            textBoxWavFileNameError.Size = new System.Drawing.Size(268, 25);
            textBoxWavFileNameError.TabIndex = 4;
            // 
            // checkEditWavFileNameError
            // 
            checkEditWavFileNameError.Location = new System.Drawing.Point(3, 61);
            checkEditWavFileNameError.Name = "checkEditWavFileNameError";
            checkEditWavFileNameError.Properties.Caption = "注文送信等でエラーが出た時に音を鳴らす";
            checkEditWavFileNameError.Size = new System.Drawing.Size(244, 21);
            checkEditWavFileNameError.TabIndex = 3;
            checkEditWavFileNameError.CheckedChanged += checkEditWavFileName_CheckedChanged;
            // 
            // labelControl3
            // 
            labelControl3.Location = new System.Drawing.Point(21, 149);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(76, 17);
            labelControl3.TabIndex = 11;
            labelControl3.Text = "音声ファイル名";
            // 
            // ButtonWaveFileAlert
            // 
            ButtonWaveFileAlert.Location = new System.Drawing.Point(377, 144);
            ButtonWaveFileAlert.Name = "ButtonWaveFileAlert";
            ButtonWaveFileAlert.Size = new System.Drawing.Size(52, 27);
            ButtonWaveFileAlert.TabIndex = 8;
            ButtonWaveFileAlert.Text = "参照";
            ButtonWaveFileAlert.Click += ButtonWaveFileAlert_Click;
            // 
            // textBoxWavFileNameAlert
            // 
            textBoxWavFileNameAlert.Location = new System.Drawing.Point(103, 146);
            textBoxWavFileNameAlert.Name = "textBoxWavFileNameAlert";
            textBoxWavFileNameAlert.Size = new System.Drawing.Size(268, 25);
            textBoxWavFileNameAlert.TabIndex = 7;
            // 
            // checkEditWavFileNameAlert
            // 
            checkEditWavFileNameAlert.Location = new System.Drawing.Point(3, 119);
            checkEditWavFileNameAlert.Name = "checkEditWavFileNameAlert";
            checkEditWavFileNameAlert.Properties.Caption = "アラート設定のアラートで音を鳴らす";
            checkEditWavFileNameAlert.Size = new System.Drawing.Size(244, 21);
            checkEditWavFileNameAlert.TabIndex = 6;
            checkEditWavFileNameAlert.CheckedChanged += checkEditWavFileName_CheckedChanged;
            // 
            // labelControl4
            // 
            labelControl4.Location = new System.Drawing.Point(21, 209);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(76, 17);
            labelControl4.TabIndex = 15;
            labelControl4.Text = "音声ファイル名";
            // 
            // ButtonWaveFileChangePosition
            // 
            ButtonWaveFileChangePosition.Location = new System.Drawing.Point(377, 204);
            ButtonWaveFileChangePosition.Name = "ButtonWaveFileChangePosition";
            ButtonWaveFileChangePosition.Size = new System.Drawing.Size(52, 27);
            ButtonWaveFileChangePosition.TabIndex = 11;
            ButtonWaveFileChangePosition.Text = "参照";
            ButtonWaveFileChangePosition.Click += ButtonWaveFileChangePosition_Click;
            // 
            // textBoxWavFileNameChangePosition
            // 
            textBoxWavFileNameChangePosition.Location = new System.Drawing.Point(103, 206);
            textBoxWavFileNameChangePosition.Name = "textBoxWavFileNameChangePosition";
            textBoxWavFileNameChangePosition.Size = new System.Drawing.Size(268, 25);
            textBoxWavFileNameChangePosition.TabIndex = 10;
            // 
            // checkEditWavFileNameChangePosition
            // 
            checkEditWavFileNameChangePosition.Location = new System.Drawing.Point(3, 179);
            checkEditWavFileNameChangePosition.Name = "checkEditWavFileNameChangePosition";
            checkEditWavFileNameChangePosition.Properties.Caption = "ポートフォリオに変化があったら音を鳴らす";
            checkEditWavFileNameChangePosition.Size = new System.Drawing.Size(244, 21);
            checkEditWavFileNameChangePosition.TabIndex = 9;
            checkEditWavFileNameChangePosition.CheckedChanged += checkEditWavFileName_CheckedChanged;
            // 
            // labelControl5
            // 
            labelControl5.Location = new System.Drawing.Point(21, 270);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(76, 17);
            labelControl5.TabIndex = 19;
            labelControl5.Text = "音声ファイル名";
            // 
            // ButtonWaveFileSendOrder
            // 
            ButtonWaveFileSendOrder.Location = new System.Drawing.Point(377, 265);
            ButtonWaveFileSendOrder.Name = "ButtonWaveFileSendOrder";
            ButtonWaveFileSendOrder.Size = new System.Drawing.Size(52, 27);
            ButtonWaveFileSendOrder.TabIndex = 14;
            ButtonWaveFileSendOrder.Text = "参照";
            ButtonWaveFileSendOrder.Click += ButtonWaveFileSendOrder_Click;
            // 
            // textBoxWavFileNameSendOrder
            // 
            textBoxWavFileNameSendOrder.Location = new System.Drawing.Point(103, 267);
            textBoxWavFileNameSendOrder.Name = "textBoxWavFileNameSendOrder";
            textBoxWavFileNameSendOrder.Size = new System.Drawing.Size(268, 25);
            textBoxWavFileNameSendOrder.TabIndex = 13;
            // 
            // checkEditWavFileNameSendOrder
            // 
            checkEditWavFileNameSendOrder.Location = new System.Drawing.Point(3, 240);
            checkEditWavFileNameSendOrder.Name = "checkEditWavFileNameSendOrder";
            checkEditWavFileNameSendOrder.Properties.Caption = "注文を送信した時に音を鳴らす";
            checkEditWavFileNameSendOrder.Size = new System.Drawing.Size(244, 21);
            checkEditWavFileNameSendOrder.TabIndex = 12;
            checkEditWavFileNameSendOrder.CheckedChanged += checkEditWavFileName_CheckedChanged;
            // 
            // checkEditWavFileDir
            // 
            checkEditWavFileDir.Location = new System.Drawing.Point(3, 434);
            checkEditWavFileDir.Name = "checkEditWavFileDir";
            checkEditWavFileDir.Properties.Caption = "銘柄コード入力時、銘柄名を読み上げる";
            checkEditWavFileDir.Size = new System.Drawing.Size(244, 21);
            checkEditWavFileDir.TabIndex = 18;
            checkEditWavFileDir.CheckedChanged += checkEditWavFileName_CheckedChanged;
            // 
            // labelControl6
            // 
            labelControl6.Appearance.Options.UseTextOptions = true;
            labelControl6.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl6.Location = new System.Drawing.Point(21, 457);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new System.Drawing.Size(408, 43);
            labelControl6.TabIndex = 21;
            labelControl6.Text = "音声ファイルフォルダ。ここで指定されたフォルダにあるxxxx.wav(xxxxは銘柄コード)のファイルを銘柄コード入力時に読み上げます。";
            // 
            // textBoxWavFileDir
            // 
            textBoxWavFileDir.Location = new System.Drawing.Point(103, 506);
            textBoxWavFileDir.Name = "textBoxWavFileDir";
            textBoxWavFileDir.Size = new System.Drawing.Size(268, 25);
            textBoxWavFileDir.TabIndex = 19;
            // 
            // ButtonWaveFileDir
            // 
            ButtonWaveFileDir.Location = new System.Drawing.Point(377, 504);
            ButtonWaveFileDir.Name = "ButtonWaveFileDir";
            ButtonWaveFileDir.Size = new System.Drawing.Size(52, 27);
            ButtonWaveFileDir.TabIndex = 20;
            ButtonWaveFileDir.Text = "参照";
            ButtonWaveFileDir.Click += ButtonWaveFileDir_Click;
            // 
            // checkEditMakeWavByVOICEVOX
            // 
            checkEditMakeWavByVOICEVOX.Location = new System.Drawing.Point(3, 616);
            checkEditMakeWavByVOICEVOX.Name = "checkEditMakeWavByVOICEVOX";
            checkEditMakeWavByVOICEVOX.Properties.Appearance.Options.UseTextOptions = true;
            checkEditMakeWavByVOICEVOX.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            checkEditMakeWavByVOICEVOX.Properties.Caption = "新規や変更のあった銘柄名音声、約定等をVOICEVOXで自動的に作成し、読み上げる";
            checkEditMakeWavByVOICEVOX.Size = new System.Drawing.Size(426, 38);
            checkEditMakeWavByVOICEVOX.TabIndex = 23;
            checkEditMakeWavByVOICEVOX.CheckedChanged += checkEditWavFileName_CheckedChanged;
            // 
            // hyperlinkLabelControl1
            // 
            hyperlinkLabelControl1.Location = new System.Drawing.Point(231, 660);
            hyperlinkLabelControl1.Name = "hyperlinkLabelControl1";
            hyperlinkLabelControl1.Size = new System.Drawing.Size(98, 17);
            hyperlinkLabelControl1.TabIndex = 25;
            hyperlinkLabelControl1.Text = "<href=https://voicevox.hiroshiba.jp/>VOICEVOXを入手</href>";
            hyperlinkLabelControl1.HyperlinkClick += hyperlinkLabelControl1_HyperlinkClick;
            // 
            // ButtonVOICEBOXDir
            // 
            ButtonVOICEBOXDir.Location = new System.Drawing.Point(377, 684);
            ButtonVOICEBOXDir.Name = "ButtonVOICEBOXDir";
            ButtonVOICEBOXDir.Size = new System.Drawing.Size(52, 27);
            ButtonVOICEBOXDir.TabIndex = 27;
            ButtonVOICEBOXDir.Text = "参照";
            ButtonVOICEBOXDir.Click += ButtonVOICEBOXDir_Click;
            // 
            // textBoxVOICEVOXDir
            // 
            textBoxVOICEVOXDir.Location = new System.Drawing.Point(103, 686);
            textBoxVOICEVOXDir.Name = "textBoxVOICEVOXDir";
            textBoxVOICEVOXDir.Size = new System.Drawing.Size(268, 25);
            textBoxVOICEVOXDir.TabIndex = 26;
            // 
            // labelControl7
            // 
            labelControl7.Location = new System.Drawing.Point(21, 660);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new System.Drawing.Size(194, 17);
            labelControl7.TabIndex = 24;
            labelControl7.Text = "VOICEVOXインストールフォルダを指定";
            // 
            // labelControl8
            // 
            labelControl8.Location = new System.Drawing.Point(131, 717);
            labelControl8.Name = "labelControl8";
            labelControl8.Size = new System.Drawing.Size(298, 17);
            labelControl8.TabIndex = 29;
            labelControl8.Text = "※VOICEBOXの、四国めたんを利用し音声を作成します。";
            // 
            // labelControl9
            // 
            labelControl9.Location = new System.Drawing.Point(21, 746);
            labelControl9.Name = "labelControl9";
            labelControl9.Size = new System.Drawing.Size(249, 17);
            labelControl9.TabIndex = 28;
            labelControl9.Text = "VOICEVOX待ち受けポート（初期値：52320）";
            // 
            // textEditVOICEVOXPort
            // 
            textEditVOICEVOXPort.Location = new System.Drawing.Point(297, 745);
            textEditVOICEVOXPort.Name = "textEditVOICEVOXPort";
            textEditVOICEVOXPort.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            textEditVOICEVOXPort.Properties.MaskSettings.Set("mask", "#####");
            textEditVOICEVOXPort.Size = new System.Drawing.Size(73, 24);
            textEditVOICEVOXPort.TabIndex = 29;
            // 
            // textEditReadItemNameTime
            // 
            textEditReadItemNameTime.Location = new System.Drawing.Point(223, 544);
            textEditReadItemNameTime.Name = "textEditReadItemNameTime";
            textEditReadItemNameTime.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            textEditReadItemNameTime.Properties.MaskSettings.Set("mask", "#####");
            textEditReadItemNameTime.Size = new System.Drawing.Size(73, 24);
            textEditReadItemNameTime.TabIndex = 21;
            // 
            // labelControl10
            // 
            labelControl10.Location = new System.Drawing.Point(21, 547);
            labelControl10.Name = "labelControl10";
            labelControl10.Size = new System.Drawing.Size(196, 17);
            labelControl10.TabIndex = 32;
            labelControl10.Text = "銘柄名読み上げ再生時間（ミリ秒）";
            // 
            // checkEditReadOrderConfirm
            // 
            checkEditReadOrderConfirm.Location = new System.Drawing.Point(3, 589);
            checkEditReadOrderConfirm.Name = "checkEditReadOrderConfirm";
            checkEditReadOrderConfirm.Properties.Caption = "発注時確認メッセージを読み上げる";
            checkEditReadOrderConfirm.Size = new System.Drawing.Size(244, 21);
            checkEditReadOrderConfirm.TabIndex = 22;
            // 
            // labelControl11
            // 
            labelControl11.Location = new System.Drawing.Point(21, 332);
            labelControl11.Name = "labelControl11";
            labelControl11.Size = new System.Drawing.Size(76, 17);
            labelControl11.TabIndex = 36;
            labelControl11.Text = "音声ファイル名";
            // 
            // ButtonWaveFileWarning
            // 
            ButtonWaveFileWarning.Location = new System.Drawing.Point(377, 327);
            ButtonWaveFileWarning.Name = "ButtonWaveFileWarning";
            ButtonWaveFileWarning.Size = new System.Drawing.Size(52, 27);
            ButtonWaveFileWarning.TabIndex = 17;
            ButtonWaveFileWarning.Text = "参照";
            ButtonWaveFileWarning.Click += ButtonWaveFileWarning_Click;
            // 
            // textBoxWavFileNameWarning
            // 
            textBoxWavFileNameWarning.Location = new System.Drawing.Point(103, 329);
            textBoxWavFileNameWarning.Name = "textBoxWavFileNameWarning";
            textBoxWavFileNameWarning.Size = new System.Drawing.Size(268, 25);
            textBoxWavFileNameWarning.TabIndex = 16;
            // 
            // checkEditWavFileNameWarning
            // 
            checkEditWavFileNameWarning.Location = new System.Drawing.Point(3, 302);
            checkEditWavFileNameWarning.Name = "checkEditWavFileNameWarning";
            checkEditWavFileNameWarning.Properties.Caption = "警告メッセージ時に音を鳴らす";
            checkEditWavFileNameWarning.Size = new System.Drawing.Size(244, 21);
            checkEditWavFileNameWarning.TabIndex = 15;
            checkEditWavFileNameWarning.CheckedChanged += checkEditWavFileName_CheckedChanged;
            // 
            // labelControl12
            // 
            labelControl12.Location = new System.Drawing.Point(21, 398);
            labelControl12.Name = "labelControl12";
            labelControl12.Size = new System.Drawing.Size(76, 17);
            labelControl12.TabIndex = 40;
            labelControl12.Text = "音声ファイル名";
            // 
            // simpleButtonWaveFIleNameSikkou
            // 
            simpleButtonWaveFIleNameSikkou.Location = new System.Drawing.Point(377, 393);
            simpleButtonWaveFIleNameSikkou.Name = "simpleButtonWaveFIleNameSikkou";
            simpleButtonWaveFIleNameSikkou.Size = new System.Drawing.Size(52, 27);
            simpleButtonWaveFIleNameSikkou.TabIndex = 39;
            simpleButtonWaveFIleNameSikkou.Text = "参照";
            simpleButtonWaveFIleNameSikkou.Click += simpleButtonWaveFIleNameSikkou_Click;
            // 
            // textBoxWaveFileNameSikkou
            // 
            textBoxWaveFileNameSikkou.Location = new System.Drawing.Point(103, 395);
            textBoxWaveFileNameSikkou.Name = "textBoxWaveFileNameSikkou";
            textBoxWaveFileNameSikkou.Size = new System.Drawing.Size(268, 25);
            textBoxWaveFileNameSikkou.TabIndex = 38;
            // 
            // checkEditWaveFileNameSikkou
            // 
            checkEditWaveFileNameSikkou.Location = new System.Drawing.Point(3, 368);
            checkEditWaveFileNameSikkou.Name = "checkEditWaveFileNameSikkou";
            checkEditWaveFileNameSikkou.Properties.Caption = "注文失効時に音を鳴らす";
            checkEditWaveFileNameSikkou.Size = new System.Drawing.Size(244, 21);
            checkEditWaveFileNameSikkou.TabIndex = 37;
            checkEditWaveFileNameSikkou.CheckedChanged += checkEditWavFileName_CheckedChanged;
            // 
            // ConfigSound
            // 
            Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            Appearance.Options.UseFont = true;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            Controls.Add(labelControl12);
            Controls.Add(simpleButtonWaveFIleNameSikkou);
            Controls.Add(textBoxWaveFileNameSikkou);
            Controls.Add(checkEditWaveFileNameSikkou);
            Controls.Add(labelControl11);
            Controls.Add(ButtonWaveFileWarning);
            Controls.Add(textBoxWavFileNameWarning);
            Controls.Add(checkEditWavFileNameWarning);
            Controls.Add(checkEditReadOrderConfirm);
            Controls.Add(textEditReadItemNameTime);
            Controls.Add(labelControl10);
            Controls.Add(textEditVOICEVOXPort);
            Controls.Add(labelControl9);
            Controls.Add(labelControl8);
            Controls.Add(labelControl7);
            Controls.Add(ButtonVOICEBOXDir);
            Controls.Add(textBoxVOICEVOXDir);
            Controls.Add(hyperlinkLabelControl1);
            Controls.Add(checkEditMakeWavByVOICEVOX);
            Controls.Add(ButtonWaveFileDir);
            Controls.Add(textBoxWavFileDir);
            Controls.Add(labelControl6);
            Controls.Add(checkEditWavFileDir);
            Controls.Add(labelControl5);
            Controls.Add(ButtonWaveFileSendOrder);
            Controls.Add(textBoxWavFileNameSendOrder);
            Controls.Add(checkEditWavFileNameSendOrder);
            Controls.Add(labelControl4);
            Controls.Add(ButtonWaveFileChangePosition);
            Controls.Add(textBoxWavFileNameChangePosition);
            Controls.Add(checkEditWavFileNameChangePosition);
            Controls.Add(labelControl3);
            Controls.Add(ButtonWaveFileAlert);
            Controls.Add(textBoxWavFileNameAlert);
            Controls.Add(checkEditWavFileNameAlert);
            Controls.Add(labelControl2);
            Controls.Add(ButtonWaveFileError);
            Controls.Add(textBoxWavFileNameError);
            Controls.Add(checkEditWavFileNameError);
            Controls.Add(labelControl1);
            Controls.Add(ButtonWavFileNameWhenStarted);
            Controls.Add(textBoxWavFileNameWhenStarted);
            Controls.Add(checkEditWavFileNameWhenStarted);
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            Name = "ConfigSound";
            Size = new System.Drawing.Size(448, 784);
            ((System.ComponentModel.ISupportInitialize)checkEditWavFileNameWhenStarted.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditWavFileNameError.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditWavFileNameAlert.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditWavFileNameChangePosition.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditWavFileNameSendOrder.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditWavFileDir.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditMakeWavByVOICEVOX.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditVOICEVOXPort.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditReadItemNameTime.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditReadOrderConfirm.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditWavFileNameWarning.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditWaveFileNameSikkou.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
