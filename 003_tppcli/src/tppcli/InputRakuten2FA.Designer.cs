namespace tppcli
{
	using System;
	using System.Windows.Forms;
	using DevExpress.XtraEditors;

	partial class InputRakuten2FA
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputRakuten2FA));
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.pictureEditInput1 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEditInput2 = new DevExpress.XtraEditors.PictureEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.pictureEditInput4 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEditInput3 = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditInput1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditInput2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditInput4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditInput3.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(414, 317);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(83, 34);
            this.simpleButtonCancel.TabIndex = 5;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(312, 317);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(83, 34);
            this.simpleButtonOK.TabIndex = 4;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // pictureEditInput1
            // 
            this.pictureEditInput1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureEditInput1.Location = new System.Drawing.Point(12, 287);
            this.pictureEditInput1.Name = "pictureEditInput1";
            this.pictureEditInput1.Properties.NullText = " ";
            this.pictureEditInput1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditInput1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEditInput1.Size = new System.Drawing.Size(64, 64);
            this.pictureEditInput1.TabIndex = 6;
            this.pictureEditInput1.Click += new System.EventHandler(this.pictureEditInput1_Click);
            // 
            // pictureEditInput2
            // 
            this.pictureEditInput2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureEditInput2.Location = new System.Drawing.Point(82, 287);
            this.pictureEditInput2.Name = "pictureEditInput2";
            this.pictureEditInput2.Properties.NullText = " ";
            this.pictureEditInput2.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditInput2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEditInput2.Size = new System.Drawing.Size(64, 64);
            this.pictureEditInput2.TabIndex = 7;
            this.pictureEditInput2.Click += new System.EventHandler(this.pictureEditInput2_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 240);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(365, 17);
            this.labelControl1.TabIndex = 8;
            this.labelControl1.Text = "メールに記載されている認証コードの画像を順番通りに選択してください。";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 263);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(440, 17);
            this.labelControl2.TabIndex = 9;
            this.labelControl2.Text = "連続3回認証に失敗した場合、口座がロックされます。入力ミスに十分ご注意ください。";
            // 
            // pictureEditInput4
            // 
            this.pictureEditInput4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureEditInput4.Location = new System.Drawing.Point(222, 287);
            this.pictureEditInput4.Name = "pictureEditInput4";
            this.pictureEditInput4.Properties.NullText = " ";
            this.pictureEditInput4.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditInput4.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEditInput4.Size = new System.Drawing.Size(64, 64);
            this.pictureEditInput4.TabIndex = 11;
            this.pictureEditInput4.Visible = false;
            this.pictureEditInput4.EditValueChanged += new System.EventHandler(this.pictureEditInput4_EditValueChanged);
            // 
            // pictureEditInput3
            // 
            this.pictureEditInput3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureEditInput3.Location = new System.Drawing.Point(152, 287);
            this.pictureEditInput3.Name = "pictureEditInput3";
            this.pictureEditInput3.Properties.NullText = " ";
            this.pictureEditInput3.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditInput3.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEditInput3.Size = new System.Drawing.Size(64, 64);
            this.pictureEditInput3.TabIndex = 10;
            this.pictureEditInput3.Visible = false;
            this.pictureEditInput3.EditValueChanged += new System.EventHandler(this.pictureEditInput3_EditValueChanged);
            // 
            // InputRakuten2FA
            // 
            this.AcceptButton = this.simpleButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(513, 373);
            this.Controls.Add(this.pictureEditInput4);
            this.Controls.Add(this.pictureEditInput3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.pictureEditInput2);
            this.Controls.Add(this.pictureEditInput1);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputRakuten2FA";
            this.Text = "楽天証券追加認証";
            this.Load += new System.EventHandler(this.InputRakuten2FA_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditInput1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditInput2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditInput4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditInput3.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion

        private SimpleButton simpleButtonCancel;
		private SimpleButton simpleButtonOK;
		private PictureEdit pictureEditInput1;
		private PictureEdit pictureEditInput2;
		private LabelControl labelControl1;
		private LabelControl labelControl2;
		private PictureEdit pictureEditInput4;
		private PictureEdit pictureEditInput3;
    }
}
