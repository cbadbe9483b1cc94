using System;
using System.Diagnostics;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace ralvoRix
{
    /// <summary>
    /// The add-in as Office loads it: it is handed the PowerPoint application, and its start
    /// creates the ribbon, whose Load and Close the host raises.
    /// </summary>
    public partial class ThisAddIn
    {
        public ThisAddIn(PowerPoint.Application a_Application)
        {
            Application = a_Application;
            Globals.ThisAddIn = this;
        }

        public PowerPoint.Application Application { get; private set; }
        public melmeTixPPTRibbon Ribbon { get; private set; }

        public void ThisAddIn_Startup(object sender, EventArgs e)
        {
            Ribbon = new melmeTixPPTRibbon();
            Globals.Ribbons.ezTransPPTRibbon = Ribbon;
        }

        /// <summary>Whether Excel, Word or Outlook is running.</summary>
        public static bool isExistOtherMSOffice()
        {
            return Process.GetProcessesByName("EXCEL").Length + Process.GetProcessesByName("WINWORD").Length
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
        public melmeTixPPTRibbon ezTransPPTRibbon;
    }
}
