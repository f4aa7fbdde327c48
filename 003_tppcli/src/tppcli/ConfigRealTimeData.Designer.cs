namespace tppcli
{
    partial class ConfigRealTimeData
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            simpleButtonDown = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonUp = new DevExpress.XtraEditors.SimpleButton();
            listBoxControlSortRealtimeEngine = new DevExpress.XtraEditors.ListBoxControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            checkEditUseRSS = new DevExpress.XtraEditors.CheckEdit();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            labelControl7 = new DevExpress.XtraEditors.LabelControl();
            checkEditAutoInputBestQuote = new DevExpress.XtraEditors.CheckEdit();
            checkEditStartRealTimeDataWhenAppStarted = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)listBoxControlSortRealtimeEngine).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditUseRSS.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditAutoInputBestQuote.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditStartRealTimeDataWhenAppStarted.Properties).BeginInit();
            SuspendLayout();
            // 
            // simpleButtonDown
            // 
            simpleButtonDown.Location = new System.Drawing.Point(175, 317);
            simpleButtonDown.Name = "simpleButtonDown";
            simpleButtonDown.Size = new System.Drawing.Size(41, 20);
            simpleButtonDown.TabIndex = 6;
            simpleButtonDown.Text = "↓";
            simpleButtonDown.Click += simpleButtonDown_Click;
            // 
            // simpleButtonUp
            // 
            simpleButtonUp.Location = new System.Drawing.Point(175, 291);
            simpleButtonUp.Name = "simpleButtonUp";
            simpleButtonUp.Size = new System.Drawing.Size(41, 20);
            simpleButtonUp.TabIndex = 5;
            simpleButtonUp.Text = "↑";
            simpleButtonUp.Click += simpleButtonUp_Click;
            // 
            // listBoxControlSortRealtimeEngine
            // 
            listBoxControlSortRealtimeEngine.Location = new System.Drawing.Point(3, 241);
            listBoxControlSortRealtimeEngine.Name = "listBoxControlSortRealtimeEngine";
            listBoxControlSortRealtimeEngine.Size = new System.Drawing.Size(166, 156);
            listBoxControlSortRealtimeEngine.TabIndex = 4;
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(3, 3);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(267, 17);
            labelControl1.TabIndex = 7;
            labelControl1.Text = "リアルタイム株価データの配信ソース設定を行います。";
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(3, 215);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(131, 17);
            labelControl2.TabIndex = 8;
            labelControl2.Text = "配信ソース使用優先順位";
            // 
            // checkEditUseRSS
            // 
            checkEditUseRSS.Location = new System.Drawing.Point(3, 177);
            checkEditUseRSS.Name = "checkEditUseRSS";
            checkEditUseRSS.Properties.Caption = "マーケットスピード（１）のRSS（リアルタイムスプレッドシート）を使用する";
            checkEditUseRSS.Size = new System.Drawing.Size(389, 21);
            checkEditUseRSS.TabIndex = 9;
            // 
            // labelControl3
            // 
            labelControl3.Location = new System.Drawing.Point(3, 80);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(318, 17);
            labelControl3.TabIndex = 10;
            labelControl3.Text = "※三菱UFJeスマート証券にログインした際は、自動的に使用されます。";
            // 
            // labelControl4
            // 
            labelControl4.Location = new System.Drawing.Point(3, 24);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(449, 17);
            labelControl4.TabIndex = 11;
            labelControl4.Text = "この配信ソースから配信された株価データを元に、現在値等に最新データが反映されます。";
            // 
            // labelControl5
            // 
            labelControl5.Location = new System.Drawing.Point(3, 57);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(329, 17);
            labelControl5.TabIndex = 12;
            labelControl5.Text = "※板注文入力、アラートを使用する場合はこの設定が必要です。";
            // 
            // labelControl6
            // 
            labelControl6.Appearance.Options.UseTextOptions = true;
            labelControl6.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl6.Location = new System.Drawing.Point(3, 103);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new System.Drawing.Size(418, 17);
            labelControl6.TabIndex = 13;
            labelControl6.Text = "※複数件設定されている場合は、優先順位設定に従って上位から順に一つだけが";
            // 
            // labelControl7
            // 
            labelControl7.Location = new System.Drawing.Point(18, 126);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new System.Drawing.Size(77, 17);
            labelControl7.TabIndex = 14;
            labelControl7.Text = "使用されます。";
            // 
            // checkEditAutoInputBestQuote
            // 
            checkEditAutoInputBestQuote.Location = new System.Drawing.Point(3, 412);
            checkEditAutoInputBestQuote.Name = "checkEditAutoInputBestQuote";
            checkEditAutoInputBestQuote.Properties.Caption = "注文入力で自動入力される指値を最良気配にする（標準は現在値）";
            checkEditAutoInputBestQuote.Size = new System.Drawing.Size(407, 21);
            checkEditAutoInputBestQuote.TabIndex = 15;
            // 
            // checkEditStartRealTimeDataWhenAppStarted
            // 
            checkEditStartRealTimeDataWhenAppStarted.Location = new System.Drawing.Point(3, 149);
            checkEditStartRealTimeDataWhenAppStarted.Name = "checkEditStartRealTimeDataWhenAppStarted";
            checkEditStartRealTimeDataWhenAppStarted.Properties.Caption = "T++起動時にリアルタイムデータ取得開始する。";
            checkEditStartRealTimeDataWhenAppStarted.Size = new System.Drawing.Size(389, 21);
            checkEditStartRealTimeDataWhenAppStarted.TabIndex = 16;
            // 
            // ConfigRealTimeData
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            Controls.Add(checkEditStartRealTimeDataWhenAppStarted);
            Controls.Add(checkEditAutoInputBestQuote);
            Controls.Add(labelControl7);
            Controls.Add(labelControl6);
            Controls.Add(labelControl5);
            Controls.Add(labelControl4);
            Controls.Add(labelControl3);
            Controls.Add(checkEditUseRSS);
            Controls.Add(labelControl2);
            Controls.Add(labelControl1);
            Controls.Add(simpleButtonDown);
            Controls.Add(simpleButtonUp);
            Controls.Add(listBoxControlSortRealtimeEngine);
            Name = "ConfigRealTimeData";
            Size = new System.Drawing.Size(450, 447);
            ((System.ComponentModel.ISupportInitialize)listBoxControlSortRealtimeEngine).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditUseRSS.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditAutoInputBestQuote.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditStartRealTimeDataWhenAppStarted.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private DevExpress.XtraEditors.SimpleButton simpleButtonDown;
        private DevExpress.XtraEditors.SimpleButton simpleButtonUp;
        private DevExpress.XtraEditors.ListBoxControl listBoxControlSortRealtimeEngine;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        public DevExpress.XtraEditors.CheckEdit checkEditUseRSS;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        public DevExpress.XtraEditors.CheckEdit checkEditAutoInputBestQuote;
        public DevExpress.XtraEditors.CheckEdit checkEditStartRealTimeDataWhenAppStarted;
    }
}
