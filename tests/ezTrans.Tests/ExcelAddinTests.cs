/*
 * Drives the Excel host with ribbon commands against a workbook written as text, then compares
 * what the host prints with the expected text. In that text, each workbook follows a "== name"
 * header, bracketed names start sheets, and tabs separate cells. A test either signs in first
 * through HostRun.SignedIn or queues sign-ins on a DialogDriver. It then hands commands such as
 * select:A1:A2 and click:btnTranCell to the base class's Run. When a test creates a DialogDriver,
 * it answers the dialogs that appear, and its Messages list is what the message assertions read.
 */
using System.IO;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace ezTrans.Tests
{
    public class ExcelAddinTests : AddinTests
    {
        /// <summary>
        /// Two sheets, Sheet1 and Data. Only column A holds Korean, so B1, B2 and the Data sheet's
        /// B cell show which cells must stay as they are.
        /// </summary>
        const string Book = "[Sheet1]\n안녕하세요 세계.\t2024\n좋은 아침!\thello\n[Data]\n번역 테스트\tgood morning\n";
        readonly string m_strName;
        protected override string Host { get { return "excel"; } }
        protected override string Section { get { return "MSExcel"; } }

        public ExcelAddinTests() : base(".txt", Book)
        {
            // The expected outputs head the original workbook with this file name, so it is taken
            // once from the base class's file path.
            m_strName = Path.GetFileName(m_strFile);
        }

        [Fact]
        public void GatewayErrorsAtSignInLeaveTheButtonSignedOut()
        {
            using (var driver = new DialogDriver())
            {
                // The first sign-in has a wrong password and the second uses the spent account.
                // Each click:btnLogin uses up one queued entry, which the final count of zero
                // confirms.
                driver.Logins.Enqueue(new[] { "office", "wrong" });
                driver.Logins.Enqueue(new[] { "spent", "spent1234" });
                Run((ribbon, app) =>
                {
                    // After the second attempt the last gateway code is -6, and the button still
                    // shows its signed-out label.
                    Assert.Equal(-6, ezTransGateCli.ezTG_getErrCode());
                    Assert.Equal("로그인", HostRun.Control<RibbonButton>(ribbon, "btnLogin").Label);
                }, "click:btnLogin", "click:btnLogin");
                Assert.Equal(0, driver.Logins.Count);
            }
        }

        [Fact]
        public void TranslatesTheSelectedCellsInPlace()
        {
            HostRun.SignedIn();
            // Only A1:A2 are translated, in place. B1, B2 and the Data sheet keep their text, and
            // no second workbook is printed.
            string strOut = Run(null, "select:A1:A2", "click:btnTranCell");
            Assert.Equal("== " + m_strName + "\n[Sheet1]\nHello world.\t2024\ngood morning!\thello\n[Data]\n번역 테스트\tgood morning\n", strOut);
        }

        [Fact]
        public void TranslatesTheActiveSheetIntoANewWorkbook()
        {
            HostRun.SignedIn();
            string strOut = Run(null, "click:btnTranSheet");
            // The original workbook prints exactly as Book, and Book2 holds only Sheet1,
            // translated.
            Assert.Equal("== " + m_strName + "\n" + Book + "== Book2\n[Sheet1]\nHello world.\t2024\ngood morning!\thello\n", strOut);
        }

        [Fact]
        public void TranslatesAllSheetsIntoANewWorkbook()
        {
            HostRun.SignedIn();
            string strOut = Run(null, "click:btnTranAll");
            // Only the tail is compared: Book2 carries both sheets, the Data sheet's Korean cell
            // now English and its English cell kept.
            Assert.EndsWith("== Book2\n[Sheet1]\nHello world.\t2024\ngood morning!\thello\n[Data]\ntranslation test\tgood morning\n", strOut);
        }

        [Fact]
        public void TranslatingSignedOutSaysTheSessionExpired()
        {
            using (var driver = new DialogDriver())
            {
                // No SignedIn here, so the translation stops at the Session expired box, which the
                // driver records, and the workbook still equals Book.
                string strOut = Run(null, "select:A1:A2", "click:btnTranCell");
                Assert.Equal(new[] { "Session expired" }, driver.Messages);
                Assert.Equal("== " + m_strName + "\n" + Book, strOut);
            }
        }

        [Fact]
        public void SettingsDialogChangesReachTheNextTranslation()
        {
            HostRun.SignedIn();
            using (var driver = new DialogDriver())
            {
                // Runs on the options dialog that the driver posts. Clicking btnClose writes these
                // choices to the MSExcel section, as OptionFormTests shows, before the later
                // commands translate.
                driver.OnOptionForm = form =>
                {
                    TestEnv.Field<ComboBox>(form, "cbFontName_Eng").Text = "Arial";
                    TestEnv.Field<NumericUpDown>(form, "lbFontSize").Value = 14;
                    TestEnv.Field<CheckBox>(form, "chkApplyFontSize").Checked = true;
                    TestEnv.Field<Button>(form, "btnClose").PerformClick();
                };
                Run((ribbon, app) =>
                {
                    // A1 was translated and takes the English font and size; B2 was outside the
                    // selection and keeps Calibri.
                    var sheet = (Excel.Worksheet)((Excel.Application)app).ActiveWorkbook.ActiveSheet;
                    Assert.Equal("Arial", sheet.get_Range("A1").Font.Name);
                    Assert.Equal(14.0, sheet.get_Range("A1").Font.Size);
                    Assert.Equal("Calibri", sheet.get_Range("B2").Font.Name);
                }, "click:btnTrnResultSetting", "select:A1:A2", "click:btnTranCell");
                // The options dialog is recorded by its name, and no message box appeared during
                // the run.
                Assert.Equal(new[] { "OptionForm" }, driver.Messages);
            }
        }

    }
}
