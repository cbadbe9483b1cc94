/*
 * Drives the Word add-in through AddinTests.Run on a text file holding Doc. Each test compares the
 * text Run returns, in which every window appears as a "== name" line followed by its contents.
 * The tests cover whole-document translation, kept or overwritten selections, a settings-dialog
 * change, cancelling and a gateway failure. HostRun.SignedIn is called before every Run.
 */
using System.IO;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using Xunit;

namespace ezTrans.Tests
{
    public class WordAddinTests : AddinTests
    {
        const string Doc = "안녕하세요 세계. 좋은 아침!\nhello world.\n번역 테스트 문서입니다.\n";
        const string Translated = "Hello world. good morning!\nhello world.\ntranslation test 문서입니다.\n";
        readonly string m_strName;
        protected override string Host { get { return "word"; } }
        protected override string Section { get { return "MSWord"; } }

        public WordAddinTests() : base(".txt", Doc)
        {
            // This file name is the header of the first window in Run's output.
            m_strName = Path.GetFileName(m_strFile);
        }

        [Fact]
        public void WholeDocumentGoesIntoANewWindowOnFirstUse()
        {
            HostRun.SignedIn();
            // The first whole-document translation opens a second window, Document2, and stores
            // TranAllWithNewWin as True in the MSWord section.
            Assert.Equal("== " + m_strName + "\n" + Doc + "== Document2\n" + Translated, Run(null, "click:btnTranslate"));
            Assert.Equal("True", IniFile.ReadEnvInfoFromIniFile("MSWord", "TranAllWithNewWin"));
            HostRun.SignedIn();
            // The whole-document menu item ignores the 0-10 selection.
            Assert.Equal("== " + m_strName + "\n" + Doc + "== Document2\n" + Translated, Run(null, "select:0-10", "click:mnuTrnWholeDoc"));
        }

        [Fact]
        public void SelectionIsKeptBesideItsTranslationAsShownAtStartOrOverwritten()
        {
            HostRun.SignedIn();
            using (new DialogDriver())
                Assert.Equal("== " + m_strName + "\n안녕하세요 세계.  Hello world. 좋은 아침!\nhello world.\n번역 테스트 문서입니다.\n",
                             Run(null, "select:0-10", "click:btnTranslate"));
            HostRun.SignedIn();
            // With TrnOverwrite the selected span is replaced by its translation rather than
            // followed by it.
            Assert.Equal("== " + m_strName + "\nHello world. 좋은 아침!\nhello world.\n번역 테스트 문서입니다.\n",
                         Run(null, "select:0-10", "pick:mnuTrnType=TrnOverwrite", "click:btnTranslate"));
        }

        [Fact]
        public void SettingsDialogChangesReachTheNextTranslation()
        {
            HostRun.SignedIn();
            using (var driver = new DialogDriver())
            {
                driver.OnOptionForm = form =>
                {
                    // The option form's controls are non-public fields, so they are reached by
                    // reflection. Choosing the current window makes the translation replace the
                    // text, and no second window appears.
                    TestEnv.Field<RadioButton>(form, "rbtnTranAllOnCurWin").Checked = true;
                    TestEnv.Field<Button>(form, "btnClose").PerformClick();
                };
                Assert.Equal("== " + m_strName + "\n" + Translated, Run(null, "click:btnTrnResultSetting", "click:btnTranslate"));
            }
        }

        [Fact]
        public void CancelStopsTheTranslation()
        {
            HostRun.SignedIn();
            using (var driver = new DialogDriver { CancelTranslation = true })
            {
                string strOut = Run(null, "click:btnTranslate");
                // A cancelled run still shows the original document and contains no translated
                // text.
                Assert.StartsWith("== " + m_strName + "\n" + Doc, strOut);
                Assert.DoesNotContain("Hello", strOut);
            }
        }

        [Fact]
        public void GatewayFailureIsReportedAndRefreshesTheLoginButton()
        {
            HostRun.SignedIn("tiny");
            using (var driver = new DialogDriver())
            {
                // After the failed translation the login button's label reads 로그인, and the driver
                // has recorded exactly the one message asserted below.
                Run((ribbon, app) => Assert.Equal("로그인", HostRun.Control<RibbonButton>(ribbon, "btnLogin").Label), "click:btnTranslate");
                Assert.Equal(new[] { "daily quota spent" }, driver.Messages);
            }
        }
    }
}
