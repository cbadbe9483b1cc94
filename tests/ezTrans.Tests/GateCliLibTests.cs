/*
 * Calls the gateway client library directly against the GateServer that the gate collection
 * fixture starts. The tests cover sign-in, token checks, sign-out, error codes, batch translation
 * and language-mode arguments. Each test makes its own ezTransGateCliLib. Pairs, messages and
 * results come back through ref strings, and ezErrorCode reads the code left by the latest call.
 */
using ezTransGateCliWeb;
using Xunit;

namespace ezTrans.Tests
{
    [Collection("gate")]
    public class GateCliLibTests
    {
        [Fact]
        public void LoginGivesTokenAndPairsAndCheckFollowsLogout()
        {
            var cli = new ezTransGateCliLib();
            string strPairs = null, strMsg = null;
            // The enonly account returns code 1, its language pairs as a |-separated list and a
            // 32-character token.
            Assert.True(cli.ezLogin("enonly", "enonly1234", ref strPairs, ref strMsg));
            Assert.Equal(1, cli.ezErrorCode());
            Assert.Equal("en_ko|ko_en", strPairs);
            Assert.True(cli.ezIsConn());
            string strToken = cli.ezGetToken();
            Assert.Equal(32, strToken.Length);

            Assert.True(cli.ezValidAuthCode(ref strMsg));
            Assert.True(cli.ezLogout(ref strMsg));
            Assert.False(cli.ezIsConn());

            // the old token is unknown to the gateway now
            cli.ezSetToken(strToken, ref strMsg);
            Assert.False(cli.ezValidAuthCode(ref strMsg));
            Assert.Equal(-2, cli.ezErrorCode());
        }

        [Fact]
        public void LoginErrorsKeepTheirCodes()
        {
            var cli = new ezTransGateCliLib();
            string strPairs = null, strMsg = null;
            Assert.False(cli.ezLogin("demo", "wrong", ref strPairs, ref strMsg));
            // A wrong password gives -1 and leaves the client disconnected; the spent account then
            // gives -6.
            Assert.Equal(-1, cli.ezErrorCode());
            Assert.False(cli.ezIsConn());

            Assert.False(cli.ezLogin("spent", "spent1234", ref strPairs, ref strMsg));
            Assert.Equal(-6, cli.ezErrorCode());

            var other = new ezTransGateCliLib();
            // While other holds demo with one fourth argument, a second sign-in with a different
            // one fails with -5. In that case strMsg holds a number, which the test only checks is
            // above the bound. Afterwards other signs out.
            Assert.True(other.ezLogin("demo", "demo1234", "AA-AA", "", ref strPairs, ref strMsg));
            Assert.False(cli.ezLogin("demo", "demo1234", "BB-BB", "", ref strPairs, ref strMsg));
            Assert.Equal(-5, cli.ezErrorCode());
            Assert.True(long.Parse(strMsg) > 1500000000000L);
            Assert.True(other.ezLogout(ref strMsg));
        }

        [Fact]
        public void BatchIsTranslatedWithMarkersIntact()
        {
            var cli = new ezTransGateCliLib();
            string strPairs = null, strMsg = null, strResult = null;
            Assert.True(cli.ezLogin("enonly", "enonly1234", ref strPairs, ref strMsg));
            Assert.True(cli.ezSetLangmode((int)eTrnModeWeb.TrnModeKE, ref strMsg));
            cli.ezSetReqType(0);
            // Only the text between the ^n@ markers changes; the 0,2 header and the markers come
            // back as sent.
            Assert.True(cli.ezTranslate("0,2^0@안녕하세요 세계.^1@좋은 아침!^2@", ref strResult, ref strMsg));
            Assert.Equal("0,2^0@Hello world.^1@good morning!^2@", strResult);
            cli.ezLogout(ref strMsg);
        }

        [Fact]
        public void LanguageModeErrors()
        {
            var cli = new ezTransGateCliLib();
            string strMsg = null, strResult = null;
            // Mode 0, an empty language pair and an empty source language are each refused, and
            // the first and last return the same message text.
            Assert.False(cli.ezSetLangmode(0, ref strMsg));
            Assert.Equal("언어권 선택이 안 되어져 있습니다.", strMsg);
            Assert.False(cli.ezSetLangmode("", "", ref strMsg));
            Assert.False(cli.ezTranslate("token", "text", "", "ENG", ref strResult, ref strMsg));
            Assert.Equal("언어권 선택이 안 되어져 있습니다.", strMsg);
            string strLang = null;
            // ezLangNormalize turns the ribbon tag JPN into the code ja.
            Assert.True(cli.ezLangNormalize("JPN", ref strLang, ref strMsg));
            Assert.Equal("ja", strLang);
        }
    }
}
