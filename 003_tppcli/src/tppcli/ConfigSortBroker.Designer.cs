namespace tppcli
{
    partial class ConfigSortBroker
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
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            listBoxControlSortBroker = new DevExpress.XtraEditors.ListBoxControl();
            simpleButtonUp = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonDown = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)listBoxControlSortBroker).BeginInit();
            SuspendLayout();
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(3, 3);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(383, 14);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "注文入力、ポートフォリオ、有効注文パネルでの証券会社の並び順設定をします。";
            // 
            // listBoxControlSortBroker
            // 
            listBoxControlSortBroker.Location = new System.Drawing.Point(3, 36);
            listBoxControlSortBroker.Name = "listBoxControlSortBroker";
            listBoxControlSortBroker.Size = new System.Drawing.Size(166, 156);
            listBoxControlSortBroker.TabIndex = 1;
            // 
            // simpleButtonUp
            // 
            simpleButtonUp.Location = new System.Drawing.Point(175, 86);
            simpleButtonUp.Name = "simpleButtonUp";
            simpleButtonUp.Size = new System.Drawing.Size(41, 20);
            simpleButtonUp.TabIndex = 2;
            simpleButtonUp.Text = "↑";
            simpleButtonUp.Click += simpleButtonUp_Click;
            // 
            // simpleButtonDown
            // 
            simpleButtonDown.Location = new System.Drawing.Point(175, 112);
            simpleButtonDown.Name = "simpleButtonDown";
            simpleButtonDown.Size = new System.Drawing.Size(41, 20);
            simpleButtonDown.TabIndex = 3;
            simpleButtonDown.Text = "↓";
            simpleButtonDown.Click += simpleButtonDown_Click;
            // 
            // ConfigSortBroker
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            Controls.Add(simpleButtonDown);
            Controls.Add(simpleButtonUp);
            Controls.Add(listBoxControlSortBroker);
            Controls.Add(labelControl1);
            Name = "ConfigSortBroker";
            Size = new System.Drawing.Size(421, 346);
            Load += ConfigSortBroker_Load;
            ((System.ComponentModel.ISupportInitialize)listBoxControlSortBroker).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ListBoxControl listBoxControlSortBroker;
        private DevExpress.XtraEditors.SimpleButton simpleButtonUp;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDown;
    }
}
