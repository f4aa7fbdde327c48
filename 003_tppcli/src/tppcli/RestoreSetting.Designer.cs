namespace tppcli
{
    partial class RestoreSetting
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.listBoxControlSettings = new DevExpress.XtraEditors.ListBoxControl();
            this.ButtonFile = new DevExpress.XtraEditors.SimpleButton();
            this.textEditFile = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonLoad = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.checkEditFile = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFile.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // listBoxControlSettings
            // 
            this.listBoxControlSettings.Location = new System.Drawing.Point(8, 70);
            this.listBoxControlSettings.Name = "listBoxControlSettings";
            this.listBoxControlSettings.Size = new System.Drawing.Size(210, 196);
            this.listBoxControlSettings.TabIndex = 0;
            this.listBoxControlSettings.SelectedIndexChanged += new System.EventHandler(this.listBoxControlSettings_SelectedIndexChanged);
            // 
            // ButtonFile
            // 
            this.ButtonFile.Enabled = false;
            this.ButtonFile.Location = new System.Drawing.Point(166, 296);
            this.ButtonFile.Name = "ButtonFile";
            this.ButtonFile.Size = new System.Drawing.Size(52, 27);
            this.ButtonFile.TabIndex = 3;
            this.ButtonFile.Text = "参照";
            this.ButtonFile.Click += new System.EventHandler(this.ButtonFile_Click);
            // 
            // textEditFile
            // 
            this.textEditFile.Enabled = false;
            this.textEditFile.Location = new System.Drawing.Point(8, 299);
            this.textEditFile.Name = "textEditFile";
            this.textEditFile.Size = new System.Drawing.Size(152, 24);
            this.textEditFile.TabIndex = 4;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(11, 45);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(78, 17);
            this.labelControl2.TabIndex = 6;
            this.labelControl2.Text = "設定記録時間";
            // 
            // simpleButtonLoad
            // 
            this.simpleButtonLoad.Enabled = false;
            this.simpleButtonLoad.Location = new System.Drawing.Point(8, 336);
            this.simpleButtonLoad.Name = "simpleButtonLoad";
            this.simpleButtonLoad.Size = new System.Drawing.Size(65, 27);
            this.simpleButtonLoad.TabIndex = 7;
            this.simpleButtonLoad.Text = "設定読込";
            this.simpleButtonLoad.Click += new System.EventHandler(this.simpleButtonLoad_Click);
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Location = new System.Drawing.Point(166, 336);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(52, 27);
            this.simpleButtonClose.TabIndex = 8;
            this.simpleButtonClose.Text = "閉じる";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl3.Location = new System.Drawing.Point(11, 13);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(207, 17);
            this.labelControl3.TabIndex = 9;
            this.labelControl3.Text = "過去に保存された設定を読み込みます";
            // 
            // checkEditFile
            // 
            this.checkEditFile.Location = new System.Drawing.Point(8, 272);
            this.checkEditFile.Name = "checkEditFile";
            this.checkEditFile.Properties.Caption = "ファイル指定";
            this.checkEditFile.Size = new System.Drawing.Size(119, 21);
            this.checkEditFile.TabIndex = 10;
            this.checkEditFile.CheckedChanged += new System.EventHandler(this.checkEditFile_CheckedChanged);
            // 
            // RestoreSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(225, 370);
            this.Controls.Add(this.checkEditFile);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.simpleButtonClose);
            this.Controls.Add(this.simpleButtonLoad);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.textEditFile);
            this.Controls.Add(this.ButtonFile);
            this.Controls.Add(this.listBoxControlSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.Image = global::tppcli.Properties.Resources.icon;
            this.Name = "RestoreSetting";
            this.Text = "設定読込";
            this.Load += new System.EventHandler(this.RestoreSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFile.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.ListBoxControl listBoxControlSettings;
        public DevExpress.XtraEditors.SimpleButton ButtonFile;
        private DevExpress.XtraEditors.TextEdit textEditFile;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonLoad;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit checkEditFile;
    }
}
