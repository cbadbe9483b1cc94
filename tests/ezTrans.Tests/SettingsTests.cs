/*
 * Checks that IniFile stores values by section and key in the file that TestEnv.FreshSettings
 * points at. It also checks that TrnFont.GetFont reads one section into its fields, using defaults
 * and parsing rules. Each test starts with a call to FreshSettings, so no settings file exists yet
 * and each test sees only what it writes.
 */
using System.Drawing;
using System.IO;
using Xunit;

namespace ezTrans.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void IniFileWritesAndReadsBackThroughTheSettingsFile()
        {
            string strIni = TestEnv.FreshSettings();
            // Nothing has been written yet, so an unset key reads back as an empty string.
            Assert.Equal("", IniFile.ReadEnvInfoFromIniFile("MSWord", "TrnFontName_Kor"));

            IniFile.WriteEnvInfoToIniFile("MSWord", "TrnFontName_Kor", "바탕");
            IniFile.WriteEnvInfoToIniFile("MSExcel", "TrnFontName_Kor", "돋움");
            // Writing the same section and key again replaces the value, so MSWord reads 굴림
            // afterwards. The MSExcel entry under the same key name keeps 돋움.
            IniFile.WriteEnvInfoToIniFile("MSWord", "TrnFontName_Kor", "굴림");

            Assert.True(File.Exists(strIni));
            Assert.Equal("굴림", IniFile.ReadEnvInfoFromIniFile("MSWord", "TrnFontName_Kor"));
            Assert.Equal("돋움", IniFile.ReadEnvInfoFromIniFile("MSExcel", "TrnFontName_Kor"));
            Assert.Equal("", IniFile.ReadEnvInfoFromIniFile("MSWord", "TrnFontSize"));
        }

        [Fact]
        public void TrnFontKeepsDefaultsForMissingKeys()
        {
            TestEnv.FreshSettings();
            // Every key is missing from an empty file, so each field keeps the value TrnFont gives
            // it; the asserts below pin those values down.
            var font = new TrnFont();
            font.GetFont("MSWord");
            Assert.True(font.bApplyFontName);
            Assert.False(font.bApplyFontsize);
            Assert.False(font.bApplyFontColor);
            Assert.Equal(10, font.nFontSize);
            Assert.Equal(Color.Black.ToArgb(), font.nFontColorArgb);
            Assert.Equal("Calibri", font.strFontName_Eng);
            Assert.Equal(TrnFont.GetDefaultFontName("KOR"), font.strFontName_Kor);
        }

        [Fact]
        public void TrnFontAppliesItsRulesForFlagsSizeAndColour()
        {
            TestEnv.FreshSettings();
            IniFile.WriteEnvInfoToIniFile("MSWord", "TrnFontName_Eng", "Arial");
            // The stored name is still read, but UseFontName set to "False" clears its flag.
            IniFile.WriteEnvInfoToIniFile("MSWord", "UseFontName", "False");
            IniFile.WriteEnvInfoToIniFile("MSWord", "TrnFontSize", "0");
            IniFile.WriteEnvInfoToIniFile("MSWord", "UseFontSize", "true");
            // -65536 is 0xFFFF0000 as a signed 32-bit ARGB value, which is opaque red and equals
            // Color.Red.ToArgb().
            IniFile.WriteEnvInfoToIniFile("MSWord", "TrnFontColor", "-65536");
            IniFile.WriteEnvInfoToIniFile("MSWord", "UseFontColor", "True");
            var font = new TrnFont();
            font.GetFont("MSWord");
            Assert.Equal("Arial", font.strFontName_Eng);
            Assert.False(font.bApplyFontName);
            Assert.Equal(10, font.nFontSize);          // below 1 falls back to 10
            Assert.False(font.bApplyFontsize);         // only "True" turns it on
            Assert.Equal(Color.Red.ToArgb(), font.nFontColorArgb);
            Assert.True(font.bApplyFontColor);

            IniFile.WriteEnvInfoToIniFile("MSWord", "TrnFontSize", "huge");
            IniFile.WriteEnvInfoToIniFile("MSWord", "UseFontSize", "True");
            // GetFont runs again on the same object, and setting 14 first shows that an unparsable
            // size leaves the field unchanged instead of resetting it to 10.
            font.nFontSize = 14;
            font.GetFont("MSWord");
            Assert.Equal(14, font.nFontSize);          // a malformed size keeps the previous one
            Assert.True(font.bApplyFontsize);
        }
    }
}
