using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace ezTrans.Tests
{
    [Collection("gate")]
    public class ExcelAddinTests
    {
        const string Book = "[Sheet1]\n안녕하세요 세계.\t2024\n좋은 아침!\thello\n[Data]\n번역 테스트\tgood morning\n";
        readonly string m_strFile = HostRun.File(".txt", Book);
        readonly string m_strName;

        public ExcelAddinTests()
        {
            TestEnv.FreshSettings();
            m_strName = Path.GetFileName(m_strFile);
        }

        [Fact]
        public void StartShowsTheSavedChoicesAndSignInStateAndCloseSavesThem()
        {
            HostRun.SignedIn();
            IniFile.WriteEnvInfoToIniFile("MSExcel", "SrcLangTag", "JPN");
            IniFile.WriteEnvInfoToIniFile("MSExcel", "TgtLangTag", "KOR");
            IniFile.WriteEnvInfoToIniFile("MSExcel", "LangTypeTag", "SpokenLang");
            HostRun.Run("excel", m_strFile, (ribbon, app) =>
            {
                Assert.Equal("로그아웃", HostRun.Control<RibbonButton>(ribbon, "btnLogin").Label);
                Assert.Equal("JPN", HostRun.Control<RibbonGallery>(ribbon, "mnuSrcLang").Tag);
                Assert.Equal("KOR", HostRun.Control<RibbonGallery>(ribbon, "mnuTrgLang").Tag);
                Assert.Equal("SpokenLang", HostRun.Control<RibbonGallery>(ribbon, "mnuLangType").Tag);
            });
            Assert.Equal("JPN", IniFile.ReadEnvInfoFromIniFile("MSExcel", "SrcLangTag"));
            Assert.Equal("KOR", IniFile.ReadEnvInfoFromIniFile("MSExcel", "TgtLangTag"));
        }

        [Fact]
        public void SignInRefusesAnEmptyFieldThenSignsInAndOut()
        {
            using (var driver = new DialogDriver())
            {
                driver.Logins.Enqueue(new[] { "", "pw" });
                driver.Logins.Enqueue(new[] { "office", "" });
                driver.Logins.Enqueue(new[] { "office", "office1234" });
                string strLabelBetween = null;
                HostRun.Run("excel", m_strFile, (ribbon, app) => strLabelBetween = HostRun.Control<RibbonButton>(ribbon, "btnLogin").Label, "click:btnLogin");
                Assert.Equal("로그아웃", strLabelBetween);
                Assert.Equal(new[] { "아이디를 입력하세요.", "비밀번호를 입력하세요." }, driver.Messages);

                IniFile.WriteEnvInfoToIniFile("MSOffice", "AuthToken", ezTransGateCli.ezTG_getToken());
                HostRun.Run("excel", m_strFile, (ribbon, app) => strLabelBetween = HostRun.Control<RibbonButton>(ribbon, "btnLogin").Label, "click:btnLogin");
                Assert.Equal("로그인", strLabelBetween);
                Assert.Contains("로그아웃을 성공했습니다.", driver.Messages);
                Assert.False(ezTransGateCli.ezTGIsConn(false));
            }
        }

        [Fact]
        public void GatewayErrorsAtSignInLeaveTheButtonSignedOut()
        {
            using (var driver = new DialogDriver())
            {
                driver.Logins.Enqueue(new[] { "office", "wrong" });
                driver.Logins.Enqueue(new[] { "spent", "spent1234" });
                HostRun.Run("excel", m_strFile, (ribbon, app) =>
                {
                    Assert.Equal(-6, ezTransGateCli.ezTG_getErrCode());
                    Assert.Equal("로그인", HostRun.Control<RibbonButton>(ribbon, "btnLogin").Label);
                }, "click:btnLogin", "click:btnLogin");
                Assert.Equal(0, driver.Logins.Count);
            }
        }

        [Fact]
        public void LanguagesSwapAndStyle()
        {
            HostRun.Run("excel", m_strFile, (ribbon, app) =>
            {
                Assert.Equal("KOR", HostRun.Control<RibbonGallery>(ribbon, "mnuSrcLang").Tag);
                Assert.Equal("JPN", HostRun.Control<RibbonGallery>(ribbon, "mnuTrgLang").Tag);
                Assert.Equal("SpokenLang", HostRun.Control<RibbonGallery>(ribbon, "mnuLangType").Tag);
            }, "pick:mnuSrcLang=JPN", "click:btnToggleLang", "pick:mnuLangType=SpokenLang");
            Assert.Equal("KOR", IniFile.ReadEnvInfoFromIniFile("MSExcel", "SrcLangTag"));
            Assert.Equal("JPN", IniFile.ReadEnvInfoFromIniFile("MSExcel", "TgtLangTag"));
        }

        [Fact]
        public void TranslatesTheSelectedCellsInPlace()
        {
            HostRun.SignedIn();
            string strOut = HostRun.Run("excel", m_strFile, null, "select:A1:A2", "click:btnTranCell");
            Assert.Equal("== " + m_strName + "\n[Sheet1]\nHello world.\t2024\ngood morning!\thello\n[Data]\n번역 테스트\tgood morning\n", strOut);
        }

        [Fact]
        public void TranslatesTheActiveSheetIntoANewWorkbook()
        {
            HostRun.SignedIn();
            string strOut = HostRun.Run("excel", m_strFile, null, "click:btnTranSheet");
            Assert.Equal("== " + m_strName + "\n" + Book + "== Book2\n[Sheet1]\nHello world.\t2024\ngood morning!\thello\n", strOut);
        }

        [Fact]
        public void TranslatesAllSheetsIntoANewWorkbook()
        {
            HostRun.SignedIn();
            string strOut = HostRun.Run("excel", m_strFile, null, "click:btnTranAll");
            Assert.EndsWith("== Book2\n[Sheet1]\nHello world.\t2024\ngood morning!\thello\n[Data]\ntranslation test\tgood morning\n", strOut);
        }

        [Fact]
        public void TranslatingSignedOutSaysTheSessionExpired()
        {
            using (var driver = new DialogDriver())
            {
                string strOut = HostRun.Run("excel", m_strFile, null, "select:A1:A2", "click:btnTranCell");
                Assert.Equal(new[] { "Session expired" }, driver.Messages);
                Assert.Equal("== " + m_strName + "\n" + Book, strOut);
            }
        }

        [Fact]
        public void SettingsDialogChangesReachTheNextTranslationAndVersionBoxShows()
        {
            HostRun.SignedIn();
            using (var driver = new DialogDriver())
            {
                driver.OnOptionForm = form =>
                {
                    TestEnv.Field<ComboBox>(form, "cbFontName_Eng").Text = "Arial";
                    TestEnv.Field<NumericUpDown>(form, "lbFontSize").Value = 14;
                    TestEnv.Field<CheckBox>(form, "chkApplyFontSize").Checked = true;
                    TestEnv.Field<Button>(form, "btnClose").PerformClick();
                };
                HostRun.Run("excel", m_strFile, (ribbon, app) =>
                {
                    var sheet = (Excel.Worksheet)((Excel.Application)app).ActiveWorkbook.ActiveSheet;
                    Assert.Equal("Arial", sheet.get_Range("A1").Font.Name);
                    Assert.Equal(14.0, sheet.get_Range("A1").Font.Size);
                    Assert.Equal("Calibri", sheet.get_Range("B2").Font.Name);
                }, "click:btnTrnResultSetting", "click:btnShowVersion", "select:A1:A2", "click:btnTranCell");
                Assert.Equal(new[] { "OptionForm", "AboutBox" }, driver.Messages);
            }
        }

        [Fact]
        public void GoHomeHandsTheUrlToTheShell()
        {
            var info = new ProcessStartInfo("mono", "OfficeHost.exe excel \"" + m_strFile + "\" click:btnGoHome")
            {
                WorkingDirectory = System.AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            info.EnvironmentVariables["PATH"] = Path.Combine(TestEnv.RepoRoot(), "stubs", "bin") + ":" + info.EnvironmentVariables["PATH"];
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var process = Process.Start(info))
            {
                string strOut = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.StartsWith("explorer.exe http://www.translator-home.example/\n", strOut);
            }
        }
    }
}
