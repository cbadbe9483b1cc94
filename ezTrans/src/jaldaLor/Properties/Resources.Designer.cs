namespace jaldaLor.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("jaldaLor.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string APP_TITLE {
            get {
                return ResourceManager.GetString("APP_TITLE", resourceCulture);
            }
        }
        
        public static string APPDATAFOLDER {
            get {
                return ResourceManager.GetString("APPDATAFOLDER", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap cancel_on {
            get {
                object obj = ResourceManager.GetObject("cancel_on", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string DISPLAY_SRC_WIN {
            get {
                return ResourceManager.GetString("DISPLAY_SRC_WIN", resourceCulture);
            }
        }
        
        public static string DISPLAY_TRG_WIN {
            get {
                return ResourceManager.GetString("DISPLAY_TRG_WIN", resourceCulture);
            }
        }
        
        public static string DOC_TO_TRN_NOT_FOUND {
            get {
                return ResourceManager.GetString("DOC_TO_TRN_NOT_FOUND", resourceCulture);
            }
        }

        public static global::System.Drawing.Bitmap FlagCHN32 {
            get {
                object obj = ResourceManager.GetObject("FlagCHN32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap FlagENG32 {
            get {
                object obj = ResourceManager.GetObject("FlagENG32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap FlagJPN32 {
            get {
                object obj = ResourceManager.GetObject("FlagJPN32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap FlagKOR32 {
            get {
                object obj = ResourceManager.GetObject("FlagKOR32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static string HOME_URL {
            get {
                return ResourceManager.GetString("HOME_URL", resourceCulture);
            }
        }
        
        public static string IMG_NAME__VIEW_SRC_WIN32 {
            get {
                return ResourceManager.GetString("IMG_NAME__VIEW_SRC_WIN32", resourceCulture);
            }
        }
        
        public static string IMG_NAME__VIEW_TRN_WIN32 {
            get {
                return ResourceManager.GetString("IMG_NAME__VIEW_TRN_WIN32", resourceCulture);
            }
        }
        
        public static string KEY_NAME_SERVER_IP {
            get {
                return ResourceManager.GetString("KEY_NAME_SERVER_IP", resourceCulture);
            }
        }
        
        public static string KEY_NAME_SERVER_PORT {
            get {
                return ResourceManager.GetString("KEY_NAME_SERVER_PORT", resourceCulture);
            }
        }

        public static global::System.Drawing.Bitmap LayoutDoNothing32 {
            get {
                object obj = ResourceManager.GetObject("LayoutDoNothing32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap LayoutHorizontal32 {
            get {
                object obj = ResourceManager.GetObject("LayoutHorizontal32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap LayoutVertical32 {
            get {
                object obj = ResourceManager.GetObject("LayoutVertical32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap loding_bg {
            get {
                object obj = ResourceManager.GetObject("loding_bg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap login {
            get {
                object obj = ResourceManager.GetObject("login", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap logout {
            get {
                object obj = ResourceManager.GetObject("logout", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap Option32 {
            get {
                object obj = ResourceManager.GetObject("Option32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static string SECTION_NAME_INFO {
            get {
                return ResourceManager.GetString("SECTION_NAME_INFO", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap SpokenLang32 {
            get {
                object obj = ResourceManager.GetObject("SpokenLang32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static string SRC_WIN_NOT_FOUND {
            get {
                return ResourceManager.GetString("SRC_WIN_NOT_FOUND", resourceCulture);
            }
        }
        
        public static string STR_ALREADY_TRANSLATED_PAGE {
            get {
                return ResourceManager.GetString("STR_ALREADY_TRANSLATED_PAGE", resourceCulture);
            }
        }
        
        public static string STR_CHOOSE_TEXT_TO_TRANSLATE_FIRST {
            get {
                return ResourceManager.GetString("STR_CHOOSE_TEXT_TO_TRANSLATE_FIRST", resourceCulture);
            }
        }
        
        public static string STR_DISPLAY_ANALYSIS_ING {
            get {
                return ResourceManager.GetString("STR_DISPLAY_ANALYSIS_ING", resourceCulture);
            }
        }
        
        public static string STR_DISPLAY_APPLY_ING {
            get {
                return ResourceManager.GetString("STR_DISPLAY_APPLY_ING", resourceCulture);
            }
        }
        
        public static string STR_DISPLAY_LANG_NAME_CHN {
            get {
                return ResourceManager.GetString("STR_DISPLAY_LANG_NAME_CHN", resourceCulture);
            }
        }
        
        public static string STR_DISPLAY_LANG_NAME_ENG {
            get {
                return ResourceManager.GetString("STR_DISPLAY_LANG_NAME_ENG", resourceCulture);
            }
        }
        
        public static string STR_DISPLAY_LANG_NAME_ENG1 {
            get {
                return ResourceManager.GetString("STR_DISPLAY_LANG_NAME_ENG1", resourceCulture);
            }
        }
        
        public static string STR_DISPLAY_LANG_NAME_JPN {
            get {
                return ResourceManager.GetString("STR_DISPLAY_LANG_NAME_JPN", resourceCulture);
            }
        }
        
        public static string STR_DISPLAY_LANG_NAME_KOR {
            get {
                return ResourceManager.GetString("STR_DISPLAY_LANG_NAME_KOR", resourceCulture);
            }
        }
        
        public static string STR_DISPLAY_ORIGINAL_PAGE {
            get {
                return ResourceManager.GetString("STR_DISPLAY_ORIGINAL_PAGE", resourceCulture);
            }
        }
        
        public static string STR_DISPLAY_TRANSLATE_END {
            get {
                return ResourceManager.GetString("STR_DISPLAY_TRANSLATE_END", resourceCulture);
            }
        }
        
        public static string STR_DISPLAY_TRANSLATE_ING {
            get {
                return ResourceManager.GetString("STR_DISPLAY_TRANSLATE_ING", resourceCulture);
            }
        }
        
        public static string STR_DISPLAY_TRANSLATED_PAGE {
            get {
                return ResourceManager.GetString("STR_DISPLAY_TRANSLATED_PAGE", resourceCulture);
            }
        }
        
        public static string STR_ERR_APPLY_TRAN_SENT_FAILED {
            get {
                return ResourceManager.GetString("STR_ERR_APPLY_TRAN_SENT_FAILED", resourceCulture);
            }
        }
        
        public static string STR_ERR_CELLS_NOT_SELECTED {
            get {
                return ResourceManager.GetString("STR_ERR_CELLS_NOT_SELECTED", resourceCulture);
            }
        }
        
        public static string STR_ERR_CREATE_WINDOW_FAILED {
            get {
                return ResourceManager.GetString("STR_ERR_CREATE_WINDOW_FAILED", resourceCulture);
            }
        }
        
        public static string STR_ERR_ENGINE_INIT_FAILED {
            get {
                return ResourceManager.GetString("STR_ERR_ENGINE_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string STR_ERR_FAILED_TO_CONNECT_TO_EZTRANSGATE {
            get {
                return ResourceManager.GetString("STR_ERR_FAILED_TO_CONNECT_TO_EZTRANSGATE", resourceCulture);
            }
        }
        
        public static string STR_ERR_GATHER_SENT_INFO_FAILED {
            get {
                return ResourceManager.GetString("STR_ERR_GATHER_SENT_INFO_FAILED", resourceCulture);
            }
        }
        
        public static string STR_ERR_NOTHING_SELECTED {
            get {
                return ResourceManager.GetString("STR_ERR_NOTHING_SELECTED", resourceCulture);
            }
        }
        
        public static string STR_ERR_NOTHING_TO_TRAN {
            get {
                return ResourceManager.GetString("STR_ERR_NOTHING_TO_TRAN", resourceCulture);
            }
        }
        
        public static string STR_ERR_PIVOT_IN_BOOK {
            get {
                return ResourceManager.GetString("STR_ERR_PIVOT_IN_BOOK", resourceCulture);
            }
        }
        
        public static string STR_ERR_PIVOT_IN_SHEET {
            get {
                return ResourceManager.GetString("STR_ERR_PIVOT_IN_SHEET", resourceCulture);
            }
        }
        
        public static string STR_ERR_SELECTED_SHEET_TOO_MANY {
            get {
                return ResourceManager.GetString("STR_ERR_SELECTED_SHEET_TOO_MANY", resourceCulture);
            }
        }
        
        public static string STR_ERR_SERVER_IP_N_PORT_NOT_FOUND {
            get {
                return ResourceManager.GetString("STR_ERR_SERVER_IP_N_PORT_NOT_FOUND", resourceCulture);
            }
        }
        
        public static string STR_ERR_TRAN_COMMENT_FAILED {
            get {
                return ResourceManager.GetString("STR_ERR_TRAN_COMMENT_FAILED", resourceCulture);
            }
        }
        
        public static string STR_ERR_TRAN_ENDNOTE_FAILED {
            get {
                return ResourceManager.GetString("STR_ERR_TRAN_ENDNOTE_FAILED", resourceCulture);
            }
        }
        
        public static string STR_ERR_TRAN_FOOTER_FAILED {
            get {
                return ResourceManager.GetString("STR_ERR_TRAN_FOOTER_FAILED", resourceCulture);
            }
        }
        
        public static string STR_ERR_TRAN_FOOTNOTE_FAILED {
            get {
                return ResourceManager.GetString("STR_ERR_TRAN_FOOTNOTE_FAILED", resourceCulture);
            }
        }
        
        public static string STR_ERR_TRAN_HEADER_FAILED {
            get {
                return ResourceManager.GetString("STR_ERR_TRAN_HEADER_FAILED", resourceCulture);
            }
        }
        
        public static string STR_ERR_TRAN_MAINSTORY_FAILED {
            get {
                return ResourceManager.GetString("STR_ERR_TRAN_MAINSTORY_FAILED", resourceCulture);
            }
        }
        
        public static string STR_ERR_TRAN_SELECT_FAILED {
            get {
                return ResourceManager.GetString("STR_ERR_TRAN_SELECT_FAILED", resourceCulture);
            }
        }
        
        public static string STR_ERR_TRAN_SHAPES_FAILED {
            get {
                return ResourceManager.GetString("STR_ERR_TRAN_SHAPES_FAILED", resourceCulture);
            }
        }
        
        public static string STR_ERR_TRANSLATE_FAILED {
            get {
                return ResourceManager.GetString("STR_ERR_TRANSLATE_FAILED", resourceCulture);
            }
        }
        
        public static string STR_ERR_TRANSVR_EXE_NOT_FOUND {
            get {
                return ResourceManager.GetString("STR_ERR_TRANSVR_EXE_NOT_FOUND", resourceCulture);
            }
        }
        
        public static string STR_ERR_UNSUPPORT_OBJECT_SELECTED {
            get {
                return ResourceManager.GetString("STR_ERR_UNSUPPORT_OBJECT_SELECTED", resourceCulture);
            }
        }
        
        public static string STR_ERR_WINDOW_ALIGN_FAILED {
            get {
                return ResourceManager.GetString("STR_ERR_WINDOW_ALIGN_FAILED", resourceCulture);
            }
        }
        
        public static string STR_ERR_WORKBOOK_PROTECTED {
            get {
                return ResourceManager.GetString("STR_ERR_WORKBOOK_PROTECTED", resourceCulture);
            }
        }
        
        public static string STR_ERR_WORKSHEET_PROTECTED {
            get {
                return ResourceManager.GetString("STR_ERR_WORKSHEET_PROTECTED", resourceCulture);
            }
        }
        
        public static string STR_EXPAND {
            get {
                return ResourceManager.GetString("STR_EXPAND", resourceCulture);
            }
        }
        
        public static string STR_LOGIN_FAIL {
            get {
                return ResourceManager.GetString("STR_LOGIN_FAIL", resourceCulture);
            }
        }
        
        public static string STR_LOGIN_ING {
            get {
                return ResourceManager.GetString("STR_LOGIN_ING", resourceCulture);
            }
        }
        
        public static string STR_LOGIN_LABEL {
            get {
                return ResourceManager.GetString("STR_LOGIN_LABEL", resourceCulture);
            }
        }
        
        public static string STR_LOGIN_PLEASE_ID {
            get {
                return ResourceManager.GetString("STR_LOGIN_PLEASE_ID", resourceCulture);
            }
        }
        
        public static string STR_LOGIN_PLEASE_PWD {
            get {
                return ResourceManager.GetString("STR_LOGIN_PLEASE_PWD", resourceCulture);
            }
        }
        
        public static string STR_LOGIN_SCREENTIP {
            get {
                return ResourceManager.GetString("STR_LOGIN_SCREENTIP", resourceCulture);
            }
        }
        
        public static string STR_LOGIN_SUCCESS {
            get {
                return ResourceManager.GetString("STR_LOGIN_SUCCESS", resourceCulture);
            }
        }
        
        public static string STR_LOGOUT_LABEL {
            get {
                return ResourceManager.GetString("STR_LOGOUT_LABEL", resourceCulture);
            }
        }
        
        public static string STR_LOGOUT_SCREENTIP {
            get {
                return ResourceManager.GetString("STR_LOGOUT_SCREENTIP", resourceCulture);
            }
        }
        
        public static string STR_LOGOUT_SUCCESS {
            get {
                return ResourceManager.GetString("STR_LOGOUT_SUCCESS", resourceCulture);
            }
        }
        
        public static string STR_PAGE_IS_NOT_TRANSLATED {
            get {
                return ResourceManager.GetString("STR_PAGE_IS_NOT_TRANSLATED", resourceCulture);
            }
        }
        
        public static string STR_SENT_TYPE__SPOKEN_ENG {
            get {
                return ResourceManager.GetString("STR_SENT_TYPE__SPOKEN_ENG", resourceCulture);
            }
        }
        
        public static string STR_SENT_TYPE__WRITTEN_ENG {
            get {
                return ResourceManager.GetString("STR_SENT_TYPE__WRITTEN_ENG", resourceCulture);
            }
        }
        
        public static string STR_SHRINK {
            get {
                return ResourceManager.GetString("STR_SHRINK", resourceCulture);
            }
        }
        
        public static string STR_STOP_TRANSLATION {
            get {
                return ResourceManager.GetString("STR_STOP_TRANSLATION", resourceCulture);
            }
        }
        
        public static string STR_TRAN_RANGE__TRAN_ALL {
            get {
                return ResourceManager.GetString("STR_TRAN_RANGE__TRAN_ALL", resourceCulture);
            }
        }
        
        public static string STR_TRAN_RANGE__TRAN_SELECTION {
            get {
                return ResourceManager.GetString("STR_TRAN_RANGE__TRAN_SELECTION", resourceCulture);
            }
        }
        
        public static string STR_TRANSLATE_ALL_OR_SELECTION {
            get {
                return ResourceManager.GetString("STR_TRANSLATE_ALL_OR_SELECTION", resourceCulture);
            }
        }
        
        public static string STR_VIEW_SEL_TRAN_RESULT {
            get {
                return ResourceManager.GetString("STR_VIEW_SEL_TRAN_RESULT", resourceCulture);
            }
        }

        public static string TAG_LayoutOverwriteToSrc {
            get {
                return ResourceManager.GetString("TAG_LayoutOverwriteToSrc", resourceCulture);
            }
        }
        
        public static string TAG_TrnSelection {
            get {
                return ResourceManager.GetString("TAG_TrnSelection", resourceCulture);
            }
        }
        
        public static string TAG_TrnSlide {
            get {
                return ResourceManager.GetString("TAG_TrnSlide", resourceCulture);
            }
        }
        
        public static string TAG_TrnWholeDoc {
            get {
                return ResourceManager.GetString("TAG_TrnWholeDoc", resourceCulture);
            }
        }
        
        public static string TAG_TrnWorkSheet {
            get {
                return ResourceManager.GetString("TAG_TrnWorkSheet", resourceCulture);
            }
        }
        
        public static string TAG_ViewSrcWin {
            get {
                return ResourceManager.GetString("TAG_ViewSrcWin", resourceCulture);
            }
        }
        
        public static string TAG_ViewTrnWin {
            get {
                return ResourceManager.GetString("TAG_ViewTrnWin", resourceCulture);
            }
        }
        
        public static string TAG_WrittenLang {
            get {
                return ResourceManager.GetString("TAG_WrittenLang", resourceCulture);
            }
        }
        
        public static string TITLE_MSG {
            get {
                return ResourceManager.GetString("TITLE_MSG", resourceCulture);
            }
        }
        
        public static string TITLE_NOTIFY {
            get {
                return ResourceManager.GetString("TITLE_NOTIFY", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap toggle32 {
            get {
                object obj = ResourceManager.GetObject("toggle32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string TRG_WIN_NOT_FOUND {
            get {
                return ResourceManager.GetString("TRG_WIN_NOT_FOUND", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap TrnOrgNTrn32 {
            get {
                object obj = ResourceManager.GetObject("TrnOrgNTrn32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap TrnOverwrite32 {
            get {
                object obj = ResourceManager.GetObject("TrnOverwrite32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap TrnSlide32 {
            get {
                object obj = ResourceManager.GetObject("TrnSlide32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap TrnWholeDoc32 {
            get {
                object obj = ResourceManager.GetObject("TrnWholeDoc32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap TrnWorkSheet32 {
            get {
                object obj = ResourceManager.GetObject("TrnWorkSheet32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static string VIEW_SRC_WIN32 {
            get {
                return ResourceManager.GetString("VIEW_SRC_WIN32", resourceCulture);
            }
        }
        
        public static string VIEW_TRN_WIN32 {
            get {
                return ResourceManager.GetString("VIEW_TRN_WIN32", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap ViewSrcWin32 {
            get {
                object obj = ResourceManager.GetObject("ViewSrcWin32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap ViewTrnWin32 {
            get {
                object obj = ResourceManager.GetObject("ViewTrnWin32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap WrittenLang32 {
            get {
                object obj = ResourceManager.GetObject("WrittenLang32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
