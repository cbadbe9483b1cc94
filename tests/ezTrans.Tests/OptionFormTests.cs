/*
 * Tests the options dialog against the settings file. A form built for a section loads that
 * section's font, colour and whole-document settings into its controls. btnClose writes edits
 * back, and btnReset puts the default values into the controls. Each test starts from
 * TestEnv.FreshSettings, so values written by other tests do not carry over.
 */
using System.Drawing;
using System.Windows.Forms;
using jaldaLor;
using Xunit;

namespace ezTrans.Tests
{
    public class OptionFormTests
    {
        [Fact]
        public void LoadsTheSectionsSettings()
        {
            TestEnv.FreshSettings();
            IniFile.WriteEnvInfoToIniFile("MSWord", "TrnFontName_Kor", "바탕");
            IniFile.WriteEnvInfoToIniFile("MSWord", "TrnFontSize", "14");
            IniFile.WriteEnvInfoToIniFile("MSWord", "UseFontSize", "True");
            // Colours are stored as the decimal ARGB integer, and the form shows them as the
            // colour label's background.
            IniFile.WriteEnvInfoToIniFile("MSWord", "TrnFontColor", Color.Red.ToArgb().ToString());
            IniFile.WriteEnvInfoToIniFile("MSWord", "UseFontColor", "True");
            // False here selects the radio button for translating in the current window.
            IniFile.WriteEnvInfoToIniFile("MSWord", "TranAllWithNewWin", "False");
            using (var form = new OptionForm("MSWord"))
            {
                Assert.Equal("바탕", TestEnv.Field<ComboBox>(form, "cbFontName_Kor").Text);
                Assert.Equal(14, TestEnv.Field<NumericUpDown>(form, "lbFontSize").Value);
                Assert.True(TestEnv.Field<CheckBox>(form, "chkApplyFontSize").Checked);
                Assert.Equal(Color.Red.ToArgb(), TestEnv.Field<Label>(form, "lblFontColor").BackColor.ToArgb());
                // The colour picker is enabled because UseFontColor is True.
                Assert.True(TestEnv.Field<Button>(form, "btnColorPicker").Enabled);
                Assert.True(TestEnv.Field<RadioButton>(form, "rbtnTranAllOnCurWin").Checked);
            }
        }

        [Fact]
        public void SaveWritesChangesAndResetRestoresDefaults()
        {
            TestEnv.FreshSettings();
            var form = new OptionForm("MSExcel");
            // The edits reach the settings file only when btnClose is clicked, as the reads that
            // follow check.
            form.Show();
            TestEnv.Field<ComboBox>(form, "cbFontName_Eng").Text = "Arial";
            TestEnv.Field<NumericUpDown>(form, "lbFontSize").Value = 12;
            TestEnv.Field<Label>(form, "lblFontColor").BackColor = Color.Blue;
            TestEnv.Field<Button>(form, "btnClose").PerformClick();
            Assert.Equal("Arial", IniFile.ReadEnvInfoFromIniFile("MSExcel", "TrnFontName_Eng"));
            Assert.Equal("12", IniFile.ReadEnvInfoFromIniFile("MSExcel", "TrnFontSize"));
            Assert.Equal(Color.Blue.ToArgb().ToString(), IniFile.ReadEnvInfoFromIniFile("MSExcel", "TrnFontColor"));

            // A new form for the same section shows what the first one saved.
            form = new OptionForm("MSExcel");
            form.Show();
            Assert.Equal("Arial", TestEnv.Field<ComboBox>(form, "cbFontName_Eng").Text);
            TestEnv.Field<CheckBox>(form, "chkApplyFontColor").Checked = true;
            // Reset restores Calibri, size 10 and black, and turns font colour off, so the picker
            // is disabled though the box was just checked.
            TestEnv.Field<Button>(form, "btnReset").PerformClick();
            Assert.Equal("Calibri", TestEnv.Field<ComboBox>(form, "cbFontName_Eng").Text);
            Assert.Equal(10, TestEnv.Field<NumericUpDown>(form, "lbFontSize").Value);
            Assert.Equal(Color.Black.ToArgb(), TestEnv.Field<Label>(form, "lblFontColor").BackColor.ToArgb());
            Assert.False(TestEnv.Field<Button>(form, "btnColorPicker").Enabled);

            // On the second tab, Reset sets both whole-document options back to True, overriding
            // the radio buttons just chosen, and the close then saves them.
            TestEnv.Field<TabControl>(form, "tab2").SelectedIndex = 1;
            TestEnv.Field<RadioButton>(form, "rbtnTranAllOnCurWin").Checked = true;
            TestEnv.Field<RadioButton>(form, "rbtnNoTranTextbox").Checked = true;
            TestEnv.Field<Button>(form, "btnReset").PerformClick();
            TestEnv.Field<Button>(form, "btnClose").PerformClick();
            Assert.Equal("True", IniFile.ReadEnvInfoFromIniFile("MSExcel", "TranAllWithNewWin"));
            Assert.Equal("True", IniFile.ReadEnvInfoFromIniFile("MSExcel", "TranAllTextbox"));
        }
    }
}
