using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace ezTransGateCliWeb
{
    public partial class ezTransGateCliLib
    {
        /// <summary>
        /// Reads a gateway reply (a JSON object): every field goes into the Hashtable as text,
        /// "code" into m_nResult and "message" into the message. True only for code 1.
        /// </summary>
        bool parsingToken(string _strJson, ref Hashtable _hashRet, ref string _strMessage)
        {
            Dictionary<string, object> dicReply;
            try
            {
                dicReply = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(_strJson);
            }
            catch (Exception)
            {
                dicReply = null;
            }
            if (dicReply == null)
            {
                m_nResult = 0;
                _strMessage = _strJson;
                return false;
            }

            foreach (KeyValuePair<string, object> field in dicReply)
            {
                _hashRet[field.Key] = field.Value == null ? null : Convert.ToString(field.Value);
            }

            int nCode;
            m_nResult = int.TryParse((string)_hashRet["code"], out nCode) ? nCode : 0;
            _strMessage = (string)_hashRet["message"];
            return m_nResult == 1;
        }
    }
}
