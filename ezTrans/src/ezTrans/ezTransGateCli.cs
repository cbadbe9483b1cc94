/*
 * Wraps one shared ezTransGateCliLib client behind static methods, with credentials, language-pair
 * permissions and the last error message kept in static fields. ezTGLogin stores the credentials
 * and calls ezTGConnect, which creates the client if needed and logs in only when it is not
 * already connected. Mode, type and translate calls first check the connection through ezTGIsConn,
 * which can show a login-request dialog. Library calls write their messages into s_strErrMsg,
 * which ezTG_getErrMsg returns.
 */
using ezTransGateCliWeb;

namespace ezTrans
{
	public class ezTransGateCli
	{
        /// <summary>
        /// Null until ezTGIsConn or ezTGConnect creates it; every method uses this one instance.
        /// </summary>
        private static ezTransGateCliLib s_ezClieWeb = null;

        /// <summary>
        /// Filled through ezLogin's ref parameter during ezTGConnect.
        /// </summary>
        private static string s_strLangpairPermissions = string.Empty;
        /// <summary>
        /// Each library call taking a ref message overwrites this, so it holds only the most recent
        /// message.
        /// </summary>
        private static string s_strErrMsg = string.Empty;

        /// <summary>
        /// Kept so ezTGConnect can log in with the same credentials later.
        /// </summary>
        private static string s_strID = string.Empty;
        private static string s_strPasswd = string.Empty;

        public static bool ezTGLogin(string _strID, string _strPWD)
        {
            s_strID = _strID;
            s_strPasswd = _strPWD;

            int res = ezTGConnect();
            if (res == 1) return true;
            else return false;
        }

        public static bool ezTGIsConn(bool bshowDiag)
        {
            bool res = false;
            // A client is reported connected only when it exists and ezIsConn says so.
            if(s_ezClieWeb != null)
            {
                if (s_ezClieWeb.ezIsConn())
                {
                    res = true;
                }
                else
                {
                    res = false;
                }
            }
            else
            {
                // A freshly created client has not logged in yet, so the result stays false.
                s_ezClieWeb = new ezTransGateCliLib();
                res = false;
            }


            if (!res)
            {
                
                if (bshowDiag)
                {
                    System.Windows.Forms.MessageBox.Show(
                    "로그인을 해주세요.",
                    "[ERROR]",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                }
            }

            return res;
        }

		public static bool ezTGSetToken(string a_strToken)
		{
            bool bRet = false;

            // ezTGIsConn(false) creates a missing client without a dialog, so the else branch
            // still sends the token to a client that is not logged in.
            if (ezTGIsConn(false))
            {
                bRet = s_ezClieWeb.ezSetToken(a_strToken, ref s_strErrMsg); 
            } 
            else if (s_ezClieWeb != null)
            {
                bRet = s_ezClieWeb.ezSetToken(a_strToken, ref s_strErrMsg);
            }

			return bRet;
		}

        /// <summary>
        /// These getters need a client created earlier by ezTGIsConn or ezTGConnect.
        /// </summary>
        public static string ezTG_getToken()
        {
            return s_ezClieWeb.ezGetToken();
        }

        public static string ezTG_getNotice()
        {
            return s_ezClieWeb.ezGetNotice();
        }

        public static string ezTG_getErrMsg()
        {
            return s_strErrMsg;
        }

        public static int ezTG_getErrCode()
        {
            return s_ezClieWeb.ezErrorCode();
        }

        public static string ezTG_getLangpairPermissions()
        {
            return s_strLangpairPermissions;
        }

        public static void ezTGSetLoad()
        {
            
        }

		public static int ezTGGetTranMode()
		{
            return 0;
		}

		public static bool ezTGSetTranMode(int a_nTranMode)
		{
            bool bRet = false;

            // When not connected this shows the dialog and returns false without calling the
            // library.
            if(ezTGIsConn(true) == true)
            {
                bRet = s_ezClieWeb.ezSetLangmode(a_nTranMode, ref s_strErrMsg);
            }

            return bRet;
		}

        public static void ezTGSetReqType(int a_nTranMode)
        {
            if (ezTGIsConn(true) == true)
            {
                s_ezClieWeb.ezSetReqType(a_nTranMode);
            }
        }

		public static bool ezTGSetTranType(int a_nTranType)
		{
			bool bRet = false;

			if(ezTGIsConn(true) == true)
			{
                bRet = s_ezClieWeb.ezSetTranType(a_nTranType, ref s_strErrMsg);
			}

			return bRet;
		}

		/// <summary>
		/// Returns 1 on success, 0 on failure or no connection; a_strTrn is written only by
		/// ezTranslate.
		/// </summary>
		public static int ezTGTranslate(string a_strSrc, ref string a_strTrn)
		{
			bool bRel = false;

			if(ezTGIsConn(true) == true)
			{
				bRel = s_ezClieWeb.ezTranslate(a_strSrc, ref a_strTrn, ref s_strErrMsg);

				if(bRel == true)
				{
					return 1;
				}
				else
				{
					return 0;
				}
			}

			return 0;
		}

        /// <summary>
        /// Returns 1 when already connected or when login succeeds, 0 when login fails.
        /// </summary>
        public static int ezTGConnect()
        {
            if (s_ezClieWeb == null)
            {
                s_ezClieWeb = new ezTransGateCliLib();
            }

            if (s_ezClieWeb.ezIsConn() == false)
            {
                bool bRel = s_ezClieWeb.ezLogin(s_strID, s_strPasswd, ref s_strLangpairPermissions, ref s_strErrMsg);

                if (bRel == true)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 1;
            }
        }

		/// <summary>
		/// The client and stored credentials are kept, so ezTGConnect can log in again afterwards.
		/// </summary>
		public static void ezTGDisconnect()
		{
            if (s_ezClieWeb != null)
            {
                s_ezClieWeb.ezLogout(ref s_strErrMsg);
            }
		}

		public static bool ezTGValidAuthCode()
		{
			// Stays false when no client exists yet.
			bool bRel = false;

            if (s_ezClieWeb != null)
			{
				bRel = s_ezClieWeb.ezValidAuthCode(ref s_strErrMsg);
			}

			return bRel;
		}

	}
}
