/*
 * Tests the ezTransSet sentence pipeline and the token list on a batch string. The batch starts
 * with a 0, count header and wraps each sentence in ^n@ markers. SentenceFilteringBeforeTran or
 * TranOneSentence first marks sentences with nothing to translate as pass-through.
 * SetTranSentence1 is then called once per sentence to build and send the batch, and
 * SetTranSentence2 splits the reply back, advancing the shared iStart and iSentInfo counters.
 * Tests that reach the gateway sign in first and set the mode and request type.
 */
using System.Text;
using Xunit;

namespace ezTrans.Tests
{
    [Collection("gate")]
    public class SentenceBatchTests
    {
        /// <summary>
        /// Only the original text is set; the flags and translation keep their default values.
        /// </summary>
        static ezTransSet.trnSENTENCE_INFO Sentence(string a_strText)
        {
            return new ezTransSet.trnSENTENCE_INFO { strOrigText = a_strText };
        }

        static void SignIn(eTrnMode a_eMode, int a_nReqType)
        {
            HostRun.SignedIn();
            Assert.True(ezTransGateCli.ezTGSetTranMode((int)a_eMode));
            ezTransGateCli.ezTGSetReqType(a_nReqType);
        }

        [Fact]
        public void TokenListBuildsTheMarkedBatch()
        {
            // The empty string is skipped, so only two sentences are numbered: the header count is
            // 2 and the markers run ^0@ to ^2@.
            var list = new ezTokenList(10);
            list.AddOrigText2("안녕하세요.");
            list.AddOrigText2("");
            list.AddOrigText2("세계");
            Assert.Equal("0,2^0@안녕하세요.^1@세계^2@", list.GetStringList());
        }

        [Fact]
        public void ReplyIsSplitBackPerSentence()
        {
            var ary = new[] { Sentence("안녕"), Sentence("2024."), Sentence("세계") };
            ary[1].bSetTranWithOrigSentence = true;
            ary[2].bDispOrgNTrn = true;
            int iStart = 0, iSentInfo = 0;
            // Sentence 1 is pass-through, so whatever the reply holds in its slot is not used for
            // it.
            string strReply = "0,3^0@Hello^1@abcz^2@world^3@";
            // Index 2 is the last sentence. Afterwards iStart has moved past all three and the
            // reply string is used up to empty.
            ezTransSet.SetTranSentence2(2, ref iStart, ref iSentInfo, ref strReply, ref ary);
            Assert.Equal("Hello", ary[0].strTranText);
            Assert.Equal("2024.", ary[1].strTranText);      // pass-through keeps its text
            Assert.Equal("세계 world", ary[2].strTranText);  // original and translation together
            Assert.Equal(3, iStart);
            Assert.Equal("", strReply);
        }

        [Fact]
        public void BatchGoesThroughTheGatewayAndComesBackPerSentence()
        {
            SignIn(eTrnMode.TrnModeKE, 0);
            var ary = new[] { Sentence("안녕하세요 세계."), Sentence("http://example.com"), Sentence("좋은 아침!") };
            for (int i = 0; i < ary.Length; i++)
                Assert.True(ezTransSet.SentenceFilteringBeforeTran(eTrnMode.TrnModeKE, ref ary[i], true));
            // The URL is pass-through yet still takes a slot in the batch, as the three markers in
            // the reply show.
            Assert.True(ary[1].bSetTranWithOrigSentence);

            var sbSend = new StringBuilder();
            int iStart = 0, iSentInfo = 0;
            bool bLoopMore = true;
            string strReply = null;
            for (int i = 0; i < ary.Length; i++)
                Assert.True(ezTransSet.SetTranSentence1(i, ref iStart, ary.Length, ref sbSend, ref bLoopMore, ref ary[i], ref strReply));
            Assert.Equal("0,3^0@Hello world.^1@abcz^2@good morning!^3@", strReply);

            ezTransSet.SetTranSentence2(ary.Length - 1, ref iStart, ref iSentInfo, ref strReply, ref ary);
            Assert.Equal(new[] { "Hello world.", "http://example.com", "good morning!" }, new[] { ary[0].strTranText, ary[1].strTranText, ary[2].strTranText });
        }

        [Fact]
        public void FilteringPassesThroughWhatHasNothingToTranslate()
        {
            // Numbers with symbols, e-mail and web addresses, and blank text are all marked
            // pass-through; plain English in EK mode is not.
            var ary = new[] { Sentence("2024. ㉠"), Sentence("user@example.com www.example.com"), Sentence("Hello"), Sentence("  ") };
            Assert.True(ezTransSet.TranOneSentence(eTrnMode.TrnModeKE, ref ary[0], true));
            Assert.True(ezTransSet.TranOneSentence(eTrnMode.TrnModeEK, ref ary[1], true));
            Assert.True(ezTransSet.TranOneSentence(eTrnMode.TrnModeEK, ref ary[2], true));
            Assert.True(ezTransSet.TranOneSentence(eTrnMode.TrnModeKE, ref ary[3], true));
            Assert.True(ary[0].bSetTranWithOrigSentence);
            Assert.Equal("2024. ㉠", ary[0].strTranText);
            Assert.True(ary[1].bSetTranWithOrigSentence);
            Assert.False(ary[2].bSetTranWithOrigSentence);
            Assert.Null(ary[2].strTranText);                // left for the batch
            Assert.True(ary[3].bSetTranWithOrigSentence);
        }

        [Fact]
        public void OutsidePreTranslationTheSentenceIsTranslatedAtOnce()
        {
            SignIn(eTrnMode.TrnModeKE, 1);
            var info = Sentence(" 안녕하세요 세계. ");
            // With false the gateway is called at once, and the spaces around the sentence are
            // kept. SetTranSentence's result is compared without its leading part.
            Assert.True(ezTransSet.TranOneSentence(eTrnMode.TrnModeKE, ref info, false));
            Assert.Equal(" Hello world. ", info.strTranText);
            Assert.Equal("Hello world. ", ezTransSet.SetTranSentence(ref info).TrimStart());

            // The client's mode is switched to KJ to match the mode passed to the next call.
            Assert.True(ezTransGateCli.ezTGSetTranMode((int)eTrnMode.TrnModeKJ));
            info = Sentence(" 안녕하세요 세계.");
            Assert.True(ezTransSet.TranOneSentence(eTrnMode.TrnModeKJ, ref info, false));
            Assert.Equal("こんにちは 世界.", info.strTranText); // no space before a Japanese sentence
        }

        [Fact]
        public void ClipboardIsPutBackAfterTheCopy()
        {
            System.Windows.Forms.Clipboard.SetText("원문", System.Windows.Forms.TextDataFormat.UnicodeText);
            // The saved text is put back by RestoreClipboard over the later copy.
            Assert.True(ezTransSet.SaveClipboard());
            System.Windows.Forms.Clipboard.SetText("복사");
            Assert.True(ezTransSet.RestoreClipboard());
            Assert.Equal("원문", System.Windows.Forms.Clipboard.GetText());

            // a clipboard left empty is put back empty
            System.Windows.Forms.Clipboard.Clear();
            // An empty clipboard can also be saved and restored without either call failing.
            Assert.True(ezTransSet.SaveClipboard());
            Assert.True(ezTransSet.RestoreClipboard());
        }
    }
}
