namespace ralvoRix.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("ralvoRix.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static System.Drawing.Bitmap LayoutOverwriteToSrc32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("LayoutOverwriteToSrc32", resourceCulture)));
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
        
        internal static System.Drawing.Bitmap TrnSelection16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("TrnSelection16", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap TrnWholeDoc16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("TrnWholeDoc16", resourceCulture)));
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
        
        internal static System.Drawing.Bitmap loding_bg {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("loding_bg", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap login {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("login", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap toggle32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("toggle32", resourceCulture)));
            }
        }
        
        internal static string __0_다른_기기에서_로그인_중입니다 {
            get {
                return ResourceManager.GetString("__0_다른_기기에서_로그인_중입니다", resourceCulture);
            }
        }
        
        internal static string 기존_로그인을_먼저_종료하세요 {
            get {
                return ResourceManager.GetString("기존_로그인을_먼저_종료하세요", resourceCulture);
            }
        }
        
        internal static string 로그아웃 {
            get {
                return ResourceManager.GetString("로그아웃", resourceCulture);
            }
        }
        
        internal static string 로그아웃을_성공했습니다 {
            get {
                return ResourceManager.GetString("로그아웃을_성공했습니다", resourceCulture);
            }
        }
        
        internal static string 로그아웃을_합니다 {
            get {
                return ResourceManager.GetString("로그아웃을_합니다", resourceCulture);
            }
        }
        
        internal static string 로그인 {
            get {
                return ResourceManager.GetString("로그인", resourceCulture);
            }
        }
        
        internal static string 로그인_중 {
            get {
                return ResourceManager.GetString("로그인_중", resourceCulture);
            }
        }
        
        internal static string 로그인_창을_띄웁니다 {
            get {
                return ResourceManager.GetString("로그인_창을_띄웁니다", resourceCulture);
            }
        }
        
        internal static string 로그인을_성공했습니다 {
            get {
                return ResourceManager.GetString("로그인을_성공했습니다", resourceCulture);
            }
        }
        
        internal static string 로그인을_실패했습니다 {
            get {
                return ResourceManager.GetString("로그인을_실패했습니다", resourceCulture);
            }
        }
        
        internal static string 메시지 {
            get {
                return ResourceManager.GetString("메시지", resourceCulture);
            }
        }
        
        internal static string 문장 {
            get {
                return ResourceManager.GetString("문장", resourceCulture);
            }
        }
        
        internal static string 번역_서버에_요청_중 {
            get {
                return ResourceManager.GetString("번역_서버에_요청_중", resourceCulture);
            }
        }
        
        internal static string 번역_요청_중 {
            get {
                return ResourceManager.GetString("번역_요청_중", resourceCulture);
            }
        }
        
        internal static string 번역할_문서가_없습니다 {
            get {
                return ResourceManager.GetString("번역할_문서가_없습니다", resourceCulture);
            }
        }
        
        internal static string 알림 {
            get {
                return ResourceManager.GetString("알림", resourceCulture);
            }
        }
        
        internal static string 이미_로그인_상태입니다 {
            get {
                return ResourceManager.GetString("이미_로그인_상태입니다", resourceCulture);
            }
        }
        
        internal static string 하루_무료_사용량이_소진되었습니다 {
            get {
                return ResourceManager.GetString("하루_무료_사용량이_소진되었습니다", resourceCulture);
            }
        }
        
    }
}
