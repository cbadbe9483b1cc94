/*
 * Gates a feature behind a licence check. ezTrnasAuth reads four key parts from the current user's
 * registry and finds a MAC address. It posts both, Base64-encoded, to a web endpoint and caches
 * the outcome in two static flags, so the check runs once per process. ExecuteAuth launches a
 * separate program from Program Files when it is present. The other helpers build a date string
 * and strip span tags and non-breaking-space entities from HTML.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ezTrans
{
    class ezTransAuthUtil
    {
        /// <summary>
        /// Marks that the check has started. Once set, later calls skip straight to the cached
        /// g_isAuth.
        /// </summary>
        private static bool g_isAuthStart;
        private static bool g_isAuth;

        public static bool ezTrnasAuth()
        {
            if (g_isAuthStart == false)
            {
                // Set before any result is known. If key loading fails, the message box shows only
                // on the first call, and later calls return false silently.
                g_isAuthStart = true;
                
                // 레지스트리에서 인증키 읽기
                string sAuthKey1 = "";
                string sAuthKey2 = "";
                string sAuthKey3 = "";
                string sAuthKey4 = "";

                bool bLoadAuthKey = LoadAuthKey(ref sAuthKey1, ref sAuthKey2, ref sAuthKey3, ref sAuthKey4);
                // Each part must be exactly five characters. A four-character part fails the same
                // way as a missing value does.
                if (bLoadAuthKey == true && sAuthKey1.Length == 5 && sAuthKey2.Length == 5 && sAuthKey3.Length == 5 && sAuthKey4.Length == 5)
                {
                    string sRet = "";

                    // 맥어드레스 조회
                    string sMacAddr = GetMacAddress();

                    // 인증확인 요청
                    bool bUseAuthReq = RequestUseAuth(sAuthKey1, sAuthKey2, sAuthKey3, sAuthKey4, sMacAddr, ref sRet);
                    // Only a body of exactly "0" sets the flag; "1" or any other text leaves it
                    // false.
                    if (bUseAuthReq == true)
                    {
                        // "0" - 정상, "1" - 재전송, "2" - 구버전
                        if (sRet == "0")
                        {
                            g_isAuth = true;
                        }
                        else if (sRet == "1")
                        {
                        }
                    }
                    else
                    {
                        g_isAuth = true;
                    }
                    
                }
                else
                {
                    MessageBox.Show("인증키 조회에 실패하였습니다.", "ezTransV9+");
                    return false;
                }
            }

            if (g_isAuth == false)
            {
                // 기능 사용안함
                return false;
            }

            return true;
        }

        // 인증 프로그램 실행
        public static void ExecuteAuth()
        {
            // Exceptions from the folder lookup or Process.Start are swallowed, so the caller gets
            // no sign of failure.
            try
            {
                // 목표 파일(프로그램)을 만든다.
                string sFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles);
                // For a 32-bit process on 64-bit Windows, ProgramFiles resolves to the x86 folder,
                // so the program is looked for there.
                string sPath = sFolder + "\\MiraTec\\ezTrans V9\\ezTrans.exe";

                // 해당 목표 파일(프로그램)이 존재하는지 확인
                if (System.IO.File.Exists(sPath) == true)
                {
                    // 바로 목표 파일을 실행시킨다.
                    Process.Start(sPath);
                }
                else
                {
                    MessageBox.Show("죄송합니다.\n인증프로그램을 찾을 수 없어서 번역기능을 사용하실 수 없습니다.", "ezTransV9 Full Pack 인증 실패",MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception) { }
        }

        // 레지스트리에서 인증키 읽기
        private static bool LoadAuthKey(ref string sAuthKey1, ref string sAuthKey2, ref string sAuthKey3, ref string sAuthKey4)
        {
            // Values are read in order from RegNum1 to RegNum4. The first missing one returns
            // false, and parts read before it stay in the caller's variables. A value stored as a
            // non-string type makes the cast throw, and ezTrnasAuth does not catch that.
            RegistryKey RegKey = Registry.CurrentUser.OpenSubKey("Software\\ZaldaTec\\ezTransAuthv9", true);
            if (RegKey == null)
            {
                return false;
            }
            Object val = RegKey.GetValue("RegNum1");
            if (val == null)
            {
                return false;
            }
            sAuthKey1 = (String)val;

            val = RegKey.GetValue("RegNum2");
            if (val == null)
            {
                return false;
            }
            sAuthKey2 = (String)val;

            val = RegKey.GetValue("RegNum3");
            if (val == null)
            {
                return false;
            }
            sAuthKey3 = (String)val;

            val = RegKey.GetValue("RegNum4");
            if (val == null)
            {
                return false;
            }
            sAuthKey4 = (String)val;

            RegKey.Close();

            return true;
        }

        /// <summary>
        /// Takes the first interface, in enumeration order, whose address string is non-empty. If
        /// that string is not 12 hex digits, it returns "" without trying other interfaces. For
        /// example, "001A2B3C4D5E" becomes "00:1A:2B:3C:4D:5E".
        /// </summary>
        private static string GetMacAddress()
        {
            String sMac = "";

            try
            {
                //Network Adapter(or interface) collection
                NetworkInterface[] niArr = NetworkInterface.GetAllNetworkInterfaces();

                //Foreach loop for get MAC addr
                foreach (NetworkInterface CurrentNetworkInterface in niArr)
                {
                    PhysicalAddress pa = CurrentNetworkInterface.GetPhysicalAddress();
                    if (pa != null)
                    {
                        if (!pa.ToString().Equals(""))
                        {
                            sMac = pa.ToString();

                            if (sMac.Length == 12)
                            {
                                return (sMac.Substring(0, 2) + ":" + sMac.Substring(2, 2) + ":" + sMac.Substring(4, 2) + ":" + sMac.Substring(6, 2) + ":" + sMac.Substring(8, 2) + ":" + sMac.Substring(10, 2));
                            }
                            else
                            {
                                return "";
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
            // Reached when no interface has an address or the enumeration throws.
            return "";
        }

        // 인증확인 요청
        private static bool RequestUseAuth(string sAuthKey1, string sAuthKey2, string sAuthKey3, string sAuthKey4, string sMacAddr, ref string sRet)
        {
            // 문자열 처리 Web Request
            string strPage = "http://auth.example/eztransV9Toolbar/authentication.php";
            // The key parts are joined with hyphens. The whole form string is encoded with the
            // system default code page, Base64-encoded, and sent as the single field "auth".
            string strBuffer = "gubun=validck&authkey=" + sAuthKey1 + "-" + sAuthKey2 + "-" + sAuthKey3 + "-" + sAuthKey4 + "&mac=" + sMacAddr;
            strBuffer = "auth=" + Convert.ToBase64String(Encoding.Default.GetBytes(strBuffer));
            // Sends and reads text in the Korean code page named "ks_c_5601", with a 3000 ms
            // timeout and an empty referer.
            return extremeWebRequest("ks_c_5601", "ks_c_5601", "", strPage, strBuffer, 3000, ref sRet);
        }

        // 문자열 처리 Web Request
        private static bool extremeWebRequest(string snd_encode, string rcv_encode, string referer, string strPage, string strBuffer, int nTimeOut, ref string strRet)
        {
            // Returns false only when an exception is thrown. A response that arrives without
            // throwing but has a status other than OK still returns true, with strRet empty.
            try
            {
                // Encoding 설정
                System.Text.Encoding sndEncode = System.Text.Encoding.GetEncoding(snd_encode);

                // 전송할 버퍼 준비
				byte[] sndData = sndEncode.GetBytes(strBuffer);
				
                // HttpWebRequest Create
                HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(strPage);

				// HttpRequest, POST 방식
				httpRequest.Method = "POST";
				httpRequest.ContentType = "application/x-www-form-urlencoded";
				// This length must match the number of bytes written below, or the request fails
				// when the stream is closed.
				httpRequest.ContentLength = sndData.Length;
				httpRequest.Timeout = nTimeOut;
				httpRequest.Referer = referer;
  
                // HttpRequest data 실음
                Stream newStream = httpRequest.GetRequestStream();
		        newStream.Write(sndData,0,sndData.Length);
		        newStream.Close();
		        
		        // HttpWebResponse
                HttpWebResponse httpResponse = ( HttpWebResponse) httpRequest.GetResponse();
                
                // 성공
                if( httpResponse.StatusCode == HttpStatusCode.OK)
                {
                    // Http 스트림으로 부터 문자열 읽음
                    Stream resStream = httpResponse.GetResponseStream();
                    // Reads the whole body as one string, decoded with rcv_encode.
                    StreamReader resStreamReader = new StreamReader(resStream, Encoding.GetEncoding(rcv_encode));
                    strRet = resStreamReader.ReadToEnd();
                    
                    // 종료
                    resStreamReader.Close();
                    resStream.Close();
                    httpResponse.Close();
                }
                else
                {
                    strRet = "";
                }
		    }
		    catch (WebException)
		    {
                return false;
		    }
		    catch (Exception)
		    {
                return false;
		    }
		    
		    return true;
        }

        /// <summary>
        /// Zero-pads the local year, month and day to four, two and two digits, which always gives
        /// an eight-character string.
        /// </summary>
        public static string GetYYYYMMDD()
        {
            DateTime tDT = DateTime.Now;
            string strRet = "";
            strRet = tDT.Year.ToString("0000");
            strRet += tDT.Month.ToString("00");
            strRet += tDT.Day.ToString("00");
            return strRet;
        }

        /// <summary>
        /// Replaces non-breaking-space entities with spaces first. Then it deletes opening span
        /// tags, with any attributes, and closing span tags, keeping the text between them. For
        /// example, "&lt;span class=x&gt;a&amp;nbsp;b&lt;/span&gt;" becomes "a b". Only
        /// all-lowercase or all-uppercase tags match, so "&lt;Span&gt;" is left in place.
        /// </summary>
        public static string GetTextWithoutSpanTagNnbsp(string a_strHtml)
        {
            string strRet = "";

            // '&nbsp;'을 ' '(공백)으로 치환
            string pattern = @"&nbsp;";
            Regex nbsp = new Regex(pattern);
            strRet = nbsp.Replace(a_strHtml, " ");

            // <span></span> 을 치환*들을 지운다.
            pattern = @"(<((span)|(SPAN))[^>]*?>)|((</span>)|(</SPAN>))";
            Regex regex = new Regex(pattern);
            MatchEvaluator eval = new MatchEvaluator(ReplaceCC);
            strRet = regex.Replace(strRet, eval);

            return strRet;
        }

        /// <summary>
        /// Returns empty text for every match, which deletes each matched tag.
        /// </summary>
        private static string ReplaceCC(Match m)
        {
            return "";
        }

    }
}
