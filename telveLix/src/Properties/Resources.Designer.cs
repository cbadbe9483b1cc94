namespace telveLix.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("telveLix.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static System.Drawing.Bitmap FlagKOR32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("FlagKOR32", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap GoHome2 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("GoHome2", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap LayoutOverwriteToSrc16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("LayoutOverwriteToSrc16", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Option321 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Option321", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap SpokenLang16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("SpokenLang16", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap TranAll32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("TranAll32", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Translate2_20130509_01 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Translate2_20130509_01", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap TrnOption {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("TrnOption", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap TrnOrgNTrn32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("TrnOrgNTrn32", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap TrnSelection16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("TrnSelection16", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap WrittenLang16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("WrittenLang16", resourceCulture)));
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
