// Stand-in for the Excel object model (Microsoft.Office.Interop.Excel): workbooks of sheets of
// cells kept in memory. Only the members the add-in calls; files are read and written as
// "[SheetName]" lines followed by rows of tab-separated cells. Not Microsoft's assembly.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlArrangeStyle { xlArrangeStyleCascade = 7, xlArrangeStyleTiled = 1, xlArrangeStyleHorizontal = -4128, xlArrangeStyleVertical = -4166 }
    public enum XlWindowState { xlMaximized = -4137, xlMinimized = -4140, xlNormal = -4143 }

    public class Application
    {
        public Application() { Workbooks = new Workbooks(this); }
        public Workbooks Workbooks { get; private set; }
        public Workbook ActiveWorkbook { get { return Workbooks.m_active; } }
        public Window ActiveWindow { get { return ActiveWorkbook?.Window; } }
        public Windows Windows { get { return new Windows(Workbooks.m_books.Select(b => b.Window).ToList()); } }
        /// <summary>The selected cells of the active workbook's active sheet.</summary>
        public object Selection { get { return ActiveWorkbook?.m_selection; } }
        public int UsableWidth { get; set; } = 1200;
        public int UsableHeight { get; set; } = 800;
    }

    public class Workbooks : IEnumerable
    {
        readonly Application m_app;
        internal readonly List<Workbook> m_books = new List<Workbook>();
        internal Workbook m_active;
        internal Workbooks(Application a_app) { m_app = a_app; }
        public int Count { get { return m_books.Count; } }
        public IEnumerator GetEnumerator() { return m_books.GetEnumerator(); }

        public Workbook Add()
        {
            var book = new Workbook(m_app, "Book" + (m_books.Count + 1));
            m_books.Add(book);
            m_active = book;
            return book;
        }

        /// <summary>Reads "[SheetName]" lines and rows of tab-separated cells.</summary>
        public Workbook Open(string a_strFileName)
        {
            var book = new Workbook(m_app, Path.GetFileName(a_strFileName)) { FullName = Path.GetFullPath(a_strFileName) };
            Worksheet sheet = null;
            int nRow = 0;
            foreach (string strLine in File.ReadAllLines(a_strFileName))
            {
                Match m = Regex.Match(strLine, @"^\[(.+)\]$");
                if (m.Success || sheet == null)
                {
                    sheet = book.AddSheet(m.Success ? m.Groups[1].Value : "Sheet1");
                    nRow = 0;
                    if (m.Success) continue;
                }
                nRow++;
                string[] aryCell = strLine.Split('\t');
                for (int c = 0; c < aryCell.Length; c++)
                    if (aryCell[c] != "") sheet.CellAt(nRow, c + 1).Value = Cell.Parse(aryCell[c]);
            }
            if (book.m_sheets.Count == 0) book.AddSheet("Sheet1");
            m_books.Add(book);
            m_active = book;
            return book;
        }
    }

    public class Workbook
    {
        internal readonly List<Worksheet> m_sheets = new List<Worksheet>();
        internal Worksheet m_activeSheet;
        internal Range m_selection;

        internal Workbook(Application a_app, string a_strName)
        {
            Application = a_app;
            Name = a_strName;
            FullName = a_strName;
            Window = new Window(this);
            // The palette is filled with values computed from the index rather than Excel's
            // default 56-colour palette, so code that reads particular entries sees other colours
            // than it would in Excel.
            Colors = Enumerable.Range(0, 56).Select(i => (object)(double)(i * 0x040404)).ToArray();
        }

        public Application Application { get; private set; }
        public string Name { get; private set; }
        public string FullName { get; internal set; }
        public Window Window { get; private set; }
        public Sheets Sheets { get { return new Sheets(this, m_sheets); } }
        public Sheets Worksheets { get { return Sheets; } }
        public object ActiveSheet { get { return m_activeSheet; } }
        /// <summary>The colour palette, 56 entries.</summary>
        public object Colors { get; set; }

        public void Activate() { Application.Workbooks.m_active = this; }

        /// <summary>The workbook in its file format.</summary>
        public string ToText()
        {
            var sb = new StringBuilder();
            foreach (var sheet in m_sheets)
            {
                sb.Append('[').Append(sheet.Name).Append("]\n");
                for (int r = 1; r <= sheet.MaxRow; r++)
                {
                    var row = Enumerable.Range(1, sheet.MaxCol).Select(c => sheet.m_cells.TryGetValue(Worksheet.Key(r, c), out Cell cell) ? Cell.Format(cell.Value) : "");
                    sb.Append(string.Join("\t", row)).Append('\n');
                }
            }
            return sb.ToString();
        }

        internal Worksheet AddSheet(string a_strName)
        {
            var sheet = new Worksheet(this, a_strName);
            m_sheets.Add(sheet);
            if (m_activeSheet == null)
            {
                m_activeSheet = sheet;
                m_selection = sheet.get_Range("A1");
            }
            return sheet;
        }
    }

    public class Sheets : IEnumerable
    {
        readonly Workbook m_book;
        readonly List<Worksheet> m_list;
        internal Sheets(Workbook a_book, List<Worksheet> a_list) { m_book = a_book; m_list = a_list; }
        public int Count { get { return m_list.Count; } }
        public object this[object a_index] { get { return a_index is int ? m_list[(int)a_index - 1] : m_list.First(s => s.Name == (string)a_index); } }
        public Application Application { get { return m_book.Application; } }
        public IEnumerator GetEnumerator() { return m_list.ToList().GetEnumerator(); }

        /// <summary>With no position, copies the sheets into a new workbook, which becomes active.</summary>
        public void Copy(object Before, object After)
        {
            // Before and After are ignored here, and the copies always go into a new workbook;
            // Excel does that only when both are missing, and otherwise places the copies beside
            // the given sheet.
            Worksheet.CopyIntoNewBook(m_book, m_list);
        }
    }

    internal class Cell
    {
        public object Value;
        public bool Merged;
        public string FontName = "Calibri";
        public double FontSize = 11;
        public double FontColor;

        public static object Parse(string a_strText)
        {
            double d;
            return !a_strText.StartsWith("=") && double.TryParse(a_strText, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? (object)d : a_strText;
        }

        public static string Format(object a_value)
        {
            return a_value is double ? ((double)a_value).ToString(CultureInfo.InvariantCulture) : Convert.ToString(a_value);
        }

        public Cell Clone() { return (Cell)MemberwiseClone(); }
    }

    public class Worksheet
    {
        internal readonly Dictionary<long, Cell> m_cells = new Dictionary<long, Cell>();
        readonly Workbook m_book;

        internal Worksheet(Workbook a_book, string a_strName) { m_book = a_book; Name = a_strName; }

        internal static long Key(int a_nRow, int a_nCol) { return (long)a_nRow << 20 | (uint)a_nCol; }
        internal Cell CellAt(int a_nRow, int a_nCol)
        {
            Cell cell;
            if (!m_cells.TryGetValue(Key(a_nRow, a_nCol), out cell)) m_cells[Key(a_nRow, a_nCol)] = cell = new Cell();
            return cell;
        }
        internal int MaxRow { get { return m_cells.Count == 0 ? 0 : m_cells.Where(p => p.Value.Value != null).Select(p => (int)(p.Key >> 20)).DefaultIfEmpty(0).Max(); } }
        internal int MaxCol { get { return m_cells.Count == 0 ? 0 : m_cells.Where(p => p.Value.Value != null).Select(p => (int)(p.Key & 0xFFFFF)).DefaultIfEmpty(0).Max(); } }

        public string Name { get; set; }
        public Workbook Parent { get { return m_book; } }
        public int Index { get { return m_book.m_sheets.IndexOf(this) + 1; } }
        /// <summary>
        /// The range always starts at A1 in this stub, while Excel's used range starts at the first
        /// used cell.
        /// </summary>
        public Range UsedRange { get { return new Range(this, 1, 1, Math.Max(1, MaxRow), Math.Max(1, MaxCol)); } }

        /// <summary>The cells of an address such as "A1" or "A1:B3".</summary>
        public Range get_Range(string a_strAddress)
        {
            var parts = a_strAddress.Split(':').Select(ParseCell).ToArray();
            var last = parts[parts.Length - 1];
            return new Range(this, Math.Min(parts[0][0], last[0]), Math.Min(parts[0][1], last[1]), Math.Max(parts[0][0], last[0]), Math.Max(parts[0][1], last[1]));
        }

        static int[] ParseCell(string a_strCell)
        {
            Match m = Regex.Match(a_strCell.Trim().ToUpperInvariant(), @"^\$?([A-Z]+)\$?(\d+)$");
            int nCol = m.Groups[1].Value.Aggregate(0, (n, c) => n * 26 + (c - 'A' + 1));
            return new[] { int.Parse(m.Groups[2].Value), nCol };
        }

        /// <summary>With no position, copies the sheet into a new workbook, which becomes active.</summary>
        public void Copy(object Before, object After)
        {
            // As with Sheets.Copy, Before and After are ignored here, while Excel puts the copy
            // next to the given sheet when either is passed.
            CopyIntoNewBook(m_book, new List<Worksheet> { this });
        }

        internal static void CopyIntoNewBook(Workbook a_src, List<Worksheet> a_sheets)
        {
            Workbook book = a_src.Application.Workbooks.Add();
            foreach (var sheet in a_sheets.ToList())
            {
                Worksheet copy = book.AddSheet(sheet.Name);
                foreach (var pair in sheet.m_cells) copy.m_cells[pair.Key] = pair.Value.Clone();
            }
        }
    }

    public class Range : IEnumerable
    {
        readonly Worksheet m_sheet;
        readonly int m_r1, m_c1, m_r2, m_c2;
        internal Range(Worksheet a_sheet, int a_r1, int a_c1, int a_r2, int a_c2) { m_sheet = a_sheet; m_r1 = a_r1; m_c1 = a_c1; m_r2 = a_r2; m_c2 = a_c2; }

        IEnumerable<Cell> AllCells { get { for (int r = m_r1; r <= m_r2; r++) for (int c = m_c1; c <= m_c2; c++) yield return m_sheet.CellAt(r, c); } }
        Cell First { get { return m_sheet.CellAt(m_r1, m_c1); } }

        public int Count { get { return (m_r2 - m_r1 + 1) * (m_c2 - m_c1 + 1); } }
        /// <summary>The single cells, row by row.</summary>
        public Range Cells { get { return this; } }
        public IEnumerator GetEnumerator()
        {
            for (int r = m_r1; r <= m_r2; r++) for (int c = m_c1; c <= m_c2; c++) yield return new Range(m_sheet, r, c, r, c);
        }

        public object Value2
        {
            // A range of several cells gives only its first cell's value here, while Excel gives a
            // two-dimensional array of all the values.
            get { return First.Value; }
            set { foreach (var cell in AllCells) cell.Value = value; }
        }
        /// <summary>True when the first cell holds a formula.</summary>
        public object HasFormula { get { return First.Value is string && ((string)First.Value).StartsWith("="); } }
        /// <summary>True when every cell is merged, false when none is, DBNull when mixed.</summary>
        public object MergeCells
        {
            get
            {
                int nMerged = AllCells.Count(c => c.Merged);
                return nMerged == 0 ? (object)false : nMerged == Count ? (object)true : DBNull.Value;
            }
        }
        public Font Font { get { return new Font(AllCells.ToList()); } }

        public void Select()
        {
            m_sheet.Parent.m_activeSheet = m_sheet;
            m_sheet.Parent.m_selection = this;
        }
    }

    public class Font
    {
        readonly List<Cell> m_cells;
        internal Font(List<Cell> a_cells) { m_cells = a_cells; }
        /// <summary>
        /// The getters read only the first cell, while Excel's Font gives null when the cells of
        /// the range differ.
        /// </summary>
        public object Name { get { return m_cells[0].FontName; } set { m_cells.ForEach(c => c.FontName = (string)value); } }
        public object Size { get { return m_cells[0].FontSize; } set { m_cells.ForEach(c => c.FontSize = Convert.ToDouble(value)); } }
        /// <summary>The colour as a BGR number.</summary>
        public object Color { get { return m_cells[0].FontColor; } set { m_cells.ForEach(c => c.FontColor = Convert.ToDouble(value)); } }
    }

    public class Window
    {
        internal Window(Workbook a_book) { Workbook = a_book; }
        public Workbook Workbook { get; private set; }
        public XlWindowState WindowState { get; set; } = XlWindowState.xlNormal;
        public double Left { get; set; }
        public double Top { get; set; }
        public double Width { get; set; } = 800;
        public double Height { get; set; } = 600;
        public void Activate() { Workbook.Activate(); }
    }

    public class Windows
    {
        readonly List<Window> m_windows;
        internal Windows(List<Window> a_windows) { m_windows = a_windows; }
        public int Count { get { return m_windows.Count; } }

        /// <summary>Lays the windows side by side (vertical) or one above the other (horizontal).</summary>
        public void Arrange(XlArrangeStyle ArrangeStyle, object ActiveWorkbook, object SyncHorizontal, object SyncVertical)
        {
            if (m_windows.Count == 0) return;
            Application app = m_windows[0].Workbook.Application;
            for (int i = 0; i < m_windows.Count; i++)
            {
                Window w = m_windows[i];
                w.WindowState = XlWindowState.xlNormal;
                // Only the vertical style lays windows side by side; cascade, tiled and horizontal
                // all stack them one above the other, and the active-workbook and sync arguments
                // are ignored, unlike in Excel.
                bool bVertical = ArrangeStyle == XlArrangeStyle.xlArrangeStyleVertical;
                w.Width = bVertical ? app.UsableWidth / m_windows.Count : app.UsableWidth;
                w.Height = bVertical ? app.UsableHeight : app.UsableHeight / m_windows.Count;
                w.Left = bVertical ? i * w.Width : 0;
                w.Top = bVertical ? 0 : i * w.Height;
            }
        }
    }
}
