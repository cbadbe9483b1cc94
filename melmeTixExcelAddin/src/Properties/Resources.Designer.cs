namespace melmeTixExcelAddin.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("melmeTixExcelAddin.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap FlagCHN32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("FlagCHN32", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap FlagENG32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("FlagENG32", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap FlagJPN32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("FlagJPN32", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap FlagKOR24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("FlagKOR24", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap FlagKOR32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("FlagKOR32", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap FontDialog21 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("FontDialog21", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap GoHome2 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("GoHome2", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap LayoutOverwriteToSrc32_ {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("LayoutOverwriteToSrc32_", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Option32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Option32", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap SpokenLang16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("SpokenLang16", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Toggle32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Toggle32", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap TranAll32_20130508 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("TranAll32_20130508", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap TransSheet {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("TransSheet", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap WrittenLang161 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("WrittenLang161", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap WrittenLang32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("WrittenLang32", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap info {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("info", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap login {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("login", resourceCulture)));
            }
        }
        
    }
}
