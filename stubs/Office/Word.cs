// Stand-in for the Word object model (Microsoft.Office.Interop.Word): an in-memory document whose
// main story is one string, paragraphs ending in '\r', with a font per character. Ranges follow
// edits the way Word's do. Only the members the add-ins call; files are read and written one
// paragraph a line. Not Microsoft's assembly.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Keeps each open document as one text buffer of paragraphs ending in '\r', with a parallel
    /// list holding one font record per character. Every Range registers itself with its document
    /// through a weak reference, so each edit made through Document.Replace shifts the ranges still
    /// alive. Paragraph, sentence and character collections are computed from the buffer on each
    /// access. Most other collections come back empty.
    /// </summary>
    public enum WdSelectionType { wdNoSelection = 0, wdSelectionIP = 1, wdSelectionNormal = 2, wdSelectionFrame = 3, wdSelectionColumn = 4, wdSelectionRow = 5, wdSelectionBlock = 6, wdSelectionInlineShape = 7, wdSelectionShape = 8 }
    public enum WdStoryType { wdMainTextStory = 1, wdFootnotesStory = 2, wdEndnotesStory = 3, wdCommentsStory = 4, wdTextFrameStory = 5, wdEvenPagesHeaderStory = 6, wdPrimaryHeaderStory = 7, wdEvenPagesFooterStory = 8, wdPrimaryFooterStory = 9, wdFirstPageHeaderStory = 10, wdFirstPageFooterStory = 11 }
    public enum WdHeaderFooterIndex { wdHeaderFooterPrimary = 1, wdHeaderFooterFirstPage = 2, wdHeaderFooterEvenPages = 3 }
    public enum WdViewType { wdNormalView = 1, wdOutlineView = 2, wdPrintView = 3, wdPrintPreview = 4, wdMasterView = 5, wdWebView = 6, wdReadingView = 7 }
    public enum WdSpecialPane { wdPaneNone = 0, wdPaneComments = 15 }
    public enum WdSaveOptions { wdDoNotSaveChanges = 0, wdSaveChanges = -1, wdPromptToSaveChanges = -2 }
    public enum WdColor { wdColorAutomatic = -16777216, wdColorBlack = 0, wdColorDarkRed = 128, wdColorRed = 255 }
    public enum WdInformation { wdReferenceOfType = 32 }
    public enum WdFieldKind { wdFieldKindNone = 0, wdFieldKindHot = 1, wdFieldKindWarm = 2, wdFieldKindCold = 3 }
    public enum WdFieldType { wdFieldEmpty = -1, wdFieldShape = 95 }
    public enum WdConstants { wdBackward = -1073741823, wdForward = 1073741823 }
    public enum WdCollapseDirection { wdCollapseEnd = 0, wdCollapseStart = 1 }
    public enum WdNewDocumentType { wdNewBlankDocument = 0 }
    public enum WdDropPosition { wdNoDropCap = 0, wdDropNormal = 1, wdDropMargin = 2 }
    public enum WdAlertLevel { wdAlertsNone = 0, wdAlertsMessageBox = -2, wdAlertsAll = -1 }
    public enum WdProtectionType { wdNoProtection = -1, wdAllowOnlyRevisions = 0, wdAllowOnlyComments = 1, wdAllowOnlyFormFields = 2, wdAllowOnlyReading = 3 }
    public enum WdWindowState { wdWindowStateNormal = 0, wdWindowStateMaximize = 1, wdWindowStateMinimize = 2 }
    public enum WdSectionStart { wdSectionContinuous = 0, wdSectionNewColumn = 1, wdSectionNewPage = 2, wdSectionEvenPage = 3, wdSectionOddPage = 4 }

    public interface _Application
    {
        Selection Selection { get; }
        Documents Documents { get; }
        WdAlertLevel DisplayAlerts { get; set; }
    }

    public class Application : _Application
    {
        internal string m_strClipText;
        internal List<CharFormat> m_clipFormats;
        public Application() { Documents = new Documents(this); }
        public Documents Documents { get; private set; }
        public Document ActiveDocument { get { if (Documents.m_active == null) throw new InvalidOperationException("no document is open"); return Documents.m_active; } }
        public Window ActiveWindow { get { return ActiveDocument.ActiveWindow; } }
        public Selection Selection { get { return ActiveWindow.Selection; } }
        public Windows Windows { get { return new Windows(Documents.m_docs.Select(d => d.ActiveWindow).ToList()); } }
        public WdAlertLevel DisplayAlerts { get; set; } = WdAlertLevel.wdAlertsAll;
        public int UsableWidth { get; set; } = 1200;
        public int UsableHeight { get; set; } = 800;
    }

    public class Documents : IEnumerable
    {
        readonly Application m_app;
        internal readonly List<Document> m_docs = new List<Document>();
        internal Document m_active;
        internal Documents(Application a_app) { m_app = a_app; }
        public int Count { get { return m_docs.Count; } }
        public IEnumerator GetEnumerator() { return m_docs.GetEnumerator(); }

        /// <summary>
        /// Template, NewTemplate and DocumentType are ignored and each new document holds one empty
        /// paragraph, whereas Word builds the new document from the template.
        /// </summary>
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            var doc = new Document(m_app, "Document" + (m_docs.Count + 1), "\r");
            doc.ActiveWindow.Visible = !(Visible is bool) || (bool)Visible;
            m_docs.Add(doc);
            m_active = doc;
            return doc;
        }

        /// <summary>Reads a text file, one paragraph a line.</summary>
        public Document Open(string a_strFileName)
        {
            // Lines are joined with '\r' and no file format is parsed, unlike Word, which reads
            // the file's own format. Every character gets the default font values.
            string strText = string.Join("\r", File.ReadAllLines(a_strFileName)) + "\r";
            var doc = new Document(m_app, Path.GetFileName(a_strFileName), strText) { FullName = Path.GetFullPath(a_strFileName) };
            m_docs.Add(doc);
            m_active = doc;
            return doc;
        }

        internal void Remove(Document a_doc)
        {
            m_docs.Remove(a_doc);
            if (m_active == a_doc) m_active = m_docs.LastOrDefault();
        }
    }

    internal class CharFormat
    {
        public string Name = "Calibri", NameFarEast = "Malgun Gothic";
        public float Size = 10;
        public WdColor Color = WdColor.wdColorAutomatic, BackColor = WdColor.wdColorAutomatic;
        public int Hidden;
        public CharFormat Clone() { return (CharFormat)MemberwiseClone(); }
    }

    public interface _Document
    {
        Window ActiveWindow { get; }
        void Close(ref object SaveChanges, object OriginalFormat, object RouteDocument);
    }

    public class Document : _Document
    {
        internal readonly StringBuilder m_text;
        internal readonly List<CharFormat> m_formats;
        readonly List<WeakReference<Range>> m_ranges = new List<WeakReference<Range>>();

        internal Document(Application a_app, string a_strName, string a_strText)
        {
            Application = a_app;
            Name = a_strName;
            FullName = a_strName;
            m_text = new StringBuilder(a_strText);
            m_formats = a_strText.Select(c => new CharFormat()).ToList();
            ActiveWindow = new Window(this);
        }

        public Application Application { get; private set; }
        public string Name { get; set; }
        public string FullName { get; set; }
        public Window ActiveWindow { get; private set; }
        public WdProtectionType ProtectionType { get; set; } = WdProtectionType.wdNoProtection;
        public Range Range() { return new Range(this, 0, m_text.Length); }
        public Range Range(ref object Start, ref object End)
        {
            return new Range(this, Start is int ? (int)Start : 0, End is int ? (int)End : m_text.Length);
        }
        public StoryRanges StoryRanges { get { return new StoryRanges(Range()); } }
        /// <summary>
        /// A new one-section list is built on each access, so a PageSetup or header setting made
        /// through it is gone by the next access, while Word keeps it.
        /// </summary>
        public Sections Sections { get { return new Sections(this); } }
        /// <summary>
        /// Footnotes, endnotes, comments, shapes and frames always come back empty whatever the
        /// text holds, where Word lists the document's own.
        /// </summary>
        public Notes Footnotes { get { return new Notes(); } }
        public Notes Endnotes { get { return new Notes(); } }
        public Notes Comments { get { return new Notes(); } }
        public Shapes Shapes { get { return new Shapes(); } }
        public Frames Frames { get { return new Frames(); } }

        public void Activate() { Application.Documents.m_active = this; }

        /// <summary>
        /// SaveChanges is ignored and nothing is saved or prompted for, unlike Word, which saves,
        /// discards or asks as SaveChanges says.
        /// </summary>
        public void Close(ref object SaveChanges, object OriginalFormat, object RouteDocument)
        {
            Application.Documents.Remove(this);
        }

        internal Range Track(Range a_rng)
        {
            m_ranges.Add(new WeakReference<Range>(a_rng));
            return a_rng;
        }

        /// <summary>Replaces [start, end) and moves every other range over the edit as Word does.</summary>
        internal void Replace(Range a_editor, int a_nStart, int a_nEnd, string a_strText, List<CharFormat> a_formats = null)
        {
            CharFormat fmtNew = a_nStart < m_formats.Count ? m_formats[a_nStart] : (m_formats.Count > 0 ? m_formats[m_formats.Count - 1] : new CharFormat());
            m_text.Remove(a_nStart, a_nEnd - a_nStart).Insert(a_nStart, a_strText);
            m_formats.RemoveRange(a_nStart, a_nEnd - a_nStart);
            m_formats.InsertRange(a_nStart, a_formats != null ? a_formats.Select(f => f.Clone()) : a_strText.Select(c => fmtNew.Clone()));
            int nDelta = a_strText.Length - (a_nEnd - a_nStart);
            m_ranges.RemoveAll(w => { Range r; return !w.TryGetTarget(out r); });
            foreach (var weak in m_ranges)
            {
                Range r;
                if (!weak.TryGetTarget(out r) || r == a_editor) continue;
                if (r.m_nStart >= a_nEnd && r.m_nStart > a_nStart) r.m_nStart += nDelta;
                else if (r.m_nStart > a_nStart) r.m_nStart = a_nStart;
                if (r.m_nEnd >= a_nEnd && r.m_nEnd > a_nStart) r.m_nEnd += nDelta;
                else if (r.m_nEnd > a_nStart) r.m_nEnd = a_nStart + a_strText.Length;
            }
        }

        /// <summary>The [start, end) spans of the paragraphs: each ends after its '\r'.</summary>
        internal List<int[]> ParagraphSpans()
        {
            var spans = new List<int[]>();
            int nStart = 0;
            for (int i = 0; i < m_text.Length; i++)
                if (m_text[i] == '\r') { spans.Add(new[] { nStart, i + 1 }); nStart = i + 1; }
            if (nStart < m_text.Length) spans.Add(new[] { nStart, m_text.Length });
            return spans;
        }

        /// <summary>Sentence spans: a sentence ends after . ! ? (and their full-width forms) and the
        /// spaces that follow, or after a paragraph mark.</summary>
        internal List<int[]> SentenceSpans()
        {
            var spans = new List<int[]>();
            int nStart = 0, i = 0;
            while (i < m_text.Length)
            {
                char c = m_text[i++];
                bool bEnd = c == '\r';
                if (".!?。！？".IndexOf(c) >= 0)
                {
                    while (i < m_text.Length && ".!?。！？\"'”’)".IndexOf(m_text[i]) >= 0) i++;
                    if (i < m_text.Length && (m_text[i] == ' ' || m_text[i] == '\t'))
                    {
                        while (i < m_text.Length && (m_text[i] == ' ' || m_text[i] == '\t')) i++;
                        bEnd = true;
                    }
                    if (i < m_text.Length && m_text[i] == '\r') { i++; bEnd = true; }
                }
                if (bEnd) { spans.Add(new[] { nStart, i }); nStart = i; }
            }
            if (nStart < m_text.Length) spans.Add(new[] { nStart, m_text.Length });
            return spans;
        }
    }

    public class Window
    {
        internal Window(Document a_doc)
        {
            Document = a_doc;
            Selection = new Selection(a_doc);
            View = new View();
        }
        public Document Document { get; private set; }
        public Selection Selection { get; private set; }
        public View View { get; private set; }
        public bool Visible { get; set; } = true;
        public WdWindowState WindowState { get; set; }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; } = 800;
        public int Height { get; set; } = 600;
        public void Activate() { Document.Activate(); }
        /// <summary>
        /// Empty body: the view never moves, unlike Word, which scrolls to the object.
        /// </summary>
        public void ScrollIntoView(object obj, ref object Start) { }
    }

    public class Windows
    {
        readonly List<Window> m_windows;
        internal Windows(List<Window> a_windows) { m_windows = a_windows; }
        public int Count { get { return m_windows.Count; } }
    }

    public class View
    {
        public WdViewType Type { get; set; } = WdViewType.wdPrintView;
        public WdSpecialPane SplitSpecial { get; set; }
        public bool ShowFieldCodes { get; set; }
    }

    public class TextRetrievalMode
    {
        public bool IncludeFieldCodes { get; set; }
    }

    public class Range
    {
        internal readonly Document m_doc;
        internal int m_nStart, m_nEnd;

        internal Range(Document a_doc, int a_nStart, int a_nEnd)
        {
            m_doc = a_doc;
            m_nStart = Clamp(a_nStart);
            m_nEnd = Math.Max(m_nStart, Clamp(a_nEnd));
            a_doc.Track(this);
        }

        int Clamp(int n) { return Math.Max(0, Math.Min(n, m_doc.m_text.Length)); }

        public int Start
        {
            get { return m_nStart; }
            set { m_nStart = Clamp(value); if (m_nEnd < m_nStart) m_nEnd = m_nStart; }
        }
        public int End
        {
            get { return m_nEnd; }
            set { m_nEnd = Clamp(value); if (m_nStart > m_nEnd) m_nStart = m_nEnd; }
        }
        public string Text
        {
            get { return m_doc.m_text.ToString(m_nStart, m_nEnd - m_nStart); }
            set
            {
                string strText = value ?? "";
                m_doc.Replace(this, m_nStart, m_nEnd, strText);
                m_nEnd = m_nStart + strText.Length;
            }
        }
        public object Parent { get { return m_doc; } }
        public Document Document { get { return m_doc; } }
        public WdStoryType StoryType { get { return WdStoryType.wdMainTextStory; } }
        public Range Duplicate { get { return new Range(m_doc, m_nStart, m_nEnd); } }
        public TextRetrievalMode TextRetrievalMode { get; } = new TextRetrievalMode();
        public Font Font { get { return new Font(m_doc, m_nStart, m_nEnd); } }

        public void SetRange(int Start, int End) { m_nStart = Clamp(Start); m_nEnd = Math.Max(m_nStart, Clamp(End)); }
        public void Select() { m_doc.ActiveWindow.Selection.Range.SetRange(m_nStart, m_nEnd); }
        public bool InRange(Range a_rng) { return a_rng.m_doc == m_doc && a_rng.m_nStart <= m_nStart && m_nEnd <= a_rng.m_nEnd; }

        public void Collapse(ref object Direction)
        {
            if (Direction is WdCollapseDirection && (WdCollapseDirection)Direction == WdCollapseDirection.wdCollapseEnd) m_nStart = m_nEnd;
            else m_nEnd = m_nStart;
        }

        public void InsertParagraphAfter()
        {
            int nEnd = m_nEnd;
            m_doc.Replace(this, nEnd, nEnd, "\r");
            m_nEnd = nEnd + 1;
        }

        /// <summary>Copies text and fonts to the application's clipboard.</summary>
        public void Copy()
        {
            m_doc.Application.m_strClipText = Text;
            m_doc.Application.m_clipFormats = m_doc.m_formats.GetRange(m_nStart, m_nEnd - m_nStart).Select(f => f.Clone()).ToList();
        }

        /// <summary>Replaces the range with the clipboard; a pasted story keeps its own final paragraph mark.</summary>
        public void Paste()
        {
            string strText = m_doc.Application.m_strClipText ?? "";
            var formats = m_doc.Application.m_clipFormats ?? new List<CharFormat>();
            int nEnd = m_nEnd;
            if (nEnd == m_doc.m_text.Length && strText.EndsWith("\r") && nEnd > m_nStart) nEnd--;
            if (nEnd == m_doc.m_text.Length - 1 && m_nStart == 0 && strText.EndsWith("\r"))
            {
                strText = strText.Substring(0, strText.Length - 1);
                formats = formats.Take(strText.Length).ToList();
            }
            m_doc.Replace(this, m_nStart, nEnd, strText, formats);
            m_nEnd = m_nStart + strText.Length;
        }

        /// <summary>
        /// The Type argument is ignored and the answer is always -1, whereas Word answers according
        /// to the information type asked for.
        /// </summary>
        public object get_Information(WdInformation Type)
        {
            return -1;  // no footnote or endnote reference
        }

        public Paragraphs Paragraphs { get { return new Paragraphs(SpansOver(m_doc.ParagraphSpans()).Select(s => new Paragraph(new Range(m_doc, s[0], s[1]))).ToList()); } }
        public Sentences Sentences { get { return new Sentences(SpansOver(m_doc.SentenceSpans()).Select(s => new Range(m_doc, s[0], s[1])).ToList()); } }
        /// <summary>One range a character; a collapsed range gives the character after it (the
        /// last one at the story's end).</summary>
        public Characters Characters
        {
            get
            {
                int nFrom = m_nStart == m_nEnd ? Math.Min(m_nStart, m_doc.m_text.Length - 1) : m_nStart;
                return new Characters(Enumerable.Range(nFrom, Math.Max(1, m_nEnd - nFrom)).Select(i => new Range(m_doc, i, i + 1)).ToList());
            }
        }
        public Fields Fields { get { return new Fields(); } }
        public Notes Footnotes { get { return new Notes(); } }
        public Notes Endnotes { get { return new Notes(); } }
        public InlineShapes InlineShapes { get { return new InlineShapes(); } }
        public Frames Frames { get { return new Frames(); } }
        public ShapeRange ShapeRange { get { return new ShapeRange(); } }

        /// <summary>The units that overlap the range; for an empty range, the one holding it.</summary>
        List<int[]> SpansOver(List<int[]> a_spans)
        {
            return a_spans.Where(s => m_nStart == m_nEnd ? s[0] <= m_nStart && m_nStart < s[1] : s[0] < m_nEnd && m_nStart < s[1]).ToList();
        }
    }

    public class Selection
    {
        internal Selection(Document a_doc) { Range = new Range(a_doc, 0, 0); }
        public Range Range { get; private set; }
        public int Start { get { return Range.Start; } set { Range.Start = value; } }
        public int End { get { return Range.End; } set { Range.End = value; } }
        public string Text { get { return Range.Text; } set { Range.Text = value; } }
        public WdSelectionType Type { get { return Range.Start == Range.End ? WdSelectionType.wdSelectionIP : WdSelectionType.wdSelectionNormal; } }
        public WdStoryType StoryType { get { return Range.StoryType; } }
        public ShapeRange ShapeRange { get { return Range.ShapeRange; } }
        public Sections Sections { get { return new Sections(Range.Document); } }
        public void SetRange(int Start, int End) { Range.SetRange(Start, End); }
        public void Select() { }
        public void Copy() { Range.Copy(); }
        public void Paste() { Range.Paste(); Range.Start = Range.End; }

        /// <summary>Moves the insertion point until one of the characters; returns how far it moved
        /// (negative backward), 0 when none is found.</summary>
        public int MoveUntil(ref object Cset, ref object Count)
        {
            // Any Count other than wdBackward searches forward without limit, so a negative number
            // still moves forward and a positive one does not cap the distance; in Word, Count's
            // sign and size set both direction and limit.
            string strSet = (string)Cset, strText = Range.Document.m_text.ToString();
            bool bBackward = Count is WdConstants && (WdConstants)Count == WdConstants.wdBackward;
            int nFrom = bBackward ? Range.Start : Range.End;
            int nFound = bBackward ? strText.LastIndexOfAny(strSet.ToCharArray(), Math.Max(0, nFrom - 1)) : strText.IndexOfAny(strSet.ToCharArray(), nFrom);
            if (nFound < 0 || (bBackward && nFrom == 0)) return 0;
            int nTo = bBackward ? nFound + 1 : nFound;
            Range.SetRange(nTo, nTo);
            return nTo - nFrom;
        }
    }

    public class Font
    {
        readonly Document m_doc;
        readonly int m_nStart, m_nEnd;
        internal Font(Document a_doc, int a_nStart, int a_nEnd) { m_doc = a_doc; m_nStart = a_nStart; m_nEnd = a_nEnd; }

        IEnumerable<CharFormat> Chars { get { return m_doc.m_formats.Skip(m_nStart).Take(m_nEnd - m_nStart); } }
        CharFormat First { get { return m_nStart < m_doc.m_formats.Count ? m_doc.m_formats[m_nStart] : new CharFormat(); } }
        void Each(Action<CharFormat> a_set) { foreach (var f in Chars) a_set(f); }

        /// <summary>
        /// The getters give the first character's value even when the range mixes fonts, where Word
        /// gives an empty name or an undefined number for a mixed range.
        /// </summary>
        public string Name { get { return First.Name; } set { Each(f => f.Name = value); } }
        /// <summary>
        /// The Ascii, Other and Bi names all read and write the single Name field, whereas Word
        /// keeps each of them separately.
        /// </summary>
        public string NameAscii { get { return First.Name; } set { Each(f => f.Name = value); } }
        public string NameOther { get { return First.Name; } set { Each(f => f.Name = value); } }
        public string NameBi { get { return First.Name; } set { Each(f => f.Name = value); } }
        public string NameFarEast { get { return First.NameFarEast; } set { Each(f => f.NameFarEast = value); } }
        public float Size { get { return First.Size; } set { Each(f => f.Size = value); } }
        public WdColor Color { get { return First.Color; } set { Each(f => f.Color = value); } }
        public int Hidden { get { return First.Hidden; } set { Each(f => f.Hidden = value); } }
        public FontShading Shading { get { return new FontShading(this); } }

        public class FontShading
        {
            readonly Font m_font;
            internal FontShading(Font a_font) { m_font = a_font; }
            public WdColor BackgroundPatternColor { get { return m_font.First.BackColor; } set { m_font.Each(f => f.BackColor = value); } }
        }
    }

    public class Paragraph
    {
        internal Paragraph(Range a_rng) { Range = a_rng; }
        public Range Range { get; private set; }
        /// <summary>
        /// A new DropCap is made with each Paragraphs access, so a position set on it is not kept,
        /// unlike Word.
        /// </summary>
        public DropCap DropCap { get; } = new DropCap();
    }

    public class DropCap
    {
        public WdDropPosition Position { get; set; }
        public void Clear() { Position = WdDropPosition.wdNoDropCap; }
    }

    /// <summary>A 1-based collection, as Word's are.</summary>
    public class WordList<T> : IEnumerable
    {
        internal readonly List<T> m_items;
        internal WordList(List<T> a_items) { m_items = a_items; }
        public int Count { get { return m_items.Count; } }
        public T this[int a_nIndex] { get { return m_items[a_nIndex - 1]; } }
        public T First { get { return m_items[0]; } }
        public T Last { get { return m_items[m_items.Count - 1]; } }
        public IEnumerator GetEnumerator() { return m_items.GetEnumerator(); }
    }

    public class Paragraphs : WordList<Paragraph> { internal Paragraphs(List<Paragraph> a) : base(a) { } }
    public class Sentences : WordList<Range> { internal Sentences(List<Range> a) : base(a) { } }
    public class Characters : WordList<Range> { internal Characters(List<Range> a) : base(a) { } }

    /// <summary>The stories of a document: this stand-in's documents have the main story only.</summary>
    public class StoryRanges : WordList<Range>
    {
        internal StoryRanges(Range a_main) : base(new List<Range> { a_main }) { }
        public Range this[WdStoryType a_type]
        {
            get { if (a_type != WdStoryType.wdMainTextStory) throw new ArgumentException("the document has no such story"); return m_items[0]; }
        }
    }

    public class Sections : WordList<Section>
    {
        internal Sections(Document a_doc) : base(new List<Section> { new Section(a_doc) }) { }
    }

    public class Section
    {
        internal Section(Document a_doc) { Headers = new HeadersFooters(a_doc); Footers = new HeadersFooters(a_doc); }
        public HeadersFooters Headers { get; private set; }
        public HeadersFooters Footers { get; private set; }
        public PageSetup PageSetup { get; } = new PageSetup();
    }

    public class PageSetup
    {
        public WdSectionStart SectionStart { get; set; } = WdSectionStart.wdSectionNewPage;
    }

    /// <summary>Headers and footers: none exist in this stand-in's documents.</summary>
    public class HeadersFooters
    {
        readonly Document m_doc;
        internal HeadersFooters(Document a_doc) { m_doc = a_doc; }
        public HeaderFooter this[WdHeaderFooterIndex a_index] { get { return new HeaderFooter(m_doc); } }
    }

    public class HeaderFooter
    {
        /// <summary>
        /// The header's range is a collapsed range at the start of the main story, so text set
        /// through it goes into the body, unlike Word, where it lands in the separate header story.
        /// </summary>
        internal HeaderFooter(Document a_doc) { Range = new Range(a_doc, 0, 0); }
        public bool Exists { get { return false; } }
        public bool LinkToPrevious { get; set; } = true;
        public Range Range { get; private set; }
        public Shapes Shapes { get; } = new Shapes();
    }

    /// <summary>Footnotes, endnotes and comments: none exist in this stand-in's documents.</summary>
    public class Notes : WordList<Note> { internal Notes() : base(new List<Note>()) { } }
    public class Note
    {
        public Range Reference { get; internal set; }
        public Range Range { get; internal set; }
    }

    public class Fields : WordList<Field>
    {
        internal Fields() : base(new List<Field>()) { }
        public int Update() { return 0; }
        public void Unlink() { }
    }

    public class Field
    {
        public bool Locked { get; set; }
        public WdFieldType Type { get; internal set; }
        public WdFieldKind Kind { get; internal set; }
        public Range Code { get; internal set; }
        public Range Result { get; internal set; }
    }

    public class InlineShapes : WordList<object> { internal InlineShapes() : base(new List<object>()) { } }
    public class Shapes : WordList<Shape> { internal Shapes() : base(new List<Shape>()) { } }
    public class ShapeRange : WordList<Shape> { internal ShapeRange() : base(new List<Shape>()) { } }

    public class Shape
    {
        public TextFrame TextFrame { get; internal set; }
    }

    public class TextFrame
    {
        public int HasText { get; internal set; }
        public Range TextRange { get; internal set; }
    }

    public class Frames : WordList<Frame> { internal Frames() : base(new List<Frame>()) { } }
    public class Frame
    {
        public Range Range { get; internal set; }
        public void Select() { Range.Select(); }
    }
}
