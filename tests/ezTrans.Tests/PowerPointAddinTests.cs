/*
 * Runs the PowerPoint host through ribbon commands on a deck written as text, with --- between the
 * two slides, and compares the printed presentations. Whole-document and selected-slide
 * translation print a copy named with the language pair, followed by the reopened original.
 * Current-slide, shape and text translation change the open presentation itself. Every run is
 * preceded by HostRun.SignedIn, and runs whose dialogs or messages matter are wrapped in a
 * DialogDriver.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace ezTrans.Tests
{
    public class PowerPointAddinTests : AddinTests
    {
        /// <summary>
        /// Slide 1 holds a Korean line and an English line; slide 2 holds one Korean sentence that
        /// comes back only partly translated.
        /// </summary>
        const string Deck = "안녕하세요 세계. 좋은 아침!\nhello world.\n---\n번역 테스트 문서입니다.\n";
        readonly string m_strName, m_strCopy;
        protected override string Host { get { return "powerpoint"; } }
        protected override string Section { get { return "MSPowerPoint"; } }

        public PowerPointAddinTests() : base(".txt", Deck)
        {
            m_strName = Path.GetFileName(m_strFile);
            // The copy's name puts (KOR-ENG), source then target, before the extension, e.g.
            // doc1a2b3c4d(KOR-ENG).txt.
            m_strCopy = Path.GetFileNameWithoutExtension(m_strFile) + "(KOR-ENG).txt";
        }

        [Fact]
        public void WholePresentationIsSavedBesideTheOriginalTranslatedAndTheOriginalReopened()
        {
            HostRun.SignedIn();
            // The translated copy prints first, then the original unchanged. The file saved on
            // disk under the copy's name holds Deck itself.
            Assert.Equal("== " + m_strCopy + "\nHello world.  good morning! \nhello world. \n---\ntranslation test 문서입니다. \n== " + m_strName + "\n" + Deck,
                         Run(null, "click:mnuTrnWholeDoc"));
            Assert.Equal(Deck, File.ReadAllText(Path.Combine(Path.GetDirectoryName(m_strFile), m_strCopy)));

            // a name without an extension, as a presentation never saved has
            string strBare = HostRun.File("", Deck);
            HostRun.SignedIn();
            using (new DialogDriver())
                Assert.StartsWith("== " + Path.GetFileName(strBare) + "(KOR-ENG)\nHello world.", HostRun.Run(Host, strBare, null, "click:mnuTrnWholeDoc"));
        }

        [Fact]
        public void SelectedSlidesGoIntoACopyHoldingOnlyThem()
        {
            HostRun.SignedIn();
            // Only slide 2 goes into the copy, translated; the original follows unchanged.
            Assert.Equal("== " + m_strCopy + "\ntranslation test 문서입니다. \n== " + m_strName + "\n" + Deck,
                         Run(null, "select:slides:2", "click:btnTranslate"));
            string strBare = HostRun.File("", Deck);
            HostRun.SignedIn();
            using (new DialogDriver())
                Assert.StartsWith("== " + Path.GetFileName(strBare) + "(KOR-ENG)\ntranslation test", HostRun.Run(Host, strBare, null, "select:slides:2", "click:btnTranslate"));
        }

        [Fact]
        public void CurrentSlideOrSelectedShapeIsOverwrittenAsShownAtStartOrTextKeptBesideItsTranslation()
        {
            HostRun.SignedIn();
            // With nothing selected the whole current slide is overwritten, so both lines gain a
            // trailing space. Selecting shape 1.1 leaves the second line without one.
            Assert.StartsWith("== " + m_strName + "\nHello world.  good morning! \nhello world. \n---\n번역 테스트", Run(null, "click:btnTranslate"));
            HostRun.SignedIn();
            Assert.StartsWith("== " + m_strName + "\nHello world.  good morning! \nhello world.\n---\n번역 테스트",
                              Run(null, "select:shape:1.1", "click:btnTranslate"));
            HostRun.SignedIn();
            // TrnOrgNTrn keeps each Korean sentence ahead of its English translation within the
            // selected text.
            Assert.StartsWith("== " + m_strName + "\n안녕하세요 세계.  Hello world.  좋은 아침! good morning! \nhello world.\n---\n",
                              Run(null, "pick:mnuTrnType=TrnOrgNTrn", "select:text:1.1", "click:btnTranslate"));
        }

        [Fact]
        public void SettingsDialogChangesReachTheNextTranslation()
        {
            HostRun.SignedIn();
            using (var driver = new DialogDriver())
            {
                driver.OnOptionForm = form =>
                {
                    TestEnv.Field<NumericUpDown>(form, "lbFontSize").Value = 24;
                    TestEnv.Field<CheckBox>(form, "chkApplyFontSize").Checked = true;
                    TestEnv.Field<Button>(form, "btnClose").PerformClick();
                };
                // The selected shape takes size 24, while the second shape, not selected, keeps
                // 18.
                Run((ribbon, app) =>
                {
                    var prsn = ((PowerPoint.Application)app).Presentations[1];
                    Assert.Equal(24f, prsn.Slides[1].Shapes[1].TextFrame.TextRange.Font.Size);
                    Assert.Equal(18f, prsn.Slides[1].Shapes[2].TextFrame.TextRange.Font.Size);
                }, "click:btnTrnResultSetting", "pick:mnuTrnType=TrnOverwrite", "select:shape:1.1", "click:btnTranslate");
            }
        }

        [Fact]
        public void CancelStopsTheTranslation()
        {
            HostRun.SignedIn();
            // The driver clicks btCancel on the translation form, so no English text is printed.
            using (var driver = new DialogDriver { CancelTranslation = true })
                Assert.DoesNotContain("Hello", Run(null, "click:mnuTrnWholeDoc"));
        }

        [Fact]
        public void GatewayFailureIsReported()
        {
            // With the tiny account the gateway refuses the translation, and the one message box
            // shows the gateway's text.
            HostRun.SignedIn("tiny");
            using (var driver = new DialogDriver())
            {
                Run(null, "click:mnuTrnWholeDoc");
                Assert.Equal(new[] { "daily quota spent" }, driver.Messages);
            }
        }
    }
}
