namespace tppcli
{
    partial class ConfigGeneral
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.components = new System.ComponentModel.Container();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxBrokerUsedFree = new System.Windows.Forms.ComboBox();
            this.brokerTypeArgumentBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.checkEditDispNetPortfolio = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditDispManYen = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditChangeSpinButton = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditSkipSaveErrorOrder = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditDispSummaryPortfolioTab = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditTotalPLWithoutGenbutu = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditTotalPLWithoutMargin = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditTotalPLWithoutFuture = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditDispTotalPL = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditUseCustomConfigDir = new DevExpress.XtraEditors.CheckEdit();
            this.textEditCustomConfigDir = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonCustomConfigDir = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.brokerTypeArgumentBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDispNetPortfolio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDispManYen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditChangeSpinButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSkipSaveErrorOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDispSummaryPortfolioTab.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTotalPLWithoutGenbutu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTotalPLWithoutMargin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTotalPLWithoutFuture.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDispTotalPL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseCustomConfigDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCustomConfigDir.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(3, 10);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(148, 17);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "無料版で使用する証券会社";
            // 
            // comboBoxBrokerUsedFree
            // 
            this.comboBoxBrokerUsedFree.DataSource = this.brokerTypeArgumentBindingSource;
            this.comboBoxBrokerUsedFree.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBrokerUsedFree.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxBrokerUsedFree.Font = new System.Drawing.Font("Yu Gothic UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxBrokerUsedFree.FormattingEnabled = true;
            this.comboBoxBrokerUsedFree.Location = new System.Drawing.Point(170, 7);
            this.comboBoxBrokerUsedFree.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxBrokerUsedFree.Name = "comboBoxBrokerUsedFree";
            this.comboBoxBrokerUsedFree.Size = new System.Drawing.Size(174, 25);
            this.comboBoxBrokerUsedFree.TabIndex = 1;
            // 
            // brokerTypeArgumentBindingSource
            // 
            this.brokerTypeArgumentBindingSource.DataSource = typeof(Weldaro.baseBrokerManager.BrokerTypeArgument);
            // 
            // checkEditDispNetPortfolio
            // 
            this.checkEditDispNetPortfolio.Location = new System.Drawing.Point(3, 49);
            this.checkEditDispNetPortfolio.Name = "checkEditDispNetPortfolio";
            this.checkEditDispNetPortfolio.Properties.Caption = "ポートフォリオパネルのタイトル部分に買い越し金額を表示する";
            this.checkEditDispNetPortfolio.Size = new System.Drawing.Size(351, 21);
            this.checkEditDispNetPortfolio.TabIndex = 2;
            // 
            // checkEditDispManYen
            // 
            this.checkEditDispManYen.Location = new System.Drawing.Point(6, 182);
            this.checkEditDispManYen.Name = "checkEditDispManYen";
            this.checkEditDispManYen.Properties.Caption = "買い越し金額、損益金額を１万円単位で表示する";
            this.checkEditDispManYen.Size = new System.Drawing.Size(294, 21);
            this.checkEditDispManYen.TabIndex = 7;
            // 
            // checkEditChangeSpinButton
            // 
            this.checkEditChangeSpinButton.Location = new System.Drawing.Point(6, 236);
            this.checkEditChangeSpinButton.Name = "checkEditChangeSpinButton";
            this.checkEditChangeSpinButton.Properties.Caption = "数量入力コントロールの上下ボタン（▲▼）の順序を（▼▲）に変更する";
            this.checkEditChangeSpinButton.Size = new System.Drawing.Size(418, 21);
            this.checkEditChangeSpinButton.TabIndex = 9;
            // 
            // checkEditSkipSaveErrorOrder
            // 
            this.checkEditSkipSaveErrorOrder.Location = new System.Drawing.Point(6, 263);
            this.checkEditSkipSaveErrorOrder.Name = "checkEditSkipSaveErrorOrder";
            this.checkEditSkipSaveErrorOrder.Properties.Caption = "注文送信エラーの注文を保存注文に出力しない";
            this.checkEditSkipSaveErrorOrder.Size = new System.Drawing.Size(418, 21);
            this.checkEditSkipSaveErrorOrder.TabIndex = 10;
            // 
            // checkEditDispSummaryPortfolioTab
            // 
            this.checkEditDispSummaryPortfolioTab.Location = new System.Drawing.Point(6, 209);
            this.checkEditDispSummaryPortfolioTab.Name = "checkEditDispSummaryPortfolioTab";
            this.checkEditDispSummaryPortfolioTab.Properties.Caption = "ポートフォリオパネルがタブ状態になった時、タブにも買越、損益情報を表示する";
            this.checkEditDispSummaryPortfolioTab.Size = new System.Drawing.Size(418, 21);
            this.checkEditDispSummaryPortfolioTab.TabIndex = 8;
            // 
            // checkEditTotalPLWithoutGenbutu
            // 
            this.checkEditTotalPLWithoutGenbutu.Location = new System.Drawing.Point(26, 99);
            this.checkEditTotalPLWithoutGenbutu.Name = "checkEditTotalPLWithoutGenbutu";
            this.checkEditTotalPLWithoutGenbutu.Properties.Caption = "合計損益から現物損益を除外する";
            this.checkEditTotalPLWithoutGenbutu.Size = new System.Drawing.Size(389, 21);
            this.checkEditTotalPLWithoutGenbutu.TabIndex = 4;
            // 
            // checkEditTotalPLWithoutMargin
            // 
            this.checkEditTotalPLWithoutMargin.Location = new System.Drawing.Point(26, 126);
            this.checkEditTotalPLWithoutMargin.Name = "checkEditTotalPLWithoutMargin";
            this.checkEditTotalPLWithoutMargin.Properties.Caption = "合計損益から信用損益を除外する";
            this.checkEditTotalPLWithoutMargin.Size = new System.Drawing.Size(389, 21);
            this.checkEditTotalPLWithoutMargin.TabIndex = 5;
            // 
            // checkEditTotalPLWithoutFuture
            // 
            this.checkEditTotalPLWithoutFuture.Location = new System.Drawing.Point(26, 153);
            this.checkEditTotalPLWithoutFuture.Name = "checkEditTotalPLWithoutFuture";
            this.checkEditTotalPLWithoutFuture.Properties.Caption = "合計損益から先物損益を除外する";
            this.checkEditTotalPLWithoutFuture.Size = new System.Drawing.Size(389, 21);
            this.checkEditTotalPLWithoutFuture.TabIndex = 6;
            // 
            // checkEditDispTotalPL
            // 
            this.checkEditDispTotalPL.Location = new System.Drawing.Point(3, 76);
            this.checkEditDispTotalPL.Name = "checkEditDispTotalPL";
            this.checkEditDispTotalPL.Properties.Caption = "ポートフォリオパネルのタイトル部分に損益金額を表示する";
            this.checkEditDispTotalPL.Size = new System.Drawing.Size(351, 21);
            this.checkEditDispTotalPL.TabIndex = 3;
            this.checkEditDispTotalPL.CheckedChanged += new System.EventHandler(this.checkEditDispSumPL_CheckedChanged);
            // 
            // checkEditUseCustomConfigDir
            // 
            this.checkEditUseCustomConfigDir.Location = new System.Drawing.Point(6, 300);
            this.checkEditUseCustomConfigDir.Name = "checkEditUseCustomConfigDir";
            this.checkEditUseCustomConfigDir.Properties.Caption = "設定ファイルを保存するフォルダを指定する（要再起動）";
            this.checkEditUseCustomConfigDir.Size = new System.Drawing.Size(418, 21);
            this.checkEditUseCustomConfigDir.TabIndex = 11;
            this.checkEditUseCustomConfigDir.CheckedChanged += new System.EventHandler(this.checkEditUseCustomConfigDir_CheckedChanged);
            // 
            // textEditCustomConfigDir
            // 
            this.textEditCustomConfigDir.Location = new System.Drawing.Point(26, 327);
            this.textEditCustomConfigDir.Name = "textEditCustomConfigDir";
            this.textEditCustomConfigDir.Size = new System.Drawing.Size(317, 24);
            this.textEditCustomConfigDir.TabIndex = 12;
            // 
            // simpleButtonCustomConfigDir
            // 
            this.simpleButtonCustomConfigDir.Location = new System.Drawing.Point(349, 327);
            this.simpleButtonCustomConfigDir.Name = "simpleButtonCustomConfigDir";
            this.simpleButtonCustomConfigDir.Size = new System.Drawing.Size(75, 24);
            this.simpleButtonCustomConfigDir.TabIndex = 13;
            this.simpleButtonCustomConfigDir.Text = "参照...";
            this.simpleButtonCustomConfigDir.Click += new System.EventHandler(this.simpleButtonCustomConfigDir_Click);
            // 
            // ConfigGeneral
            // 
            this.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.simpleButtonCustomConfigDir);
            this.Controls.Add(this.textEditCustomConfigDir);
            this.Controls.Add(this.checkEditUseCustomConfigDir);
            this.Controls.Add(this.checkEditDispTotalPL);
            this.Controls.Add(this.checkEditTotalPLWithoutFuture);
            this.Controls.Add(this.checkEditTotalPLWithoutMargin);
            this.Controls.Add(this.checkEditTotalPLWithoutGenbutu);
            this.Controls.Add(this.checkEditDispSummaryPortfolioTab);
            this.Controls.Add(this.checkEditSkipSaveErrorOrder);
            this.Controls.Add(this.checkEditChangeSpinButton);
            this.Controls.Add(this.checkEditDispManYen);
            this.Controls.Add(this.checkEditDispNetPortfolio);
            this.Controls.Add(this.comboBoxBrokerUsedFree);
            this.Controls.Add(this.labelControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ConfigGeneral";
            this.Size = new System.Drawing.Size(448, 564);
            ((System.ComponentModel.ISupportInitialize)(this.brokerTypeArgumentBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDispNetPortfolio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDispManYen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditChangeSpinButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSkipSaveErrorOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDispSummaryPortfolioTab.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTotalPLWithoutGenbutu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTotalPLWithoutMargin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTotalPLWithoutFuture.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDispTotalPL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseCustomConfigDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCustomConfigDir.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.BindingSource brokerTypeArgumentBindingSource;
        public System.Windows.Forms.ComboBox comboBoxBrokerUsedFree;
        public DevExpress.XtraEditors.CheckEdit checkEditDispNetPortfolio;
        public DevExpress.XtraEditors.CheckEdit checkEditDispManYen;
        public DevExpress.XtraEditors.CheckEdit checkEditChangeSpinButton;
        public DevExpress.XtraEditors.CheckEdit checkEditSkipSaveErrorOrder;
        public DevExpress.XtraEditors.CheckEdit checkEditDispSummaryPortfolioTab;
        public DevExpress.XtraEditors.CheckEdit checkEditTotalPLWithoutGenbutu;
        public DevExpress.XtraEditors.CheckEdit checkEditTotalPLWithoutMargin;
        public DevExpress.XtraEditors.CheckEdit checkEditTotalPLWithoutFuture;
        public DevExpress.XtraEditors.CheckEdit checkEditDispTotalPL;
        public DevExpress.XtraEditors.CheckEdit checkEditUseCustomConfigDir;
        public DevExpress.XtraEditors.TextEdit textEditCustomConfigDir;
        public DevExpress.XtraEditors.SimpleButton simpleButtonCustomConfigDir;
    }
}
