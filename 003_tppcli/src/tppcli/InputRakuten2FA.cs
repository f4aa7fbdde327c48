/*
 * Shows a dialog in which the user picks two images, in order, from a grid of up to ten, then
 * queues the picks as a second-factor command. The constructor builds a 2×5 grid of PictureEdits,
 * and each one's Name holds its grid index, 0 to 9. SetImage fills the grid cells. A grid click
 * stores that cell's index in SelectedImage at slot FocusedControlIndex, copies the image into the
 * matching input box, and moves on to the next slot. OK refuses to continue while any slot is
 * still -1; otherwise it hands SelectedImage to the broker manager and closes.
 */
namespace tppcli
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.IO;
	using System.Linq;
	using System.Net;
	using System.Windows.Forms;
	using DevExpress.XtraEditors;
	using Weldaro;
	using static Weldaro.baseBrokerManager;

	public partial class InputRakuten2FA : Form
	{
		/// <summary>
		/// Slot (0 or 1) that the next grid click fills; the click handlers change it and
		/// SetImageFocus reads it.
		/// </summary>
		public int FocusedControlIndex;

		/// <summary>
		/// Out-of-range indexes return without doing anything, so no focus moves and nothing
		/// throws.
		/// </summary>
		private void SetImageFocus(int index)
		{
			if (index < 0 || _inputPictureEdits.Count <= index)
			{
				return;
			}
			this._inputPictureEdits[index].Focus();
		}

		/// <summary>
		/// A value of -1 marks an unfilled slot. Filled slots hold grid indexes in pick order, e.g.
		/// {7, 2}.
		/// </summary>
		public int[] SelectedImage = new int[2] { -1, -1 };
		private List<PictureEdit> _pictureEdits = new List<PictureEdit>();
		private List<PictureEdit> _inputPictureEdits = new List<PictureEdit>();

		public InputRakuten2FA()
		{
			InitializeComponent();
			int left = 10;
			int top = 10;
			int size = 64;
			// Cell (row i, column j) lands at (10 + j*70, 10 + i*70). For example, index 7 (i=1,
			// j=2) sits at (150, 80).
			for(int i=0; i < 2; i++)
			{
				for(int j=0; j < 5; j++)
				{
					PictureEdit pictureEdit = new PictureEdit();
					pictureEdit.Size = new Size(size, size);
					pictureEdit.Location = new Point(left, top);
					pictureEdit.BackColor = Color.White;
					pictureEdit.Properties.AllowFocused = false;
					pictureEdit.Name = string.Format("{0}", i * 5 + j);
					pictureEdit.BackgroundImageLayout = ImageLayout.Zoom;
					pictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
					pictureEdit.Click += new EventHandler(this.pictureEdit_Click);
					this.Controls.Add(pictureEdit);
					_pictureEdits.Add(pictureEdit);
					left += size + 6;
				}
				left = 10;
				top += size + 6;
			}

			// The order of this list fixes the slot numbers: pictureEditInput1 is slot 0 and
			// pictureEditInput2 is slot 1.
			_inputPictureEdits.Add(pictureEditInput1);
			_inputPictureEdits.Add(pictureEditInput2);
		}

		private void pictureEdit_Click(object sender, EventArgs e)
		{
			PictureEdit pictureEdit = (PictureEdit)sender;
			SelectedImage[FocusedControlIndex] = pictureEdit.Name.ToInt();
			_inputPictureEdits[FocusedControlIndex].Image = pictureEdit.Image;
			// After slot 1 is filled the index becomes 2, which equals Count, so it wraps to 0 and
			// a third click overwrites the first pick.
			FocusedControlIndex += 1;
			if(_inputPictureEdits.Count <= FocusedControlIndex)
			{
				FocusedControlIndex = 0;
			}
			SetImageFocus(FocusedControlIndex);
		}

		private void simpleButtonOK_Click(object sender, EventArgs e)
		{
			if (SelectedImage.Any(x => x < 0))
			{
				MessageBox.Show("画像をすべて選択してください。");
				return;
			}
			CommandAuth2FA commandAuth2FA = new CommandAuth2FA();
			CommandAuth2FA.Auth2FAParamRakuten auth2FAParam = new CommandAuth2FA.Auth2FAParamRakuten();
			auth2FAParam.SelectedImage = SelectedImage;
			commandAuth2FA.Auth2FaParam = auth2FAParam;
			baseBrokerManager.GetInstance().AddCommand(BrokerTypeArgument.楽天, commandAuth2FA, false);
			Close();
		}

		private void simpleButtonCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void InputRakuten2FA_Load(object sender, EventArgs e)
		{
			SetImageFocus(FocusedControlIndex);
		}

		/// <summary>
		/// Only the first ten entries are used, and each is loaded inside its own try, so a failed
		/// download or bad base64 leaves that cell empty. Paths starting with "/" get a fixed host
		/// prepended. Any other string is read as base64, with everything up to its first comma
		/// dropped (for example a "data:image/png;base64," prefix).
		/// </summary>
		public void SetImage(List<string> imageList)
		{
			int n = 0;
			for(int i=0; i < imageList.Count; i++)
			{
				if(i < _pictureEdits.Count)
				{
					try
					{
						var str = imageList[i];
						byte[] byteString = null;
						if(str.StartsWith("http://") || str.StartsWith("https://"))
						{
							using (var webClient = new WebClient())
							{
								byteString = webClient.DownloadData(str);
							}
						}
						else if(str.StartsWith("/"))
						{
							string url = "https://member.rakuten-sec.co.jp" + str;
							using (var webClient = new WebClient())
							{
								byteString = webClient.DownloadData(url);
							}
						}
						else
						{
							if (str.Contains(","))
							{
								byteString = Convert.FromBase64String(str.Substring(str.IndexOf(",") + 1));
							}
							else
							{
								byteString = Convert.FromBase64String(str);
							}
						}
						if (byteString != null)
						{
							MemoryStream memoryStream = new MemoryStream(byteString);
							this._pictureEdits[i].Image = Image.FromStream(memoryStream);
						}
						n++;
					}
					catch(Exception)
					{
					}
				}
			}
		}

		/// <summary>
		/// Clicking an input box picks which slot the next grid click fills.
		/// </summary>
		private void pictureEditInput1_Click(object sender, EventArgs e)
		{
			FocusedControlIndex = 0;
			SetImageFocus(FocusedControlIndex);
		}

		private void pictureEditInput2_Click(object sender, EventArgs e)
		{
			FocusedControlIndex = 1;
			SetImageFocus(FocusedControlIndex);
		}

		private void pictureEditInput3_EditValueChanged(object sender, EventArgs e)
		{
			FocusedControlIndex = 2;
			SetImageFocus(FocusedControlIndex);
		}

		private void pictureEditInput4_EditValueChanged(object sender, EventArgs e)
		{
			FocusedControlIndex = 3;
			SetImageFocus(FocusedControlIndex);
		}
	}
}
