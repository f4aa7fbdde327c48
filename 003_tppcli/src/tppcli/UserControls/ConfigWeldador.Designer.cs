namespace tppcli.UserControls
{
    partial class ConfigWeldador
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.checkBoxShowBelsaviaPassword = new System.Windows.Forms.CheckBox();
            this.checkBoxShowBelsaviaMailAddr = new System.Windows.Forms.CheckBox();
            this.textBoxBelsaviaPassword = new System.Windows.Forms.TextBox();
            this.textBoxBelsaviaMailAddr = new System.Windows.Forms.TextBox();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.checkEditBelsaviaAutoLogin = new DevExpress.XtraEditors.CheckEdit();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.radioButtonFree = new System.Windows.Forms.RadioButton();
            this.radioButtonStripe = new System.Windows.Forms.RadioButton();
            this.radioButtonWeldaDor = new System.Windows.Forms.RadioButton();
            this.groupBoxStripe = new System.Windows.Forms.GroupBox();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.checkBoxShowStripeMailAddr = new System.Windows.Forms.CheckBox();
            this.checkBoxShowStripePassword = new System.Windows.Forms.CheckBox();
            this.textEditStripePassword = new System.Windows.Forms.TextBox();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.textEditStripeMailAddr = new System.Windows.Forms.TextBox();
            this.simpleButtonOpenPaymentPage = new DevExpress.XtraEditors.SimpleButton();
            this.groupBoxBelsavia = new System.Windows.Forms.GroupBox();
            this.simpleButtonRegistBelsavia = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditBelsaviaAutoLogin.Properties)).BeginInit();
            this.groupBoxStripe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            this.groupBoxBelsavia.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.checkBoxShowBelsaviaPassword);
            this.groupControl1.Controls.Add(this.checkBoxShowBelsaviaMailAddr);
            this.groupControl1.Controls.Add(this.textBoxBelsaviaPassword);
            this.groupControl1.Controls.Add(this.textBoxBelsaviaMailAddr);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(10, 88);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(392, 93);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "カブトモＮｅｔユーザー情報設定";
            // 
            // checkBoxShowBelsaviaPassword
            // 
            this.checkBoxShowBelsaviaPassword.AutoSize = true;
            this.checkBoxShowBelsaviaPassword.Font = new System.Drawing.Font("Yu Gothic UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkBoxShowBelsaviaPassword.Location = new System.Drawing.Point(329, 57);
            this.checkBoxShowBelsaviaPassword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxShowBelsaviaPassword.Name = "checkBoxShowBelsaviaPassword";
            this.checkBoxShowBelsaviaPassword.Size = new System.Drawing.Size(53, 21);
            this.checkBoxShowBelsaviaPassword.TabIndex = 3;
            this.checkBoxShowBelsaviaPassword.Text = "表示";
            this.checkBoxShowBelsaviaPassword.UseVisualStyleBackColor = true;
            this.checkBoxShowBelsaviaPassword.CheckedChanged += new System.EventHandler(this.checkBoxShowBelsaviaPassword_CheckedChanged);
            // 
            // checkBoxShowBelsaviaMailAddr
            // 
            this.checkBoxShowBelsaviaMailAddr.AutoSize = true;
            this.checkBoxShowBelsaviaMailAddr.Font = new System.Drawing.Font("Yu Gothic UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkBoxShowBelsaviaMailAddr.Location = new System.Drawing.Point(329, 29);
            this.checkBoxShowBelsaviaMailAddr.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxShowBelsaviaMailAddr.Name = "checkBoxShowBelsaviaMailAddr";
            this.checkBoxShowBelsaviaMailAddr.Size = new System.Drawing.Size(53, 21);
            this.checkBoxShowBelsaviaMailAddr.TabIndex = 1;
            this.checkBoxShowBelsaviaMailAddr.Text = "表示";
            this.checkBoxShowBelsaviaMailAddr.UseVisualStyleBackColor = true;
            this.checkBoxShowBelsaviaMailAddr.CheckedChanged += new System.EventHandler(this.checkBoxShowBelsaviaMailAddr_CheckedChanged);
            // 
            // textBoxBelsaviaPassword
            // 
            this.textBoxBelsaviaPassword.Location = new System.Drawing.Point(104, 56);
            this.textBoxBelsaviaPassword.Name = "textBoxBelsaviaPassword";
            this.textBoxBelsaviaPassword.PasswordChar = '*';
            this.textBoxBelsaviaPassword.Size = new System.Drawing.Size(216, 25);
            this.textBoxBelsaviaPassword.TabIndex = 2;
            // 
            // textBoxBelsaviaMailAddr
            // 
            this.textBoxBelsaviaMailAddr.Location = new System.Drawing.Point(104, 25);
            this.textBoxBelsaviaMailAddr.Name = "textBoxBelsaviaMailAddr";
            this.textBoxBelsaviaMailAddr.PasswordChar = '*';
            this.textBoxBelsaviaMailAddr.Size = new System.Drawing.Size(216, 25);
            this.textBoxBelsaviaMailAddr.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(6, 60);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 17);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "パスワード";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(6, 28);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(92, 17);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "登録メールアドレス";
            // 
            // checkEditBelsaviaAutoLogin
            // 
            this.checkEditBelsaviaAutoLogin.Location = new System.Drawing.Point(9, 513);
            this.checkEditBelsaviaAutoLogin.Name = "checkEditBelsaviaAutoLogin";
            this.checkEditBelsaviaAutoLogin.Properties.Caption = "自動ログイン";
            this.checkEditBelsaviaAutoLogin.Size = new System.Drawing.Size(89, 21);
            this.checkEditBelsaviaAutoLogin.TabIndex = 4;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(9, 540);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(168, 17);
            this.labelControl3.TabIndex = 1;
            this.labelControl3.Text = "※変更後は再起動してください。";
            // 
            // radioButtonFree
            // 
            this.radioButtonFree.AutoSize = true;
            this.radioButtonFree.Font = new System.Drawing.Font("Yu Gothic UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButtonFree.Location = new System.Drawing.Point(6, 3);
            this.radioButtonFree.Name = "radioButtonFree";
            this.radioButtonFree.Size = new System.Drawing.Size(265, 25);
            this.radioButtonFree.TabIndex = 5;
            this.radioButtonFree.TabStop = true;
            this.radioButtonFree.Text = "無料版を使用する（機能制限あり）";
            this.radioButtonFree.UseVisualStyleBackColor = true;
            this.radioButtonFree.CheckedChanged += new System.EventHandler(this.radioButtonFree_CheckedChanged);
            // 
            // radioButtonStripe
            // 
            this.radioButtonStripe.AutoSize = true;
            this.radioButtonStripe.Font = new System.Drawing.Font("Yu Gothic UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButtonStripe.Location = new System.Drawing.Point(6, 34);
            this.radioButtonStripe.Name = "radioButtonStripe";
            this.radioButtonStripe.Size = new System.Drawing.Size(318, 25);
            this.radioButtonStripe.TabIndex = 6;
            this.radioButtonStripe.TabStop = true;
            this.radioButtonStripe.Text = "有料版を使用する（T++会員サイト支払い）";
            this.radioButtonStripe.UseVisualStyleBackColor = true;
            this.radioButtonStripe.CheckedChanged += new System.EventHandler(this.radioButtonStripe_CheckedChanged);
            // 
            // radioButtonWeldaDor
            // 
            this.radioButtonWeldaDor.AutoSize = true;
            this.radioButtonWeldaDor.Font = new System.Drawing.Font("Yu Gothic UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButtonWeldaDor.Location = new System.Drawing.Point(6, 272);
            this.radioButtonWeldaDor.Name = "radioButtonWeldaDor";
            this.radioButtonWeldaDor.Size = new System.Drawing.Size(354, 25);
            this.radioButtonWeldaDor.TabIndex = 7;
            this.radioButtonWeldaDor.TabStop = true;
            this.radioButtonWeldaDor.Text = "有料版を使用する（カブトモNet内ちょコム支払い）";
            this.radioButtonWeldaDor.UseVisualStyleBackColor = true;
            this.radioButtonWeldaDor.CheckedChanged += new System.EventHandler(this.radioButtonWeldaDor_CheckedChanged);
            // 
            // groupBoxStripe
            // 
            this.groupBoxStripe.Controls.Add(this.groupControl4);
            this.groupBoxStripe.Controls.Add(this.simpleButtonOpenPaymentPage);
            this.groupBoxStripe.Location = new System.Drawing.Point(9, 65);
            this.groupBoxStripe.Name = "groupBoxStripe";
            this.groupBoxStripe.Size = new System.Drawing.Size(422, 191);
            this.groupBoxStripe.TabIndex = 8;
            this.groupBoxStripe.TabStop = false;
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.checkBoxShowStripeMailAddr);
            this.groupControl4.Controls.Add(this.checkBoxShowStripePassword);
            this.groupControl4.Controls.Add(this.textEditStripePassword);
            this.groupControl4.Controls.Add(this.labelControl4);
            this.groupControl4.Controls.Add(this.labelControl5);
            this.groupControl4.Controls.Add(this.textEditStripeMailAddr);
            this.groupControl4.Location = new System.Drawing.Point(11, 78);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(392, 100);
            this.groupControl4.TabIndex = 0;
            this.groupControl4.Text = "T++会員サイト登録情報";
            // 
            // checkBoxShowStripeMailAddr
            // 
            this.checkBoxShowStripeMailAddr.AutoSize = true;
            this.checkBoxShowStripeMailAddr.Location = new System.Drawing.Point(329, 36);
            this.checkBoxShowStripeMailAddr.Name = "checkBoxShowStripeMailAddr";
            this.checkBoxShowStripeMailAddr.Size = new System.Drawing.Size(53, 21);
            this.checkBoxShowStripeMailAddr.TabIndex = 1;
            this.checkBoxShowStripeMailAddr.Text = "表示";
            this.checkBoxShowStripeMailAddr.UseVisualStyleBackColor = true;
            this.checkBoxShowStripeMailAddr.CheckedChanged += new System.EventHandler(this.checkBoxShowStripeMailAddr_CheckedChanged);
            // 
            // checkBoxShowStripePassword
            // 
            this.checkBoxShowStripePassword.AutoSize = true;
            this.checkBoxShowStripePassword.Location = new System.Drawing.Point(329, 68);
            this.checkBoxShowStripePassword.Name = "checkBoxShowStripePassword";
            this.checkBoxShowStripePassword.Size = new System.Drawing.Size(53, 21);
            this.checkBoxShowStripePassword.TabIndex = 3;
            this.checkBoxShowStripePassword.Text = "表示";
            this.checkBoxShowStripePassword.UseVisualStyleBackColor = true;
            this.checkBoxShowStripePassword.CheckedChanged += new System.EventHandler(this.checkBoxShowStripePassword_CheckedChanged);
            // 
            // textEditStripePassword
            // 
            this.textEditStripePassword.Location = new System.Drawing.Point(108, 64);
            this.textEditStripePassword.Name = "textEditStripePassword";
            this.textEditStripePassword.PasswordChar = '*';
            this.textEditStripePassword.Size = new System.Drawing.Size(212, 25);
            this.textEditStripePassword.TabIndex = 2;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(10, 67);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(48, 17);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = "パスワード";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(10, 35);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(92, 17);
            this.labelControl5.TabIndex = 2;
            this.labelControl5.Text = "登録メールアドレス";
            // 
            // textEditStripeMailAddr
            // 
            this.textEditStripeMailAddr.Location = new System.Drawing.Point(108, 32);
            this.textEditStripeMailAddr.Name = "textEditStripeMailAddr";
            this.textEditStripeMailAddr.PasswordChar = '*';
            this.textEditStripeMailAddr.Size = new System.Drawing.Size(212, 25);
            this.textEditStripeMailAddr.TabIndex = 0;
            // 
            // simpleButtonOpenPaymentPage
            // 
            this.simpleButtonOpenPaymentPage.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.simpleButtonOpenPaymentPage.Appearance.Options.UseFont = true;
            this.simpleButtonOpenPaymentPage.Location = new System.Drawing.Point(11, 20);
            this.simpleButtonOpenPaymentPage.Name = "simpleButtonOpenPaymentPage";
            this.simpleButtonOpenPaymentPage.Size = new System.Drawing.Size(228, 49);
            this.simpleButtonOpenPaymentPage.TabIndex = 0;
            this.simpleButtonOpenPaymentPage.Text = "T++会員サイトお支払いページを開く";
            this.simpleButtonOpenPaymentPage.Click += new System.EventHandler(this.simpleButtonOpenPaymentPage_Click);
            // 
            // groupBoxBelsavia
            // 
            this.groupBoxBelsavia.Controls.Add(this.simpleButtonRegistBelsavia);
            this.groupBoxBelsavia.Controls.Add(this.groupControl1);
            this.groupBoxBelsavia.Location = new System.Drawing.Point(9, 303);
            this.groupBoxBelsavia.Name = "groupBoxBelsavia";
            this.groupBoxBelsavia.Size = new System.Drawing.Size(420, 195);
            this.groupBoxBelsavia.TabIndex = 9;
            this.groupBoxBelsavia.TabStop = false;
            // 
            // simpleButtonRegistBelsavia
            // 
            this.simpleButtonRegistBelsavia.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.simpleButtonRegistBelsavia.Appearance.Options.UseFont = true;
            this.simpleButtonRegistBelsavia.Location = new System.Drawing.Point(10, 24);
            this.simpleButtonRegistBelsavia.Name = "simpleButtonRegistBelsavia";
            this.simpleButtonRegistBelsavia.Size = new System.Drawing.Size(208, 49);
            this.simpleButtonRegistBelsavia.TabIndex = 1;
            this.simpleButtonRegistBelsavia.Text = "カブトモNetの会員登録をする";
            this.simpleButtonRegistBelsavia.Click += new System.EventHandler(this.simpleButtonRegistBelsavia_Click);
            // 
            // ConfigWeldador
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.groupBoxBelsavia);
            this.Controls.Add(this.groupBoxStripe);
            this.Controls.Add(this.radioButtonWeldaDor);
            this.Controls.Add(this.radioButtonStripe);
            this.Controls.Add(this.radioButtonFree);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.checkEditBelsaviaAutoLogin);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ConfigWeldador";
            this.Size = new System.Drawing.Size(448, 732);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditBelsaviaAutoLogin.Properties)).EndInit();
            this.groupBoxStripe.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            this.groupBoxBelsavia.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
