/*
 * Collects sentences for translation in two ways that share one counter. One is a growable array
 * of sentence records that hold the source and translated text. The other is a text buffer that
 * encodes the sentences for sending. AddOrigText fills the array, and the index-based accessors
 * read and write its slots. AddOrigText2 and GetStringList build the send string, and Initialize
 * resets both.
 */
using System;
namespace ezTrans
{
    public class ezTokenList
    {
        public ezTransSet.trnSENTENCE_INFO[] SentInfoList;

        private int					m_nCount;
        /// <summary>
        /// Block size by which SentInfoList grows, and also its initial length.
        /// </summary>
        private int m_nItemIncInterval;					// 항목 확장 간격

        private System.Text.StringBuilder m_strSendData;	// ezTransGate 서버로 보내기 위해서 집단으로 문자열로 만든다.

        /// <summary>
        /// a_nItemIncInterval must be at least 1; below that the array and buffer are left
        /// unallocated.
        /// </summary>
        public ezTokenList(int a_nItemIncInterval)
        {
            if (a_nItemIncInterval < 1) {
                return;
            }

            m_nItemIncInterval = a_nItemIncInterval;

            SentInfoList = new ezTransSet.trnSENTENCE_INFO[a_nItemIncInterval];

            m_strSendData = new System.Text.StringBuilder(10000);
        }

        /// <summary>
        /// Appends ^index@text and advances the count shared with AddOrigText; empty text is
        /// skipped without using an index.
        /// </summary>
        public void AddOrigText2(string a_strText) {
            if (string.IsNullOrEmpty(a_strText)) {
                return;
            }
            // 전송 데이터용 문자열 생성
            m_strSendData.AppendFormat("^{0}@{1}", m_nCount++, a_strText);
        }

        /// <summary>
        /// Closes the buffer with a final ^count@ marker and prefixes 0,count, e.g. after "a" and
        /// "b": 0,2^0@a^1@b^2@. The buffer is changed in place, so call Initialize before building
        /// another list.
        /// </summary>
        public string GetStringList()
        {
            m_strSendData.AppendFormat("^{0}@",  m_nCount);

            m_strSendData.Insert(0, "0," + m_nCount);

            return m_strSendData.ToString();
        }

        public void AddOrigText(string a_strText)
        {
            if (string.IsNullOrEmpty(a_strText)) {
                return;
            }

            int iMod = m_nCount % m_nItemIncInterval;

            // The array is full when the count reaches a nonzero multiple of the interval; with
            // interval 10 and count 10 it is resized to 10*(10/10+1)=20, keeping existing entries.
            if (iMod == 0 && m_nCount > 0)
            {
                System.Array.Resize<ezTransSet.trnSENTENCE_INFO>(ref SentInfoList,
                    m_nItemIncInterval * (m_nCount / m_nItemIncInterval + 1));
            }

            SentInfoList[m_nCount++].strOrigText = a_strText;
        }

        public void ModifyOrigText(int a_iIndex, ref string a_strText)
        {
            // Indexes at or past Count are ignored, as in the other accessors.
            if (a_iIndex > m_nCount - 1) {
                return;
            }

            if (string.IsNullOrEmpty(a_strText)) {
                return;
            }

            SentInfoList[a_iIndex].strOrigText = a_strText;
        }

        public void SetTranText(int a_iIndex, ref string a_strText)
        {
            if (a_iIndex > m_nCount - 1) {
                return;
            }

            if (string.IsNullOrEmpty(a_strText)) {
                return;
            }

            SentInfoList[a_iIndex].strTranText = a_strText;
        }

        public string GetOrigText(int a_iIndex)
        {
            if (a_iIndex > m_nCount - 1) {
                return null;
            }

            return SentInfoList[a_iIndex].strOrigText;
        }

        public string GetTranText(int a_iIndex)
        {
            if (a_iIndex > m_nCount - 1) {
                return null;
            }

            return SentInfoList[a_iIndex].strTranText;
        }

        public void Initialize()
        {
            m_nCount = 0;
            // Array.Initialize does not clear struct fields, so the slots are cleared as well.
            SentInfoList.Initialize();
            System.Array.Clear(SentInfoList, 0, SentInfoList.Length);
            m_strSendData.Length = 0;
        }

        public int Count
        {
            get { return m_nCount; }
        }

        /// <summary>
        /// 3.0 Core 번역전 원본전용 set
        /// </summary>
        public bool bSetTranWithOrigSentence(int a_iIndex)
        {
            if (a_iIndex > m_nCount - 1) {
                return false;
            }

            return SentInfoList[a_iIndex].bSetTranWithOrigSentence;
        }

        public void SetTranTextWithOrigText(int a_iIndex)
        {
            if (a_iIndex > m_nCount - 1) {
                return;
            }

            // Uses the slot's source text as its translation.
            SentInfoList[a_iIndex].strTranText = SentInfoList[a_iIndex].strOrigText;
        }
    }
}
