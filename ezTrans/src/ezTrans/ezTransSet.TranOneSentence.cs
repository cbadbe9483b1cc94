using System;

namespace ezTrans
{
    public partial class ezTransSet
    {
        /// <summary>
        /// 한 문장 정제 및 번역
        /// A sentence with nothing to translate (no source-language character outside URLs, e-mail
        /// addresses and symbols) is marked to pass through and keeps its text. In the
        /// pre-translation mode the sentence is only filtered, since it is sent later in a batch;
        /// otherwise it is translated at once through Translate.
        /// </summary>
        public static bool TranOneSentence(eTrnMode a_eTrnMode, ref trnSENTENCE_INFO a_udtSentenceInfo, bool a_bPreTranMode)
        {
            string strOrig = a_udtSentenceInfo.strOrigText ?? "";

            a_udtSentenceInfo.bSetTranWithOrigSentence = !HasTextToTran(a_eTrnMode, strOrig);
            if (a_udtSentenceInfo.bSetTranWithOrigSentence)
            {
                a_udtSentenceInfo.strTranText = a_udtSentenceInfo.strOrigText;
                return true;
            }
            if (a_bPreTranMode)
                return true;

            // The request holds the sentence without its surrounding white space, except the tail
            // space that KOR->ENG keeps; the white space is put back around the translation.
            string strHead = strOrig.Substring(0, strOrig.Length - strOrig.TrimStart().Length);
            string strTail = strOrig.Substring(strOrig.TrimEnd().Length);
            string strSend = strOrig.Trim();
            if (NeedToKeepTailSpace(a_eTrnMode))
                strSend += strTail;
            if (NeedToDelSpaceBeforeSentence(a_eTrnMode))
                strHead = "";
            if (NeedToInsSpaceToTail(a_eTrnMode) && strTail == "")
                strTail = " ";

            string strTran = "";
            if (!Translate(ref strSend, ref strTran))
                return false;

            if (NeedToKeepTailSpace(a_eTrnMode) || NeedToDelTailSpace(a_eTrnMode))
                strTran = strTran.TrimEnd();
            a_udtSentenceInfo.strTranText = strHead + strTran + strTail;
            return true;
        }

        /// <summary>
        /// 번역할 내용이 있는지: a word that is not a URL or e-mail address and holds a source-language
        /// character that is not a symbol.
        /// </summary>
        private static bool HasTextToTran(eTrnMode a_eTrnMode, string a_strText)
        {
            foreach (string strWord in a_strText.Split(new[] { ' ', '\t', '\r', '\n', '\v' }, StringSplitOptions.RemoveEmptyEntries))
            {
                char[] aryWord = strWord.ToCharArray();
                bool bURL = false, bSrcChr = false;
                for (int i = 0; i < aryWord.Length && !bURL; i++)
                {
                    int iStart = i, iNext = 0;
                    bURL = IsURLorEmail(a_eTrnMode, ref aryWord, ref iStart, ref iNext);
                    if (IsSrcLangChr(a_eTrnMode, aryWord[i]) && !DontNeedToTrn(aryWord[i]))
                        bSrcChr = true;
                }
                if (bSrcChr && !bURL)
                    return true;
            }
            return false;
        }
    }
}
