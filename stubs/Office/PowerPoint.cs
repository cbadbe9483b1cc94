// Stand-in for the PowerPoint object model (Microsoft.Office.Interop.PowerPoint): presentations of
// slides of text shapes kept in memory. Only the members the add-in calls; files are read and
// written as lines, "---" starting a new slide and every other line one text shape (one paragraph).
// Not Microsoft's assembly.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    public enum PpSelectionType { ppSelectionNone = 0, ppSelectionSlides = 1, ppSelectionShapes = 2, ppSelectionText = 3 }
    public enum PpWindowState { ppWindowNormal = 1, ppWindowMinimized = 2, ppWindowMaximized = 3 }
    public enum PpSaveAsFileType { ppSaveAsDefault = 11 }
    public enum PpColorSchemeIndex { ppSchemeColorMixed = -2, ppNotSchemeColor = 0 }

    public class Application
    {
        public Application() { Presentations = new Presentations(this); }
        public Presentations Presentations { get; private set; }
        public Presentation ActivePresentation { get { return Presentations.m_active; } }
        public DocumentWindow ActiveWindow { get { return ActivePresentation?.Windows[1]; } }
        /// <summary>
        /// Always "16.0" in this stub, whatever would be installed, while PowerPoint reports its
        /// own version.
        /// </summary>
        public string Version { get { return "16.0"; } }
        public PpWindowState WindowState { get; set; } = PpWindowState.ppWindowNormal;
        public float Width { get; set; } = 1200;
        public float Height { get; set; } = 800;
    }

    public class Presentations : IEnumerable
    {
        readonly Application m_app;
        readonly List<Presentation> m_list = new List<Presentation>();
        internal Presentation m_active;
        internal Presentations(Application a_app) { m_app = a_app; }
        public int Count { get { return m_list.Count; } }
        public Presentation this[int a_nIndex] { get { return m_list[a_nIndex - 1]; } }
        public IEnumerator GetEnumerator() { return m_list.ToList().GetEnumerator(); }

        /// <summary>Reads a presentation: "---" starts a slide, every other line is a text shape.</summary>
        public Presentation Open2007(string FileName, MsoTriState ReadOnly = MsoTriState.msoFalse, MsoTriState Untitled = MsoTriState.msoFalse,
                                     MsoTriState WithWindow = MsoTriState.msoTrue, MsoTriState OpenAndRepair = MsoTriState.msoFalse)
        {
            // ReadOnly, Untitled, WithWindow and OpenAndRepair are ignored here, while PowerPoint
            // honours them; for example, it opens no window when WithWindow is false.
            string strFile = Path.GetFullPath(FileName.Replace('\\', '/'));
            var prsn = new Presentation(m_app, strFile);
            Slide slide = null;
            foreach (string strLine in File.ReadAllLines(strFile))
            {
                if (strLine == "---" || slide == null) slide = prsn.Slides.AddSlide();
                if (strLine != "---") slide.Shapes.AddText(strLine);
            }
            if (prsn.Slides.Count > 0) prsn.Windows[1].View.Slide = prsn.Slides[1];
            m_list.Add(prsn);
            m_active = prsn;
            return prsn;
        }
    }

    public class Presentation
    {
        int m_nNextSlideID = 256;
        internal Presentation(Application a_app, string a_strFullName)
        {
            Application = a_app;
            FullName = a_strFullName;
            Slides = new Slides(this);
            Windows = new DocumentWindows(new DocumentWindow(this));
        }
        public Application Application { get; private set; }
        public string FullName { get; private set; }
        public string Name { get { return System.IO.Path.GetFileName(FullName); } }
        public string Path { get { return System.IO.Path.GetDirectoryName(FullName); } }
        public Slides Slides { get; private set; }
        public DocumentWindows Windows { get; private set; }
        internal int NewSlideID() { return m_nNextSlideID++; }

        /// <summary>Saves under a new name, which the presentation takes; without an extension the
        /// current one is added.</summary>
        public void SaveAs(string FileName, PpSaveAsFileType FileFormat = PpSaveAsFileType.ppSaveAsDefault, MsoTriState EmbedTrueTypeFonts = MsoTriState.msoTriStateMixed)
        {
            // FileFormat and EmbedTrueTypeFonts are ignored, and the line format is always
            // written, while PowerPoint saves in the requested format.
            string strFile = FileName.Replace('\\', '/');
            if (!strFile.EndsWith(System.IO.Path.GetExtension(FullName)))
                strFile += System.IO.Path.GetExtension(FullName);
            File.WriteAllText(strFile, ToText());
            FullName = System.IO.Path.GetFullPath(strFile);
        }

        /// <summary>The presentation in its file format.</summary>
        public string ToText()
        {
            var sb = new StringBuilder();
            for (int i = 1; i <= Slides.Count; i++)
            {
                if (i > 1) sb.Append("---\n");
                foreach (Shape shape in Slides[i].Shapes) sb.Append(shape.m_strText.Replace('\r', '\v')).Append('\n');
            }
            return sb.ToString();
        }
    }

    public class Slides : IEnumerable
    {
        readonly Presentation m_prsn;
        internal readonly List<Slide> m_list = new List<Slide>();
        internal Slides(Presentation a_prsn) { m_prsn = a_prsn; }
        public int Count { get { return m_list.Count; } }
        public Slide this[int a_nIndex] { get { return m_list[a_nIndex - 1]; } }
        public IEnumerator GetEnumerator() { return m_list.ToList().GetEnumerator(); }
        internal Slide AddSlide()
        {
            var slide = new Slide(m_prsn, m_prsn.NewSlideID());
            m_list.Add(slide);
            return slide;
        }
    }

    public class Slide
    {
        readonly Presentation m_prsn;
        internal Slide(Presentation a_prsn, int a_nID) { m_prsn = a_prsn; SlideID = a_nID; Shapes = new Shapes(); }
        public int SlideID { get; private set; }
        public Shapes Shapes { get; private set; }
        public void Delete() { m_prsn.Slides.m_list.Remove(this); }
    }

    public class Shapes : IEnumerable
    {
        internal readonly List<Shape> m_list = new List<Shape>();
        public int Count { get { return m_list.Count; } }
        public Shape this[int a_nIndex] { get { return m_list[a_nIndex - 1]; } }
        public IEnumerator GetEnumerator() { return m_list.ToList().GetEnumerator(); }
        internal Shape AddText(string a_strText)
        {
            var shape = new Shape("TextBox " + (m_list.Count + 1), a_strText.Replace('\v', '\r'));
            m_list.Add(shape);
            return shape;
        }
    }

    /// <summary>A text box: its text (paragraphs separated by '\r') and one font.</summary>
    public class Shape
    {
        internal string m_strText;
        internal Shape(string a_strName, string a_strText) { Name = a_strName; m_strText = a_strText; Font = new Font(); }
        internal Font Font { get; private set; }
        public string Name { get; set; }
        /// <summary>
        /// Every shape reports itself as a text box without a table in this stub, while PowerPoint
        /// reports each shape's actual type and whether it holds a table.
        /// </summary>
        public MsoShapeType Type { get { return MsoShapeType.msoTextBox; } }
        public MsoTriState HasTable { get { return MsoTriState.msoFalse; } }
        public MsoTriState HasTextFrame { get { return MsoTriState.msoTrue; } }
        public Table Table { get { throw new InvalidOperationException("This shape has no table."); } }
        public GroupShapes GroupItems { get { throw new InvalidOperationException("This member can only be accessed for a group."); } }
        public TextFrame TextFrame { get { return new TextFrame(this); } }
    }

    public class GroupShapes : Shapes { }
    public class Table
    {
        public Rows Rows { get { return new Rows(); } }
        public Columns Columns { get { return new Columns(); } }
        /// <summary>
        /// Always throws in this stub, where the row and column counts are fixed at 0, while
        /// PowerPoint returns the cell of a real table.
        /// </summary>
        public Cell Cell(int Row, int Column) { throw new ArgumentOutOfRangeException(); }
    }
    public class Columns { public int Count { get { return 0; } } }
    public class Rows : IEnumerable
    {
        public int Count { get { return 0; } }
        public IEnumerator GetEnumerator() { yield break; }
    }
    public class Row { public IEnumerable Cells { get { yield break; } } }
    public class Cell { public Shape Shape { get; internal set; } }

    public class TextFrame
    {
        readonly Shape m_shape;
        internal TextFrame(Shape a_shape) { m_shape = a_shape; }
        public MsoTriState HasText { get { return m_shape.m_strText.Length > 0 ? MsoTriState.msoTrue : MsoTriState.msoFalse; } }
        /// <summary>All the shape's text, following later edits.</summary>
        public TextRange TextRange { get { return new TextRange(m_shape, -1, 0, 1); } }
    }

    /// <summary>
    /// A run of a shape's text. Paragraph ranges hold the paragraph without its '\r' mark, so
    /// replacing their text keeps the paragraphs; Start is 1-based; Count is how many items
    /// (paragraphs, sentences, characters) the range was asked for and found.
    /// </summary>
    public class TextRange
    {
        readonly Shape m_shape;
        readonly int m_nStart, m_nLength;   // m_nStart -1: the whole text
        internal TextRange(Shape a_shape, int a_nStart, int a_nLength, int a_nCount) { m_shape = a_shape; m_nStart = a_nStart; m_nLength = a_nLength; Count = a_nCount; }

        int From { get { return m_nStart < 0 ? 0 : Math.Min(m_nStart, m_shape.m_strText.Length); } }
        int Len { get { return m_nStart < 0 ? m_shape.m_strText.Length : Math.Min(m_nLength, m_shape.m_strText.Length - From); } }

        public int Count { get; private set; }
        public int Start { get { return From + 1; } }
        public int Length { get { return Len; } }
        public string Text
        {
            get { return m_shape.m_strText.Substring(From, Len); }
            set { m_shape.m_strText = m_shape.m_strText.Substring(0, From) + value + m_shape.m_strText.Substring(From + Len); }
        }
        /// <summary>
        /// The whole shape shares one Font object, so setting it through any run changes the font
        /// of all the shape's text, while in PowerPoint a run's font covers only that run.
        /// </summary>
        public Font Font { get { return m_shape.Font; } }
        internal Shape Shape { get { return m_shape; } }
        /// <summary>
        /// Does nothing in this stub, while PowerPoint selects the run's text in the window.
        /// </summary>
        public void Select() { }

        /// <summary>
        /// PowerPoint's paragraph ranges include the trailing paragraph mark, unlike the ones built
        /// here.
        /// </summary>
        public TextRange Paragraphs(int Start = -1, int Length = -1) { return Items(Spans(c => c == '\r', false), Start, Length); }
        public TextRange Sentences(int Start = -1, int Length = -1) { return Items(SentenceSpans(), Start, Length); }
        public TextRange Characters(int Start = -1, int Length = -1) { return Items(Enumerable.Range(From, Len).Select(i => new[] { i, i + 1 }).ToList(), Start, Length); }

        /// <summary>Items Start..Start+Length-1 (1-based) as one range; -1, -1 for all; Count 0 when none.</summary>
        TextRange Items(List<int[]> a_spans, int a_nStart, int a_nLength)
        {
            int nFirst = a_nStart < 0 ? 1 : a_nStart, nCount = a_nLength < 0 ? a_spans.Count : a_nLength;
            var chosen = a_spans.Skip(nFirst - 1).Take(nCount).ToList();
            if (chosen.Count == 0) return new TextRange(m_shape, From + Len, 0, 0);
            return new TextRange(m_shape, chosen[0][0], chosen[chosen.Count - 1][1] - chosen[0][0], chosen.Count);
        }

        /// <summary>Spans of this range split at a separator, which is left out of them.</summary>
        List<int[]> Spans(Func<char, bool> a_isSep, bool a_bKeepSep)
        {
            var spans = new List<int[]>();
            int nStart = From, nEnd = From + Len;
            for (int i = From; i < nEnd; i++)
                if (a_isSep(m_shape.m_strText[i])) { spans.Add(new[] { nStart, a_bKeepSep ? i + 1 : i }); nStart = i + 1; }
            spans.Add(new[] { nStart, nEnd });
            return spans;
        }

        /// <summary>A sentence ends after . ! ? (or their full-width forms) and the spaces that follow.</summary>
        List<int[]> SentenceSpans()
        {
            var spans = new List<int[]>();
            string strText = m_shape.m_strText;
            int nStart = From, nEnd = From + Len, i = From;
            while (i < nEnd)
            {
                char c = strText[i++];
                bool bStop = c == '\r';
                if (".!?。！？".IndexOf(c) >= 0 && (i == nEnd || strText[i] == ' ' || strText[i] == '\r'))
                {
                    while (i < nEnd && strText[i] == ' ') i++;
                    bStop = true;
                }
                if (bStop) { spans.Add(new[] { nStart, i }); nStart = i; }
            }
            if (nStart < nEnd) spans.Add(new[] { nStart, nEnd });
            return spans;
        }
    }

    public class Font
    {
        public string Name { get; set; } = "Calibri";
        public string NameAscii { get; set; } = "Calibri";
        public string NameComplexScript { get; set; } = "Calibri";
        public string NameFarEast { get; set; } = "Malgun Gothic";
        public string NameOther { get; set; } = "Calibri";
        public float Size { get; set; } = 18;
        public ColorFormat Color { get; } = new ColorFormat();
    }

    public class ColorFormat
    {
        /// <summary>The colour as a BGR number.</summary>
        public int RGB { get; set; }
    }

    public class Selection
    {
        internal Selection() { Type = PpSelectionType.ppSelectionNone; }
        public PpSelectionType Type { get; internal set; }
        public TextRange TextRange { get; internal set; }
        public ShapeRange ShapeRange { get; internal set; }
        public SlideRange SlideRange { get; internal set; }
    }

    public class ShapeRange : IEnumerable
    {
        readonly List<Shape> m_list;
        readonly DocumentWindow m_window;
        internal ShapeRange(DocumentWindow a_window, List<Shape> a_list) { m_window = a_window; m_list = a_list; }
        public int Count { get { return m_list.Count; } }
        public TextFrame TextFrame { get { return m_list[0].TextFrame; } }
        public IEnumerator GetEnumerator() { return m_list.GetEnumerator(); }
        /// <summary>Selects the shapes themselves rather than text inside them.</summary>
        public void Select(MsoTriState Replace = MsoTriState.msoTrue) { m_window.SelectShapes(m_list); }
    }

    public class SlideRange : IEnumerable
    {
        readonly List<Slide> m_list;
        internal SlideRange(List<Slide> a_list) { m_list = a_list; }
        public int Count { get { return m_list.Count; } }
        public Slide this[int a_nIndex] { get { return m_list[a_nIndex - 1]; } }
        public IEnumerator GetEnumerator() { return m_list.GetEnumerator(); }
    }

    public class View
    {
        /// <summary>The slide shown.</summary>
        public object Slide { get; internal set; }
    }

    public class DocumentWindow
    {
        readonly Presentation m_prsn;
        internal DocumentWindow(Presentation a_prsn) { m_prsn = a_prsn; Selection = new Selection(); View = new View(); }
        public Selection Selection { get; private set; }
        public View View { get; private set; }
        public PpWindowState WindowState { get; set; } = PpWindowState.ppWindowNormal;
        public float Left { get; set; }
        public float Top { get; set; }
        public float Width { get; set; } = 800;
        public float Height { get; set; } = 600;
        public void Activate() { m_prsn.Application.Presentations.m_active = m_prsn; }

        /// <summary>Selects slides (1-based indexes); the first becomes the slide shown.</summary>
        public void SelectSlides(IEnumerable<int> a_indexes)
        {
            var slides = a_indexes.Select(i => m_prsn.Slides[i]).ToList();
            Selection = new Selection { Type = PpSelectionType.ppSelectionSlides, SlideRange = new SlideRange(slides) };
            View.Slide = slides[0];
        }

        internal void SelectShapes(List<Shape> a_shapes)
        {
            Selection = new Selection { Type = PpSelectionType.ppSelectionShapes, ShapeRange = new ShapeRange(this, a_shapes) };
        }

        /// <summary>Selects a shape of a slide, or (a_bText) all its text.</summary>
        public void SelectShape(int a_nSlide, int a_nShape, bool a_bText)
        {
            Slide slide = m_prsn.Slides[a_nSlide];
            Shape shape = slide.Shapes[a_nShape];
            View.Slide = slide;
            SelectShapes(new List<Shape> { shape });
            if (a_bText)
            {
                Selection.Type = PpSelectionType.ppSelectionText;
                Selection.TextRange = shape.TextFrame.TextRange;
            }
        }
    }

    public class DocumentWindows
    {
        readonly List<DocumentWindow> m_list;
        internal DocumentWindows(DocumentWindow a_window) { m_list = new List<DocumentWindow> { a_window }; }
        public int Count { get { return m_list.Count; } }
        public DocumentWindow this[int a_nIndex] { get { return m_list[a_nIndex - 1]; } }
    }
}
