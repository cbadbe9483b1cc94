using System;
using System.Diagnostics;
using Excel = Microsoft.Office.Interop.Excel;

namespace melmeTixExcelAddin
{
    /// <summary>
    /// The add-in as Office loads it: it is handed the Excel application, and its start creates
    /// the ribbon, whose Load and Close the host raises.
    /// </summary>
    public partial class ThisAddIn
    {
        public ThisAddIn(Excel.Application a_Application)
        {
            Application = a_Application;
            Globals.ThisAddIn = this;
        }

        public Excel.Application Application { get; private set; }
        public melmeTixExcelRibbon Ribbon { get; private set; }

        public void ThisAddIn_Startup(object sender, EventArgs e)
        {
            Ribbon = new melmeTixExcelRibbon();
        }

        /// <summary>Whether Word, PowerPoint or Outlook is running.</summary>
        public static bool isExistOtherMSOffice()
        {
            return Process.GetProcessesByName("WINWORD").Length + Process.GetProcessesByName("POWERPNT").Length
                 + Process.GetProcessesByName("OUTLOOK").Length > 0;
        }

        /// <summary>Whether an Excel other than this one is running.</summary>
        public static bool isExistOtherExcel()
        {
            return Process.GetProcessesByName("EXCEL").Length > 1;
        }
    }

    internal static class Globals
    {
        public static ThisAddIn ThisAddIn;
    }
}
