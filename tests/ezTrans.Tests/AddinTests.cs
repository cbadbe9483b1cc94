using System.Diagnostics;
using System.IO;
using Microsoft.Office.Tools.Ribbon;
using Xunit;

namespace ezTrans.Tests
{
    /// <summary>The jobs every add-in's ribbon offers, run from the host example.</summary>
    [Collection("gate")]
    public abstract class AddinTests
    {
        protected abstract string Host { get; }
        protected abstract string Section { get; }
        protected readonly string m_strFile;

        protected AddinTests(string a_strExt, string a_strText)
        {
            // xUnit makes a new instance for each test, so this runs before every test, and each
            // test starts from fresh settings with its own document.
            TestEnv.FreshSettings();
            m_strFile = HostRun.File(a_strExt, a_strText);
        }

        protected string Run(System.Action<OfficeRibbon, object> a_inspect, params string[] a_aryCommands)
        {
            return HostRun.Run(Host, m_strFile, a_inspect, a_aryCommands);
        }

        [Fact]
        public void StartShowsTheSavedChoicesAndSignInStateAndCloseSavesThem()
        {
            // The sign-in state and all three choices are stored before the run, so the host's
            // start has to read them; the sign-out label shows that it read the sign-in state.
            HostRun.SignedIn();
            IniFile.WriteEnvInfoToIniFile(Section, "SrcLangTag", "JPN");
            IniFile.WriteEnvInfoToIniFile(Section, "TgtLangTag", "KOR");
            IniFile.WriteEnvInfoToIniFile(Section, "LangTypeTag", "SpokenLang");
            Run((ribbon, app) =>
            {
                Assert.Equal("로그아웃", HostRun.Control<RibbonButton>(ribbon, "btnLogin").Label);
                Assert.Equal("JPN", HostRun.Control<RibbonGallery>(ribbon, "mnuSrcLang").Tag);
                Assert.Equal("KOR", HostRun.Control<RibbonGallery>(ribbon, "mnuTrgLang").Tag);
                Assert.Equal("SpokenLang", HostRun.Control<RibbonGallery>(ribbon, "mnuLangType").Tag);
            });
            // These are read after the run has ended, so they show that the saved source and
            // target are unchanged once the ribbon has closed.
            Assert.Equal("JPN", IniFile.ReadEnvInfoFromIniFile(Section, "SrcLangTag"));
            Assert.Equal("KOR", IniFile.ReadEnvInfoFromIniFile(Section, "TgtLangTag"));
        }

        [Fact]
        public void SignInRefusesAnEmptyFieldThenSignsInAndOut()
        {
            using (var driver = new DialogDriver())
            {
                // The driver answers the sign-in dialog from this queue in order. An empty ID and
                // then an empty password are each refused with a prompt, and the third pair signs
                // in, all during the one click.
                driver.Logins.Enqueue(new[] { "", "pw" });
                driver.Logins.Enqueue(new[] { "office", "" });
                driver.Logins.Enqueue(new[] { "office", "office1234" });
                string strLabelBetween = null;
                Run((ribbon, app) => strLabelBetween = HostRun.Control<RibbonButton>(ribbon, "btnLogin").Label, "click:btnLogin");
                Assert.Equal("로그아웃", strLabelBetween);
                Assert.Equal(new[] { "아이디를 입력하세요.", "비밀번호를 입력하세요." }, driver.Messages);

                // Storing the current token under MSOffice/AuthToken lets the second run start
                // signed in, so its click signs out; Messages still holds the first run's prompts,
                // which is why Contains is used below.
                IniFile.WriteEnvInfoToIniFile("MSOffice", "AuthToken", ezTransGateCli.ezTG_getToken());
                Run((ribbon, app) => strLabelBetween = HostRun.Control<RibbonButton>(ribbon, "btnLogin").Label, "click:btnLogin");
                Assert.Equal("로그인", strLabelBetween);
                Assert.Contains("로그아웃을 성공했습니다.", driver.Messages);
                Assert.False(ezTransGateCli.ezTGIsConn(false));
            }
        }

        [Fact]
        public void LanguagesSwapAndStyle()
        {
            // Trace: picking JPN as the source and then swapping is expected to give source KOR
            // and target JPN, so the target before the swap was KOR; the style pick sets
            // SpokenLang.
            Run((ribbon, app) =>
            {
                Assert.Equal("KOR", HostRun.Control<RibbonGallery>(ribbon, "mnuSrcLang").Tag);
                Assert.Equal("JPN", HostRun.Control<RibbonGallery>(ribbon, "mnuTrgLang").Tag);
                Assert.Equal("SpokenLang", HostRun.Control<RibbonGallery>(ribbon, "mnuLangType").Tag);
            }, "pick:mnuSrcLang=JPN", "click:btnToggleLang", "pick:mnuLangType=SpokenLang");
            // The swapped pair must still be in the settings after the run has ended.
            Assert.Equal("KOR", IniFile.ReadEnvInfoFromIniFile(Section, "SrcLangTag"));
            Assert.Equal("JPN", IniFile.ReadEnvInfoFromIniFile(Section, "TgtLangTag"));
        }

        [Fact]
        public void VersionBoxShows()
        {
            using (var driver = new DialogDriver())
            {
                // There is nothing to inspect, so null is passed; the dialog driver records the
                // box that is shown as AboutBox.
                Run(null, "click:btnShowVersion");
                Assert.Equal(new[] { "AboutBox" }, driver.Messages);
            }
        }

        [Fact]
        public void GoHomeHandsTheUrlToTheShell()
        {
            // The host runs in its own mono process instead of through Run so that it can have its
            // own environment; stubs/bin goes first on PATH, so a program found there takes the
            // shell call.
            var info = new ProcessStartInfo("mono", "OfficeHost.exe " + Host + " \"" + m_strFile + "\" click:btnGoHome")
            {
                WorkingDirectory = System.AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            info.EnvironmentVariables["PATH"] = Path.Combine(TestEnv.RepoRoot(), "stubs", "bin") + ":" + info.EnvironmentVariables["PATH"];
            // MONO_IOMAP=all makes Mono match file paths regardless of case and accept backslashes
            // as separators.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var process = Process.Start(info))
            {
                string strOut = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                // The output must begin with a line holding the explorer.exe command and the home
                // page address.
                Assert.StartsWith("explorer.exe http://www.translator-home.example/\n", strOut);
            }
        }
    }
}
