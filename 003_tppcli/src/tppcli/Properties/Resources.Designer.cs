namespace tppcli.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("tppcli.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap _0 {
            get {
                object obj = ResourceManager.GetObject("0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _1 {
            get {
                object obj = ResourceManager.GetObject("1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _2 {
            get {
                object obj = ResourceManager.GetObject("2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _3 {
            get {
                object obj = ResourceManager.GetObject("3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _4 {
            get {
                object obj = ResourceManager.GetObject("4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _5 {
            get {
                object obj = ResourceManager.GetObject("5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _6 {
            get {
                object obj = ResourceManager.GetObject("6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _7 {
            get {
                object obj = ResourceManager.GetObject("7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _8 {
            get {
                object obj = ResourceManager.GetObject("8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _9 {
            get {
                object obj = ResourceManager.GetObject("9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap aufavicon {
            get {
                object obj = ResourceManager.GetObject("aufavicon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BlinkGreenBack {
            get {
                object obj = ResourceManager.GetObject("BlinkGreenBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BlinkGreenNumber {
            get {
                object obj = ResourceManager.GetObject("BlinkGreenNumber", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BlinkRedBack {
            get {
                object obj = ResourceManager.GetObject("BlinkRedBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BlinkRedNumber {
            get {
                object obj = ResourceManager.GetObject("BlinkRedNumber", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BlinkYellowBack {
            get {
                object obj = ResourceManager.GetObject("BlinkYellowBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BlinkYellowNumber {
            get {
                object obj = ResourceManager.GetObject("BlinkYellowNumber", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string BuildDate {
            get {
                return ResourceManager.GetString("BuildDate", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap GMOfavicon {
            get {
                object obj = ResourceManager.GetObject("GMOfavicon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GreenNumber {
            get {
                object obj = ResourceManager.GetObject("GreenNumber", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon {
            get {
                object obj = ResourceManager.GetObject("icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Icon icon_32px {
            get {
                object obj = ResourceManager.GetObject("icon_32px", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image1 {
            get {
                object obj = ResourceManager.GetObject("Image1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image2 {
            get {
                object obj = ResourceManager.GetObject("Image2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ms_a {
            get {
                object obj = ResourceManager.GetObject("ms_a", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_a0 {
            get {
                object obj = ResourceManager.GetObject("mtp_a0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_a1 {
            get {
                object obj = ResourceManager.GetObject("mtp_a1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_a2 {
            get {
                object obj = ResourceManager.GetObject("mtp_a2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_a3 {
            get {
                object obj = ResourceManager.GetObject("mtp_a3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_a4 {
            get {
                object obj = ResourceManager.GetObject("mtp_a4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_a5 {
            get {
                object obj = ResourceManager.GetObject("mtp_a5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_a6 {
            get {
                object obj = ResourceManager.GetObject("mtp_a6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_a7 {
            get {
                object obj = ResourceManager.GetObject("mtp_a7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_a8 {
            get {
                object obj = ResourceManager.GetObject("mtp_a8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_a9 {
            get {
                object obj = ResourceManager.GetObject("mtp_a9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_aa {
            get {
                object obj = ResourceManager.GetObject("mtp_aa", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_b0 {
            get {
                object obj = ResourceManager.GetObject("mtp_b0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_b1 {
            get {
                object obj = ResourceManager.GetObject("mtp_b1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_b2 {
            get {
                object obj = ResourceManager.GetObject("mtp_b2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_b3 {
            get {
                object obj = ResourceManager.GetObject("mtp_b3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_b4 {
            get {
                object obj = ResourceManager.GetObject("mtp_b4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_b5 {
            get {
                object obj = ResourceManager.GetObject("mtp_b5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_b6 {
            get {
                object obj = ResourceManager.GetObject("mtp_b6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_b7 {
            get {
                object obj = ResourceManager.GetObject("mtp_b7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_b8 {
            get {
                object obj = ResourceManager.GetObject("mtp_b8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_b9 {
            get {
                object obj = ResourceManager.GetObject("mtp_b9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_ba {
            get {
                object obj = ResourceManager.GetObject("mtp_ba", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_c0 {
            get {
                object obj = ResourceManager.GetObject("mtp_c0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_c1 {
            get {
                object obj = ResourceManager.GetObject("mtp_c1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_c2 {
            get {
                object obj = ResourceManager.GetObject("mtp_c2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_c3 {
            get {
                object obj = ResourceManager.GetObject("mtp_c3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_c4 {
            get {
                object obj = ResourceManager.GetObject("mtp_c4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_c5 {
            get {
                object obj = ResourceManager.GetObject("mtp_c5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_c6 {
            get {
                object obj = ResourceManager.GetObject("mtp_c6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_c7 {
            get {
                object obj = ResourceManager.GetObject("mtp_c7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_c8 {
            get {
                object obj = ResourceManager.GetObject("mtp_c8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_c9 {
            get {
                object obj = ResourceManager.GetObject("mtp_c9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_ca {
            get {
                object obj = ResourceManager.GetObject("mtp_ca", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_d0 {
            get {
                object obj = ResourceManager.GetObject("mtp_d0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_d1 {
            get {
                object obj = ResourceManager.GetObject("mtp_d1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_d2 {
            get {
                object obj = ResourceManager.GetObject("mtp_d2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_d3 {
            get {
                object obj = ResourceManager.GetObject("mtp_d3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_d4 {
            get {
                object obj = ResourceManager.GetObject("mtp_d4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_d5 {
            get {
                object obj = ResourceManager.GetObject("mtp_d5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_d6 {
            get {
                object obj = ResourceManager.GetObject("mtp_d6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_d7 {
            get {
                object obj = ResourceManager.GetObject("mtp_d7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_d8 {
            get {
                object obj = ResourceManager.GetObject("mtp_d8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_d9 {
            get {
                object obj = ResourceManager.GetObject("mtp_d9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_da {
            get {
                object obj = ResourceManager.GetObject("mtp_da", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_e0 {
            get {
                object obj = ResourceManager.GetObject("mtp_e0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_e1 {
            get {
                object obj = ResourceManager.GetObject("mtp_e1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_e2 {
            get {
                object obj = ResourceManager.GetObject("mtp_e2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_e3 {
            get {
                object obj = ResourceManager.GetObject("mtp_e3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_e4 {
            get {
                object obj = ResourceManager.GetObject("mtp_e4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_e5 {
            get {
                object obj = ResourceManager.GetObject("mtp_e5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_e6 {
            get {
                object obj = ResourceManager.GetObject("mtp_e6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_e7 {
            get {
                object obj = ResourceManager.GetObject("mtp_e7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_e8 {
            get {
                object obj = ResourceManager.GetObject("mtp_e8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_e9 {
            get {
                object obj = ResourceManager.GetObject("mtp_e9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mtp_ea {
            get {
                object obj = ResourceManager.GetObject("mtp_ea", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap okasanfavicon {
            get {
                object obj = ResourceManager.GetObject("okasanfavicon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RedNumber {
            get {
                object obj = ResourceManager.GetObject("RedNumber", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sbi_favicon {
            get {
                object obj = ResourceManager.GetObject("sbi_favicon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap T___new_start_image_640x480 {
            get {
                object obj = ResourceManager.GetObject("T___new_start_image_640x480", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tpp_startup_image {
            get {
                object obj = ResourceManager.GetObject("tpp_startup_image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap YellowNumber {
            get {
                object obj = ResourceManager.GetObject("YellowNumber", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ツリー開く {
            get {
                object obj = ResourceManager.GetObject("ツリー開く", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap トレイリングストップ {
            get {
                object obj = ResourceManager.GetObject("トレイリングストップ", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 全ツリー開く {
            get {
                object obj = ResourceManager.GetObject("全ツリー開く", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 引成送信 {
            get {
                object obj = ResourceManager.GetObject("引成送信", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 成行送信 {
            get {
                object obj = ResourceManager.GetObject("成行送信", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 振り分け {
            get {
                object obj = ResourceManager.GetObject("振り分け", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 現引現渡画面 {
            get {
                object obj = ResourceManager.GetObject("現引現渡画面", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
