// Stand-in for the translation gateway server (the "offaddin" API that ezTransGateCliLib calls).
// A small HttpListener program: accounts, sign-ins, daily quotas and a word-by-word glossary
// translation kept in memory and read from the data folder. It is not the real gateway.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Web.Script.Serialization;

namespace TranslateGate
{
    public class GateServer
    {
        class Account
        {
            public string Password;
            public string LangPairs;
            public int DailyQuota;
            public int UsedToday;
            public DateTime UsedDay;
            public string SignedInMac;
            public long SignedInAt;
        }

        readonly Dictionary<string, Account> m_accounts = new Dictionary<string, Account>();
        readonly Dictionary<string, string> m_tokens = new Dictionary<string, string>();   // token -> id
        readonly string m_strDataDir;
        readonly HttpListener m_listener = new HttpListener();

        public GateServer(string a_strDataDir, string a_strPrefix)
        {
            m_strDataDir = a_strDataDir;
            // accounts.txt: id, password, language pairs, daily character quota (tab-separated)
            foreach (string strLine in File.ReadAllLines(Path.Combine(a_strDataDir, "accounts.txt")))
            {
                string[] aryField = strLine.Split('\t');
                if (aryField.Length < 4 || strLine.StartsWith("#")) continue;
                m_accounts[aryField[0]] = new Account { Password = aryField[1], LangPairs = aryField[2], DailyQuota = int.Parse(aryField[3]) };
            }
            m_listener.Prefixes.Add(a_strPrefix);
        }

        public void Start()
        {
            m_listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            m_listener.Close();
        }

        void Serve()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = m_listener.GetContext(); }
                catch (Exception) { return; }
                Dictionary<string, object> reply;
                lock (m_accounts)
                {
                    reply = Handle(ctx.Request);
                }
                byte[] aryBody = Encoding.UTF8.GetBytes(new JavaScriptSerializer().Serialize(reply));
                ctx.Response.ContentType = "application/json; charset=utf-8";
                ctx.Response.OutputStream.Write(aryBody, 0, aryBody.Length);
                ctx.Response.Close();
            }
        }

        static Dictionary<string, object> Reply(int a_nCode, string a_strMessage)
        {
            return new Dictionary<string, object> { { "code", a_nCode }, { "message", a_strMessage } };
        }

        Dictionary<string, object> Handle(HttpListenerRequest a_req)
        {
            string strPath = a_req.Url.AbsolutePath;
            if (a_req.HttpMethod == "POST" && strPath.EndsWith("/offaddin/login/"))
            {
                string strBody = new StreamReader(a_req.InputStream, Encoding.UTF8).ReadToEnd();
                var form = HttpUtility.ParseQueryString(strBody);
                return Login(form["id"] ?? "", form["passwd"] ?? "", form["mac"] ?? "");
            }
            // check and logout carry the token in the path: /offaddin/check/access_token=T
            Match mToken = Regex.Match(strPath, "/offaddin/(check|logout)/access_token=(.*)$");
            if (mToken.Success)
            {
                string strToken = HttpUtility.UrlDecode(mToken.Groups[2].Value);
                if (!m_tokens.ContainsKey(strToken)) return Reply(-2, "unknown access token");
                if (mToken.Groups[1].Value == "logout")
                {
                    m_accounts[m_tokens[strToken]].SignedInMac = null;
                    m_tokens.Remove(strToken);
                }
                return Reply(1, "");
            }
            Match mTrans = Regex.Match(strPath, "/offaddin/mt/([dt])/([a-z]+)/([a-z]+)/trans$");
            if (mTrans.Success)
            {
                var query = HttpUtility.ParseQueryString(a_req.Url.Query, Encoding.UTF8);
                return Translate(query["access_token"] ?? "", query["stype"], mTrans.Groups[2].Value + "_" + mTrans.Groups[3].Value, query["src"] ?? "");
            }
            return Reply(-9, "unknown request " + strPath);
        }

        Dictionary<string, object> Login(string a_strID, string a_strPasswd, string a_strMac)
        {
            Account acc;
            if (!m_accounts.TryGetValue(a_strID, out acc) || acc.Password != a_strPasswd)
                return Reply(-1, "wrong id or password");
            if (acc.SignedInMac != null && acc.SignedInMac != a_strMac)
                return Reply(-5, acc.SignedInAt.ToString());
            if (QuotaLeft(acc) <= 0)
                return Reply(-6, "daily quota spent");

            foreach (string strOld in new List<string>(m_tokens.Keys))
                if (m_tokens[strOld] == a_strID) m_tokens.Remove(strOld);
            string strToken = Guid.NewGuid().ToString("N");
            m_tokens[strToken] = a_strID;
            acc.SignedInMac = a_strMac;
            acc.SignedInAt = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds;

            var reply = Reply(1, "");
            reply["access_token"] = strToken;
            reply["langpair_permissions"] = acc.LangPairs;
            string strNoticeFile = Path.Combine(m_strDataDir, "notice.txt");
            if (File.Exists(strNoticeFile) && File.ReadAllText(strNoticeFile).Trim() != "")
                reply["notice_url"] = File.ReadAllText(strNoticeFile).Trim();
            return reply;
        }

        int QuotaLeft(Account a_acc)
        {
            if (a_acc.UsedDay != DateTime.Today)
            {
                a_acc.UsedDay = DateTime.Today;
                a_acc.UsedToday = 0;
            }
            return a_acc.DailyQuota - a_acc.UsedToday;
        }

        Dictionary<string, object> Translate(string a_strToken, string a_strType, string a_strPair, string a_strSrc)
        {
            string strID;
            if (!m_tokens.TryGetValue(a_strToken, out strID)) return Reply(-2, "unknown access token");
            Account acc = m_accounts[strID];

            // "om": a batch "start,count^0@sentence^1@...^n@"; header and markers stay as they are.
            // "os": one plain sentence.
            string[] aryPiece = a_strType == "om" ? Regex.Split(a_strSrc, @"(^\d+,\d+|\^\d+@)") : new[] { a_strSrc };
            int nChars = 0;
            for (int i = 0; i < aryPiece.Length; i++)
                if (!Regex.IsMatch(aryPiece[i], @"^(\d+,\d+|\^\d+@)$")) nChars += aryPiece[i].Length;
            if (nChars > QuotaLeft(acc)) return Reply(-6, "daily quota spent");
            acc.UsedToday += nChars;

            Dictionary<string, string> glossary = LoadGlossary(a_strPair);
            var sbResult = new StringBuilder();
            foreach (string strPiece in aryPiece)
            {
                if (Regex.IsMatch(strPiece, @"^(\d+,\d+|\^\d+@)$"))
                    sbResult.Append(strPiece);
                else
                    sbResult.Append(Regex.Replace(strPiece, @"[\p{L}\p{N}]+", m =>
                    {
                        string strWord;
                        return glossary.TryGetValue(m.Value.ToLowerInvariant(), out strWord) ? strWord : m.Value;
                    }));
            }
            var reply = Reply(1, "");
            reply["result"] = sbResult.ToString();
            return reply;
        }

        Dictionary<string, string> LoadGlossary(string a_strPair)
        {
            // glossary/ko_en.txt: one "word<TAB>translation" a line
            var glossary = new Dictionary<string, string>();
            string strFile = Path.Combine(m_strDataDir, "glossary", a_strPair + ".txt");
            if (!File.Exists(strFile)) return glossary;
            foreach (string strLine in File.ReadAllLines(strFile))
            {
                string[] aryField = strLine.Split('\t');
                if (aryField.Length == 2) glossary[aryField[0].ToLowerInvariant()] = aryField[1];
            }
            return glossary;
        }
    }
}
