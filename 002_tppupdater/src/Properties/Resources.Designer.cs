namespace tppupdater.Properties {
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("tppupdater.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap tpp_startup_image {
            get {
                object obj = ResourceManager.GetObject("tpp_startup_image");
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
