/*
 * Talks to a remote translation gateway over HTTP and keeps one session's state in fields: the
 * access token, the source and target language codes, the translation type, the request type and
 * the last result code. A caller logs in with ezLogin, or injects a token with ezSetToken, then
 * sets a language pair with ezSetLangmode and calls the short ezTranslate. The long ezTranslate
 * overload needs only an explicit token. ezLogout and ezValidAuthCode end or check the session.
 * Every network call builds a base URL plus a path constant and a parameter string, then goes
 * through getResponse, which sends the request and parses the reply into a Hashtable.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Net;
using System.Web;

/// <summary>
/// Chooses which URL family and parameter layout ezTranslate builds; the field m_eTranMethod holds
/// the active value.
/// </summary>
public enum TRANGATE_TRANMETHOD
{
    eTranMethod1 = 0,
    eTranMethod2,
}
/// <summary>
/// Chooses between the dialog and tech-manual endpoints in ezTranslate; ezSetTranType accepts only
/// the integer range 0 to 1 covered by these two members.
/// </summary>
public enum TRANS_TYPE_WEB
{
    eTransType_Conversation = 0,    ///< 일상회화자동번역
    eTransType_TechManual,          ///< 기술매뉴얼자동번역
}
/// <summary>
/// Numeric language-pair codes taken by ezSetLangmode(int); ezLangNormalize turns each nonzero
/// member into a two-letter source and target code pair.
/// </summary>
public enum eTrnModeWeb         // 자동번역 모드
{
    TrnModeNone = 0,
    TrnModeJK = 1,				// 	일본어->한국어
    TrnModeKJ = 2,				// 	한국어->일본어
    TrnModeEK = 3,				// 	영어->한국어
    TrnModeKE = 4,				// 	한국어->영어
    TrnModeCK = 5,				// 	중국어->한국어
    TrnModeKC = 6,				// 	한국어->중국어
}

namespace ezTransGateCliWeb
{
    public partial class ezTransGateCliLib
    {
        /// <summary>
        /// Every request URL starts with this prefix, followed by exactly one of the path constants
        /// below.
        /// </summary>
        public const string TRAN_GATE_URL = "http://officeapi.translate-gate.example:22000/apis";
        public const string TRAN_GATE_URL_TRANSLATE_DIALOG_METHOD1 = "/offaddin/trans/d/";
        public const string TRAN_GATE_URL_TRANSLATE_TECH_METHOD1 = "/offaddin/trans/t/";
        public const string TRAN_GATE_URL_TRANSLATE_DIALOG_METHOD2 = "/offaddin/mt/d/";
        public const string TRAN_GATE_URL_TRANSLATE_TECH_METHOD2 = "/offaddin/mt/t/";
        public const string TRAN_GATE_URL_LOGIN = "/offaddin/login/";
        public const string TRAN_GATE_URL_LOGOUT = "/offaddin/logout/";
        public const string TRAN_GATE_URL_CHECK = "/offaddin/check/";
        /// <summary>
        /// Sent as the stype parameter in the method2 request: "os" when ezSetReqType was given a
        /// nonzero value, "om" otherwise.
        /// </summary>
        public const string TRAN_GATE_SENTENCE_TYPE_OLD_MULTI = "om";
        public const string TRAN_GATE_SENTENCE_TYPE_OLD_SINGLE = "os";

        /// <summary>
        /// Request and response objects live in fields, so each getResponse call overwrites those
        /// of the previous call.
        /// </summary>
        HttpWebRequest wReq;
        HttpWebResponse wRes;
        /// <summary>
        /// getResponse resets this to 0 on a WebException; both ezLogout overloads treat only the
        /// value 1 as a successful logout, whatever getResponse returned.
        /// </summary>
        int m_nResult;
        /// <summary>
        /// An empty or whitespace token means "not connected" to ezIsConn, which gates ezLogout,
        /// ezValidAuthCode and the short ezTranslate.
        /// </summary>
        string m_strToken;
        string m_strSrcLang;      // ja or ko or en or zh
        string m_strTrnLang;      // ja or ko or en or zh
        string m_strNotice;             // notice url
        TRANS_TYPE_WEB m_eTranType;     // Current type of that translate-module.
        bool m_bReqNormalSentence;      // 정상 요청(구문분석 없는 요청)
        /// <summary>
        /// Defaults to method2, whose requests carry the language pair in the URL path rather than
        /// as parameters.
        /// </summary>
        TRANGATE_TRANMETHOD m_eTranMethod = TRANGATE_TRANMETHOD.eTranMethod2;
        /// <summary>
        /// m_strNotice is left null until ezLogin runs, and m_bReqNormalSentence starts false, so
        /// method2 requests send "om" until ezSetReqType is called with a nonzero value.
        /// </summary>
        public ezTransGateCliLib()
        {
            m_nResult = 0;
            m_strToken = string.Empty;
            m_strSrcLang = string.Empty;
            m_strTrnLang = string.Empty;
            m_eTranType = TRANS_TYPE_WEB.eTransType_Conversation;   // 기본값 일상회화자동번역
        }
        #region DLL Library API
        /// <summary>
        /// Stores the token without contacting the server and always returns true, leaving the
        /// message untouched; any non-blank value makes ezIsConn report a connection.
        /// </summary>
        public bool ezSetToken(string _strToken, ref string _strMessage)
        {
            m_strToken = _strToken;

            return true;
        }
        public string ezGetToken()
        {
            return m_strToken;
        }
        /// <summary>
        /// Any nonzero value selects the single-sentence request type and zero selects the
        /// multi-sentence one; only the method2 branch of ezTranslate reads this flag.
        /// </summary>
        public void ezSetReqType(int a_nReqNormalSentence)
        {
            if (a_nReqNormalSentence == 0)
            {
                //구문분석 요청
                m_bReqNormalSentence = false;
            }
            else
            {
                //PC 번역 요청
                m_bReqNormalSentence = true;
            }
        }
        public string ezGetNotice()
        {
            return m_strNotice;
        }

        public int ezGetTranType()
        {
            return (int)m_eTranType;
        }
        /// <summary>
        /// Accepts only 0 or 1. For example, 2 leaves the current type unchanged, writes the range
        /// error message and returns false.
        /// </summary>
        public bool ezSetTranType(int _nTranType, ref string _strMessage)
        {
            bool bRet = false;
            if ((_nTranType>=(int)TRANS_TYPE_WEB.eTransType_Conversation)&&(_nTranType<=(int)TRANS_TYPE_WEB.eTransType_TechManual))
            {
                m_eTranType = (TRANS_TYPE_WEB)_nTranType;
                bRet = true;
            }
            else
            {
                _strMessage = "수용 가능한 범위가 아닙니다.";
            }

            return bRet;
        }
        public int ezErrorCode()
        {
            return m_nResult;
        }

        /// <summary>
        /// Convenience overload that passes an empty MAC and cookie, so the full overload looks up
        /// a local MAC address itself.
        /// </summary>
        public bool ezLogin(string _strID, string _strPasswd, ref string _strLangpairPermissions, ref string _strMessage)
        {
            string strMac;
            string strCookie;
            strMac = strCookie = string.Empty;
            return this.ezLogin(_strID, _strPasswd, strMac, strCookie, ref _strLangpairPermissions, ref _strMessage);
        }
        public bool ezLogin(string _strID, string _strPasswd, string _strMac, string _strCookie, ref string _strLangpairPermissions, ref string _strMessage)
        {
            string strUrl = "";
            string strSendData = "";
            string strRetData = "";
            bool bIsPost = true;

            Hashtable hashRet = new Hashtable();
            // When no MAC is supplied, ezGetMAC first writes the decimal form into _strMac, and
            // then the hexadecimal form replaces it. If no interface has an address, both stay
            // empty and an empty mac is sent.
            if (string.IsNullOrEmpty(_strMac))
            {
                string strMac16 = "";
                ezGetMAC(ref _strMac, ref strMac16);
                _strMac = strMac16;
            }
            // The credentials are URL-encoded and posted as form data in the body, not in the URL.
            strUrl = TRAN_GATE_URL;
            strUrl += TRAN_GATE_URL_LOGIN;
            strSendData = "id=";
            strSendData += HttpUtility.UrlEncode(_strID);
            strSendData += "&passwd=";
            strSendData += HttpUtility.UrlEncode(_strPasswd);
            strSendData += "&mac=";
            strSendData += HttpUtility.UrlEncode(_strMac);

            bIsPost = true;

            // Clearing the notice first means a failed login does not leave the notice from an
            // earlier session behind.
            m_strNotice = string.Empty;
            bool bRes = this.getResponse(strUrl, _strCookie, strSendData, bIsPost, ref hashRet, ref strRetData);

            // The token is cleared when the reply has no access_token, so after a failed login
            // ezIsConn returns false.
            if (hashRet.ContainsKey("access_token"))
            {
                m_strToken = (string)hashRet["access_token"];
            }
            else
            {
                m_strToken = string.Empty;
            }
            // Hashtable returns null for a missing key, so the notice and the permission string
            // become null when the reply omits them, rather than failing the call.
            m_strNotice = (string)hashRet["notice_url"];
            _strLangpairPermissions = (string)hashRet["langpair_permissions"];

            // Any text getResponse puts in strRetData is copied to the caller's message, even on
            // success. On failure the message is always overwritten, possibly with an empty
            // string.
            if (!bRes || !string.IsNullOrEmpty(strRetData))
            {
                _strMessage = strRetData;
            }
            return bRes;
        }
        /// <summary>
        /// Logs out the stored token with a GET that carries it as a query parameter. The token is
        /// not URL-encoded here, unlike the login fields.
        /// </summary>
        public bool ezLogout(ref string _strMessage)
        {
            if (this.ezIsConn() == false)
            {
                _strMessage = "연결이 안 되었습니다.";
                return false;
            }
            string strUrl;
            string strCookie;
            string strSendData;
            bool bIsPost = false;
            string strRetData = "";
            Hashtable hashRet = new Hashtable();
            strUrl = TRAN_GATE_URL;
            strUrl += TRAN_GATE_URL_LOGOUT;
            strCookie = "";
            strSendData = "access_token=";
            strSendData += m_strToken;
            bIsPost = false;
            bool bRet = this.getResponse(strUrl, strCookie, strSendData, bIsPost, ref hashRet, ref strRetData);
            if (!bRet || !string.IsNullOrEmpty(strRetData))
            {
                _strMessage = strRetData;
            }
            // Success is decided by m_nResult rather than by getResponse's return value; the
            // stored token is cleared only when the result code is 1.
            if (this.m_nResult == 1)
            {
                bRet = true;
                m_strToken = string.Empty;
            }
            else
            {
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// Logs out an arbitrary token given by the caller. A null token throws on Trim before any
        /// request is sent. A result code of 1 clears this instance's stored token, even when the
        /// token logged out came from the argument.
        /// </summary>
        public bool ezLogout(string _strToken, ref string _strMessage)
        {
            if (_strToken.Trim().CompareTo("") == 0)
            {
                _strMessage = "토큰값이 없습니다.";
                return false;
            }
            string strUrl;
            string strCookie;
            string strSendData;
            bool bIsPost = false;
            string strRetData = "";
            Hashtable hashRet = new Hashtable();
            strUrl = TRAN_GATE_URL;
            strUrl += TRAN_GATE_URL_LOGOUT;
            strCookie = "";
            strSendData = "access_token=";
            strSendData += _strToken;
            bIsPost = false;
            bool bRet = this.getResponse(strUrl, strCookie, strSendData, bIsPost, ref hashRet, ref strRetData);
            if (!bRet || !string.IsNullOrEmpty(strRetData))
            {
                _strMessage = strRetData;
            }
            if (this.m_nResult == 1)
            {
                bRet = true;
                m_strToken = string.Empty;
            }
            else
            {
                bRet = false;
            }
            return bRet;
        }
        /// <summary>
        /// Checks the stored token with the server. Unlike logout, it returns getResponse's result
        /// directly and never changes the stored token.
        /// </summary>
        public bool ezValidAuthCode(ref string _strMessage)
        {
            if (this.ezIsConn() == false)
            {
                _strMessage = "연결이 안 되었습니다.";
                return false;
            }
            string strUrl;
            string strCookie;
            string strSendData;
            bool bIsPost = false;
            string strRetData = "";
            Hashtable hashRet = new Hashtable();
            strUrl = TRAN_GATE_URL;
            strUrl += TRAN_GATE_URL_CHECK;
            strCookie = "";
            strSendData = "access_token=";
            strSendData += m_strToken;
            bIsPost = false;
            bool bRet = this.getResponse(strUrl, strCookie, strSendData, bIsPost, ref hashRet, ref strRetData);
            if (!bRet || !string.IsNullOrEmpty(strRetData))
            {
                _strMessage = strRetData;
            }
            return bRet;
        }
        /// <summary>
        /// Sends one sentence for translation with an explicit token. The language arguments may be
        /// three-letter codes such as "KOR", which are normalized into m_strSrcLang and
        /// m_strTrnLang. This changes the instance's stored language pair as a side effect, even if
        /// the request later fails.
        /// </summary>
        public bool ezTranslate(string _strToken, string _strSent, string _strSrcLang, string _strTrnLang, ref string _strRetSent, ref string _strMessage)
        {
            if (_strSrcLang.Trim().CompareTo("") == 0 || _strTrnLang.Trim().CompareTo("") == 0)
            {
                _strMessage = "언어권 선택이 안 되어져 있습니다.";
                return false;
            }

            if (_strToken.Trim().CompareTo("") == 0)
            {
                _strMessage = "세션정보가 없습니다.";
                return false;
            }
            if (this.ezLangNormalize(_strSrcLang, ref this.m_strSrcLang, ref _strMessage) == false)
            {
                return false;
            }
            if (this.ezLangNormalize(_strTrnLang, ref this.m_strTrnLang, ref _strMessage) == false)
            {
                return false;
            }

            string strUrl;
            string strCookie;
            string strSendData;
            bool bIsPost = false;
            string strRetData = "";
            Hashtable hashRet = new Hashtable();

            strUrl = TRAN_GATE_URL;
            // Only the sentence is URL-encoded; the token and language codes are appended as they
            // are.
            _strSent = HttpUtility.UrlEncode(_strSent);
            // Either branch ends with an endpoint path in strUrl and a parameter string in
            // strCookie. Any translation type other than tech manual falls back to the dialog
            // endpoint.
            if (m_eTranMethod == TRANGATE_TRANMETHOD.eTranMethod1)
            {
                if (m_eTranType == TRANS_TYPE_WEB.eTransType_Conversation)
                {
                    strUrl += TRAN_GATE_URL_TRANSLATE_DIALOG_METHOD1;
                }
                else if (m_eTranType == TRANS_TYPE_WEB.eTransType_TechManual)
                {
                    strUrl += TRAN_GATE_URL_TRANSLATE_TECH_METHOD1;
                }
                else
                {
                    strUrl += TRAN_GATE_URL_TRANSLATE_DIALOG_METHOD1;
                }
                strCookie = "access_token=";
                strCookie += _strToken;
                strCookie += "&slang=";
                strCookie += m_strSrcLang;
                strCookie += "&tlang=";
                strCookie += m_strTrnLang;
                strCookie += "&src=";
                strCookie += _strSent;
            }
            else
            {
                if (m_eTranType == TRANS_TYPE_WEB.eTransType_Conversation)
                {
                    strUrl += TRAN_GATE_URL_TRANSLATE_DIALOG_METHOD2;
                }
                else if (m_eTranType == TRANS_TYPE_WEB.eTransType_TechManual)
                {
                    strUrl += TRAN_GATE_URL_TRANSLATE_TECH_METHOD2;
                }
                else
                {
                    strUrl += TRAN_GATE_URL_TRANSLATE_DIALOG_METHOD2;
                }
                // The single or multi sentence type applies only in this branch; the method1
                // parameters do not carry it.
                string strType = string.Empty;
                if (this.m_bReqNormalSentence)
                {
                    strType = ezTransGateCliLib.TRAN_GATE_SENTENCE_TYPE_OLD_SINGLE;
                }
                else
                {
                    strType = ezTransGateCliLib.TRAN_GATE_SENTENCE_TYPE_OLD_MULTI;
                }
                // For example, with the conversation type and the pair ja and ko, the URL ends in
                // "/offaddin/mt/d/ja/ko/trans?". The parameters then follow as
                // "access_token=...&stype=om&src=..." once getResponse appends them.
                strUrl += m_strSrcLang;
                strUrl += "/";
                strUrl += m_strTrnLang;
                strUrl += "/";
                strUrl += "trans?";
                strCookie = "access_token=";
                strCookie += _strToken;
                strCookie += "&stype=";
                strCookie += strType;
                strCookie += "&src=";
                strCookie += _strSent;
            }

            strSendData = "";
            bIsPost = false;
            // The parameter string is passed in the data position and the empty string in the
            // cookie position. Because bIsPost is false, getResponse appends the parameters to the
            // URL as its query.
            bool bRet = this.getResponse(strUrl, strSendData, strCookie, bIsPost, ref hashRet, ref strRetData);
            // The translated text is taken only when the call succeeded and the reply has a result
            // key; otherwise _strRetSent keeps the caller's value.
            if (bRet && hashRet.ContainsKey("result"))
            {
                _strRetSent = (string)hashRet["result"];
            }
            if (!bRet || !string.IsNullOrEmpty(strRetData))
            {
                _strMessage = strRetData;
            }
            return bRet;
        }

        /// <summary>
        /// Requires a stored token and a language pair from ezSetLangmode or an earlier long-form
        /// call. It re-sends the already normalized two-letter codes, which ezLangNormalize passes
        /// through unchanged.
        /// </summary>
        public bool ezTranslate(string _strSent, ref string _strRetSent, ref string _strMessage)
        {
            bool bRet = false;
            if (this.ezIsConn() && this.ezIsLangmode())
            {
                bRet = ezTranslate(m_strToken, _strSent, m_strSrcLang, m_strTrnLang, ref _strRetSent, ref _strMessage);
            }
            else
            {
                _strMessage = "연결이 안 되어 있거나 언어권모드가 설정이 안 되어져 있음.";
                return false;
            }
            return bRet;
        }
        #endregion
        #region Private Method
        /// <summary>
        /// For GET, data is appended directly to the URL, so callers must end the URL with "?" or a
        /// path where the parameters belong. For POST, data becomes the UTF-8 body. The response
        /// body is handed to parsingToken, whose result becomes the return value. Only WebException
        /// is caught; a malformed URL throws to the caller.
        /// </summary>
        bool getResponse(string url, string cookie, string data, bool post, ref Hashtable _hashRet, ref string _strMessage)
        {
            try
            {
                // 응답을 성공하였는가 실패하였는가... 실패면 errmessage로 값을 세팅해서 리턴함.
                bool bOK = false;

                if (!post)
                {
                    url += data;
                }
                Uri uri = new Uri(url);
                this.wReq = (HttpWebRequest)WebRequest.Create(uri);

                if (post)
                {
                    this.wReq.Method = "POST";
                }
                else
                {
                    this.wReq.Method = "GET";
                }

                // Turning off Expect100Continue makes the POST body go out with the headers,
                // without waiting for a 100 Continue reply first.
                this.wReq.ServicePoint.Expect100Continue = false;
                this.wReq.CookieContainer = new CookieContainer();
                // A fresh container is used on every request, so no cookies carry over from
                // earlier calls.
                this.wReq.CookieContainer.SetCookies(uri, cookie);
                if (post)
                {
                    byte[] bytes = System.Text.Encoding.UTF8.GetBytes(data);
                    Stream postBody = this.wReq.GetRequestStream();
                    postBody.Write(bytes, 0, bytes.Length);
                    postBody.Close();
                }

                // 다운로드 부분 시작
                // 리스폰 받음
                using (this.wRes = (HttpWebResponse)this.wReq.GetResponse())
                {
                    Stream responseStream = this.wRes.GetResponseStream();


                    // The reader decodes UTF-8 but may switch encoding if the body starts with a
                    // byte order mark.
                    StreamReader reader = new StreamReader(responseStream, System.Text.Encoding.GetEncoding("UTF-8"), true);

                    // Output str를 ReadToEnd 후 기대되는 문자열값
                    string outputstr = reader.ReadToEnd();

                    responseStream.Close();
                    reader.Close();
                    bOK = parsingToken(outputstr, ref _hashRet, ref _strMessage);
                }
                return bOK;
            }
            catch (WebException ex)
            {
                // On a network or HTTP error, the result code is reset to 0 and the exception text
                // becomes the message. An HTTP error response is closed so its connection is
                // released.
                m_nResult = 0;
                _strMessage = ex.Message;
                if (ex.Status == WebExceptionStatus.ProtocolError && ex.Response != null)
                {
                    HttpWebResponse errorResponse = (HttpWebResponse)ex.Response;
                    errorResponse.Close();
                }
                return false;
            }
        }

        /// <summary>
        /// Zero is rejected here with its own message. Other values are cast to eTrnModeWeb, so a
        /// number outside 1 to 6 reaches the default case of ezLangNormalize, which clears both
        /// stored language codes.
        /// </summary>
        public bool ezSetLangmode(int _nLang, ref string _strMessage)
        {
            if (_nLang == 0)
            {
                _strMessage = "언어권 선택이 안 되어져 있습니다.";
                return false;
            }
            if (this.ezLangNormalize((eTrnModeWeb)_nLang, ref this.m_strSrcLang, ref this.m_strTrnLang, ref _strMessage) == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The up-front check rejects only the case where both codes are blank. If just one is
        /// blank, ezLangNormalize fails on it, and a source code already normalized stays stored
        /// when the target fails.
        /// </summary>
        public bool ezSetLangmode(string _strSrcLang, string _strTrnLang, ref string _strMessage)
        {
            if (_strSrcLang.Trim().CompareTo("") == 0 && _strTrnLang.Trim().CompareTo("") == 0)
            {
                _strMessage = "언어권 선택이 안 되어져 있습니다.";
                return false;
            }
            if (this.ezLangNormalize(_strSrcLang, ref this.m_strSrcLang, ref _strMessage) == false)
            {
                return false;
            }
            if (this.ezLangNormalize(_strTrnLang, ref this.m_strTrnLang, ref _strMessage) == false)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns false only when both codes are blank, so a pair with only one code set still
        /// counts as a language mode.
        /// </summary>
        public bool ezIsLangmode()
        {
            if (this.m_strSrcLang.Trim().CompareTo("") == 0 && this.m_strTrnLang.Trim().CompareTo("") == 0)
            {
                return false;
            }
            return true;
        }

        public bool ezIsConn()
        {
            if (this.m_strToken.Trim().CompareTo("") == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Maps a language-pair enum to two-letter codes. For example, TrnModeEK gives "en" to
        /// "ko". Unknown values blank both outputs and return false, while TrnModeNone returns
        /// early and leaves the outputs untouched.
        /// </summary>
        public bool ezLangNormalize(eTrnModeWeb _eLang, ref string _strSrcLang, ref string _strTrnLang, ref string _strMessage)
        {
            bool bRet = false;
            if (_eLang == eTrnModeWeb.TrnModeNone)
            {
                _strMessage = "언어권 정보가 없습니다.";
                return bRet;
            }
            switch (_eLang)
            {
                case eTrnModeWeb.TrnModeJK:
                    _strSrcLang = "ja";
                    _strTrnLang = "ko";
                    bRet = true;
                    break;
                case eTrnModeWeb.TrnModeKJ:
                    _strSrcLang = "ko";
                    _strTrnLang = "ja";
                    bRet = true;
                    break;
                case eTrnModeWeb.TrnModeEK:
                    _strSrcLang = "en";
                    _strTrnLang = "ko";
                    bRet = true;
                    break;
                case eTrnModeWeb.TrnModeKE:
                    _strSrcLang = "ko";
                    _strTrnLang = "en";
                    bRet = true;
                    break;
                case eTrnModeWeb.TrnModeCK:
                    _strSrcLang = "zh";
                    _strTrnLang = "ko";
                    bRet = true;
                    break;
                case eTrnModeWeb.TrnModeKC:
                    _strSrcLang = "ko";
                    _strTrnLang = "zh";
                    bRet = true;
                    break;

                default:
                    _strSrcLang = "";
                    _strTrnLang = "";
                    _strMessage = "해당하는 언어권 정보가 없습니다.";
                    break;
            }

            return bRet;
        }
        /// <summary>
        /// Maps the upper-case three-letter codes KOR, JPN, ENG and CHN to two-letter codes. The
        /// match is case-sensitive, and any other non-blank input, such as "kor" or "ko", is
        /// returned unchanged and untrimmed with true.
        /// </summary>
        public bool ezLangNormalize(string _strLang, ref string _strLangNor, ref string _strMessage)
        {
            if (_strLang.Trim().CompareTo("") == 0)
            {
                _strMessage = "언어권 정보가 없습니다.";
                return false;
            }
            if (_strLang.Trim().CompareTo("KOR") == 0)
            {
                _strLangNor = "ko";
            }
            else if (_strLang.Trim().CompareTo("JPN") == 0)
            {
                _strLangNor = "ja";
            }
            else if (_strLang.Trim().CompareTo("ENG") == 0)
            {
                _strLangNor = "en";
            }
            else if (_strLang.Trim().CompareTo("CHN") == 0)
            {
                _strLangNor = "zh";
            }
            else
            {
                _strLangNor = _strLang;
            }
            return true;
        }
        /// <summary>
        /// Uses the first network interface that reports a non-empty physical address, falling back
        /// to PhysicalAddress.None, which has no bytes, when none does.
        /// </summary>
        public bool ezGetMAC(ref string outMac10, ref string outMac16)
        {
            int n = 0;
            System.Net.NetworkInformation.NetworkInterface[] NICs = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
            while (n < NICs.Length && NICs[n].GetPhysicalAddress().GetAddressBytes().Length == 0) n++;
            System.Net.NetworkInformation.PhysicalAddress pAddr = n < NICs.Length ? NICs[n].GetPhysicalAddress() : System.Net.NetworkInformation.PhysicalAddress.None;
            // Raw
            byte[] bMac = pAddr.GetAddressBytes();

            string strMac16 = string.Empty;
            string strMac10 = string.Empty;
            // Builds two dash-separated forms of the same bytes. For example, the bytes 0x0A and
            // 0xFF give "0A-FF" in hexadecimal and "10-255" in decimal.
            for (int i = 0; i < bMac.Length; i++)
            {
                strMac16 += bMac[i].ToString("X2");
                strMac10 += bMac[i];
                if (i != bMac.Length - 1)
                {
                    strMac10 += "-";
                    strMac16 += "-";
                }
            }
            // The outputs are assigned only when non-empty, so with no usable interface the
            // caller's strings are left as they were and false is returned.
            bool bMac10 = false;
            bool bMac16 = false;
            if (string.IsNullOrEmpty(strMac10) == false)
            {
                bMac10 = true;
                outMac10 = strMac10;
            }
            if (string.IsNullOrEmpty(strMac16) == false)
            {
                bMac16 = true;
                outMac16 = strMac16;
            }
            if (bMac10 || bMac16)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
    }
}
