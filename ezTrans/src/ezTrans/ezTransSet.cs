using System;
using Microsoft.Win32.SafeHandles;
using System.Text;
using System.Text.RegularExpressions;
using System.Drawing;
using Microsoft.Office.Interop.Word;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ezTrans
{
    /// <summary>
    /// 공통모듈
    /// 환경정보, 환경파일, 공통변수 및 함수
    /// </summary>
    public partial class ezTransSet
    {
        #region 환경정보 관련

        #region  환경정보
        public const string EnvIniSection_MSOffice = "MSOffice";
        public const string EnvIniSection_Excel = "MSExcel";
        public const string EnvIniSection_Word = "MSWord";
        public const string EnvIniSection_PwrPnt = "MSPowerPoint";
        public const string EnvIniSection_Outlook = "MSOutlook";

        // EnvIni 섹션 EnvIniSection_IE 관련:
        public const string EnvIniKey_HomeURL = "HomeURL";
        public const string EnvIniSection_IE = "IE";

        // EnvIni 섹션 EnvIniSection_MSOffice 관련:
        public const string EnvIniKey_AuthToken = "AuthToken";
        public const string EnvIniKey_SrcLangTag = "SrcLangTag";
        public const string EnvIniKey_TgtLangTag = "TgtLangTag";
        public const string EnvIniKey_TrnRangeTag = "TrnRangeTag";
        public const string EnvIniKey_LangTypeTag = "LangTypeTag";
        public const string EnvIniKey_LayoutTag = "LayoutTag";
        public const string EnvIniKey_ViewSrcOrTrnTag = "ViewSrcOrTrnTag";
        public const string EnvIniKey_LayoutHrzSrcPos = "LayoutHrzSrcPos"; // Left / Right(default)
        public const string EnvIniKey_LayoutVrtSrcPos = "LayoutVrtSrcPos"; // Top(default) / Bottom
        public const string EnvIniKey_WordTranAllWithNewWin = "TranAllWithNewWin";
        public const string EnvIniKey_PPTTranAllTextbox = "TranAllTextbox";

        // EnvIni 섹션 EnvIniSection_Excel 관련:
        public const string EnvIniKey_ExpandOrShrinkTag = "ExpandOrShrink";

        // EnvIni 섹션 EnvIniSection_Outlook 관련:
        public const string EnvIniKey_SelTranWinLayout = "SelTranWinLayout";
        public const string EnvIniKey_SelTranWinHeight = "SelTranWinHeight";
        public const string EnvIniKey_SelTranWinWidth = "SelTranWinWidth";

        // 번역 옵션 섹션 관련:
        public const string EnvIniKey_UseFontName = "UseFontName";
        public const string EnvIniKey_TrnFontName_Chs = "TrnFontName_Chs";
        public const string EnvIniKey_TrnFontName_Kor = "TrnFontName_Kor";
        public const string EnvIniKey_TrnFontName_Eng = "TrnFontName_Eng";
        public const string EnvIniKey_TrnFontName_Jpn = "TrnFontName_Jpn";
        public const string EnvIniKey_UseFontColor = "UseFontColor";
        public const string EnvIniKey_TrnFontColor = "TrnFontColor";
        public const string EnvIniKey_TrnFontColorRGB = "TrnFontColorRGB";
        public const string EnvIniKey_UseFontSize = "UseFontSize";
        public const string EnvIniKey_TrnFontSize = "TrnFontSize";

        // 옵션 다이얼로그 관련:
        public const string EnvIniKey_OptionDlgActiveTab = "ActiveTab";

        // EnvIni 파일에 사용되는 값 관련:
        public const string eLayout_TrnWithSrcDoc = "LayoutOverwriteToSrc";
        public const string eLayout_LayoutHorizontal = "LayoutHorizontal";
        public const string eLayout_LayoutVertical = "LayoutVertical";
        public const string eLayout_LayoutDoNothing = "LayoutDoNothing";
        public const string eLayout_LayoutVrtSrcLeft = "Left";
        public const string eLayout_LayoutHrzSrcTop = "Top";
        public const string TransReqTimeKeyName = "TransReqTime";

        /// <summary>
        /// 글로서리 리스트에 쓰이는 언어 코드와 표시명을 담는 구조체
        /// </summary>
        public struct LANG_INFO
        {
            public string strLangAbbr;      // 언어 코드
            public string strDisplayName;   // 표시명
        }

        /// <summary>
        /// 언어 정보 배열의 인덱스
        /// </summary>
        public enum eLangAbbrIdx
        {
            eLangAbbr,          // 언어 코드
            eLangDisplayName    // 표시명
        };
        #endregion 환경정보

        /// <summary>
        /// The batch length at which accumulated sentences are sent to the engine in one request.
        /// </summary>
        public const int ONE_TRAN_TEXTLEN = 1000;
        public const int ONE_TRAN_SPARE_MEM = 1000;

        #endregion 환경정보

        #region 자주 쓰이는 자료 구조 및 상수

        private const int DEFAULT_SENTENCE_NUM = 10;
        #region 글로서리: 어느 도메인 글로서리를 선택할 때 쓰는 상수
        /// <summary> (g) 도메인 구분 - 일반 </summary>
        public enum EDIC
        {
            ED_GN,		// 일반
            ED_IT,		// 컴퓨터 정보기술
            ED_EL,		// 전기전자
            ED_MA,		// 기계
            ED_BL,		// 선박
            ED_BZ,		// 경영
            ED_MD,		// 의약
            ED_EV,		// 환경
            ED_AG,		// 농림수산업
            ED_CH,		// 화학
            ED_EG,		// 건축/토목
            ED_LW,		// 법률
            ED_CA,		// 자동차
            ED_FI,		// 금융
            ED_OP,		// 사용자 사전
            ED_COUNT,	// 도메인 구분 수
        };
        #endregion 글로서리: 어느 도메인 글로서리를 선택할 때 쓰는 상수

        #region 번역 모드 및 번역에 필요한 상수(Word, PowerPoint, Outlook 등에서 쓰임)
        private static System.Windows.Forms.TextDataFormat m_ClipboardTextDataFormat;  // 클립보드에 저장된 텍스트의 유형
        private static System.Drawing.Image m_ClipboardImage = null;    // 클립보드에 저장된 이미지
        private static string m_strClipboardText = "";                 // 클립보드에 저장된 텍스트

        /// <summary>
        /// 번역 요청 유형
        /// </summary>
        public enum EZTG_REQ_TYPE
        {
            ezTG_REQ_TRAN_WITH_BUNCH_SENTENCES,     // 여러 문장을 묶어서 번역 요청
            ezTG_REQ_TRAN_WITH_NORMAL_SENTENCE      // 한 문장씩 번역 요청
        };
        #endregion 번역 모드 및 번역에 필요한 상수(Word, PowerPoint, Outlook 등에서 쓰임)

        #region 번역인터페이스: 번역 영역을 설정하는 데 쓰이는 상수

        /// <summary> 번역인터페이스: 번역 영역을 설정하는 데 쓰이는 상수 </summary>
        public enum trnTranRange
        {
            trnTranRangeAll,
            trnTranRangeSheet,
            trnTranRangeSelect,
            trnTranRangeSlide
        };

        /// <summary> 엑셀 번역 영역 </summary>
        public enum eTranRange
        {
            eTR_Selection,
            eTR_Sheet,
            eTR_All
        };

        /// <summary> 언어 차원에서의 Translation Source/Destination
        /// 오피스 번역기에서만 쓰임 </summary>
        public struct TEXT_RANGE
        {
            int start;
            int length;
        };

        #endregion 번역인터페이스: 번역 영역을 설정하는 데 쓰이는 상수

        #region Ole 컨트롤: 어떤 방식으로 번역결과를 출력할까?

        public enum trnOutputDest
        {
            trnOutputOverWrite,
            trnOutputNewWindow,
            trnOutputNewSheet,
            /// <summary>
            /// Starts at 10, so the clipboard and popup values are not contiguous with the window
            /// and sheet outputs.
            /// </summary>
            trnOutputClipboard = 10,
            trnOutputPopupWindow,
            trnOutputNextLine
        };

        public enum trnAlignType
        {
            trnAlignTypeN,
            trnAlignTypeV,
            trnAlignTypeH
        };

        /// <summary>
        /// 문장 정보
        /// </summary>
        public struct trnSENTENCE_INFO
        {
            public string strOrigText;          // 원문
            public string strTranText;          // 번역문
            public int lngOrigRangeStart;
            public int lngOrigRangeEnd;
            public int lngTranRangeStart;
            public int lngTranRangeEnd;
            public bool bNeedToReplaceDummy;    // 임시 치환된 문자열을 원래 단어로 되돌려야 하는가?
            public string[] aryDummy;           // 임시 치환 문자열
            public string[] aryTrgWordInSrc;    // 원문 안에 있는 단어
            public bool bSetTranWithOrigSentence; // 원문을 그대로 출력할 것인가?
            public bool bLastSentInPara;        // 문단의 마지막 문장인가?
            public string strLFMarkList;
            public bool bHasTextInFormula;
            public int nTextCntInFormula;
            public bool bDispOrgNTrn;           // 원문과 번역문 함께 나타내기
        }

        /// <summary>
        /// 문단 정보
        /// </summary>
        public struct trnPARAGRAPH_INFO
        {
            public int lngOrigRangeStart;
            public int lngOrigRangeEnd;
            public bool bDropCap;
            public int lngSentenceCount;
            public trnSENTENCE_INFO[] udtSentences;
        }

        /// <summary>
        /// 번역 옵션
        /// </summary>
        public struct trnADDIN_OPTIONS
        {
            public trnTranRange lngTranRange;
            public eTrnMode eTranMode;
            public trnOutputDest lngOutputDest;
            public trnAlignType lngWindowAlign;
            public bool bDualPrint;
            public bool blnKeepStyle;  // 스타일을 유지할 것인가?
            public bool blnUnlinkFieldCode; // 필드코드를 제거할 것인가?
            public bool blnDualPrintExpandShape; // 출력 모드에서 번역 결과를 도형 outline 까지 덮을 것인가?
            public bool blnDualPrintOrigFontColor; // 출력 모드에서 원문 글씨 색상 변경할 것인가?
            public Microsoft.Office.Interop.Word.WdColor lngDualPrintOrigFontColor; // 원문 글씨 색상
            public bool blnDualPrintOrigBackColor; // 원문 글자 배경색 변경할 것인가?
            public Microsoft.Office.Interop.Word.WdColor lngDualPrintOrigBackColor; // 원문 글자 배경색
            public bool blnDualPrintOrigFontHide; // 원문 글자 보이지 않게 할 것인가?
            public bool blnDualPrintTranFontColor;  // 번역결과 글자 색 변경할 것인가?
            public Microsoft.Office.Interop.Word.WdColor lngDualPrintTranFontColor; // 번역결과 글자 색
            public bool blnDualPrintTranBackColor; // 번역결과 글자 배경색 변경할 것인가?
            public Microsoft.Office.Interop.Word.WdColor lngDualPrintTranBackColor; // 번역결과 글자 배경색
            public bool blnDualPrintTranFontHide; // 번역결과 글자 보이지 않게 할 것인가?
            public bool blnNotTranMainText;
            public bool blnNotTranFootnotes;
            public bool blnNotTranEndnotes;
            public bool blnNotTranComments;
            public bool blnNotTranHeader;
            public bool blnNotTranFooter;
            public bool blnNotTranShapes;
            public bool blnNotTranWordArt;
            public bool bNotRepaintWindow;  // 번역이 끝나고 윈도우를 갱신하지 않음, 기본=false(갱신함)
            public bool bPreTranMode;       // 1차 번역 모드(출력모드에서만 사용)(번역결과를 한줄에 출력함)
            public bool bPreTranMode_1stLoop;       // 1차 번역 모드(출력모드에서만 사용)(1차 번역루프, 출력인터페이스의 번역결과는 한줄에 출력함)
            public TrnFont oTrnFont; // 지정된 폰트 정보
            public bool bApplyTrnFontName;  // 번역 폰트 이름 적용 여부
            public string strTrnFontName; // 번역 폰트 이름
            public bool bApplyFontSize; // 번역 폰트 사이즈 적용 여부
            public int nTrnFontSize; // 번역 폰트 사이즈
            public bool bApplyFontColor; // 번역문 글자 색상 적용 여부
            public uint uTrnFontColor; // 번역문 글자 색상
            public bool bDispOrgNTrn; // 원문과 번역문 함께 나타내기
            public bool bShowTranOnNextLine; // 번역문을 다음 줄에 표시
        }

        /// <summary>
        /// 옵션을 초기화
        /// </summary>
        /// <param name="udtOptions"></param>
        public static bool GetDefaultAddinOptions(ref trnADDIN_OPTIONS udtOptions)
        {
            try
            {
                // The translation mode starts as None until the user's language pair is applied.
                // The output goes to a new window with vertical alignment.
                udtOptions.eTranMode = eTrnMode.TrnModeNone;
                udtOptions.lngOutputDest = trnOutputDest.trnOutputNewWindow;
                udtOptions.lngWindowAlign = trnAlignType.trnAlignTypeV;
                udtOptions.bDualPrint = false;
                udtOptions.blnKeepStyle = true;
                udtOptions.blnUnlinkFieldCode = true;
                udtOptions.blnDualPrintExpandShape = true;
                udtOptions.blnDualPrintOrigFontColor = false;
                udtOptions.lngDualPrintOrigFontColor = WdColor.wdColorDarkRed;
                udtOptions.blnDualPrintOrigBackColor = false;
                // 0x80FFFF read as a Word BGR color is blue 0x80, green 0xFF, red 0xFF.
                udtOptions.lngDualPrintOrigBackColor = (WdColor)0x80FFFF; // 연한 노란색
                udtOptions.blnDualPrintOrigFontHide = false;
                udtOptions.blnDualPrintTranFontColor = true;
                udtOptions.lngDualPrintTranFontColor = WdColor.wdColorDarkRed;
                udtOptions.blnDualPrintTranBackColor = false;
                udtOptions.lngDualPrintTranBackColor = (WdColor)0x80FFFF; // 연한 노란색
                udtOptions.blnDualPrintTranFontHide = false;
                udtOptions.blnNotTranMainText = false;
                udtOptions.blnNotTranFootnotes = false;
                udtOptions.blnNotTranEndnotes = false;
                udtOptions.blnNotTranComments = false;
                udtOptions.blnNotTranHeader = false;
                udtOptions.blnNotTranFooter = false;
                udtOptions.blnNotTranShapes = false;
                udtOptions.blnNotTranWordArt = false;
                udtOptions.bNotRepaintWindow = false;
                udtOptions.lngTranRange = trnTranRange.trnTranRangeAll;
                udtOptions.uTrnFontColor = 0;
                udtOptions.bPreTranMode = false;
                udtOptions.bDispOrgNTrn = false;
                udtOptions.bShowTranOnNextLine = false;
                return true;
            }
            catch (System.Exception e)
            {
                return false;
            }
        }


        #endregion Ole 컨트롤: 어떤 방식으로 번역결과를 출력할까?
        #endregion 자주 쓰이는 자료 구조 및 상수

        #region 언어 처리 함수들

        #region 문자 속성판단 관련 함수
        /// <summary>
        ///  입력된 문자가 한글 인지 여부 판단
        /// </summary>
        /// <param name="a_cChr"></param>
        /// <returns>한글이면 true</returns>
        public static bool IsHangul(char a_cChr)
        {
            int i = (int)a_cChr;
            // U+AC00..U+D7A3, the precomposed Hangul syllable block. Jamo are not included.
            if ((44032 <= i) && (i <= 55203))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///  입력된 문자가 히라가나 인지 여부 판단
        /// </summary>
        /// <param name="a_cChr"></param>
        /// <returns>히라가나이면 true</returns>
        public static bool IsHira(char a_cChr)
        {
            if (a_cChr >= 0x3041 && a_cChr <= 0x3096)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///  입력된 문자가 가타가나 인지 여부 판단
        /// </summary>
        /// <param name="a_cChr"></param>
        /// <returns>가타카나이면 true</returns>
        public static bool IsKata(char a_cChr)
        {
            // Full-width katakana, half-width katakana U+FF66..U+FF9D, and the prolonged sound
            // mark U+30FC.
            if ((a_cChr >= 0x30A1 && a_cChr <= 0x30FA) ||
                (a_cChr >= 0xFF66 && a_cChr <= 0xFF9D) ||
                (a_cChr == 0x30FC))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 입력된 문자가 영문 전각 인지 여부 판단
        /// </summary>
        /// <param name="a_cChr"></param>
        /// <returns>영문 전각이면 true</returns>
        public static bool IsFullWidthAlpha(char a_cChr)
        {
            if ((a_cChr >= 0xFF21 && a_cChr <= 0xFF3A) ||
                (a_cChr >= 0xFF41 && a_cChr <= 0xFF5A))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 입력된 문자가 전각 숫자인지 판단
        /// </summary>
        /// <param name="a_cChr"></param>
        /// <returns>전각 숫자면 true</returns>
        public static bool IsFullWidthNum(char a_cChr)
        {
            if (a_cChr >= 0xFF10 && a_cChr <= 0xFF19)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 입력된 문자가 도형문자인지 여부 판단
        /// </summary>
        /// <param name="a_cChr"></param>
        /// <returns>도형문자면 true</returns>
        public static bool IsFullWidthSymbol(char a_cChr)
        {
            if ((0xFF01 <= a_cChr && a_cChr <= 0xFF0F) ||
                (0xFF1A <= a_cChr && a_cChr <= 0xFF20) ||
                (0xFF3B <= a_cChr && a_cChr <= 0xFF40) ||
                (0xFFE0 <= a_cChr && a_cChr <= 0xFFEE))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 입력된 문자가 전각 한글이 아닌 전각 문자(한자, 히라가나, 가타카나, 영문, 숫자, 도형문자)인지 여부 판단
        /// </summary>
        /// <param name="a_cChr"></param>
        /// <returns></returns>
        public static bool IsFullWidthChrExceptHangul(char a_cChr)
        {
            if (IsHanja(a_cChr) ||
                IsHira(a_cChr) ||
                IsKata(a_cChr) ||
                IsFullWidthNum(a_cChr) ||
                IsFullWidthAlpha(a_cChr) ||
                IsFullWidthSymbol(a_cChr))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 입력된 문자가 일본어에 사용되는 문자(한자 제외)인지 여부 판단
        /// </summary>
        /// <param name="a_cChr"></param>
        /// <returns></returns>
        public static bool IsJpnChr(char a_cChr)
        {
            int i = (int)a_cChr;
            if (IsHira(a_cChr) ||
                IsKata(a_cChr) ||
                IsFullWidthAlpha(a_cChr) ||
                IsFullWidthNum(a_cChr) ||
                i == 0xFFE0 || i == 0xFFE1 ||
                i == 0xFFE5 || i == 0xFFE6)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 입력된 문자가 한자인지 여부 판단
        /// </summary>
        /// <param name="a_cChr"></param>
        /// <returns>한자</returns>
        public static bool IsHanja(char a_cChr)
        {
            int i = (int)a_cChr;
            // CJK Extension A through the unified ideographs (13312..40891), plus compatibility
            // ideographs (63744..64106).
            if ((13312 <= i && i <= 40891) || (63744 <= i && i <= 64106))
                return true;
            return false;
        }

        /// <summary>
        /// 입력된 문자가 english alphabet 인지 여부 판단(대문자, 소문자 모두 판별)
        /// </summary>
        /// <param name="a_cChr"></param>
        /// <returns>알파벳 A~z</returns>
        public static bool IsAlpha(char a_cChr)
        {
            if ((a_cChr >= 'A' && a_cChr <= 'Z') || IsAlphaLowercase(a_cChr))
                return true;
            else
                return false;
        }

        /// <summary>
        /// 입력된 문자가 english alphabet 소문자 인지 여부 판단
        /// </summary>
        /// <param name="a_cChr"></param>
        /// <returns>알파벳소문자 a~z</returns>
        public static bool IsAlphaLowercase(char a_cChr)
        {
            if (a_cChr >= 'a' && a_cChr <= 'z')
                return true;
            else
                return false;
        }

        /// <summary>
        /// 입력된 문자가 숫자인지 판단
        /// </summary>
        /// <param name="a_cChr"></param>
        /// <returns></returns>
        public static bool IsNum(char a_cChr)
        {
            if (a_cChr >= '0' && a_cChr <= '9')
                return true;
            else
                return false;
        }

        /// <summary>
        /// 입력된 문자가 숫자 혹은 알파벳인지 판단
        /// </summary>
        /// <param name="a_cChr"></param>
        /// <returns></returns>
        public static bool IsAlphaNum(char a_cChr)
        {
            if (IsAlpha(a_cChr) || IsNum(a_cChr))
                return true;
            else
                return false;
        }

        /// <summary>
        /// 변역원문이 KOREAN인지?
        /// </summary>
        /// <param name="a_eTranMode"></param>
        /// <returns></returns>
        public static bool IsTrnSrcKor(eTrnMode a_eTranMode)
        {
            switch (a_eTranMode)
            {
                case eTrnMode.TrnModeKJ:
                case eTrnMode.TrnModeKC:
                case eTrnMode.TrnModeKE:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 변역대상이 KOREAN인지?
        /// </summary>
        /// <param name="a_eTranMode"></param>
        /// <returns></returns>
        public static bool IsTrnTrgKor(eTrnMode a_eTranMode)
        {
            switch (a_eTranMode)
            {
                case eTrnMode.TrnModeJK:
                case eTrnMode.TrnModeCK:
                case eTrnMode.TrnModeEK:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 변역대상이 ENGLISH인지?
        /// </summary>
        /// <param name="a_eTranMode"></param>
        /// <returns></returns>
        public static bool IsTrnTrgEng(eTrnMode a_eTranMode)
        {
            if (a_eTranMode == eTrnMode.TrnModeKE)
                return true;
            return false;
        }

        /// <summary>
        /// 변역원문이 ENGLISH인지?
        /// </summary>
        /// <param name="a_eTranMode"></param>
        /// <returns></returns>
        public static bool IsTrnSrcEng(eTrnMode a_eTranMode)
        {
            if (a_eTranMode == eTrnMode.TrnModeEK)
                return true;
            return false;
        }

        /// <summary>
        /// 변역원문이 JAPANESE인지?
        /// </summary>
        /// <param name="a_eTranMode"></param>
        /// <returns></returns>
        public static bool IsTrnSrcJpn(eTrnMode a_eTranMode)
        {
            if (a_eTranMode == eTrnMode.TrnModeJK)
                return true;
            return false;
        }

        /// <summary>
        /// 변역원문이 중국어(PRC)인지?
        /// </summary>
        /// <param name="a_eTranMode"></param>
        /// <returns></returns>
        public static bool IsTrnSrcChn(eTrnMode a_eTranMode)
        {
            if (a_eTranMode == eTrnMode.TrnModeCK)
                return true;
            return false;
        }

        /// <summary>
        /// 원문 표시 명과 번역문 표시 명을 받고 번역모드를 반환
        /// </summary>
        /// <param name="a_strSrcDispName"></param>
        /// <param name="a_strTrnDispName"></param>
        /// <returns></returns>
        public static eTrnMode GetTrnModeWithDisplayName(string a_strSrcDispName, string a_strTrnDispName)
        {
            // Null or empty names return TrnModeNone without a message box, unlike an unknown pair
            // passed to GetTrnMode.
            if (string.IsNullOrEmpty(a_strSrcDispName) || string.IsNullOrEmpty(a_strTrnDispName))
            {
                return eTrnMode.TrnModeNone;
            }

            string strSrcLangAbbr = ezTransRibbonCommon.GetLangAbbrWithDisplayName(a_strSrcDispName);
            string strTrnLangAbbr = ezTransRibbonCommon.GetLangAbbrWithDisplayName(a_strTrnDispName);
            return GetTrnMode(strSrcLangAbbr, strTrnLangAbbr);
        }

        /// <summary>
        /// 원문 언어 코드와 번역문 언어 코드를 받고 번역모드를 반환
        /// </summary>
        /// <param name="a_strSrcLangAbbr"></param>
        /// <param name="a_strTrnLangAbbr"></param>
        /// <returns></returns>
        public static eTrnMode GetTrnMode(string a_strSrcLangAbbr, string a_strTrnLangAbbr)
        {
            #region 1. 준비
            eTrnMode eTM = eTrnMode.TrnModeNone;
            #endregion 1. 준비

            #region 2. 본격적으로 번역모드 판독
            // Every supported pair has Korean on one side. Any other combination shows a message
            // box and returns TrnModeNone.
            if (a_strSrcLangAbbr == "KOR")
            {
                if (a_strTrnLangAbbr == "JPN")
                {
                    eTM = eTrnMode.TrnModeKJ;
                }
                else if (a_strTrnLangAbbr == "ENG")
                {
                    eTM = eTrnMode.TrnModeKE;
                }
                else if (a_strTrnLangAbbr == "CHN")
                {
                    eTM = eTrnMode.TrnModeKC;
                }
                else
                {
                    MessageBox.Show("Error :: Wrong Target Language Selected");
                }
            }
            else if (a_strTrnLangAbbr == "KOR")
            {
                if (a_strSrcLangAbbr == "JPN")
                {
                    eTM = eTrnMode.TrnModeJK;
                }
                else if (a_strSrcLangAbbr == "ENG")
                {
                    eTM = eTrnMode.TrnModeEK;
                }
                else if (a_strSrcLangAbbr == "CHN")
                {
                    eTM = eTrnMode.TrnModeCK;
                }
                else
                {
                    MessageBox.Show("Error :: Wrong Source Language Selected");
                }
            }
            else
            {
                MessageBox.Show("Error :: Wrong Language Pair Selected");
            }
            #endregion 2. 본격적으로 번역모드 판독
            return eTM;

        }
        #endregion 문자 속성판단 관련 함수 끝

        #region 정규식에 쓰이는 문자열
        private static readonly string[] aryUrlPostFix = new string[] {
            ".com"
            , ".net"
            , ".org"
            , ".biz"
            , ".info"
            , ".me"
            , ".asia"
            , ".eu"
            , ".tv"
            , ".co,"
            , ".kr"
            , ".co.kr"
            , ".or.kr"
            , ".ne.kr"
            , ".re.kr"
            , ".pe.kr"
            , ".go.kr"
            , ".한국"
        };
        #endregion 정규식에 쓰이는 문자열 끝
        #endregion 언어 처리 함수들 끝

        #region 자주 쓰이는 변수들
        #region 번역원문 파악 및 번역대상 문자열 처리 관련
        /// <summary> 원문 파악 및 문장 분리에 사용되는 변수</summary>
        public static bool m_bStopTran = false;		// 중지 버튼을 눌러 번역을 중단 시키고자 하면 TRUE
        /// <summary> 번역원문으로 인식한 문자열을 구분하기 위한 단어의 끝을 알리는 문자(들) 및 번역원문이 어디서 끝날지 판단하기 위한 문자(들) </summary>
        public static readonly char[] m_aryTrnTokenSeps = { '.', '?', '!', '。', '？', '！', '：', '；' };
        /// <summary> 번역원문으로 인식한 문자열을 구분하기 위한 단어의 끝을 알리는 문자(들) 및 번역원문이 어디서 끝날지 판단하기 위한 문자(들) 반각 문장 부호(일본어의 경우)  </summary>
        public static readonly char[] m_aryTrnTokenSeps4HalfWidth = { '.', '?', '!', ':', ';' };
        /// <summary> 입력문 토큰 구분자 문자열 </summary>
        public static string m_strSentenceSeps = "。？！：；;\r\v";
        /// <summary> 문장의 끝에 쓰이는 특수문자 </summary>
        public static string m_strSentenceSeps2 = ".!?；;。？！：\r\n";
        #endregion 번역원문 파악 및 번역대상 문자열 처리 관련 끝

        #endregion 자주 쓰이는 변수들 끝
        #region 문장 분석 및 문장의 파싱 관련 함수

        /// <summary>
        /// 입력된 문자열이 번역원문으로 인식할 문장을 결정짓는 구두점으로 쓰이는지 여부
        /// </summary>
        /// <param name="a_cChr"></param>
        /// <returns>번역원문으로 인식할 문장을 결정짓는 구두점으로 쓰이면 true</returns>
        public static bool IsTrnTokenSeperator(char a_cChr)
        {
            foreach (char sep in m_aryTrnTokenSeps) // ". ? ! 。 ？ ！"
            {
                if (sep == a_cChr)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 입력된 문장이 문장을 결정짓는 구두점으로 쓰이는지 여부
        /// </summary>
        /// <param name="a_strText"></param>
        /// <param name="a_iIdx"></param>
        /// <param name="a_nSentLen"></param>
        /// <returns></returns>
        public static bool IsSentenceSeperators(string a_strText, int a_iIdx, int a_nSentLen)
        {
            // 만일 구두점이면
            if (m_strSentenceSeps.IndexOf(a_strText[a_iIdx]) != -1 ||
                // 혹은 다음에 빈칸이 오는 콜론
                (a_strText[a_iIdx] == ':' && a_iIdx < a_nSentLen - 1 && a_strText[a_iIdx + 1] == ' '))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 입력된 문장이 문장을 결정짓는 구두점으로 쓰이는지 여부
        /// </summary>
        /// <param name="a_strText"></param>
        /// <param name="a_iIdx"></param>
        /// <param name="a_nSentLen"></param>
        /// <returns></returns>
        public static bool IsSentenceSeperators2(string a_strText, int a_iIdx, int a_nSentLen)
        {
            // 만일 구두점이면
            if (m_strSentenceSeps2.IndexOf(a_strText[a_iIdx]) != -1 ||
                // 혹은 다음에 빈칸이 오는 콜론
                (a_strText[a_iIdx] == ':' && a_iIdx < a_nSentLen - 1 && a_strText[a_iIdx + 1] == ' '))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Token 앞뒤로 whitespace가 필요한지 여부 반환
        /// </summary>
        /// <param name="a_eTrnMode"></param>
        /// <returns></returns>
        public static bool IsWhitespaceNeeded(eTrnMode a_eTrnMode)
        {
            if (a_eTrnMode == eTrnMode.TrnModeCK || a_eTrnMode == eTrnMode.TrnModeJK)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 입력된 문자열이 오피스 정보로 보이는지 여부 판단
        /// </summary>
        /// <param name="a_cChr"></param>
        /// <returns>OFFICE 정보이면 true</returns>
        public static bool IsOfficeInfoChr(char a_cChr)
        {
            // 0x07 and 0x0B are control characters that Word places inside document text, so they
            // are treated as layout rather than content.
            if (((int)a_cChr == 0x07) ||
                ((int)a_cChr == 0x0B))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 입력된 문자열이 tempTranToken을 구분하기 위한 단어의 끝을 알리는 문자(들)이라고 확정되는지 여부 판단
        /// </summary>
        /// <param name="a_cChr"></param>
        /// <returns>tempTranToken을 구분하기 위한 단어의 끝을 알리는 문자(들) 일 경우 true</returns>
        public static bool IsTrnTokenSep2(char a_cChr)
        {
            if ((a_cChr == '\r') ||
                (a_cChr == '\t') || (a_cChr == '\n') ||
                (a_cChr == ':') || (a_cChr == ';'))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 입력된 문자가 원문 언어 모드의 문자인지 판단
        /// </summary>
        /// <param name="a_eTrnMode"></param>
        /// <param name="a_cChr"></param>
        /// <returns></returns>
        public static bool IsSrcLangChr(eTrnMode a_eTrnMode, char a_cChr)
        {
            // Korean modes match Hangul syllables, Chinese and Japanese modes match any full-width
            // non-Hangul character, and English source matches half-width letters and digits.
            if ( 
                (IsTrnSrcKor(a_eTrnMode) && IsHangul(a_cChr)   || // 한글 또는
                 (IsTrnSrcChn(a_eTrnMode) || IsTrnSrcJpn(a_eTrnMode)) && IsFullWidthChrExceptHangul(a_cChr)) || // 전각 문자(한자, 히라가나, 카타카나, 전각 영문자, 전각 숫자, 전각 문자)
                IsTrnSrcEng(a_eTrnMode) && IsAlphaNum(a_cChr))              // 반각 숫자 영문자
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 입력된 문자가 반각 문장 부호인지 확인
        /// </summary>
        /// <param name="a_cChr"></param>
        /// <returns></returns>
        public static bool IsHalfWidthTrnTokenSep(char a_cChr)
        {
            foreach (char sep in m_aryTrnTokenSeps4HalfWidth) // . ? ! : ;
            {
                if (sep == a_cChr)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// m_aryTrnTokenSeps 배열을 합쳐 string으로 반환
        /// </summary>
        /// <returns></returns>
        public static string GetTrnTokenString()
        {
            // Starts from null and appends each separator. With a non-empty array the result is
            // never null.
            string strSeps = null;
            foreach (char sep in m_aryTrnTokenSeps) // . ? ! 。 ？ ！ ： ；
            {
                strSeps += sep.ToString();
            }
            return strSeps;
        }

        /// <summary>
        /// DLL 통해 번역 요청을 보내기 전에, 번역 문장 '앞'쪽 공백 처리가 필요한지 여부 판단
        /// </summary>
        /// <param name="a_eTrnMode"></param>
        /// <returns></returns>
        public static bool NeedToDelSpaceBeforeSentence(eTrnMode a_eTrnMode)
        {
            if (eTrnMode.TrnModeKJ == a_eTrnMode ||
                eTrnMode.TrnModeKC == a_eTrnMode)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// DLL 통해 번역 요청을 보내기 전에, 번역 문장 '뒤'쪽 공백 추가가 필요한지 여부 판단
        /// </summary>
        /// <param name="a_eTrnMode"></param>
        /// <returns></returns>
        public static bool NeedToInsSpaceToTail(eTrnMode a_eTrnMode)
        {
            if (eTrnMode.TrnModeJK == a_eTrnMode)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// DLL 통해 번역 요청을 보내기 전에, 번역 문장 '뒤'쪽 공백 처리가 필요한지 여부 판단
        /// </summary>
        /// <param name="a_eTrnMode"></param>
        /// <returns></returns>
        public static bool NeedToKeepTailSpace(eTrnMode a_eTrnMode)
        {
            if (eTrnMode.TrnModeKE == a_eTrnMode)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// DLL 통해 번역 요청을 보내기 전에, 번역 문장 '뒤'쪽 공백 처리가 필요한지 여부 판단
        /// </summary>
        /// <param name="a_eTrnMode"></param>
        /// <returns></returns>
        public static bool NeedToDelTailSpace(eTrnMode a_eTrnMode)
        {
            if (eTrnMode.TrnModeEK == a_eTrnMode)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 문자가 ㉠ ～ ㉾가 문자인지 여부 판단
        /// </summary>
        /// <param name="a_cChr"></param>
        /// <returns></returns>
        public static bool IsNumberingChr(char a_cChr)
        {
            // U+2460..U+24FE, enclosed alphanumerics such as circled numbers.
            if ((int)a_cChr >= 0x2460 && (int)a_cChr <= 0x24FE)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 문자가 기타 기호인지 여부 판단
        /// </summary>
        /// <param name="a_cChr"></param>
        /// <returns></returns>
        public static bool IsSymbol(char a_cChr)
        {
            // U+2400..U+27BE. This covers IsNumberingChr's range, so numbering characters are also
            // skipped as untranslatable.
            if ((int)a_cChr >= 0x2400 && (int)a_cChr <= 0x27BE)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 번역 하지 말아야 할 패턴인지 확인하고 필요하면 예외 처리
        /// </summary>
        /// <returns></returns>
        public static bool DontNeedToTrn(char a_cChr)
        {
            // 기타 기호 인지?
            if (IsSymbol(a_cChr))
            {
                return true;
            }

            return false;
        } // DontNeedToTrn

        /// <summary>
        /// URL 혹은 이메일만 판별
        /// </summary>
        /// <param name="a_eTrnMode"></param>
        /// <param name="a_aryStr"></param>
        /// <param name="a_iStart"></param>
        /// <param name="a_iNextTokenStart"></param>
        /// <returns></returns>
        public static bool IsURLorEmail(eTrnMode a_eTrnMode, ref char[] a_aryStr, ref int a_iStart, ref int a_iNextTokenStart)
        {
            // Only a '.' or ':' at index 1 or later can start a URL or address tail. The index
            // must also leave at least two characters after it.
            if (a_aryStr == null || 
                a_iStart < 1 || 
                (a_aryStr[a_iStart] != ':' && a_aryStr[a_iStart] != '.'))
            {
                return false;
            }

            Int32 nTotSize = a_aryStr.Length;
            if ((a_iStart + 2) >= nTotSize)
            {
                return false;
            }

            // URL 혹은 이메일
            for (a_iStart++; a_iStart < nTotSize; a_iStart++)
            {
                if (a_aryStr[a_iStart] == ' ' || IsHangul(a_aryStr[a_iStart]) || IsFullWidthChrExceptHangul(a_aryStr[a_iStart]))
                {
                    break;
                }
                a_iNextTokenStart++;
            }
            // Steps back one so a_iStart points at the last consumed character. A caller loop's
            // own increment then lands on the stop character.
            if (a_iStart >= 1)
                a_iStart--;

            return true;
        }


        /// <summary>
        /// 원문 파악 및 문장분리 과정에서 한글로된 문자열을 가져가는데
        /// 뒤로가면서 어디가 단어의 끝인지 판단하고, 그 단어가 UPPER CASE로 쓰였는지 확인
        /// </summary>
        /// <param name="a_aryOrgStr"></param>
        /// <param name="a_iStart"></param>
        /// <returns></returns>
        public static int GetKorStrLen(	ref char[] a_aryOrgStr, ref int a_iStart,				// 원문과 원문의 파싱 시작 지점
                                        string a_LangAbbr)						                    // 토큰 길이 리턴
        {
            Int32 nIdx = 0, totSize = a_aryOrgStr.Length;
            // Counts characters from a_iStart. A half-width punctuation mark is included and ends
            // the token, while a full-width character or '\r' ends it without being included.
            for (Int32 i = a_iStart; i < totSize; i++)
            {
                // 반각 문장 부호가 나타나면 break
                if (IsHalfWidthTrnTokenSep(a_aryOrgStr[i]))
                {
                    ++nIdx;

                    break;
                }
                else if (IsFullWidthChrExceptHangul(a_aryOrgStr[i]) || '\r' == a_aryOrgStr[i])
                {
                    break;
                }
                else
                {
                    ++nIdx;
                }
            }
            // Leaves a_iStart on the token's last character, assuming the caller increments
            // afterwards. When the first character already stops the scan, nIdx is 0 and a_iStart
            // moves back by one.
            a_iStart += (nIdx - 1);

            return nIdx;
        }

        /// <summary>
        /// 입력된 문자열에서 &nbsp; 기호라 <span> 개체를 제거한 결과를 반환
        /// </summary>
        /// <param name="a_strHtml"></param>
        /// <returns></returns>
        public static string GetTextWithoutSpanTagNnbsp(
            string a_strHtml)
        {
            string strRes, strPtn;

            /// 1. &nbsp; ==> 공백 변환 수행
            String strSrh = "&nbsp;";
            // The pattern has no special regex characters, so it matches "&nbsp;" literally.
            Regex reg = new Regex(strSrh);
            strRes  = reg.Replace(a_strHtml, " ");

            /// 2. <span> 개체 제거 수행
            strPtn = @"(<((span)|(SPAN))[^>]*?>)|((</span>)|(</SPAN>))";
            Regex reg1 = new Regex(strPtn);
            MatchEvaluator me = new MatchEvaluator(ReplaceCC);
            strRes = reg1.Replace(strRes, me);

            return strRes;
        }
        private static string ReplaceCC(Match m)
        {
            return "";
        }

        /// <summary>
        /// 클립보드의 데이터를 저장
        /// </summary>
        /// <returns></returns>
        public static bool SaveClipboard()
        {
            bool bRes = true;

            try
            {
                /// 1. 변수 초기화
                m_ClipboardImage = null;
                m_strClipboardText = "";
                m_ClipboardTextDataFormat = System.Windows.Forms.TextDataFormat.Text;

                /// 2. 클립보드에 저장된 텍스트 또는 이미지 판단
                /// 3. 텍스트 또는 이미지 저장(텍스트는 문자 인코딩 불일치 문제 때문에 각각 저장해야함)
                // RTF 포맷을 가진 데이터가 클립보드에 저장되어 있으면:
                if (Clipboard.ContainsText(System.Windows.Forms.TextDataFormat.Rtf))
                {
                    // Only this one format is recorded. Text and image are mutually exclusive here
                    // because image is checked only when no text format exists.
                    m_ClipboardTextDataFormat = System.Windows.Forms.TextDataFormat.Rtf;
                    m_strClipboardText = Clipboard.GetText(System.Windows.Forms.TextDataFormat.Rtf);
                }
                // 유니코드 포맷을 가진 데이터가 클립보드에 저장되어 있으면:
                else if (Clipboard.ContainsText(System.Windows.Forms.TextDataFormat.UnicodeText))
                {
                    m_ClipboardTextDataFormat = System.Windows.Forms.TextDataFormat.UnicodeText;
                    m_strClipboardText = Clipboard.GetText(System.Windows.Forms.TextDataFormat.UnicodeText);
                }
                // 텍스트 포맷을 가진 데이터가 클립보드에 저장되어 있으면:
                else if (Clipboard.ContainsText(System.Windows.Forms.TextDataFormat.Text))
                {
                    if(!string.IsNullOrEmpty(TextDataFormat.Text.ToString()))
                    {
                        m_ClipboardTextDataFormat = System.Windows.Forms.TextDataFormat.Text;
                        m_strClipboardText = Clipboard.GetText(System.Windows.Forms.TextDataFormat.Text);
                    }
                }
                // CSV 포맷을 가진 데이터가 클립보드에 저장되어 있으면:
                else if (Clipboard.ContainsText(System.Windows.Forms.TextDataFormat.CommaSeparatedValue))
                {
                    m_ClipboardTextDataFormat = System.Windows.Forms.TextDataFormat.CommaSeparatedValue;
                    m_strClipboardText = Clipboard.GetText(System.Windows.Forms.TextDataFormat.CommaSeparatedValue);
                }
                // HTML 포맷을 가진 데이터가 클립보드에 저장되어 있으면:
                else if (Clipboard.ContainsText(System.Windows.Forms.TextDataFormat.Html))
                {
                    m_ClipboardTextDataFormat = System.Windows.Forms.TextDataFormat.Html;
                    m_strClipboardText = Clipboard.GetText(System.Windows.Forms.TextDataFormat.Html);
                }
                // 클립보드에 저장된 이미지가 있으면
                else if (Clipboard.ContainsImage())
                {
                    m_ClipboardImage = Clipboard.GetImage();
                }
            }
            catch (System.Exception e)
            {
                bRes = false;
            }

            /// 4. 리턴값 지정
            return bRes;
        }

        /// <summary>
        /// 클립보드의 데이터를 복원
        /// </summary>
        /// <returns></returns>
        public static bool RestoreClipboard()
        {
            /// 0. 변수 설정
            bool bRes = false;

            try
            {
                /// 1. 복원하기 전에 먼저 클립보드 비우기
                Clipboard.Clear();

                /// 2. 데이터를 저장한 포맷에 따라 복원 처리
                switch (m_ClipboardTextDataFormat)
                {
                    case System.Windows.Forms.TextDataFormat.Rtf:
                        Clipboard.SetText(
                            m_strClipboardText,
                            System.Windows.Forms.TextDataFormat.Rtf);
                        break;
                    case System.Windows.Forms.TextDataFormat.UnicodeText:
                        Clipboard.SetText(
                            m_strClipboardText,
                            System.Windows.Forms.TextDataFormat.UnicodeText);
                        break;
                    // The plain-text branch skips empty text, since SetText rejects an empty
                    // string.
                    case System.Windows.Forms.TextDataFormat.Text:
                        if (!string.IsNullOrEmpty(m_strClipboardText))
                        {
                            Clipboard.SetText(
                            m_strClipboardText,
                            System.Windows.Forms.TextDataFormat.Text);
                        }
                        break;
                    case System.Windows.Forms.TextDataFormat.CommaSeparatedValue:
                        Clipboard.SetText(
                            m_strClipboardText,
                            System.Windows.Forms.TextDataFormat.CommaSeparatedValue);
                        break;
                    case System.Windows.Forms.TextDataFormat.Html:
                        Clipboard.SetText(
                            m_strClipboardText,
                            System.Windows.Forms.TextDataFormat.Html);
                        break;
                    default:
                        break;
                }

                /// 3. 이미지도 있으면 같이 복원
                if (m_ClipboardImage != null)
                {
                    Clipboard.SetImage(m_ClipboardImage);
                }

                /// 4. 내부 변수 정리
                m_strClipboardText = "";
                m_ClipboardImage = null;

                /// 5. 리턴값 설정
                bRes = true;
            }
            catch (ExternalException)
            {
            }
            catch (System.Threading.ThreadStateException)
            {
            }
            catch (System.Exception)
            {
            }

            /// 6. 리턴
            return bRes;
        }

        /// <summary>
        /// 번역하고자 하는 문장 정제함
        /// </summary>
        /// <param name="a_eTrnMode"></param>
        /// <param name="arySentInfo"></param>
        /// <returns></returns>
        public static bool SentenceFilteringBeforeTran(eTrnMode a_eTrnMode, ref trnSENTENCE_INFO a_udtSentenceInfo, bool a_bPreTranMode)
        {
            // Delegates per-sentence filtering and translation to TranOneSentence. The struct is
            // passed by ref so its updates reach the caller.
            return TranOneSentence(a_eTrnMode, ref a_udtSentenceInfo, a_bPreTranMode);
        }

        /// <summary>
        /// 마침표 이외의 기호가 문장 뒤에 있으면 삭제하고 마침표 삽입
        /// 번역 완료된 문장의 마지막 기호 제거 및 마침표 삽입
        /// </summary>
        /// <returns></returns>
        public static string SetTranSentence(ref trnSENTENCE_INFO a_udtSentenceInfo)
        {
            string strTrnSentence = "";
            // 임시 치환된 문자열을 원문 안에 있는 단어로 변환
            if (a_udtSentenceInfo.bNeedToReplaceDummy == true)
            {
                // Relies on aryDummy and aryTrgWordInSrc being the same length and index-aligned.
                // Each placeholder is replaced by the source word at the same index.
                for (Int32 i = 0; i < a_udtSentenceInfo.aryDummy.Length; i++)
                {
                    a_udtSentenceInfo.strTranText = a_udtSentenceInfo.strTranText.Replace(a_udtSentenceInfo.aryDummy[i], a_udtSentenceInfo.aryTrgWordInSrc[i]);
                }
                strTrnSentence = a_udtSentenceInfo.strTranText;
            }
            // 글로서리 치환등 원문과 동일한 조각이어야 하면...
            else if (a_udtSentenceInfo.bSetTranWithOrigSentence == true) // !(채번, 구두점, 숫자 등) 
            {
                strTrnSentence = a_udtSentenceInfo.strTranText;
            }
            // 번역 요청후 문장이 비면...
            else if (string.IsNullOrEmpty(a_udtSentenceInfo.strTranText))
            {
                strTrnSentence = a_udtSentenceInfo.strOrigText;
            }
            // 번역 완료된 토큰 반환
            else
            {
                strTrnSentence = a_udtSentenceInfo.strTranText;
            }

            // 결과 반환
            return strTrnSentence;
        }

        /// <summary>
        /// a_strOrig(원문)을 번역하여 a_strTran(번역 결과) 반환
        /// </summary>
        /// <param name="a_strOrig"></param>
        /// <param name="a_strTran"></param>
        public static bool Translate(
            ref string a_strOrig,
            ref string a_strTran)
        {
            try
            {
                // The engine signals failure with a result of zero or less. Exceptions from the
                // call are also reported as false.
                if (ezTransGateCli.ezTGTranslate(a_strOrig, ref a_strTran) <= 0)
                    return false;
                else
                    return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }
        #endregion 문장 분석 및 문장의 파싱 관련 함수

        #region ezInterface 사용시의 Step 1~2
        /// <summary>
        /// 입력문 토큰 구조체 작업 메모리 획득
        /// </summary>
        /// <param name="a_strSendData"></param>
        /// <returns></returns>
        public static bool GetWorkMemory(ref System.Text.StringBuilder a_strSendData)
        {
            try
            {
                /// 작업용으로 2000 자만 할당
                a_strSendData = new StringBuilder(2000);
                return true;
            }
            catch (System.Exception e)
            {
                return false;
            }
        }
        #endregion ezInterface 사용시의 Step 1~2 끝

        #region ezInterface 사용시의 Step 3~5
        /// <summary>
        /// 입력문 토큰 구조체 작업 메모리에 번역요청할 문장 정보 입력
        /// </summary>
        /// <param name="a_iSentence"></param>
        /// <param name="a_iIndex"></param>
        /// <param name="a_iStart"></param>
        /// <param name="a_strSendData"></param>
        /// <param name="bLoopMore"></param>
        /// <param name="a_TokenList"></param>
        /// <param name="strTranToken"></param>
        /// <returns></returns>
        public static bool SetTranSentence11(Int32 a_iSentence, Int32 a_iIndex, ref int a_iStart,
                                    ref StringBuilder a_strSendData,
                                    ref bool a_bLoopMore, ref ezTokenList a_TokenList, ref string a_strTranToken)
        {
            // 플러그인 동작 중지
            if (m_bStopTran) return true;

            bool bRes = true;
            #region 1. 원문구조체 배열에 넣을 내용이 하나도 없으면 함수 종료
            if (a_TokenList.Count < 1)
            {
                return false;
            }
            #endregion 1. 원문구조체 배열에 넣을 내용이 하나도 없으면 함수 종료

            #region 2. 번역요청할 문장 정보 입력
            // Each sentence is prefixed with "^n@" so the reply can be split back per sentence by
            // SetTranSentence22. The numbering must match on both sides.
            string strSrcLineNo = "^" + Convert.ToString(a_iSentence) + "@";
            a_strSendData.AppendFormat("{0}{1}", strSrcLineNo, a_TokenList.GetOrigText(a_iIndex));
            // Sentences accumulate until either the last token is reached or the buffer hits
            // ONE_TRAN_TEXTLEN (1000) characters. Only then is a request sent. Returning true
            // without sending means "keep feeding".
            if ((a_iIndex < a_TokenList.Count - 1) &&						// 한개의 문장을 추가 하고 다음 문장을 읽어야 하는 경우이면, 
            (a_strSendData.Length < (ONE_TRAN_TEXTLEN)))	// 현재 데이터 조각이 번역하기 시작할 정도가 되지 못하면...
            {							        // ...번역처리 하지 않고 return
                // "\n"며 "\r" 이 연속되어 나타날 때는 하나로 처리
                if (a_iIndex + 1 == a_TokenList.Count - 1)
                {
                    if (true == a_TokenList.bSetTranWithOrigSentence(a_iIndex + 1))
                        a_bLoopMore = false;
                    else
                        return true;
                }
                else
                {
                    return true;	// 번역요청 없이 반환
                }

            }
            a_bLoopMore = false;
            #endregion 2. 번역요청할 문장 정보 입력

            #region 3. 번역 요청 수행
            // 자료구조 사용시 2000자 이상 보내면 저장공간 부족 예외 발생 방지용 코드(2011-03-07)
            if (a_strSendData.Length >= 2000)
            {
                a_strSendData.Capacity = a_strSendData.Length + DEFAULT_SENTENCE_NUM;
            }

            // A closing marker for sentence n+1 is appended so the last sentence also has an end
            // marker in the reply.
            strSrcLineNo = "^" + Convert.ToString(a_iSentence + 1) + "@";
            a_strSendData.Append(strSrcLineNo);

            string strData = Convert.ToString(a_iStart) + ",";
            strData += Convert.ToString(a_iSentence + 1);
            // Prepends the "start,count" header. Example: a_iStart 3 and a_iSentence 5 give "3,6"
            // before "^3@...".
            a_strSendData.Insert(0, strData);
            string strOrigin = a_strSendData.ToString();
            bRes = Translate(ref strOrigin, ref a_strTranToken);
            // Empties the buffer after sending so the next batch starts fresh. The capacity is
            // kept.
            a_strSendData.Length = 0;
            #endregion 3. 번역 요청 수행

            // 플러그인 동작 중지
            if (m_bStopTran) return true;

            return bRes;
        }

        /// <summary>
        /// 입력문 토큰 구조체 작업 메모리에 번역요청할 문장 정보 입력
        /// </summary>
        /// <param name="a_iSentence"></param>
        /// <param name="a_iStart"></param>
        /// <param name="a_nTranSentCnt"></param>
        /// <param name="a_strSendData"></param>
        /// <param name="bLoopMore"></param>
        /// <param name="a_arySentInfo"></param>
        /// <param name="strTranToken"></param>
        /// <returns></returns>
        public static bool SetTranSentence1(Int32 a_iSentence, ref int a_iStart, int a_nTranSentCnt,
                                    ref System.Text.StringBuilder a_strSendData,
                                    ref bool a_bLoopMore, ref ezTransSet.trnSENTENCE_INFO a_arySentInfo, ref string a_strTranToken)
        {
            bool bRes = true;
            #region 1. 원문구조체 배열에 넣을 내용이 하나도 없으면 함수 종료
            if (a_nTranSentCnt < 1)
            {
                return false;
            }
            #endregion 1. 원문구조체 배열에 넣을 내용이 하나도 없으면 함수 종료

            #region 2. 번역요청할 문장 정보 입력
            string strSrcLineNo = "^" + Convert.ToString(a_iSentence) + "@";
            // 글로서리 치환등 원문과 동일한 조각이어야 하면...
            if (true == a_arySentInfo.bSetTranWithOrigSentence) // !(채번, 구두점, 숫자 등) 
            {
                // Pass-through sentences send a fixed placeholder instead of their text. This
                // keeps their marker slot in the request while the real text is restored from the
                // original in SetTranSentence2.
                a_strSendData.AppendFormat("{0}abcz", strSrcLineNo);
            }
            // 번역 대상이면...
            else
            {
                a_strSendData.AppendFormat("{0}{1}", strSrcLineNo, a_arySentInfo.strOrigText);
            }

            // Same batching rule as SetTranSentence11: the buffer is flushed on the last sentence
            // or once it reaches 1000 characters.
            if ((a_iSentence < a_nTranSentCnt - 1) &&						// 한개의 문장을 추가 하고 다음 문장을 읽어야 하는 경우이면, 
            (a_strSendData.Length < ONE_TRAN_TEXTLEN))	// 현재 데이터 조각이 번역하기 시작할 정도가 되지 못하면...
            {							        // ...번역처리 하지 않고 return
                return true;	// 번역요청 없이 반환
            }
            a_bLoopMore = false;
            #endregion 2. 번역요청할 문장 정보 입력

            #region 3. 번역 요청 수행
            // 자료구조 사용시 2000자 이상 보내면 저장공간 부족 예외 발생 방지용 코드(2011-03-07)
            if (a_strSendData.Length >= 2000)
            {
                a_strSendData.Capacity = a_strSendData.Length + DEFAULT_SENTENCE_NUM;
            }

            strSrcLineNo = "^" + Convert.ToString(a_iSentence + 1) + "@";
            a_strSendData.Append(strSrcLineNo);

            string strData = Convert.ToString(a_iStart) + ",";
            strData += Convert.ToString(a_iSentence + 1);
            a_strSendData.Insert(0, strData);
            string strOrigin = a_strSendData.ToString();
            bRes = Translate(ref strOrigin, ref a_strTranToken);
            a_strSendData.Length = 0;
            #endregion 3. 번역 요청 수행

            return bRes;
        }
        #endregion ezInterface 사용시의 Step 3~5 끝

        #region ezInterface 사용시의 Step 6~7
        /// <summary>
        /// 번역처리된 문장 배열에 문장 조각을 입력
        /// </summary>
        /// <param name="a_iSentence"></param>
        /// <param name="a_iStart"></param>
        /// <param name="a_iSentInfo"></param>
        /// <param name="a_strTranToken"></param>
        /// <param name="a_TokenList"></param>
        /// <returns></returns>
        public static bool SetTranSentence22(int a_iSentence, ref int a_iStart, ref int a_iSentInfo, ref string a_strTranToken, ref ezTokenList a_TokenList)
        {
            bool bRes = true;
            bool bNeedToUseOrgText = false;
            int iStart = 0, iEnd = 0;
            string strSrcLangNo = "^" + Convert.ToString(a_iStart) + "@";
            string strTrgLangNo = "^" + Convert.ToString(a_iStart + 1) + "@";
            // Walks the engine reply looking for "^n@" ... "^n+1@" marker pairs. The text between
            // two consecutive markers is the translation of sentence n. When a pair is found, the
            // index jumps past the closing marker, and that marker becomes the next opening one.
            // Note that a_iSentInfo advances once per loop pass whether or not a pair was matched.
            for (Int32 i = 0; i < a_strTranToken.Length; i++)
            {
                // 플러그인 동작 중지
                if (m_bStopTran) return true;

                int iSrcPos = a_strTranToken.IndexOf(strSrcLangNo);
                int iTrgPos = a_strTranToken.IndexOf(strTrgLangNo);
                // A marker at position 0 is indistinguishable from "not yet found" because zero
                // doubles as the sentinel. Replies therefore need some prefix (the "start,count"
                // header) before the first marker.
                if (iStart == 0 && iSrcPos != -1)
                    iStart = iSrcPos + strSrcLangNo.Length;

                if (iEnd == 0 && iTrgPos != -1)
                    iEnd = iTrgPos;

                if ((iStart) != 0 && (iEnd) != 0)
                {
                    #region 1. 번역에 의한 배열 반환이 성공한 경우
                    // Example: for the reply "0,2^0@Hello^1@World^2@" with a_iStart 0, iStart is 7
                    // (after "^0@") and iEnd is 12 (at "^1@"). Substring(7, 5) gives "Hello".
                    string strTranToken = a_strTranToken.Substring(iStart, iEnd - (iStart));
                    if (string.IsNullOrEmpty(strTranToken) == true)
                    {
                        bNeedToUseOrgText = true;
                    }
                    else
                    {
                        // 원문을 그대로 출력해야 하는 경우
                        if (true == a_TokenList.bSetTranWithOrigSentence(a_iSentInfo))
                        {
                            while (a_iSentInfo + 1 < a_TokenList.Count)
                            {
                                if (false == a_TokenList.bSetTranWithOrigSentence(++a_iSentInfo))
                                    break;
                            }
                        }
                        a_TokenList.SetTranText(a_iSentInfo, ref strTranToken);
                    }
                    a_iStart = a_iStart + 1;
                    strSrcLangNo = "^" + Convert.ToString(a_iStart) + "@";
                    strTrgLangNo = "^" + Convert.ToString(a_iStart + 1) + "@";
                    iStart = iEnd = 0;
                    // Subtracts 1 because the for loop's i++ moves i onto the first character
                    // after the closing marker. The marker length used here is of the new next
                    // marker, which can be one digit longer than the one just matched, for example
                    // going from "^9@" to "^10@".
                    i = iTrgPos + strTrgLangNo.Length - 1;
                    #endregion 1. 번역에 의한 배열 반환이 성공한 경우
                }
                else
                {
                    // 최종적으로 번역에 의한 배열 반환이 실패하면?
                    bNeedToUseOrgText = true;
                }
                // 최종적으로 번역에 의한 배열 반환이 실패하면?
                if (bNeedToUseOrgText == true && string.IsNullOrEmpty(a_TokenList.GetOrigText(a_iSentInfo)) == false)
                {
                    a_TokenList.SetTranTextWithOrigText(a_iSentInfo);
                }
                a_iSentInfo++;
                bNeedToUseOrgText = false;
            }
            // Resets the marker counter so the next batch starts numbering after the last sentence
            // of this one. The reply buffer is also cleared, so it cannot be parsed twice.
            a_iStart = a_iSentence + 1;
            a_strTranToken = "";

            return bRes;
        }

        /// <summary>
        /// 번역처리된 문장 배열에 문장 조각을 입력
        /// </summary>
        /// <param name="a_iSentence"></param>
        /// <param name="a_iStart"></param>
        /// <param name="a_iSentInfo"></param>
        /// <param name="strTranToken"></param>
        /// <param name="arySentInfo"></param>
        /// <returns></returns>
        public static bool SetTranSentence2(int a_iSentence, ref int a_iStart, ref int a_iSentInfo, ref string a_strTranToken, ref ezTransSet.trnSENTENCE_INFO[] a_arySentInfo)
        {
            bool bRes = true;
            bool bNeedToUseOrgText = false;
            int iStart = 0, iEnd = 0;
            string strSrcLangNo = "^" + Convert.ToString(a_iStart) + "@";
            string strTrgLangNo = "^" + Convert.ToString(a_iStart + 1) + "@";
            // Same marker-pair parsing as SetTranSentence22, but per-array entry. Pass-through and
            // empty results copy the original text, and bDispOrgNTrn joins the original and
            // translation with a single space.
            for (Int32 i = 0; i < a_strTranToken.Length; i++)
            {
                int iSrcPos = a_strTranToken.IndexOf(strSrcLangNo);
                int iTrgPos = a_strTranToken.IndexOf(strTrgLangNo);
                if (iStart == 0 && iSrcPos != -1)
                    iStart = iSrcPos + strSrcLangNo.Length;

                if (iEnd == 0 && iTrgPos != -1)
                    iEnd = iTrgPos;

                if ((iStart) != 0 && (iEnd) != 0)
                {
                    #region 1. 번역에 의한 배열 반환이 성공한 경우
                    string strTranToken = a_strTranToken.Substring(iStart, iEnd - (iStart));
                    if (string.IsNullOrEmpty(strTranToken) == true)
                    {
                        bNeedToUseOrgText = true;
                    }
                    // 원문을 그대로 출력해야 하는 경우
                    else if (true == a_arySentInfo[a_iSentInfo].bSetTranWithOrigSentence)
                    {
                        bNeedToUseOrgText = true;
                    }
                    else if (a_arySentInfo[a_iSentInfo].bDispOrgNTrn == true)
                    {
                        // Example: the original "안녕" with the translation "Hello" becomes "안녕
                        // Hello".
                        a_arySentInfo[a_iSentInfo].strTranText = a_arySentInfo[a_iSentInfo].strOrigText + " " + strTranToken;
                    }
                    else
                    {
                        a_arySentInfo[a_iSentInfo].strTranText = strTranToken;
                    }
                    a_iStart = a_iStart + 1;
                    strSrcLangNo = "^" + Convert.ToString(a_iStart) + "@";
                    strTrgLangNo = "^" + Convert.ToString(a_iStart + 1) + "@";
                    iStart = iEnd = 0;
                    i = iTrgPos + strTrgLangNo.Length - 1;
                    #endregion 1. 번역에 의한 배열 반환이 성공한 경우
                }
                else
                {
                    // 최종적으로 번역에 의한 배열 반환이 실패하면?
                    bNeedToUseOrgText = true;
                }
                // 최종적으로 번역에 의한 배열 반환이 실패하면?
                if (bNeedToUseOrgText == true && string.IsNullOrEmpty(a_arySentInfo[a_iSentInfo].strOrigText) == false)
                {
                    a_arySentInfo[a_iSentInfo].strTranText = a_arySentInfo[a_iSentInfo].strOrigText;
                }
                a_iSentInfo++;
                bNeedToUseOrgText = false;
            }
            a_iStart = a_iSentence + 1;
            a_strTranToken = "";

            return bRes;
        }
        #endregion ezInterface 사용시의 Step 6~7 끝

    }//ezTrnCommon
}
