// The host example: plays Office for one add-in. It opens a file in the stand-in application,
// loads the add-in the way Office does (ThisAddIn's start, ribbon created, ribbon Load raised),
// runs each command, raises the ribbon's Close and prints every open document. Not Office.
// Usage: mono OfficeHost.exe excel|word|powerpoint FILE [COMMAND...]
//   click:ID             a ribbon button's Click (a button in a gallery raises the gallery's ButtonClick)
//   pick:GALLERY=TAG     selects that item of a gallery and raises the gallery's Click
//   select:WHAT          the user's selection: Excel A1:B3, Word START-END character offsets,
//                        PowerPoint slides:1,3 or shape:SLIDE.SHAPE (text:SLIDE.SHAPE, its text)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Office.Tools.Ribbon;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace OfficeHost
{
    public static class Host
    {
        [STAThread]
        static int Main(string[] args)
        {
            return Run(args, Console.Out);
        }

        /// <summary>Runs the host; a_inspect, when given, sees the ribbon and the application before Close.</summary>
        public static int Run(string[] args, TextWriter a_output, Action<OfficeRibbon, object> a_inspect = null)
        {
            if (args.Length < 2)
            {
                a_output.WriteLine("usage: OfficeHost.exe excel|word|powerpoint FILE [click:ID|pick:GALLERY=TAG|select:WHAT]...");
                return 2;
            }
            OfficeRibbon ribbon;
            object application;
            Action<string> select;
            Action print;
            switch (args[0])
            {
                case "excel":
                {
                    var app = new Excel.Application();
                    app.Workbooks.Open(args[1]);
                    var addin = new melmeTixExcelAddin.ThisAddIn(app);
                    addin.ThisAddIn_Startup(addin, EventArgs.Empty);
                    ribbon = addin.Ribbon;
                    application = app;
                    select = what => ((Excel.Worksheet)app.ActiveWorkbook.ActiveSheet).get_Range(what).Select();
                    print = () =>
                    {
                        foreach (Excel.Workbook book in app.Workbooks)
                            a_output.Write("== " + book.Name + "\n" + book.ToText());
                    };
                    break;
                }
                case "word":
                {
                    var app = new Word.Application();
                    app.Documents.Open(args[1]);
                    var addin = new telveLix.ThisAddIn(app);
                    addin.ThisAddIn_Startup(addin, EventArgs.Empty);
                    ribbon = addin.Ribbon;
                    application = app;
                    select = what =>
                    {
                        string[] aryPos = what.Split('-');
                        object objStart = int.Parse(aryPos[0]), objEnd = int.Parse(aryPos[1]);
                        app.ActiveDocument.Range(ref objStart, ref objEnd).Select();
                    };
                    print = () =>
                    {
                        foreach (Word.Document doc in app.Documents)
                            a_output.Write("== " + doc.Name + "\n" + doc.Range().Text.Replace('\r', '\n'));
                    };
                    break;
                }
                case "powerpoint":
                {
                    var app = new PowerPoint.Application();
                    app.Presentations.Open2007(args[1]);
                    var addin = new ralvoRix.ThisAddIn(app);
                    addin.ThisAddIn_Startup(addin, EventArgs.Empty);
                    ribbon = addin.Ribbon;
                    application = app;
                    select = what =>
                    {
                        string[] aryPart = what.Split(':');
                        int[] aryNum = aryPart[1].Split(',', '.').Select(int.Parse).ToArray();
                        if (aryPart[0] == "slides")
                            app.ActiveWindow.SelectSlides(aryNum);
                        else
                            app.ActiveWindow.SelectShape(aryNum[0], aryNum[1], aryPart[0] == "text");
                    };
                    print = () =>
                    {
                        foreach (PowerPoint.Presentation prsn in app.Presentations)
                            a_output.Write("== " + prsn.Name + "\n" + prsn.ToText());
                    };
                    break;
                }
                default:
                    a_output.WriteLine("unknown host " + args[0]);
                    return 2;
            }

            // Load is raised once before the commands and Close once after them, with a_inspect in
            // between. In Office, Load and Close follow the ribbon's own lifetime instead.
            ribbon.RaiseLoad();
            foreach (string strCommand in args.Skip(2))
                RunCommand(ribbon, strCommand, select);
            a_inspect?.Invoke(ribbon, application);
            ribbon.RaiseClose();
            print();
            return 0;
        }

        static void RunCommand(OfficeRibbon a_ribbon, string a_strCommand, Action<string> a_select)
        {
            int nColon = a_strCommand.IndexOf(':');
            string strVerb = a_strCommand.Substring(0, nColon), strArg = a_strCommand.Substring(nColon + 1);
            var controls = a_ribbon.Tabs.SelectMany(t => t.Groups).SelectMany(g => g.Items).ToList();
            var galleries = controls.OfType<RibbonGallery>().ToList();
            if (strVerb == "click")
            {
                RibbonGallery owner = galleries.FirstOrDefault(g => g.Buttons.Any(b => b.Name == strArg));
                if (owner != null)
                    owner.PerformButtonClick(owner.Buttons.First(b => b.Name == strArg));
                else
                    controls.OfType<RibbonButton>().First(b => b.Name == strArg).PerformClick();
            }
            else if (strVerb == "pick")
            {
                string[] aryPart = strArg.Split('=');
                RibbonGallery gallery = galleries.First(g => g.Name == aryPart[0]);
                gallery.PerformClick(gallery.Items.First(i => Convert.ToString(i.Tag) == aryPart[1]));
            }
            else if (strVerb == "select")
                a_select(strArg);
            else
                throw new ArgumentException("unknown command " + a_strCommand);
        }
    }
}
