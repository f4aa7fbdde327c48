/*
 * Defines a borderless 400 by 200 splash window whose only content is the startup text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace tppcli
{
    /// <summary>
    /// 起動中に Form1_Load が SplashScreenManager で表示するスプラッシュ
    /// </summary>
    public class SplashScreen1 : DevExpress.XtraSplashScreen.SplashScreen
    {
        public SplashScreen1()
        {
            // The label is docked to fill the client area, so its text stays centred.
            Label label = new Label() { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = "T++\n起動中・・・", Font = new Font("Yu Gothic UI", 20F) };
            Controls.Add(label);
            FormBorderStyle = FormBorderStyle.None;
            ClientSize = new Size(400, 200);
        }
    }
}
