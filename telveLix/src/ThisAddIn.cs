using System;
using System.Diagnostics;
using OWord = Microsoft.Office.Interop.Word;

namespace telveLix
{
    /// <summary>
    /// The add-in as Office loads it: it is handed the Word application, and its start creates
    /// the ribbon, whose Load and Close the host raises.
    /// </summary>
    public partial class ThisAddIn
    {
        public ThisAddIn(OWord.Application a_Application)
        {
            Application = a_Application;
            Globals.ThisAddIn = this;
        }

        public OWord.Application Application { get; private set; }
        public melmeTixWordRibbon Ribbon { get; private set; }

        public void ThisAddIn_Startup(object sender, EventArgs e)
        {
            Ribbon = new melmeTixWordRibbon();
            Globals.Ribbons.ezTransWordRibbon = Ribbon;
        }

        /// <summary>Whether Excel, PowerPoint or Outlook is running.</summary>
        public static bool isExistOtherMSOffice()
        {
            return Process.GetProcessesByName("EXCEL").Length + Process.GetProcessesByName("POWERPNT").Length
                 + Process.GetProcessesByName("OUTLOOK").Length > 0;
        }
    }

    internal static class Globals
    {
        public static ThisAddIn ThisAddIn;
        public static readonly ThisRibbonCollection Ribbons = new ThisRibbonCollection();
    }

    /// <summary>The add-in's ribbons by name.</summary>
    internal class ThisRibbonCollection
    {
        public melmeTixWordRibbon ezTransWordRibbon;
    }
}
