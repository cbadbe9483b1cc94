/*
 * Translates a Word document, or the current selection, while this form shows progress. The Shown
 * handler does all the work. It sets up the translation gateway, makes a hidden copy to read from,
 * then walks the selection or each story in turn: main text, footnotes, endnotes, comments,
 * shapes, headers and footers. GetNextParagraphInfo and SplitSentencesInRange cut text into
 * paragraphs and sentences. TranTextRange translates and writes one sentence at a time, while
 * TranTextRange2 gathers every sentence first, sends them in tagged batches through TranParaList
 * and then writes them back through ReplaceParaSentencesWithTrnText. All writes go through
 * SetTranSentence and ApplyTrnFont. The stop flag, the options and the sentence and character
 * counters are shared across these steps, and the form closes itself when the run ends.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Reflection;


using MultiLang;
using ml = MultiLang.Localizer;

#region Office
using Office = Microsoft.Office.Core;
using Word = Microsoft.Office.Interop.Word;
#endregion

using ezTrans;
using jaldaLor.Properties;


namespace jaldaLor
{
    public partial class ezTranslateForm : Form
    {
        /// <summary>
        /// Groups the WM_COPYDATA payload layouts. All four structs share dwData and cbData and
        /// differ only in how lpData is declared: an ANSI string in the first two, a raw pointer in
        /// COPYDATASTRUCT2 and a byte array carrying an LPStr attribute in COPYDATASTRUCT3.
        /// </summary>
        public class Win32API
        {
            /// <summary>
            /// With the LPStr attribute, lpData is marshalled as a pointer to a null-terminated
            /// ANSI string. Under WM_COPYDATA, cbData gives the byte count of the data that lpData
            /// points at.
            /// </summary>
            public struct COPYDATASTRUCT
            {
                public int dwData;
                public int cbData;
                [MarshalAs(UnmanagedType.LPStr)]
                public string lpData;
            }

            public struct COPYDATASTRUCT0
            {
                public int dwData;
                public int cbData;
                [MarshalAs(UnmanagedType.LPStr)]
                public string lpData;
            }

            /// <summary>
            /// Here lpData is a plain IntPtr, so whoever fills the struct allocates and frees the
            /// unmanaged buffer and sets cbData to its size.
            /// </summary>
            public struct COPYDATASTRUCT2
            {
                public int dwData;
                public int cbData;
                /// <summary>
                /// No marshalling attribute applies to this field; the pointer value is copied as
                /// it is.
                /// </summary>
                public IntPtr lpData;
            }

            public struct COPYDATASTRUCT3
            {
                public int dwData;
                public int cbData;
                [MarshalAs(UnmanagedType.LPStr)]
                public byte [] lpData;
            }

            /// <summary>
            /// This is the Win32 message number of WM_COPYDATA. A receiving window procedure
            /// compares the incoming message id against it before reading a COPYDATASTRUCT from
            /// lParam.
            /// </summary>
            public const int WM_COPYDATA = 0x004A;
        }

        /// <summary>
        /// Designer container that Dispose releases. InitializeComponent here does not create it,
        /// so Dispose skips it while it is null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ProgressBar statusProgrsss;
        private System.Windows.Forms.Label lblProgStatus;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Label lblTrnStatusTitle;

        /// <summary>
        /// The document the form was built for. In overwrite mode the translation is written
        /// straight into it; in new-window mode it is only the source of the copies.
        /// </summary>
        public Word.Document m_docSrc = null;
        /// <summary>
        /// Set only in new-window mode, to the translated copy. It is cleared again whenever that
        /// copy is closed, and FINISH activates it if it is still set. It is public, so it stays
        /// readable on the form object after Close.
        /// </summary>
        public Word.Document m_docDest = null;
        /// <summary>
        /// Cancel flag. Because all the work runs on the UI thread, a Cancel click is handled only
        /// inside an Application.DoEvents call. Every long loop therefore checks this flag right
        /// after such a call. FINISH also sets it so that the timer stops.
        /// </summary>
        private bool m_bStopTran = false;
        /// <summary>
        /// Starts from the add-in defaults in the constructor. SetTransOption and the Shown handler
        /// then overwrite the output target, the range, the mode, the request style and the font
        /// colour before any text is read.
        /// </summary>
        public ezTrans.ezTransSet.trnADDIN_OPTIONS m_udtOptions = new ezTrans.ezTransSet.trnADDIN_OPTIONS();
        /// <summary>
        /// Font settings loaded in the Shown handler for "MSWord". ApplyTrnFont reads its flags to
        /// decide whether name, size and colour are applied to written text.
        /// </summary>
        ezTrans.TrnFont m_TrnFont;
        /// <summary>
        /// Static, so all instances share one timer. Each constructor replaces it with a new
        /// instance wired to OnTimer, and TranParaList starts it only for short batch runs.
        /// </summary>
        static System.Timers.Timer m_Timer;
        /// <summary>
        /// Advanced by OnTimer in steps of two and capped at the sentence total.
        /// </summary>
        private int m_nCurProgressStatusCnt;
        /// <summary>
        /// Sentence total used as the progress bar maximum. TranTextRange2 resets it to Word's
        /// sentence count. SplitSentencesInRange and ReplaceParaSentencesWithTrnText raise it when
        /// more sentences turn up than Word counted.
        /// </summary>
        private int m_nTotalSrcSentenceCnt;
        /// <summary>
        /// Sum of the lengths of every sentence text split so far. Nothing here resets it, so it
        /// grows across every range this form instance splits. TranParaList compares it with the
        /// batch size limit.
        /// </summary>
        private int m_nTotalChrNum;
        /// <summary>
        /// Set on every failure path of the Shown handler, so the state is known after the form has
        /// closed.
        /// </summary>
        public bool m_bFailTran = false;

        /// <summary>
        /// Holds a text run's font name, size, colour and tint-and-shade value in one object.
        /// </summary>
        public class AttrBk
        {
            public string f_Name;             // Text की Font Name
            public float f_size;              // Text की font size
            public int f_color;             // Text का font color
            public float f_TintAndShade;		// Text का font Highlight
        }

        /// <summary>
        /// Standard form disposal: managed components are released only when disposing is true,
        /// then the base Form cleans up its handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Sizes and texts come from the form's resources through ApplyResources.
        /// The Cancel button and the Shown event are wired here, and Shown is where translation
        /// starts. ControlBox is off, so the window can only be left through Cancel or when the run
        /// finishes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ezTranslateForm));
            this.statusProgrsss = new System.Windows.Forms.ProgressBar();
            this.lblProgStatus = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.lblTrnStatusTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // statusProgrsss
            // 
            resources.ApplyResources(this.statusProgrsss, "statusProgrsss");
            this.statusProgrsss.Name = "statusProgrsss";
            // 
            // lblProgStatus
            // 
            resources.ApplyResources(this.lblProgStatus, "lblProgStatus");
            this.lblProgStatus.Name = "lblProgStatus";
            // 
            // btCancel
            // 
            this.btCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.Name = "btCancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // lblTrnStatusTitle
            // 
            resources.ApplyResources(this.lblTrnStatusTitle, "lblTrnStatusTitle");
            this.lblTrnStatusTitle.Name = "lblTrnStatusTitle";
            // 
            // ezTranslateForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = jaldaLor.Properties.Resources.loding_bg;
            this.ControlBox = false;
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.statusProgrsss);
            this.Controls.Add(this.lblTrnStatusTitle);
            this.Controls.Add(this.lblProgStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ezTranslateForm";
            this.Shown += new System.EventHandler(this.ezTranslateForm_Shown);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Shows "current / total" plus the localized sentence suffix and moves the bar. A current
        /// count above the total is clamped first; for example (12, 10) is shown as "10 / 10" with
        /// the bar full.
        /// </summary>
        private void UpdateProgBarStatus(int a_nCurSentCnt, int a_nTotalSentCnt)
        {
            // The clamp keeps the label from ever showing more done than the total, even when a
            // caller's running count overshoots Word's sentence count.
            if (a_nCurSentCnt > a_nTotalSentCnt)
                a_nCurSentCnt = a_nTotalSentCnt;

            lblProgStatus.Text = a_nCurSentCnt + " / " + a_nTotalSentCnt + ml.ml_string(169, " 문장");
            
            try
            {
                // Maximum is set before Value so that a value up to the new maximum is accepted.
                // ProgressBar throws for values outside its range, and the empty catch drops that
                // case without a bar update.
                statusProgrsss.Maximum = a_nTotalSentCnt;
                statusProgrsss.Value = a_nCurSentCnt;
            }
            catch (Exception)
            {
            }
            // Repaints the label and bar, and delivers a pending Cancel click to btCancel_Click.
            Application.DoEvents();
        }

        /// <summary>
        /// Builds the form for one Word document. Options, timer and label transparency are set
        /// here, but no gateway or document work happens until the form is shown.
        /// </summary>
        public ezTranslateForm(Word.Document a_Doc)
        {
            
            // Called first, because the label and timer setup below use controls that
            // InitializeComponent creates.
            InitializeComponent();
            Application.DoEvents();

            m_docSrc = a_Doc;

            // A Transparent back colour paints the parent's background, so both labels sit over
            // the form's background image instead of grey boxes.
            lblTrnStatusTitle.BackColor = lblProgStatus.BackColor = Color.Transparent;

            // The form is set explicitly as both labels' parent, so transparency takes its
            // background from the form itself.
            lblProgStatus.Parent = this;
            lblTrnStatusTitle.Parent = this;


            // The constructor argument of 10000 ms is overridden on the next line, so once started
            // the timer ticks every 100 ms. It is not started here.
            m_Timer = new System.Timers.Timer(10000);
            m_Timer.Interval = 100;
            m_Timer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimer);

            // Defaults are loaded last, so SetTransOption calls made after construction override
            // them and not the other way round.
            ezTrans.ezTransSet.GetDefaultAddinOptions(ref m_udtOptions);
        }

        /// <summary>
        /// Maps three flags onto the options. a_bDispOrgNTrn, when set, forces the range to the
        /// selection whatever a_bWholeDoc says. For example, (false, true, true) gives a new
        /// window, selection range and original-plus-translation display. A false a_bDispOrgNTrn
        /// leaves bDispOrgNTrn at its default instead of clearing it.
        /// </summary>
        public void SetTransOption(bool a_bOverwrite, bool a_bDispOrgNTrn, bool a_bWholeDoc)
        {
            
            if (a_bOverwrite)
                m_udtOptions.lngOutputDest = ezTrans.ezTransSet.trnOutputDest.trnOutputOverWrite;
            else
                m_udtOptions.lngOutputDest = ezTrans.ezTransSet.trnOutputDest.trnOutputNewWindow;

            if (a_bWholeDoc)
                m_udtOptions.lngTranRange = ezTrans.ezTransSet.trnTranRange.trnTranRangeAll;
            else
                m_udtOptions.lngTranRange = ezTrans.ezTransSet.trnTranRange.trnTranRangeSelect;

            // Checked after the whole-document setting so that it can override it.
            if (a_bDispOrgNTrn)
            {
                m_udtOptions.lngTranRange = ezTrans.ezTransSet.trnTranRange.trnTranRangeSelect;
                m_udtOptions.bDispOrgNTrn = true;
            }
        }

        /// <summary>
        /// When the selection is only a caret, widens it to the text around the caret that is
        /// bounded by the token-string characters or a paragraph mark. Any other selection type is
        /// left alone.
        /// </summary>
        private void SetCursorPosToSelRange()
        {
            
            if (m_docSrc == null) return;

            // The selection belongs to the Word application, not to the document, so it is reached
            // through m_docSrc.Application.
            Word.Selection objSelection = ((Word._Application)m_docSrc.Application).Selection;
            Word.WdSelectionType eType = objSelection.Type;

            if (eType == Word.WdSelectionType.wdSelectionIP)
            {
                // Remembered before MoveUntil moves the selection, because both new bounds are
                // computed from this original caret position.
                int lngCurSelStart = objSelection.Start;

                // MoveUntil treats its argument as a set of characters and stops at any one of
                // them. Appending a carriage return adds Word's paragraph mark to that set, so the
                // search cannot run past the current paragraph.
                string strHeadMark = ezTrans.ezTransSet.GetTrnTokenString();

                if (strHeadMark.IndexOf('\r') == -1)
                    strHeadMark += '\r';

                object target = strHeadMark;
                object unit = Word.WdConstants.wdBackward;

                // Moving backward returns a negative character count. For example, if the caret is
                // at 50 and 10 characters are crossed, lngHead is -10.
                int lngHead = objSelection.MoveUntil(ref target, ref unit);

                target = strHeadMark;
                unit = Word.WdConstants.wdForward;

                // The forward move starts from wherever the backward move left the selection, so
                // lngTail counts from that point.
                int lngTail = objSelection.MoveUntil(ref target, ref unit);

                int lngNewStart = 0;
                int lngNewEnd = 0;
                // 진행 중 헤드 마크가 없어지는 경우 체크. end가 –보다 작을 수 없음
                if (lngHead < 0)
                {
                    // Traced with a caret at 50, lngHead -10 and lngTail 15: the new start is 50 -
                    // 10 + 1 = 41 and the new end is 41 + 15 = 56.
                    lngNewStart = lngCurSelStart + lngHead + 1;
                    lngNewEnd = lngNewStart + lngTail;
                }
                else
                {
                    // When nothing was crossed backward, the start stays 0. With a caret at 50 and
                    // lngTail 15, the range becomes 0 to 65.
                    lngNewEnd = lngTail + lngCurSelStart;
                }

                object newStart = lngNewStart;
                object newEnd = lngNewEnd;

                // The computed bounds are applied as a fresh document range and selected,
                // replacing the collapsed caret.
                Word.Range rngSel = m_docSrc.Range(ref newStart, ref newEnd);
                rngSel.Select();
            }
        }

        private void ezTranslateForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs the whole translation once the form is visible. It sets up the gateway, copies the
        /// document, translates the selection or every enabled story in a fixed order and updates
        /// fields. Any failure jumps to EXIT, which closes hidden documents; success jumps to
        /// FINISH. Both paths end by setting the stop flag and closing the form.
        /// </summary>
        private void ezTranslateForm_Shown(object sender, EventArgs e)
        {
            // Kept outside the try block because the EXIT cleanup must close whichever of the two
            // documents exists, even after an exception.
            Word.Document docOrigCopy = null;
            Word.Document docTran = null;

            try
            {
                // Lets the form finish painting before the long synchronous work begins.
                Application.DoEvents();

                bool bFieldCodeMode = false;
                // The language codes sit in the Tag of the selected ribbon menu items. GetTrnMode
                // turns the pair into the mode that later picks spacing and font rules.
                string strSrcLanguage = ezTrans.ezTransRibbonCommon.mnuSrcLang.SelectedItem.Tag.ToString();
                string strTrgLanguage = ezTrans.ezTransRibbonCommon.mnuTrgLang.SelectedItem.Tag.ToString();

                // The mode is stored before the gateway is configured, because ezTGSetTranMode
                // needs the same value as an int.
                m_udtOptions.eTranMode = ezTrans.ezTransSet.GetTrnMode(strSrcLanguage, strTrgLanguage);

                // TranMode 셋팅
                if (ezTrans.ezTransGateCli.ezTGSetTranMode((int)m_udtOptions.eTranMode) == false)
                {
                    Close();
                    return;
                }

                // The gateway is loaded before connecting. A connect result of 0 counts as
                // failure, and, like a rejected mode, it closes the form directly without going
                // through EXIT, so m_bFailTran stays false.
                ezTrans.ezTransGateCli.ezTGSetLoad();
                if (ezTrans.ezTransGateCli.ezTGConnect() == 0)
                {
                    Close();
                    return;
                }

                // bPreTranMode is forced on here, so the batched request type is sent and the
                // selection and main text go through the batched TranTextRange2. Footnotes, endnotes,
                // comments, headers and footers always use the per-sentence TranTextRange.
                m_udtOptions.bPreTranMode = true;
                if (m_udtOptions.bPreTranMode)
                    ezTrans.ezTransGateCli.ezTGSetReqType((int)ezTrans.ezTransSet.EZTG_REQ_TYPE.ezTG_REQ_TRAN_WITH_BUNCH_SENTENCES);       // eztrans_pre req mode
                else
                    ezTrans.ezTransGateCli.ezTGSetReqType((int)ezTrans.ezTransSet.EZTG_REQ_TYPE.ezTG_REQ_TRAN_WITH_NORMAL_SENTENCE);       // ezUpdate req mode

                // Font preferences are read once per run. m_TrnFont must be set before the first
                // write, since ApplyTrnFont dereferences it for every written sentence.
                m_TrnFont = new ezTrans.TrnFont();
                m_TrnFont.GetFont("MSWord");

                bool bResult = false;       // 번역 성공 변수
                bool bNothingToTran = true; // 번역할 내용이 없는 경우 확인용 변수

                // The colour is fetched only when colour applying is on; otherwise uTrnFontColor
                // keeps its default and ApplyTrnFont never reads it.
                if (m_TrnFont.bApplyFontColor)
                    m_udtOptions.uTrnFontColor = ezTrans.ezTransRibbonCommon.GetTrnFontColor("MSWord");

                if (!m_bStopTran)
                {
                    // Remembered from the source window so that each story's cleanup can restore
                    // the same field-code display on the translated document after view changes.
                    bFieldCodeMode = m_docSrc.ActiveWindow.View.ShowFieldCodes;
                    // In new-window mode two hidden copies are made: docTran receives the
                    // translation and docOrigCopy is read from, so the user's document is never
                    // changed. Reading from an unchanged copy keeps the original offsets fixed
                    // while text in docTran grows or shrinks; lngStartGap in the writers tracks
                    // that shift.
                    if (m_udtOptions.lngOutputDest == ezTrans.ezTransSet.trnOutputDest.trnOutputNewWindow)
                    {
                        docTran = CopyDocument(ref m_docSrc);
                        docOrigCopy = CopyDocument(ref m_docSrc);
                        m_docDest = docTran;
                    }
                    else
                    {
                        // In overwrite mode only the reading copy is made, and the translation is
                        // written straight into the source document.
                        docOrigCopy = CopyDocument(ref m_docSrc);
                        docTran = m_docSrc;
                    }
                    // CopyDocument returns null on any failure. A copy that was made is still
                    // closed by EXIT, because EXIT closes documents whose window is hidden.
                    if (docOrigCopy == null || docTran == null)
                    {
                        MessageBox.Show(Resources.STR_ERR_CREATE_WINDOW_FAILED, Resources.APP_TITLE,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        goto EXIT;
                    }

                    // 번역할 창을 초약 모드가 아니라 출력모드로 해서 번역 수행
                    docOrigCopy.ActiveWindow.View.Type = Word.WdViewType.wdPrintView;
                    docOrigCopy.ActiveWindow.View.SplitSpecial = Word.WdSpecialPane.wdPaneNone;

                    // Print view with no split pane gives every story the same layout before
                    // writing; the comments step later switches views itself.
                    docTran.ActiveWindow.View.Type = Word.WdViewType.wdPrintView;
                    docTran.ActiveWindow.View.SplitSpecial = Word.WdSpecialPane.wdPaneNone;
                    // Copies are created invisible; the output is shown and activated so the user
                    // can watch sentences being selected and scrolled into view.
                    docTran.ActiveWindow.Visible = true;
                    docTran.Activate();
                }

                // In selection mode, SelOrig is the selection that CopyDocument left in the copy:
                // the pasted frame, the whole pasted text, or an untouched shape selection.
                // SelTran is the current selection in docTran.
                if (m_udtOptions.lngTranRange == ezTrans.ezTransSet.trnTranRange.trnTranRangeSelect)
                {
                    Word.Selection SelOrig = docOrigCopy.ActiveWindow.Selection;
                    Word.Selection SelTran = docTran.ActiveWindow.Selection;
                    // Shape
                    if (SelOrig.Type == Word.WdSelectionType.wdSelectionShape && SelOrig.StoryType != Word.WdStoryType.wdTextFrameStory)
                    {
                        // A shape selection outside a text frame goes to TranShapeRange. Each
                        // document is activated before its selection's ShapeRange is read, and
                        // docTran is left as the active one for writing.
                        lblTrnStatusTitle.Text = ml.ml_string(83, "도형 번역 중...");

                        docOrigCopy.Activate();
                        Word.ShapeRange srgOrigShapes = SelOrig.ShapeRange;

                        docTran.Activate();
                        Word.ShapeRange srgTranShapes = SelTran.ShapeRange;

                        bResult = TranShapeRange(ref srgOrigShapes, ref srgTranShapes, true);

                        // This block is the shared failure pattern. A failure after Cancel is not
                        // reported. Otherwise the gateway's own message is shown when it has one,
                        // with the step's resource text as a fallback; then SaveEnvInfo runs, the
                        // fail flag is set and control jumps to EXIT.
                        if (!m_bStopTran && !bResult)
                        {
                            if (string.IsNullOrEmpty(ezTransGateCli.ezTG_getErrMsg()))
                            {
                                MessageBox.Show(Resources.STR_ERR_TRAN_SHAPES_FAILED, Resources.APP_TITLE,
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                MessageBox.Show(ezTransGateCli.ezTG_getErrMsg(), Resources.APP_TITLE,
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            ezTransRibbonCommon.SaveEnvInfo();
                            m_bFailTran = true;
                            goto EXIT;
                        }
                        else if (!m_bStopTran)
                            bNothingToTran = false;
                    }
                    else if (SelOrig.Text.Replace("\r", "").Trim() != "")
                    {
                        // Reached only when the selected text is non-empty after paragraph marks
                        // and surrounding whitespace are removed. A selection of only empty
                        // paragraphs leaves bNothingToTran true and ends with the nothing-selected
                        // message.
                        lblTrnStatusTitle.Text = ml.ml_string(84, "선택영역 번역 중...");

                        Word.Range rngOrig = SelOrig.Range;
                        Word.Range rngTran = SelTran.Range;

                        // bPreTranMode was forced on above, so the selection takes the batched
                        // path, and only the else branch uses the per-sentence writer.
                        if (m_udtOptions.bPreTranMode)
                        {
                            bResult = TranTextRange2(ref rngOrig, ref rngTran, true);
                        }
                        else
                        {
                            bResult = TranTextRange(ref rngOrig, ref rngTran, true);
                        }


                        if (!m_bStopTran && !bResult)
                        {
                            if (string.IsNullOrEmpty(ezTransGateCli.ezTG_getErrMsg()))
                            {
                                MessageBox.Show(Resources.STR_ERR_TRAN_SELECT_FAILED, Resources.APP_TITLE,
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                MessageBox.Show(ezTransGateCli.ezTG_getErrMsg(), Resources.APP_TITLE,
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            ezTransRibbonCommon.SaveEnvInfo();
                            m_bFailTran = true;
                            goto EXIT;
                        }
                        else if (!m_bStopTran)
                            bNothingToTran = false;
                    }

                    // View settings are restored after the selection step because the writers
                    // select and scroll ranges in docTran.
                    docTran.ActiveWindow.View.Type = Word.WdViewType.wdPrintView;
                    docTran.ActiveWindow.View.SplitSpecial = Word.WdSpecialPane.wdPaneNone;
                    docTran.ActiveWindow.View.ShowFieldCodes = bFieldCodeMode;
                    SelOrig = null;
                    SelTran = null;
                }
                // Whole-document mode translates stories in a fixed order: main text, footnotes,
                // endnotes, comments, main-story shapes, header text, header shapes, footer text
                // and footer shapes. Each step is gated by the stop flag, its option and whether
                // that content exists, and the first failure jumps to EXIT.
                if (!m_bStopTran && m_udtOptions.lngTranRange==ezTrans.ezTransSet.trnTranRange.trnTranRangeAll)
                {
                    // Main Story
                    if (!m_udtOptions.blnNotTranMainText)
                    {
                        // StoryRanges indexed by story type gives the whole main text of each
                        // document. Both documents hold the same content at the start, so the
                        // writers can pair their offsets.
                        Word.Range rngOrig = docOrigCopy.StoryRanges[Word.WdStoryType.wdMainTextStory];
                        Word.Range rngTran = docTran.StoryRanges[Word.WdStoryType.wdMainTextStory];

                        // A main story made only of paragraph marks and whitespace is skipped
                        // without counting as translated content.
                        if (rngOrig.Text.Replace("\r", "").Trim() != "")
                        {
                            lblTrnStatusTitle.Text = ml.ml_string(85, "문서 전체 번역 중 ...");
                            if (m_udtOptions.bPreTranMode)
                            {
                                bResult = TranTextRange2(ref rngOrig, ref rngTran, true);

                                if (rngOrig.InlineShapes.Count >= 1)
                                {
                                    
                                }
                            }
                            else
                            {
                                bResult = TranTextRange(ref rngOrig, ref rngTran, true);
                            }

                            if (!m_bStopTran && !bResult)
                            {
                                if (string.IsNullOrEmpty(ezTransGateCli.ezTG_getErrMsg()))
                                {
                                    MessageBox.Show(Resources.STR_ERR_TRAN_MAINSTORY_FAILED, Resources.APP_TITLE,
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                else
                                {
                                    MessageBox.Show(ezTransGateCli.ezTG_getErrMsg(), Resources.APP_TITLE,
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                ezTransRibbonCommon.SaveEnvInfo();
                                m_bFailTran = true;
                                goto EXIT;
                            }
                            else if (!m_bStopTran)
                                bNothingToTran = false;

                            docTran.ActiveWindow.View.Type = Word.WdViewType.wdPrintView;
                            docTran.ActiveWindow.View.SplitSpecial = Word.WdSpecialPane.wdPaneNone;
                            docTran.ActiveWindow.View.ShowFieldCodes = bFieldCodeMode;
                            rngOrig = null;
                            rngTran = null;
                        }
                    }
                    // Footnotes
                    if (!m_bStopTran && !m_udtOptions.blnNotTranFootnotes &&
                        docOrigCopy.Footnotes.Count >= 1)
                    {
                        // All footnotes of a document form a single footnotes story, so this one
                        // range covers every footnote. It is always translated sentence by
                        // sentence.
                        Word.Range rngOrig = docOrigCopy.StoryRanges[Word.WdStoryType.wdFootnotesStory];
                        Word.Range rngTran = docTran.StoryRanges[Word.WdStoryType.wdFootnotesStory];

                        lblTrnStatusTitle.Text = "각주 번역 중 ...";

                        // The per-sentence writer is used here regardless of bPreTranMode, and the
                        // same holds for endnotes, comments, headers and footers.
                        bResult = TranTextRange(ref rngOrig, ref rngTran, true);

                        if (!m_bStopTran && !bResult)
                        {
                            if (string.IsNullOrEmpty(ezTransGateCli.ezTG_getErrMsg()))
                            {
                                MessageBox.Show(Resources.STR_ERR_TRAN_FOOTNOTE_FAILED, Resources.APP_TITLE,
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                MessageBox.Show(ezTransGateCli.ezTG_getErrMsg(), Resources.APP_TITLE,
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                            ezTransRibbonCommon.SaveEnvInfo();
                            m_bFailTran = true;
                            goto EXIT;
                        }
                        else if (!m_bStopTran)
                            bNothingToTran = false;

                        docTran.ActiveWindow.View.Type = Word.WdViewType.wdPrintView;
                        docTran.ActiveWindow.View.SplitSpecial = Word.WdSpecialPane.wdPaneNone;
                        docTran.ActiveWindow.View.ShowFieldCodes = bFieldCodeMode;
                        rngOrig = null;
                        rngTran = null;
                    }
                    // Endnotes
                    if (!m_bStopTran && !m_udtOptions.blnNotTranEndnotes &&
                        docOrigCopy.Endnotes.Count >= 1)
                    {
                        Word.Range rngOrig = docOrigCopy.StoryRanges[Word.WdStoryType.wdEndnotesStory];
                        Word.Range rngTran = docTran.StoryRanges[Word.WdStoryType.wdEndnotesStory];

                        lblTrnStatusTitle.Text = " 주석 번역 중 ...";

                        bResult = TranTextRange(ref rngOrig, ref rngTran, true);

                        if (!m_bStopTran && !bResult)
                        {
                            if (string.IsNullOrEmpty(ezTransGateCli.ezTG_getErrMsg()))
                            {
                                MessageBox.Show(Resources.STR_ERR_TRAN_ENDNOTE_FAILED, Resources.APP_TITLE,
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                MessageBox.Show(ezTransGateCli.ezTG_getErrMsg(), Resources.APP_TITLE,
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                            ezTransRibbonCommon.SaveEnvInfo();
                            m_bFailTran = true;
                            goto EXIT;
                        }
                        else if (!m_bStopTran)
                            bNothingToTran = false;

                        docTran.ActiveWindow.View.Type = Word.WdViewType.wdPrintView;
                        docTran.ActiveWindow.View.SplitSpecial = Word.WdSpecialPane.wdPaneNone;
                        docTran.ActiveWindow.View.ShowFieldCodes = bFieldCodeMode;
                        rngOrig = null;
                        rngTran = null;
                    }
                    // Comments
                    if (!m_bStopTran && !m_udtOptions.blnNotTranComments &&
                        docOrigCopy.Comments.Count >= 1)
                    {
                        // As with footnotes, every comment is reached through one comments story
                        // range.
                        Word.Range rngOrig = docOrigCopy.StoryRanges[Word.WdStoryType.wdCommentsStory];
                        Word.Range rngTran = docTran.StoryRanges[Word.WdStoryType.wdCommentsStory];

                        lblTrnStatusTitle.Text = "메모 번역 중 ...";

                        // Normal view comes before the comments pane is requested, and print view
                        // is restored after the step.
                        docTran.ActiveWindow.View.Type = Word.WdViewType.wdNormalView;
                        // View.SplitSpecial = wdPaneComments 가 안되는경우 처리
                        docTran.ActiveWindow.View.SplitSpecial = Word.WdSpecialPane.wdPaneComments;

                        bResult = TranTextRange(ref rngOrig, ref rngTran, true);

                        if (!m_bStopTran && !bResult)
                        {
                            if (string.IsNullOrEmpty(ezTransGateCli.ezTG_getErrMsg()))
                            {
                                MessageBox.Show(Resources.STR_ERR_TRAN_COMMENT_FAILED, Resources.APP_TITLE,
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                MessageBox.Show(ezTransGateCli.ezTG_getErrMsg(), Resources.APP_TITLE,
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                            ezTransRibbonCommon.SaveEnvInfo();
                            m_bFailTran = true;
                            goto EXIT;
                        }
                        else if (!m_bStopTran)
                            bNothingToTran = false;

                        docTran.ActiveWindow.View.Type = Word.WdViewType.wdPrintView;
                        docTran.ActiveWindow.View.SplitSpecial = Word.WdSpecialPane.wdPaneNone;
                        docTran.ActiveWindow.View.ShowFieldCodes = bFieldCodeMode;
                        rngOrig = null;
                        rngTran = null;
                    }

                    // Text Frame
                    if (!m_bStopTran && docOrigCopy.Shapes.Count >= 1)
                    {
                        // Range().ShapeRange covers the shapes anchored in the main text. The step
                        // runs only when the document has shapes and that range holds at least
                        // one.
                        Word.ShapeRange srgOrigShapes = docOrigCopy.Range().ShapeRange;
                        Word.ShapeRange srgTranShapes = docTran.Range().ShapeRange;


                        if (srgOrigShapes.Count >= 1)
                        {
                            lblTrnStatusTitle.Text = "도형 번역 중 ...";

                            bResult = TranShapeRange(ref srgOrigShapes, ref srgTranShapes, true);

                            if (!m_bStopTran && !bResult)
                            {
                                if (string.IsNullOrEmpty(ezTransGateCli.ezTG_getErrMsg()))
                                {
                                    MessageBox.Show(Resources.STR_ERR_TRAN_SHAPES_FAILED, Resources.APP_TITLE,
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                else
                                {
                                    MessageBox.Show(ezTransGateCli.ezTG_getErrMsg(), Resources.APP_TITLE,
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                ezTransRibbonCommon.SaveEnvInfo();
                                m_bFailTran = true;
                                goto EXIT;
                            }
                            else if (!m_bStopTran)
                                bNothingToTran = false;
                        }

                        // A collapsed range at offset 0 is selected to put the caret at the start
                        // of docTran before the view is reset.
                        object objTranStart = 0;
                        object objTranEnd = 0;
                        docTran.Range(ref objTranStart, ref objTranEnd).Select();

                        docTran.ActiveWindow.View.Type = Word.WdViewType.wdPrintView;
                        docTran.ActiveWindow.View.SplitSpecial = Word.WdSpecialPane.wdPaneNone;
                        docTran.ActiveWindow.View.ShowFieldCodes = bFieldCodeMode;
                        srgOrigShapes = null;
                        srgTranShapes = null;
                    }
                    // Headers and Footers
                    // All other sections in a document may be linked to the previous section.
                    if (!m_bStopTran && !m_udtOptions.blnNotTranHeader)
                    {
                        // Header Text
                        if (docOrigCopy.Sections.Count >= 1)
                        {
                            // Word collections are 1-based. Sections of the original drive the
                            // loop, and the same index is used on docTran, so both documents must
                            // have the same section structure, which they do as copies of the same
                            // content.
                            for (int i = 1; i <= docOrigCopy.Sections.Count; i++)
                            {
                                for (int j = 1; j <= 3; j++)
                                {
                                    // The indices 1 to 3 cast to WdHeaderFooterIndex are Word's
                                    // primary, first-page and even-page headers. Exists filters
                                    // out kinds a section does not define.
                                    if (docOrigCopy.Sections[i].Headers[(Word.WdHeaderFooterIndex)j].Exists)
                                    {
                                        // A header linked to the previous section shares that
                                        // section's content. Only the first section's headers and
                                        // unlinked ones are translated, so each shared header is
                                        // written once.
                                        if (i == 1 || !docOrigCopy.Sections[i].Headers[(Word.WdHeaderFooterIndex)j].LinkToPrevious)
                                        {
                                            // Both ranges are read by the same section and header
                                            // index, pairing the original header with its
                                            // counterpart in docTran.
                                            Word.Range rngOrig = docOrigCopy.Sections[i].Headers[(Word.WdHeaderFooterIndex)j].Range;
                                            Word.Range rngTran = docTran.Sections[i].Headers[(Word.WdHeaderFooterIndex)j].Range;

                                            if (rngOrig.Text.Replace("\r", "").Trim() != "")
                                            {
                                                lblTrnStatusTitle.Text = ml.ml_string(86, "머리말 번역 중 ...");

                                                bResult = TranTextRange(ref rngOrig, ref rngTran, true);

                                                if (!m_bStopTran && !bResult)
                                                {
                                                    if (string.IsNullOrEmpty(ezTransGateCli.ezTG_getErrMsg()))
                                                    {
                                                        MessageBox.Show(Resources.STR_ERR_TRAN_HEADER_FAILED, Resources.APP_TITLE,
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                    }
                                                    else
                                                    {
                                                        MessageBox.Show(ezTransGateCli.ezTG_getErrMsg(), Resources.APP_TITLE,
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                    }

                                                    ezTransRibbonCommon.SaveEnvInfo();
                                                    m_bFailTran = true;
                                                    goto EXIT;
                                                }
                                                else if (!m_bStopTran)
                                                    bNothingToTran = false;
                                            }
                                        }
                                    }

                                    // The break leaves the inner loop on Cancel, and the matching
                                    // check below leaves the section loop.
                                    if (m_bStopTran)
                                        break;
                                }
                                if (m_bStopTran)
                                    break;
                            }
                        }

                        // Header Shape
                        if (!m_bStopTran && docOrigCopy.Sections.Count >= 1)
                        {
                            // The second pass over the same headers translates their shapes. It
                            // uses the same linking rule so that shared header shapes are also
                            // handled once.
                            for (int i = 1; i <= docOrigCopy.Sections.Count; i++)
                            {
                                for (int j = 1; j <= 3; j++)
                                {
                                    if (docOrigCopy.Sections[i].Headers[(Word.WdHeaderFooterIndex)j].Exists)
                                    {
                                        if (i == 1 || !docOrigCopy.Sections[i].Headers[(Word.WdHeaderFooterIndex)j].LinkToPrevious)
                                        {
                                            // Shapes.Count on the header decides whether the step
                                            // runs. The shapes passed on are those anchored in the
                                            // header's range.
                                            if (docOrigCopy.Sections[i].Headers[(Word.WdHeaderFooterIndex)j].Shapes.Count >= 1)
                                            {
                                                lblTrnStatusTitle.Text = ml.ml_string(87, "머리말 도형 번역 중 ...");

                                                Word.ShapeRange srgOrigShapes = docOrigCopy.Sections[i].Headers[(Word.WdHeaderFooterIndex)j].Range.ShapeRange;
                                                Word.ShapeRange srgTranShapes = docTran.Sections[i].Headers[(Word.WdHeaderFooterIndex)j].Range.ShapeRange;

                                                bResult = TranShapeRange(ref srgOrigShapes, ref srgTranShapes, true);

                                                if (!m_bStopTran && !bResult)
                                                {
                                                    if (string.IsNullOrEmpty(ezTransGateCli.ezTG_getErrMsg()))
                                                    {
                                                        MessageBox.Show(Resources.STR_ERR_TRAN_SHAPES_FAILED, Resources.APP_TITLE,
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                    }
                                                    else
                                                    {
                                                        MessageBox.Show(ezTransGateCli.ezTG_getErrMsg(), Resources.APP_TITLE,
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                    }
                                                    ezTransRibbonCommon.SaveEnvInfo();
                                                    m_bFailTran = true;
                                                    goto EXIT;
                                                }
                                                else if (!m_bStopTran)
                                                    bNothingToTran = false;
                                            }
                                        }
                                    }

                                    if (m_bStopTran)
                                        break;
                                }

                                if (m_bStopTran)
                                    break;
                            }

                            // Same caret reset and view restore as after the main-story shapes,
                            // run once after all header shapes.
                            object objTranStart = 0;
                            object objTranEnd = 0;
                            docTran.Range(ref objTranStart, ref objTranEnd).Select();

                            docTran.ActiveWindow.View.Type = Word.WdViewType.wdPrintView;
                            docTran.ActiveWindow.View.SplitSpecial = Word.WdSpecialPane.wdPaneNone;
                            docTran.ActiveWindow.View.ShowFieldCodes = bFieldCodeMode;
                        }
                    }
                    // Footers
                    // All other sections in a document may be linked to the previous section.
                    if (!m_bStopTran && !m_udtOptions.blnNotTranFooter)
                    {
                        // Footer Text
                        if (docOrigCopy.Sections.Count >= 1)
                        {
                            // Footer text follows the same section, index and link rules as header
                            // text, applied to the Footers collection.
                            for (int i = 1; i <= docOrigCopy.Sections.Count; i++)
                            {
                                for (int j = 1; j <= 3; j++)
                                {
                                    // Footer1 (Primary)
                                    // Footer2 (First Page)
                                    // Footer3 (Even) 
                                    if (docOrigCopy.Sections[i].Footers[(Word.WdHeaderFooterIndex)j].Exists)
                                    {
                                        if (i == 1 || !docOrigCopy.Sections[i].Footers[(Word.WdHeaderFooterIndex)j].LinkToPrevious)
                                        {
                                            Word.Range rngOrig = docOrigCopy.Sections[i].Footers[(Word.WdHeaderFooterIndex)j].Range;
                                            Word.Range rngTran = docTran.Sections[i].Footers[(Word.WdHeaderFooterIndex)j].Range;

                                            if (rngOrig.Text.Replace("\r", "").Trim() != "")
                                            {
                                                lblTrnStatusTitle.Text = ml.ml_string(88, "꼬리말 번역 중 ...");

                                                bResult = TranTextRange(ref rngOrig, ref rngTran, true);

                                                if (!m_bStopTran && !bResult)
                                                {
                                                    // The two branches are in the reverse order of the
                                                    // other steps, but they pick the same message: the
                                                    // gateway text when there is one, else the footer
                                                    // resource text.
                                                    if (!string.IsNullOrEmpty(ezTransGateCli.ezTG_getErrMsg()))
                                                    {
                                                        MessageBox.Show(ezTransGateCli.ezTG_getErrMsg(), Resources.APP_TITLE,
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                    }
                                                    else
                                                    {
                                                        MessageBox.Show(Resources.STR_ERR_TRAN_FOOTER_FAILED, Resources.APP_TITLE,
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                    }

                                                    ezTransRibbonCommon.SaveEnvInfo();
                                                    m_bFailTran = true;
                                                    goto EXIT;
                                                }
                                                else if (!m_bStopTran)
                                                    bNothingToTran = false;
                                            }
                                        }
                                    }
                                    if (m_bStopTran)
                                        break;
                                }
                                if (m_bStopTran)
                                    break;
                            }
                        }

                        // Footer Shape
                        if (!m_bStopTran && docOrigCopy.Sections.Count >= 1)
                        {
                            // Footer shapes, with the same pattern as header shapes.
                            for (int i = 1; i <= docOrigCopy.Sections.Count; i++)
                            {
                                for (int j = 1; j <= 3; j++)
                                {
                                    if (docOrigCopy.Sections[i].Footers[(Word.WdHeaderFooterIndex)j].Exists)
                                    {
                                        if (i == 1 || !docOrigCopy.Sections[i].Footers[(Word.WdHeaderFooterIndex)j].LinkToPrevious)
                                        {
                                            if (docOrigCopy.Sections[i].Footers[(Word.WdHeaderFooterIndex)j].Shapes.Count >= 1)
                                            {
                                                lblTrnStatusTitle.Text = ml.ml_string(89, "꼬리말 도형 번역 중 ...");

                                                Word.ShapeRange srgOrigShapes = docOrigCopy.Sections[i].Footers[(Word.WdHeaderFooterIndex)j].Range.ShapeRange;
                                                Word.ShapeRange srgTranShapes = docTran.Sections[i].Footers[(Word.WdHeaderFooterIndex)j].Range.ShapeRange;

                                                bResult = TranShapeRange(ref srgOrigShapes, ref srgTranShapes, true);

                                                if (!m_bStopTran && !bResult)
                                                {
                                                    if (string.IsNullOrEmpty(ezTransGateCli.ezTG_getErrMsg()))
                                                    {
                                                        MessageBox.Show(Resources.STR_ERR_TRAN_SHAPES_FAILED, Resources.APP_TITLE,
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                    }
                                                    else
                                                    {
                                                        MessageBox.Show(ezTransGateCli.ezTG_getErrMsg(), Resources.APP_TITLE,
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                    }
                                                    ezTransRibbonCommon.SaveEnvInfo();
                                                    m_bFailTran = true;
                                                    goto EXIT;
                                                }
                                                else if (!m_bStopTran)
                                                    bNothingToTran = false;
                                            }
                                        }
                                    }
                                    if (m_bStopTran)
                                        break;
                                }
                                if (m_bStopTran)
                                    break;
                            }

                            object objTranStart = 0;
                            object objTranEnd = 0;
                            docTran.Range(ref objTranStart, ref objTranEnd).Select();

                            docTran.ActiveWindow.View.Type = Word.WdViewType.wdPrintView;
                            docTran.ActiveWindow.View.SplitSpecial = Word.WdSpecialPane.wdPaneNone;
                            docTran.ActiveWindow.View.ShowFieldCodes = bFieldCodeMode;
                        }
                    }
                }

                // The reading copy is closed unsaved before the result is judged, so it is gone
                // both when nothing was translated and when fields are updated.
                object objFalse;
                objFalse = Word.WdSaveOptions.wdDoNotSaveChanges;
                ((Word._Document)docOrigCopy).Close(ref objFalse, Type.Missing, Type.Missing);
                docOrigCopy = null;

                // 변경 내용이 없는 경우, 번역된 화면은 닫고, 원본 화면은 그대로 유지한다.
                if (!m_bStopTran && bNothingToTran)
                {
                    // When nothing was translated, a new-window output is closed unsaved and
                    // m_docDest is cleared, so FINISH has nothing to activate. In overwrite mode
                    // the source stays untouched.
                    if (m_udtOptions.lngOutputDest == ezTrans.ezTransSet.trnOutputDest.trnOutputNewWindow)
                    {
                        object objFalse1;
                        objFalse1 = Word.WdSaveOptions.wdDoNotSaveChanges;
                        ((Word._Document)docTran).Close(ref objFalse1, Type.Missing, Type.Missing);
                        docTran = null;
                        m_docDest = null;
                    }
                    // The message depends on the range mode: whole-document runs report nothing to
                    // translate, selection runs report nothing selected.
                    if (m_udtOptions.lngTranRange == ezTrans.ezTransSet.trnTranRange.trnTranRangeAll)
                    {
                        MessageBox.Show(Resources.STR_ERR_NOTHING_TO_TRAN, Resources.APP_TITLE,
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (m_udtOptions.lngTranRange == ezTrans.ezTransSet.trnTranRange.trnTranRangeSelect)
                    {
                        MessageBox.Show(Resources.STR_ERR_NOTHING_SELECTED, Resources.APP_TITLE,
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    // Field Code의 Lock을 잠시 풀어 놓음
                    bResult = this.LockAllFieldCodes(ref docTran, false);

                    // Field 갱신
                    if (m_udtOptions.lngTranRange == ezTrans.ezTransSet.trnTranRange.trnTranRangeAll)
                    {
                        // After the field unlock just above, whole-document runs recalculate every
                        // field so that results such as references and page numbers follow the
                        // translated text. Both results are ignored, so a field failure does not
                        // fail the run.
                        bResult = this.UpdateAllFieldCodes(ref docTran);
                    }
                }
            } //actual process
            catch (Exception exp)
            {
                // Any exception in the whole run, including COM errors from Word, is shown to the
                // user, marked as failed and sent to EXIT.
                exp.ToString();
                MessageBox.Show(exp.Message, Resources.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_bFailTran = true;
                goto EXIT;
            }
            // Success skips EXIT, so the translated document and the user's document stay open.
            goto FINISH;
        // Cleanup after failure closes only documents whose window is hidden. A visible, partly
        // translated docTran stays open for the user. docOrigCopy is already null here if it was
        // closed after translation.
        EXIT:
            if (docOrigCopy != null)
                if (!((Word._Document)docOrigCopy).ActiveWindow.Visible)
                {
                    object objFalse;
                    objFalse = Word.WdSaveOptions.wdDoNotSaveChanges;
                    ((Word._Document)docOrigCopy).Close(ref objFalse, Type.Missing, Type.Missing);
                }
            docOrigCopy = null;

            // In overwrite mode docTran is the user's visible document, so it is never closed
            // here. A hidden new-window copy is closed and m_docDest cleared.
            if (docTran != null)
                if (!((Word._Document)docTran).ActiveWindow.Visible)
                {
                    object objFalse;
                    objFalse = Word.WdSaveOptions.wdDoNotSaveChanges;
                    ((Word._Document)docTran).Close(ref objFalse, Type.Missing, Type.Missing);
                    m_docDest = null;
                }
        // Common end of every path except the early closes. The try block swallows errors such as
        // a document the user already closed.
        FINISH:
            try
            {
                // if open New Window
                if (m_udtOptions.lngOutputDest == ezTrans.ezTransSet.trnOutputDest.trnOutputNewWindow)//original text do not touched
                {
                    // In new-window mode the translated copy is brought to the front with the
                    // caret at its start; in overwrite mode the source is left as it is.
                    if (m_docDest != null)
                    {
                        m_docDest.Activate();
                        object objStart = 0;
                        object objEnd = 0;
                        m_docDest.Range(ref objStart, ref objEnd).Select();
                    }
                }

                // Setting the flag here also makes OnTimer stop the timer on its next tick, in
                // case a short batch run left it going.
                m_bStopTran = true;
                Close();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Updates the fields of every story range except the comments story. DisplayAlerts is read
        /// first and written back afterwards. The first exception stops the loop and returns false,
        /// and updates already made remain.
        /// </summary>
        private bool UpdateAllFieldCodes(ref Microsoft.Office.Interop.Word.Document a_docDocument)
        {
            bool bResult = false;
            try
            {
                /*
                 * Footnotes, endnotes, the main text story, and so on; linked or unlinked
                 * text frames; text inside header and footer chunks. 
                 * Footnotes - wdFootnotesStory
                 * Endnotes - wdEndnotesStory 
                 */
                Word.WdAlertLevel dispAlerts = ((Word._Application)a_docDocument.Application).DisplayAlerts;
                
                // foreach over StoryRanges visits the ranges that collection yields;
                // NextStoryRange is not followed here.
                foreach (Microsoft.Office.Interop.Word.Range rng in a_docDocument.StoryRanges)
                {
                    if (rng.StoryType != Word.WdStoryType.wdCommentsStory)
                        rng.Fields.Update();
                }
                ((Word._Application)a_docDocument.Application).DisplayAlerts = dispAlerts;
                bResult = true;
            }//actual process
            catch (Exception)
            {
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Sets Locked on every field of each story range to the requested state. When unlocking, a
        /// second pass locks shape fields again. For example, a story with PAGE, SHAPE and DATE
        /// fields ends with PAGE and DATE unlocked and SHAPE locked.
        /// </summary>
        private bool LockAllFieldCodes(ref Microsoft.Office.Interop.Word.Document a_docDocument, 
            bool a_bLocked)
        {
            bool bResult = false;
            try
            {
                /*
                 * Footnotes, endnotes, the main text story, and so on; linked or unlinked
                 * text frames; text inside header and footer chunks. 
                 * Footnotes - wdFootnotesStory
                 * Endnotes - wdEndnotesStory 
                 */
                foreach (Word.Range rng in a_docDocument.StoryRanges)
                {
                    
                    // Stories without fields are skipped.
                    if (rng.Fields.Count >= 1)
                    {
                        for (int i = 1; i <= rng.Fields.Count; i++)
                        {
                            // rng.Fields.Locked = true 를 실행하면 Form Field의 값이 지워진다.
                            rng.Fields[i].Locked = a_bLocked;
                        }
                        /*
                         * Lock을 풀 때 Shape Field는 Lock 상태로 둔다.
                         */
                        if (a_bLocked == false)
                        {
                            // The re-lock pass runs only when unlocking; when locking, every field
                            // is already locked by the first pass.
                            for (int i = 1; i <= rng.Fields.Count; i++)
                            {
                                if (rng.Fields[i].Type == Word.WdFieldType.wdFieldShape)
                                {
                                    rng.Fields[i].Locked = true;
                                }
                            }
                        }
                        
                    }
                }
                bResult = true;
            }//actual process
            catch (Exception)
            {
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Replaces every field in each story range with its current result text, so the fields can
        /// no longer update. The first exception stops the loop and returns false.
        /// </summary>
        private bool UnlinkAllFieldCodes(ref Microsoft.Office.Interop.Word.Document a_docDocument)
        {
            bool bResult = false;
            try
            {
                /*
                 * Footnotes, endnotes, the main text story, and so on; linked or unlinked
                 * text frames; text inside header and footer chunks. 
                 * Footnotes - wdFootnotesStory
                 * Endnotes - wdEndnotesStory 
                 */
                foreach (Microsoft.Office.Interop.Word.Range rng in a_docDocument.StoryRanges)
                {
                    if (rng.Fields.Count >= 1)
                    {
                        // Unlink acts on the whole Fields collection of the range at once.
                        rng.Fields.Unlink();
                    }
                }
                bResult = true;
            }//actual process
            catch (Exception)
            {
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Builds a hidden blank document holding either the whole source or its current selection,
        /// copied through the clipboard. The user's clipboard is saved first and restored on both
        /// the success and failure paths. Returns null on failure after closing any half-made copy.
        /// In selection mode with only a caret, nothing is pasted and an empty document is
        /// returned.
        /// </summary>
        private Microsoft.Office.Interop.Word.Document CopyDocument(ref Microsoft.Office.Interop.Word.Document a_docSrc)
        {
            Word.Document docDest = null;
            try
            {
                // The copy and paste below overwrite the clipboard, so its content is saved here
                // and restored before every return.
                ezTrans.ezTransSet.SaveClipboard();
                object objMissing;
                objMissing = System.Type.Missing;
                object objDocType = Word.WdNewDocumentType.wdNewBlankDocument;
                object objVisible = false;

                // The last argument makes the new document invisible; Shown later shows only the
                // output document.
                docDest = ((Word._Application)a_docSrc.Application).Documents.Add(ref objMissing, ref objMissing,
                                            ref  objDocType, ref  objVisible);
                // The copy takes the source window's view type.
                docDest.ActiveWindow.View.Type = a_docSrc.ActiveWindow.View.Type;

                Word.Selection SelSrc = null;
                // The branch follows the range option, so which part gets copied is decided by
                // lngTranRange.
                if (m_udtOptions.lngTranRange == ezTrans.ezTransSet.trnTranRange.trnTranRangeAll)
                {
                    object Start = System.Type.Missing;
                    object End = System.Type.Missing;
                    a_docSrc.Range(ref Start, ref End).Copy();

                    object newStart = System.Type.Missing;
                    object newEnd = System.Type.Missing;
                    docDest.Range(ref newStart, ref newEnd).Paste();
                }
                else if (m_udtOptions.lngTranRange == ezTrans.ezTransSet.trnTranRange.trnTranRangeSelect && a_docSrc.ActiveWindow.Selection.Type != Word.WdSelectionType.wdSelectionIP)
                {
                    // This is the source window's live selection, so changing it below also
                    // changes what the user has selected.
                    SelSrc = a_docSrc.ActiveWindow.Selection;
                    // 선택 영역에 한 글자 공백은 그대로 두려고 selection을 넘어감
                    if (SelSrc.Text != null && SelSrc.Text[0] == ' '  && SelSrc.Text.Length >= 2 &&
                              SelSrc.Text[1] != ' ')
                    {
                        // A selection that starts with exactly one space and then text is moved
                        // forward one character. For example, " Hello" becomes "Hello", while "
                        // Hello" and a lone " " stay as they are. In overwrite mode the later
                        // SelTran reads this same narrowed selection.
                        SelSrc.SetRange(SelSrc.Start + 1, SelSrc.End);
                        SelSrc.Select();
                    }
                    // Selection.Copy and Paste keep formatting, frames and shapes. The copy's
                    // selection is left after the pasted content.
                    SelSrc.Copy();
                    docDest.ActiveWindow.Selection.Paste();
                    // 선택영역이 Frame인 경우 선택하여 복원
                    switch (a_docSrc.ActiveWindow.Selection.Type)
                    {
                        // wdSelectionFrame: &H3
                        case Word.WdSelectionType.wdSelectionFrame:
                            // A frame selection is recreated by selecting the copy's first frame,
                            // so Shown reads it through the frame's selection type.
                            docDest.Frames[1].Select();
                            break;
                        // wdSelectionShape: Shape
                        case Word.WdSelectionType.wdSelectionShape:
                            break;
                        // Other
                        default:
                            // For other selection types the whole copy is selected, so Shown's
                            // SelOrig covers all pasted text.
                            object objStart = System.Type.Missing;
                            object objEnd = System.Type.Missing;
                            docDest.Range(ref objStart, ref objEnd).Select();
                            break;
                    }
                    // The loop runs over the source selection's sections by the same index in the
                    // copy's selection.
                    for (int i = 1; i <= a_docSrc.ActiveWindow.Selection.Sections.Count; i++)
                    {
                        // 위 방법으로 선택영역 복사시 문서의 설정인 SectionStart값이 변경되므로 조정
                        docDest.ActiveWindow.Selection.Sections[i].PageSetup.SectionStart =
                          a_docSrc.ActiveWindow.Selection.Sections[i].PageSetup.SectionStart;
                    }
                }
                // Restoring the clipboard must come after the paste, or the paste would insert the
                // user's saved content.
                ezTrans.ezTransSet.RestoreClipboard();
                return docDest;
            }//actual process
            catch (Exception)
            {
                // The half-built copy is closed unsaved so no hidden window is left behind.
                if (docDest != null)
                {
                    object objFalse;
                    objFalse = Word.WdSaveOptions.wdDoNotSaveChanges;
                    ((Word._Document)docDest).Close(ref objFalse, Type.Missing, Type.Missing);
                }
                ezTrans.ezTransSet.RestoreClipboard();
                return null;
            }
        }

        /// <summary>
        /// Translates and writes one sentence at a time. It reads a paragraph from a_rngOrig, maps
        /// each sentence's original offsets into a_rngTran with the running gap, sends the sentence
        /// to the gateway and writes the result. The gap is then updated from where the write
        /// ended. Cancel returns true; any gateway or write failure returns false.
        /// </summary>
        private bool TranTextRange(ref Word.Range a_rngOrig, ref Word.Range a_rngTran, bool a_bUseProgressBar)
        {
            try
            {
                bool bResult = true;
                bool bOriginalParaRangeOver = false;
                int nSentsLength;
                int nTotalSentencesCnt = 0;
                int nCurSentenceCnt = 0;

                int lngStartGap;
                Word.Range rngAllSents = null;
                ezTrans.ezTransSet.trnPARAGRAPH_INFO udtLastParaInfo = new ezTrans.ezTransSet.trnPARAGRAPH_INFO();
                ezTrans.ezTransSet.trnPARAGRAPH_INFO udtNewParaInfo = new ezTrans.ezTransSet.trnPARAGRAPH_INFO();

                // With field codes included, range text and the offsets computed from it count
                // field code characters, matching what SplitSentencesInRange measures.
                a_rngOrig.TextRetrievalMode.IncludeFieldCodes = true;
                a_rngTran.TextRetrievalMode.IncludeFieldCodes = true;

                if (a_bUseProgressBar)
                {
                    // Word's sentence count is only an estimate for the bar; the count is
                    // recomputed per paragraph below.
                    nTotalSentencesCnt = a_rngOrig.Sentences.Count;
                    UpdateProgBarStatus(0, nTotalSentencesCnt);

                    // This duplicate keeps the original start, and its end is moved to each
                    // finished paragraph to recount sentences done.
                    rngAllSents = a_rngOrig.Duplicate;
                }
                // Duplicates act as movable cursors, so the caller's ranges are never re-pointed
                // by SetRange.
                Word.Range rngOrigSent = a_rngOrig.Duplicate;
                Word.Range rngTranSent = a_rngTran.Duplicate;
                // The initial gap is the offset difference between the two ranges. For example, an
                // original starting at 0 and an output starting at 120 give 120. After a sentence
                // from 10 to 30 is written as 130 to 145, the gap becomes 145 - 30 = 115, so the
                // next original offset 31 maps to 146.
                lngStartGap = a_rngTran.Characters.First.End - a_rngOrig.Characters.First.End;

                // One iteration per paragraph that holds sentences; the loop ends when
                // GetNextParagraphInfo reports no paragraph left.
                while (!bOriginalParaRangeOver)
                {
                    //####################################################
                    // Read next paragraph 
                    bResult = GetNextParagraphInfo(ref a_rngOrig, ref udtLastParaInfo, ref udtNewParaInfo,
                                                   ref bOriginalParaRangeOver);
                    // A split failure ends the whole range as failed, before anything is written
                    // for that paragraph.
                    if (!bResult)
                        return false;

                    if (bOriginalParaRangeOver)
                        break;

                    //####################################################
                    // Text Tran for each one sentence
                    int j;
                    nSentsLength = 0;
                    // The translated bounds are derived by adding the current gap to the stored
                    // original bounds, since earlier writes have moved the text in the output.
                    for (j = 0; j < udtNewParaInfo.lngSentenceCount; j++)
                    {
                        udtNewParaInfo.udtSentences[j].lngTranRangeStart = udtNewParaInfo.udtSentences[j].lngOrigRangeStart + lngStartGap;
                        udtNewParaInfo.udtSentences[j].lngTranRangeEnd = udtNewParaInfo.udtSentences[j].lngOrigRangeEnd + lngStartGap;
                        rngOrigSent.SetRange(udtNewParaInfo.udtSentences[j].lngOrigRangeStart, udtNewParaInfo.udtSentences[j].lngOrigRangeEnd);
                        rngTranSent.SetRange(udtNewParaInfo.udtSentences[j].lngTranRangeStart, udtNewParaInfo.udtSentences[j].lngTranRangeEnd);

                        // Unless repainting is off, the target sentence is scrolled into view and
                        // selected so the user can follow progress.
                        if (!m_udtOptions.bNotRepaintWindow)
                        {
                            Word.Document objDoc = (Word.Document)rngTranSent.Parent;
                            object objTrue = true;
                            ((Word._Document)objDoc).ActiveWindow.ScrollIntoView(rngTranSent, ref objTrue);
                            rngTranSent.Select();
                        }
                        // Actual Translation
                        bResult = ezTransSet.TranOneSentence(
                                                m_udtOptions.eTranMode,
                                                ref udtNewParaInfo.udtSentences[j],
                                                m_udtOptions.bPreTranMode);

                        // Cancel is checked right after the request and before anything is
                        // written, so a cancelled sentence stays untouched. A failed request
                        // becomes an exception, as a failed write does below.
                        if (m_bStopTran)
                            break;
                        // A failed request turns into an exception so that the catch returns false
                        // and Shown reports the failure.
                        if (!bResult)
                            throw new System.SystemException();
                        // Sentence단위 번역시 번역시 한글자씩 줄어듬을 보정 (Trancentral 의 경우 번역될문자일수 계산)
                        if (m_udtOptions.eTranMode == eTrnMode.TrnModeJK || m_udtOptions.eTranMode == eTrnMode.TrnModeCK)
                        {
                            // In the JK and CK modes every sentence except the paragraph's last
                            // gets a trailing space. With three sentences, the first two end in a
                            // space and the third does not.
                            if (j != udtNewParaInfo.lngSentenceCount - 1)
                            {
                                udtNewParaInfo.udtSentences[j].strTranText += " ";
                            }
                        }

                        bool bDropCap = false;
                        // Only the first sentence of a drop-cap paragraph carries the drop-cap
                        // flag, because GetNextParagraphInfo merged the letter into that sentence.
                        if (j == 0 && udtNewParaInfo.bDropCap)
                            bDropCap = true;

                        // SetTranSentence returns the written range end in lngTranRangeEnd, and
                        // the gap for the next sentence is derived from it.
                        bResult = SetTranSentence(ref rngOrigSent, ref rngTranSent,
                                                  ref udtNewParaInfo.udtSentences[j],
                                                  bDropCap);

                        if (!bResult)
                            throw new System.SystemException();

                        // 다음번째 문장의 Gap을 위해서 마지막 Sentence의 번역 Range의 End를 구해놓음 
                        lngStartGap = udtNewParaInfo.udtSentences[j].lngTranRangeEnd
                            - udtNewParaInfo.udtSentences[j].lngOrigRangeEnd;

                        // Progress inside a paragraph is counted one per sentence on top of the
                        // sentences done before this paragraph.
                        if (a_bUseProgressBar)
                        {
                            nSentsLength++;
                            UpdateProgBarStatus(nCurSentenceCnt + nSentsLength, nTotalSentencesCnt);
                        }
                        // 응답 없음 방지
                        Application.DoEvents();

                        if (m_bStopTran)
                            break;
                    } // End of For j = 0 To udtNewParaInfo.lngSentenceCount - 1
                    if (m_bStopTran)
                        break;

                    if (a_bUseProgressBar)
                    {
                        // After each paragraph, the count is reset to Word's own sentence count
                        // from the range start to this paragraph's end, replacing the in-paragraph
                        // estimate.
                        rngAllSents.End = udtNewParaInfo.lngOrigRangeEnd;
                        nCurSentenceCnt = rngAllSents.Sentences.Count;
                        UpdateProgBarStatus(nCurSentenceCnt, nTotalSentencesCnt);
                    }
                    // The next GetNextParagraphInfo call starts searching at this paragraph's
                    // original end.
                    udtLastParaInfo = udtNewParaInfo;
                } // End of Do While (Not rngOrigParaRangeOver)
            } //actual process
            catch (Exception exp)
            {
                exp.ToString();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Insert Translated String and Set Korean font to each sentence range.
        /// </summary>
        /// <param name="a_rngOrigSentence"></param>
        /// <param name="a_rngTranSentence"></param>
        /// <param name="a_udtSentenceInfo"></param>
        /// <returns></returns>
        private bool SetTranSentence(ref Word.Range a_rngOrigSentence, ref Word.Range a_rngTranSentence,
            ref ezTrans.ezTransSet.trnSENTENCE_INFO a_udtSentenceInfo, bool a_bDropCap)
        {
            
            // Writes one translated sentence into a_rngTranSentence and records the written bounds
            // in the sentence info. There are three modes. Next-line mode adds a paragraph and
            // writes at the range start. The default mode replaces the sentence. Dual print styles
            // the original, adds a paragraph and writes the translation with a trailing paragraph
            // mark. Style, dual-print colours and the translation font are then applied. Any
            // exception returns false.
            try
            {
                /**
                 * Insert Translated String below the Original Sentences
                 **/
                if (m_udtOptions.bShowTranOnNextLine)
                {
                    // InsertParagraphAfter widens the range to include the new paragraph mark, and
                    // the collapse then places it at the range start, where the text is written.
                    a_rngTranSentence.InsertParagraphAfter();
                    object objStart = Word.WdCollapseDirection.wdCollapseStart;
                    a_rngTranSentence.Collapse(ref objStart);

                    // Outside pre-translation mode the display-both option is applied here. In
                    // pre-translation mode TranParaList has already built strTranText as original,
                    // a space, then translation for such sentences.
                    if (!m_udtOptions.bPreTranMode)
                    {
                        if (m_udtOptions.bDispOrgNTrn)
                        {
                            a_rngTranSentence.Text = a_rngTranSentence.Text + " " + a_udtSentenceInfo.strTranText;
                        }
                        else
                        {
                            a_rngTranSentence.Text = a_udtSentenceInfo.strTranText;
                        }
                    }
                    else
                    {
                        // Pre-translation mode writes strTranText as it is.
                        a_rngTranSentence.Text = a_udtSentenceInfo.strTranText;
                    }
                    
                    a_udtSentenceInfo.lngTranRangeStart = a_rngTranSentence.Start;
                    if (!m_udtOptions.bNotRepaintWindow)
                    {
                        object objTrue = true;
                        ((Word._Document)a_rngTranSentence.Parent).ActiveWindow.ScrollIntoView(a_rngTranSentence, ref objTrue);
                        a_rngTranSentence.Select();
                    }
                } // End of bShowTranOnNextLine
                /**
                    * Insert Translated String at old text
                    */
                else if (!(m_udtOptions.bDualPrint))
                {
                    // A drop cap is cleared on the target paragraph before its first sentence is
                    // rewritten, as the comment in this branch explains.
                    if (a_bDropCap)
                    {   // Drop Cap 모드일때는 한번에 Text comment를 string 형태로 번역전 Range에 넣는 경우 comment값이 자리를 잡지 못함.
                        // 따라서 ClearNoCommentStart하여 FistRun에 자리를 확보한 후 다음 Set Text를 수행함.
                        a_rngTranSentence.Paragraphs.First.DropCap.Clear();
                    }
                    // Default mode replaces the sentence with the text from
                    // ezTransSet.SetTranSentence. Outside pre-translation mode the original and a
                    // space are put in front when both are to be shown.
                    if (!m_udtOptions.bPreTranMode)
                    {
                        if (m_udtOptions.bDispOrgNTrn)
                        {
                            a_rngTranSentence.Text = a_rngTranSentence.Text + " " + ezTransSet.SetTranSentence(ref a_udtSentenceInfo);
                        }
                        else
                        {
                            a_rngTranSentence.Text = ezTransSet.SetTranSentence(ref a_udtSentenceInfo);
                        }
                    }
                    else
                    {
                        // Pre-translation mode takes the text as it is; see the note on the
                        // next-line branch.
                        a_rngTranSentence.Text = ezTransSet.SetTranSentence(ref a_udtSentenceInfo);
                    }
                }
                else
                {
                    // Dual print colours, shades or hides the original sentence first, while the
                    // range still covers it, and only then inserts the translation after it.
                    if (m_udtOptions.blnDualPrintOrigFontColor)
                        a_rngTranSentence.Font.Color = (Word.WdColor)m_udtOptions.lngDualPrintOrigFontColor;

                    if (m_udtOptions.blnDualPrintOrigBackColor)
                        a_rngTranSentence.Font.Shading.BackgroundPatternColor = (Word.WdColor)m_udtOptions.lngDualPrintOrigBackColor;

                    if (m_udtOptions.blnDualPrintOrigFontHide)
                        a_rngTranSentence.Font.Hidden = 1;

                    // The same insert-and-collapse pattern as next-line mode. The translation ends
                    // with its own paragraph mark so that it forms a separate paragraph.
                    a_rngTranSentence.InsertParagraphAfter();
                    object objStart = Word.WdCollapseDirection.wdCollapseStart;
                    a_rngTranSentence.Collapse(ref objStart);
                    a_rngTranSentence.Text = a_udtSentenceInfo.strTranText + '\r';

                    a_udtSentenceInfo.lngTranRangeStart = a_rngTranSentence.Start;

                    if (!m_udtOptions.bNotRepaintWindow)
                    {
                        object objTrue = true;
                        ((Word._Document)a_rngTranSentence.Parent).ActiveWindow.ScrollIntoView(a_rngTranSentence, ref objTrue);
                        a_rngTranSentence.Select();
                    }
                } // End of bUseRowProcess

                bool bResult;
                if (m_udtOptions.blnKeepStyle)
                {
                    // Style keeping runs only when the option is on; its failure becomes an
                    // exception and returns false.
                    bResult = KeepStyle(ref a_rngOrigSentence, ref a_rngTranSentence, ref a_udtSentenceInfo, a_bDropCap);
                    if (!bResult)
                        throw new SystemException();
                }

                if (m_udtOptions.bDualPrint)
                {
                    if (m_udtOptions.blnDualPrintTranFontColor)
                        a_rngTranSentence.Font.Color = (Word.WdColor)m_udtOptions.lngDualPrintTranFontColor;

                    if (m_udtOptions.blnDualPrintTranBackColor)
                        a_rngTranSentence.Font.Shading.BackgroundPatternColor = (Word.WdColor)m_udtOptions.lngDualPrintTranBackColor;

                    if (m_udtOptions.blnDualPrintTranFontHide)
                        a_rngTranSentence.Font.Hidden = 1;
                }

                // These recorded bounds are what the callers use to compute the next sentence's
                // gap.
                a_udtSentenceInfo.lngTranRangeStart = a_rngTranSentence.Start;
                a_udtSentenceInfo.lngTranRangeEnd = a_rngTranSentence.End;

                Word.Font font;
                if (m_udtOptions.bDispOrgNTrn)
                {
                    // This variable refers to the same Range object as a_rngTranSentence, so
                    // SetRange also narrows the caller's range, after its bounds have been
                    // recorded above. The font then applies from the original sentence's end to
                    // the written end.
                    Word.Range rngOrgWithSpaceTran = a_rngTranSentence;
                    rngOrgWithSpaceTran.SetRange(a_rngOrigSentence.End, a_rngTranSentence.End);
                    font = rngOrgWithSpaceTran.Font;
                }
                else
                {
                    font = a_rngTranSentence.Font;
                }
                ApplyTrnFont(ref font);
            }//actual process
            catch (Exception exception)
            {
                exception.ToString();
                return false;
            }

            return true;
        }

        private bool KeepStyle(ref Word.Range a_rngOrigSentence,
                      ref Word.Range a_rngTranSentence,
                      ref ezTrans.ezTransSet.trnSENTENCE_INFO a_udtSentenceInfo,
                      bool a_bSetDropCap)
        {

            try
            {
            }//actual process
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Finds the next paragraph after the previous one's original end that yields at least one
        /// sentence, and fills a_udtNewParagraphInfo with it. A drop-cap paragraph is joined with
        /// the one after it, and each paragraph is clipped to a_rngOrig. When no paragraph with
        /// sentences remains, a_bNoParagraph is true and it returns true. A split failure or
        /// exception returns false.
        /// </summary>
        private bool GetNextParagraphInfo(ref Word.Range a_rngOrig,
                                          ref ezTrans.ezTransSet.trnPARAGRAPH_INFO a_udtLastParagraphInfo,
                                          ref ezTrans.ezTransSet.trnPARAGRAPH_INFO a_udtNewParagraphInfo,
                                          ref bool a_bNoParagraph)
        {
            Word.Range rngOrigToEnd = null;
            Word.Range rngEachPara = null;
            bool bResult = false;
            ezTrans.ezTransSet.trnPARAGRAPH_INFO udtParaInfo = new ezTrans.ezTransSet.trnPARAGRAPH_INFO();
            try
            {
                /* Set Range to Original Text from the end of last paragragh in original range to the end
                 * of original range . */
                rngOrigToEnd = a_rngOrig.Duplicate;
                // The search range runs from the end of the last processed paragraph to the end of
                // a_rngOrig; at the start that end is the default of a fresh info value.
                rngOrigToEnd.Start = a_udtLastParagraphInfo.lngOrigRangeEnd;

                /* If there is no meaningful paragraph is rngOrigToEnd, then exit function. */
                a_bNoParagraph = true;

                /* Search paragraph infomation from the paragraph after end of last one. */
                for (int i = 1; i <= rngOrigToEnd.Paragraphs.Count; i++)
                {
                    // Each paragraph range is duplicated so that widening or clipping it does not
                    // change Word's paragraph object.
                    rngEachPara = rngOrigToEnd.Paragraphs[i].Range.Duplicate;
                    // Word keeps a drop-cap letter in its own framed paragraph. When one is found
                    // and a following paragraph exists, both are treated as one range.
                    if ((rngOrigToEnd.Paragraphs.Count >= i + 1) && this.IsRangeDropCap(rngEachPara))
                    {
                        rngEachPara.End = rngOrigToEnd.Paragraphs[i + 1].Range.End;

                        udtParaInfo.bDropCap = true;
                    }

                    // Paragraphs can reach outside the search range at either end, so the bounds
                    // are clipped to it.
                    if (rngEachPara.Start < rngOrigToEnd.Start)
                        rngEachPara.Start = rngOrigToEnd.Start;

                    if (rngEachPara.End > rngOrigToEnd.End)
                        rngEachPara.End = rngOrigToEnd.End;

                    udtParaInfo.lngOrigRangeStart = rngEachPara.Start;
                    udtParaInfo.lngOrigRangeEnd = rngEachPara.End;

                    #region Split Sentecnes in current paragraph range.

                    // A failed split ends the scan with a_bNoParagraph set and returns false;
                    // TranTextRange and TranTextRange2 then stop the whole range.
                    bResult = SplitSentencesInRange(ref rngEachPara, ref udtParaInfo);
                    if (!bResult)
                    {
                        a_bNoParagraph = true;
                        a_udtNewParagraphInfo = udtParaInfo;
                        return false;
                    }

                    // Drop Cap 다루기
                    if (udtParaInfo.bDropCap)
                    {
                        // The drop-cap merge needs at least two sentences: the letter and the
                        // sentence it starts.
                        if (udtParaInfo.lngSentenceCount >= 2)
                        {
                            // The letter is merged only when sentence 0 ends exactly one offset
                            // before sentence 1 starts. For example, 10 to 11 followed by 12 to 40
                            // is merged into one sentence from 10 to 40, and any other gap clears
                            // the drop-cap flag.
                            if ((udtParaInfo.udtSentences[0].lngOrigRangeEnd + 1) != udtParaInfo.udtSentences[1].lngOrigRangeStart)
                            {
                                // its not first letter. its original dropcap paragraph.
                                udtParaInfo.bDropCap = false;
                            }
                            else
                            {
                                // The merged text gets a leading space followed by the letter and
                                // the rest of the sentence.
                                udtParaInfo.udtSentences[0].strOrigText = " " + udtParaInfo.udtSentences[0].strOrigText + udtParaInfo.udtSentences[1].strOrigText;
                                udtParaInfo.udtSentences[0].lngOrigRangeEnd = udtParaInfo.udtSentences[1].lngOrigRangeEnd;
                                //first and second sentence index is zero and one
                                for (int j = 1; j <= udtParaInfo.lngSentenceCount - 2; j++)
                                {
                                    // Later sentences shift down one slot; with three sentences,
                                    // slot 2 moves into slot 1 and the array shrinks to two.
                                    udtParaInfo.udtSentences[j] = udtParaInfo.udtSentences[j + 1];
                                }
                                System.Array.Resize<ezTrans.ezTransSet.trnSENTENCE_INFO>(
                                    ref udtParaInfo.udtSentences, udtParaInfo.lngSentenceCount - 1);
                                udtParaInfo.lngSentenceCount = udtParaInfo.lngSentenceCount - 1;
                            }
                        }
                    }
                    #endregion

                    // Set Result of this Sub
                    if (udtParaInfo.lngSentenceCount >= 1)
                    {
                        // The first paragraph with sentences ends the scan; empty ones are passed
                        // over.
                        a_bNoParagraph = false;
                        break;
                    }
                } //End of For i = 1 To rngOrigToEnd.Paragraphs.Count

                // Reached when the scan finishes or breaks; a_bNoParagraph tells the two cases
                // apart.
                a_udtNewParagraphInfo = udtParaInfo;
                return true;
            }//actual process
            catch (Exception)
            {
            }
            // Only the catch reaches here; it reports no paragraph and failure.
            a_bNoParagraph = true;
            a_udtNewParagraphInfo = udtParaInfo;
            return false;
        }

        /// <summary>
        /// Reports whether a range holds a drop cap: it must be in the main text story, contain a
        /// frame whose range lies inside the given range, and its first paragraph must have a
        /// drop-cap position. Any exception is treated as not a drop cap.
        /// </summary>
        private bool IsRangeDropCap(Word.Range a_rngLetter)
        {
            bool bResult = false;
            try
            {

                // The conditions short-circuit in order, so the frame and drop-cap properties are
                // read only for main-story ranges that have frames.
                if (a_rngLetter.StoryType == Word.WdStoryType.wdMainTextStory && a_rngLetter.Frames.Count >= 1 && a_rngLetter.Frames[1].Range.InRange(a_rngLetter) && a_rngLetter.Paragraphs.First.DropCap.Position != Word.WdDropPosition.wdNoDropCap)
                    bResult = true;

                return bResult;
            }
            // That OK. StoryType Error or not Shape argument.
            catch (System.Runtime.InteropServices.COMException)
            {
            }

            catch (Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// Cuts one paragraph range into sentence chunks and stores each one's text and original
        /// offsets in a_udtParagraphInfo. Each pass skips leading fields, control characters,
        /// inline shapes and note references. It then ends the chunk at the first sentence boundary
        /// IsChunkOneSentece accepts, or earlier at an inline shape, control character or note
        /// reference, stores it and moves on. Returns false on any exception.
        /// </summary>
        private bool SplitSentencesInRange(ref Word.Range a_rngParagraphOrig,
                                        ref ezTrans.ezTransSet.trnPARAGRAPH_INFO a_udtParagraphInfo)
        {
            // wdReferenceOfType 정보 값
            const int cRefFootnote = 1;
            // These match values Word returns for wdReferenceOfType.
            const int cRefEndnote = 2;
            const int cRefNone = -1;
            try
            {
                // The count restarts at zero on every call, so a paragraph info value that is
                // reused is refilled from the start.
                a_udtParagraphInfo.lngSentenceCount = 0;

                // 문장수만큼 dimension을 잡아줌. 컬럼은 그대로 두고, 행만 늘려 나감
                int nChunkCount = a_rngParagraphOrig.Sentences.Count;
                // The array is sized to Word's sentence count and grows one slot at a time below
                // if more chunks are found.
                System.Array.Resize<ezTrans.ezTransSet.trnSENTENCE_INFO>(ref a_udtParagraphInfo.udtSentences, nChunkCount);

                Word.Range rngParaOrig = a_rngParagraphOrig.Duplicate;

                // A range with no text yields no sentences and still counts as success.
                if (rngParaOrig.Text == null)
                    return true;

                // This process is very important.
                if (rngParaOrig.Text[rngParaOrig.Text.Length - 1] == '\a')
                    rngParaOrig.End = rngParaOrig.Characters.Last.End - 1;

                // Each pass consumes at least one character, so the loop always moves toward the
                // paragraph end.
                while (rngParaOrig.Start < rngParaOrig.End)
                {
                    int j = 1;
                    // Each chunk starts as the whole remaining paragraph and is cut down from both
                    // ends.
                    Word.Range rngChunkOrig = rngParaOrig.Duplicate;
                    bool bRangeOver = false;

                    // This inner loop only advances the chunk start past characters that cannot
                    // begin a sentence; it stops at the first ordinary character.
                    while (rngChunkOrig.Start < rngChunkOrig.End)
                    {
                        // Character 19 is Word's field-begin mark. Its case is listed before the
                        // control-character range, so field starts reach the field branch and are
                        // not skipped one character at a time.
                        switch (rngChunkOrig.Characters.First.Text[0])
                        {
                            // if field then skip it.
                            case (char)19:
                                // A field with no result, of kind None or Cold, is skipped from
                                // its code end plus one, past the field's closing mark.
                                if (rngChunkOrig.Fields[1].Kind == Word.WdFieldKind.wdFieldKindNone || rngChunkOrig.Fields[1].Kind == Word.WdFieldKind.wdFieldKindCold)
                                {
                                    rngChunkOrig.Start = rngChunkOrig.Fields[1].Code.End + 1;
                                }
                                else
                                {
                                    // A field whose Result is null is skipped the same way;
                                    // otherwise the start moves to the end of its result.
                                    if (object.ReferenceEquals(rngChunkOrig.Fields[1].Result, null))
                                    {
                                        rngChunkOrig.Start = rngChunkOrig.Fields[1].Code.End + 1;
                                    }
                                    else
                                    {
                                        rngChunkOrig.Start = rngChunkOrig.Fields[1].Result.End;
                                    }
                                }
                                break;
                            // All sentences beginning with a control sign are ignored.
                            case char _s when ((_s >= '\0' && _s <= '\x001d') || (_s >= '\x007f' && _s <= '\x009f')):
                                // Other control characters, 0 to 29 and 127 to 159, are skipped
                                // one at a time.
                                rngChunkOrig.Start += 1;
                                break;

                            default:
                                // A character that holds an inline shape is skipped as a single
                                // position.
                                if (rngChunkOrig.Characters.First.InlineShapes.Count >= 1)
                                {
                                    rngChunkOrig.Start += 1;
                                    break;
                                }
                                // The reference type decides whether the first character is a
                                // footnote or endnote mark to skip.
                                object objInfo = rngChunkOrig.Characters.First.get_Information(
                                                                Word.WdInformation.wdReferenceOfType);
                                int lngInFootnoteEndNote = (int)objInfo;
                                switch (lngInFootnoteEndNote)
                                {
                                    case cRefFootnote:
                                        // The start jumps past the first footnote or endnote
                                        // reference found at this character.
                                        rngChunkOrig.Start = rngChunkOrig.Characters.First.Footnotes[1].Reference.End;
                                        break;
                                    case cRefEndnote:
                                        rngChunkOrig.Start = rngChunkOrig.Characters.First.Endnotes[1].Reference.End;
                                        break;
                                    // It's not Footnotes or Endnotes
                                    case cRefNone:

                                        // When Word reports no reference type but the character
                                        // still has notes attached, their reference is skipped
                                        // anyway.
                                        if (rngChunkOrig.Characters.First.Footnotes.Count >= 1)
                                        {
                                            rngChunkOrig.Start = rngChunkOrig.Characters.First.Footnotes[1].Reference.End;
                                        }
                                        else if (rngChunkOrig.Characters.First.Endnotes.Count >= 1)
                                        {
                                            rngChunkOrig.Start = rngChunkOrig.Characters.First.Endnotes[1].Reference.End;
                                        }
                                        else
                                        {
                                            // An ordinary character: the start is final.
                                            bRangeOver = true;
                                        }
                                        break;
                                    default:
                                        // Any other reference type moves the start to the
                                        // beginning of that character and stops skipping.
                                        rngChunkOrig.Start = rngChunkOrig.Characters.First.End - 1;
                                        bRangeOver = true;
                                        break;
                                }
                                break;
                        }
                        // if End exceed each paragraph's Range, then out of while statement.
                        if (bRangeOver)
                            break;
                    }
                    // Set Chunk' Start the end of body text because fields such as 'NOTEREF' are
                    // included when Footnote and Endnote are there. So it set to end of body text.
                    if (rngChunkOrig.StoryType == Word.WdStoryType.wdFootnotesStory)
                    {
                        // Inside the footnote or endnote story the chunk cannot start before the
                        // note body, as the comment above explains.
                        if (rngChunkOrig.Start < rngChunkOrig.Footnotes[1].Range.Start)
                            rngChunkOrig.Start = rngChunkOrig.Footnotes[1].Range.Start;
                    }
                    else if (rngChunkOrig.StoryType == Word.WdStoryType.wdEndnotesStory)
                    {
                        if (rngChunkOrig.Start < rngChunkOrig.Endnotes[1].Range.Start)
                            rngChunkOrig.Start = rngChunkOrig.Endnotes[1].Range.Start;
                    }
                    // Characters.First.End - 1 is the start of the first character; a start before
                    // it is moved up to it.
                    if (rngChunkOrig.Start < rngChunkOrig.Characters.First.End - 1)
                    {
                        rngChunkOrig.Start = rngChunkOrig.Characters.First.End - 1;
                    }

                    if (rngChunkOrig.Start != rngChunkOrig.End)
                    {
                        // If rncChunk is not sentences but composed of two or more sentences, then divide 
                        // one more. Sometimes, it contains an parenthesis phrase. And has problem.
                        Word.Range rngChunkTmp1 = rngChunkOrig.Duplicate;
                        // Find sentecnece end other than last one.
                        for (int i = 1; i < (rngChunkOrig.Sentences.Count); i++)
                        {
                            // Each inner sentence end is tried in order. The chunk ends at the
                            // first one where IsChunkOneSentece accepts the split, and a
                            // single-sentence chunk keeps its whole length.
                            rngChunkTmp1.End = rngChunkOrig.Sentences[i].End;
                            if (this.IsChunkOneSentece(rngChunkTmp1.Text, rngChunkOrig.Sentences[i + 1].Text))
                            {
                                rngChunkOrig.End = rngChunkOrig.Sentences[i].End;
                                break;
                            }
                        }

                        // Sentence ends can lie beyond the paragraph, so the end is clipped to it.
                        if (rngChunkOrig.End > rngParaOrig.End)
                            rngChunkOrig.End = rngParaOrig.End;
                    }
                    if (rngChunkOrig.Start != rngChunkOrig.End)
                    {
                        // incase of code1 <- code2 -> ....
                        // code1 or code2 remain. code1 <- code2 -> this error occur 

                        for (int i = 1; i < (rngChunkOrig.Characters.Count); i++)
                        {
                            // The chunk is cut just before the first character holding an inline
                            // shape. For example, a 10-character chunk with a shape at character 4
                            // keeps characters 1 to 3, and because the loop bound is re-read, it
                            // stops there.
                            if (rngChunkOrig.Characters[i].InlineShapes.Count >= 1 && i >= j)
                            {
                                rngChunkOrig.End = rngChunkOrig.Start + i - 1;
                            }
                        }
                        int a;
                        // For each control code from 0 to 29, k is the 1-based position of its
                        // first occurrence, or 0. A match cuts the chunk before it: in "ab", code
                        // 11, "cd", k is 3 and the chunk keeps "ab". Each later code searches the
                        // already shortened text.
                        for (a = 0; a <= 29; a++)
                        {
                            int k;
                            char cCtrl = System.Convert.ToChar(a);
                            k = (rngChunkOrig.Text.IndexOf(cCtrl) + 1);
                            if (k >= j)
                            {
                                rngChunkOrig.End = rngChunkOrig.Start + k - 1;
                            }
                        }
                        // The same cut for codes 127 to 159.
                        for (a = 127; a <= 159; a++)
                        {
                            int k;
                            char cCtrl = System.Convert.ToChar(a);
                            k = (rngChunkOrig.Text.IndexOf(cCtrl) + 1);
                            if (k >= j)
                            {
                                rngChunkOrig.End = rngChunkOrig.Start + k - 1;
                            }
                        }

                    }

                    if (!(rngChunkOrig.Start == rngChunkOrig.End))
                    {
                        // A chunk that still contains a footnote or endnote reference ends just
                        // before it, so the mark itself is never sent for translation.
                        object objInfo = rngChunkOrig.get_Information(Word.WdInformation.wdReferenceOfType);

                        switch ((int)objInfo)
                        {
                            case cRefFootnote:
                                rngChunkOrig.End = rngChunkOrig.Footnotes[1].Reference.Start;
                                break;
                            case cRefEndnote:
                                rngChunkOrig.End = rngChunkOrig.Endnotes[1].Reference.Start;
                                break;
                            // It's not Footnotes or Endnotes
                            case cRefNone:
                                // When both kinds are present, the endnote check runs second and
                                // its reference start is the one kept.
                                if (rngChunkOrig.Footnotes.Count >= 1)
                                {
                                    rngChunkOrig.End = rngChunkOrig.Footnotes[1].Reference.Start;
                                }
                                if (rngChunkOrig.Endnotes.Count >= 1)
                                {
                                    rngChunkOrig.End = rngChunkOrig.Endnotes[1].Reference.Start;
                                }
                                break;
                        }
                    }
                    // Chunk contains some letter who said that he exceed the end of chunk. So, in this case
                    // it will be check recursively.
                    while (rngChunkOrig.Text != null && (rngChunkOrig.Text).Length < (rngChunkOrig.End - rngChunkOrig.Start))
                    {
                        // While the text is shorter than the range span, the end is pulled back
                        // one position at a time until they match.
                        rngChunkOrig.End = rngChunkOrig.End - 1;
                    }

                    //여기서 쪼개진 문장은 변수에 담는다
                    if (rngChunkOrig.Text != null && rngChunkOrig.Text != "")
                    {
                        // Only chunks with text are stored, so a paragraph of marks and fields can
                        // end with zero sentences.
                        a_udtParagraphInfo.lngSentenceCount++;
                        // More chunks than Word counted grow the array by one and also raise the
                        // progress total so the bar keeps up.
                        if (a_udtParagraphInfo.lngSentenceCount > nChunkCount)
                        {
                            System.Array.Resize<ezTrans.ezTransSet.trnSENTENCE_INFO>(ref a_udtParagraphInfo.udtSentences,
                                                            a_udtParagraphInfo.lngSentenceCount);
                            this.m_nTotalSrcSentenceCnt++;
                        }
                        a_udtParagraphInfo.udtSentences[a_udtParagraphInfo.lngSentenceCount - 1].strOrigText = rngChunkOrig.Text;
                        // The running character total across the run decides batch or timer mode
                        // in TranParaList.
                        m_nTotalChrNum += rngChunkOrig.Text.Length;
                        a_udtParagraphInfo.udtSentences[a_udtParagraphInfo.lngSentenceCount - 1].lngOrigRangeStart = rngChunkOrig.Start;
                        a_udtParagraphInfo.udtSentences[a_udtParagraphInfo.lngSentenceCount - 1].lngOrigRangeEnd = rngChunkOrig.End;
                    }

                    // In this code, it can passes the infinit loop 
                    // the range of 'Section, Paragraph, Sentence, Word and Chunk' has small diffrent set.
                    // So, chunk which has a few letter and ctrl signs may consist four loop and will be 
                    // infinit loop.
                    if (rngChunkOrig.End == rngChunkOrig.Start) rngChunkOrig.End += 1;
                    // The next pass starts where this chunk ended; an empty chunk was first
                    // widened by one above so the loop cannot stall.
                    rngParaOrig.Start = rngChunkOrig.End;
                }
            }//actual process

            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Judge a one sentence by comparing a prior chunk with a next chunk.
        /// If two chunk form a one paragraph, a chunk would be a sentence.
        /// </summary>
        /// <param name="a_strChunk"></param>
        /// <param name="a_strNextChunk"></param>
        /// <returns></returns>
        public bool IsChunkOneSentece(string a_strChunk, string a_strNextChunk)
        {
            // Returns true when the chunk may end at this boundary. It returns false when the last
            // word ends in a closing quote right after ! ? or , and the next chunk starts in lower
            // case. For example, a chunk ending in "Stop!" with a closing quote followed by "she
            // said." returns false, so the two stay together. Any exception, such as a final word
            // under two characters or an empty next chunk, also returns false.
            try
            {
                string strPriorToken;
                bool bIsOneSentence = true;

                const char cSingleQuote = '\'';
                const char csSingleQuoteLeft = '‘';
                const char csSingleQuoteRight = '’';
                const char cDoubleQuote = '\"';
                const char csDoubleQuoteLeft = '“';
                const char csDoubleQuoteRight = '”';

                //(number, italic frase and so on)넘버링이나 이탤릭틱 문구 앞뒤의 불필요한 문자 제거
                strPriorToken = a_strChunk.TrimEnd();
                // The last word is taken after trailing whitespace is trimmed; with no space, the
                // whole chunk is the word.
                strPriorToken = strPriorToken.Substring(strPriorToken.LastIndexOf(" ") + 1);//이전 문장의 가장 마지막 단어
                char cFirstChar = strPriorToken[0];

                // A leading opening quote is dropped so that the last two characters are measured
                // on the word itself.
                if (cFirstChar == cSingleQuote || cFirstChar == cDoubleQuote || cFirstChar == csSingleQuoteLeft || cFirstChar == csDoubleQuoteLeft)
                    strPriorToken = strPriorToken.Substring(1);

                int lngPriorLen = strPriorToken.Length;

                //헤드 두문자 중 마지막 문자
                char cPriorLastChar = strPriorToken[lngPriorLen - 1];

                //헤드 두문자 중 마지막 문자의 바로 앞 문자
                char cPriorSecondLastChar = strPriorToken.Substring(lngPriorLen - 2, 2)[0];

                // Leading whitespace is skipped so the test reads the first real character of the
                // next chunk.
                char cNextFirstToken = a_strNextChunk.TrimStart()[0];

                //************************************************
                // ^.!?\'\"\,] : 이전 chunk의 토큰이 문장의 마침표가 아닌 !?'",로 끝날때,
                //************************************************
                if (!(cPriorLastChar == '.'))
                    if (cPriorLastChar == cSingleQuote || cPriorLastChar == cDoubleQuote ||
                        cPriorLastChar == csSingleQuoteRight || cPriorLastChar == csDoubleQuoteRight)
                    {
                        // 앞에 있는 문자열이 약어 (.!?'",) 다음이 소문자로 시작하면 다음 chunk는 현재 chunk의 일부.
                        switch (cPriorSecondLastChar)
                        {
                            // Only these three marks before a closing quote allow joining; a full
                            // stop before the quote is never checked, because a final full stop
                            // ends the test above.
                            case '!':
                            case '?':
                            case ',':
                                if (ezTransSet.IsAlphaLowercase(cNextFirstToken))
                                    bIsOneSentence = false;
                                break;
                        }
                    }

                // Everything that is not the quoted case keeps the default of true.
                return bIsOneSentence;
            }//actual process
            catch (Exception)
            {
            }
            // Reached only from the catch.
            return false;
        }

        /// <summary>
        /// Sets the stop flag and closes the form. The running translation sees the flag at its
        /// next check, right after the DoEvents call that delivered this click.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            m_bStopTran = true;
            Close();
        }

        /// <summary>
        /// Applies the chosen translation font to a written range's Font: the name across the
        /// script-specific slots, then size and colour, each only when its flag in m_TrnFont is on.
        /// A null font does nothing, and errors are ignored.
        /// </summary>
        void ApplyTrnFont(ref Word.Font a_Font)
        {
            if (a_Font == null)
                return;
            try
            {
                // One name is set for the general, other, bidirectional and ASCII slots; the Far
                // East slot is set only when the target language is not English.
                if (m_TrnFont.bApplyFontName)
                {
                    String strName = ezTrans.ezTransRibbonCommon.GetTrnFontName(ref m_TrnFont);
                    a_Font.Name = strName;
                    a_Font.NameOther = strName;
                    a_Font.NameBi = strName;
                    a_Font.NameAscii = strName;
                    // ModuleSub 에서 사용하는 ezTransSet.TrnTrgIsEng은 ezTransSet.TrnTrgIsKor과 달리 Rahter 보다 큰 Enum 값을 가지므로
                    // Not ezTransSet.TrnTrgIsKor() 으로 할 경우 Enum 값 비교에서 오류가 발생하여 수정
                    if (!(ezTrans.ezTransSet.IsTrnTrgEng(m_udtOptions.eTranMode)))
                        a_Font.NameFarEast = strName;
                }

                // Size and colour are independent of the name, so each flag can be on alone.
                if (m_TrnFont.bApplyFontsize)
                {
                    a_Font.Size = m_TrnFont.nFontSize;
                }

                if (m_TrnFont.bApplyFontColor)
                {
                    a_Font.Color = (Word.WdColor)m_udtOptions.uTrnFontColor;
                }
            }//actual process
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Batched translation in three phases. Analysis splits and filters every paragraph into
        /// aryStoredParaInfo, translation sends them in tagged batches through TranParaList, and
        /// apply writes results through ReplaceParaSentencesWithTrnText. Cancel at any phase
        /// returns true; failures return false.
        /// </summary>
        private bool TranTextRange2(ref Word.Range a_rngOrig, ref Word.Range a_rngTran, bool a_bUseProgressBar)
        {
            try
            {
                // A range with no paragraphs returns true at once, and Shown counts that as
                // translated content.
                if (a_rngOrig == null || a_rngOrig.Paragraphs == null ||  a_rngOrig.Paragraphs.Count == 0)
                    return true;

                bool bResult = true;
                bool bOriginalParaRangeOver = false;
                int nCurSentenceCnt = 0;
                int nStoredParaInfoCnt = 0; // 번역된 Chunck 문장 수

                int nTotalParaCnt = a_rngOrig.Paragraphs.Count;
                // One slot per paragraph of the range. Only paragraphs with at least one sentence
                // are stored, in order, from slot 0.
                ezTrans.ezTransSet.trnPARAGRAPH_INFO[] aryStoredParaInfo =
                    new ezTrans.ezTransSet.trnPARAGRAPH_INFO[nTotalParaCnt];
                Word.Range rngAllSents = null;
                ezTrans.ezTransSet.trnPARAGRAPH_INFO udtLastParaInfo = new ezTrans.ezTransSet.trnPARAGRAPH_INFO();
                ezTrans.ezTransSet.trnPARAGRAPH_INFO udtNewParaInfo = new ezTrans.ezTransSet.trnPARAGRAPH_INFO();

                a_rngOrig.TextRetrievalMode.IncludeFieldCodes = true;

                if (a_bUseProgressBar)
                {
                    // The total is reset to Word's count for this range; splitting may raise it.
                    m_nTotalSrcSentenceCnt = a_rngOrig.Sentences.Count;
                    UpdateProgBarStatus(0, m_nTotalSrcSentenceCnt);

                    rngAllSents = a_rngOrig.Duplicate;
                }
                Word.Range rngOrigSent = a_rngOrig.Duplicate;
                // The label switches for each phase; DoEvents repaints it before the long work.
                lblTrnStatusTitle.Text = Resources.STR_DISPLAY_ANALYSIS_ING;
                Application.DoEvents();

                // Analysis reads paragraphs exactly like TranTextRange but writes nothing.
                while (!bOriginalParaRangeOver)
                {
                    if (m_bStopTran)
                        break;

                    //####################################################
                    // Read next paragraph : Max One Paragraph
                    //####################################################
                    bResult = GetNextParagraphInfo(ref a_rngOrig, ref udtLastParaInfo, ref udtNewParaInfo,
                                                   ref bOriginalParaRangeOver);
                    if (!bResult)
                        return false;

                    if (bOriginalParaRangeOver)
                        break;

                    //####################################################
                    // Text Tran for each one sentence
                    //####################################################
                    int nLastSentenceCnt;
                    nLastSentenceCnt = 0;
                    for (int j = 0; j < udtNewParaInfo.lngSentenceCount; j++)
                    {
                        rngOrigSent.SetRange(udtNewParaInfo.udtSentences[j].lngOrigRangeStart, udtNewParaInfo.udtSentences[j].lngOrigRangeEnd);
                        // The display-both option is copied into each sentence so that
                        // TranParaList can build original-plus-translation text without reading
                        // the form's options.
                        udtNewParaInfo.udtSentences[j].bDispOrgNTrn = m_udtOptions.bDispOrgNTrn;
                        // Filtering Tran Setting And Write Korea Mark

                        bResult = ezTransSet.SentenceFilteringBeforeTran(m_udtOptions.eTranMode, ref udtNewParaInfo.udtSentences[j], m_udtOptions.bPreTranMode);
                        // Filtering runs before sending and may mark sentences to keep their
                        // original text; its failure aborts the range.
                        if (!bResult)
                            throw new SystemException();

                        if (m_bStopTran)
                            break;

                        if (a_bUseProgressBar)
                        {
                            nLastSentenceCnt++;
                            UpdateProgBarStatus(nCurSentenceCnt + nLastSentenceCnt, m_nTotalSrcSentenceCnt);
                        }
                    } // End of for j = 0 To udtNewParaInfo.lngSentenceCount - 1
                    if (a_bUseProgressBar)
                    {
                        rngAllSents.End = udtNewParaInfo.lngOrigRangeEnd;
                        nCurSentenceCnt = rngAllSents.Sentences.Count;
                        UpdateProgBarStatus(nCurSentenceCnt, m_nTotalSrcSentenceCnt);
                    }

                    udtLastParaInfo = udtNewParaInfo;

                    // Only paragraphs with sentences take a slot, so a stored slot always has a
                    // non-empty sentence array.
                    if (udtNewParaInfo.lngSentenceCount > 0)
                        aryStoredParaInfo[nStoredParaInfoCnt++] = udtNewParaInfo;
                } // End of Do While (Not rngOrigParaRangeOver)

                if (!m_bStopTran)
                    if (a_bUseProgressBar)
                        UpdateProgBarStatus(m_nTotalSrcSentenceCnt, m_nTotalSrcSentenceCnt);

                // Cancel after analysis skips sending and writing and reports success, so Shown
                // shows no error.
                if (m_bStopTran)
                    return true;

                lblTrnStatusTitle.Text = Resources.STR_DISPLAY_TRANSLATE_ING;
                Application.DoEvents();
                // The gateway fills strTranText of every stored sentence in place through the ref
                // array.
                bResult = TranParaList(ref aryStoredParaInfo);
                if (!bResult)
                    return false;

                if (!m_bStopTran)
                    if (a_bUseProgressBar)
                        UpdateProgBarStatus(m_nTotalSrcSentenceCnt, m_nTotalSrcSentenceCnt);

                if (m_bStopTran)
                    return true;
                //####################################################
                lblTrnStatusTitle.Text = Resources.STR_DISPLAY_APPLY_ING;
                Application.DoEvents();
                // Writing happens only after every batch has been translated, so a gateway failure
                // never leaves half-applied text from this range.
                bResult = ReplaceParaSentencesWithTrnText(ref aryStoredParaInfo, ref a_rngOrig, ref a_rngTran,
                                                          a_bUseProgressBar);
                lblTrnStatusTitle.Text = Resources.STR_DISPLAY_TRANSLATE_END;
                Application.DoEvents();
                return bResult;
            }//actual process
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so this handler touches only
        /// counters and the timer. It adds 2 per tick capped at the total: with 7 sentences, 0, 2,
        /// 4, 6, 7. It stops once the stop flag is set.
        /// </summary>
        private void OnTimer(Object myObject, EventArgs myEventArgs)
        {
            m_nCurProgressStatusCnt = m_nCurProgressStatusCnt + 2;
            if (m_nCurProgressStatusCnt > m_nTotalSrcSentenceCnt)
                m_nCurProgressStatusCnt = m_nTotalSrcSentenceCnt;

            if (m_bStopTran)
                m_Timer.Stop();
        }

        /// <summary>
        /// Sends stored sentences to the gateway in batches and puts each reply's pieces back into
        /// strTranText. Sentences are tagged "^N@" with N running across all batches. A batch is
        /// sent after a whole paragraph once its text reaches ONE_TRAN_TEXTLEN, or at the last
        /// slot, so a paragraph is never split. The reply is walked tag by tag, and a sentence
        /// whose tags are missing keeps its original text.
        /// </summary>
        private bool TranParaList(ref ezTrans.ezTransSet.trnPARAGRAPH_INFO[] a_aryParaList)
        {
            bool bResult = true;            
            int nSendChrNum = 0;

            try
            {
                if (a_aryParaList.Length <= 0)
                    return true;

                //########################################
                //저장된 문장 수만큼 번역 수행
                System.Text.StringBuilder strOrig = new System.Text.StringBuilder(2000);

                // Large runs count batches and update the bar per batch. For example, a total of
                // 2.5 times the limit gives 2 + 1 = 3. Smaller runs start the timer instead and
                // stop it at the end.
                if (m_nTotalChrNum >= ezTrans.ezTransSet.ONE_TRAN_TEXTLEN)
                    nSendChrNum = m_nTotalChrNum / ezTrans.ezTransSet.ONE_TRAN_TEXTLEN + 1;
                else
                {
                    // The timer counter restarts at zero for each small run.
                    m_nCurProgressStatusCnt = 0;
                    m_Timer.Start();
                }

                string strChunkOrigHead;
                string strTranSent = null;

                int nStartSentenceCnt = 0;
                int nParaInfoCnt;
                int nSentence;
                int nSndSentCnt = 0;
                string strHead = null;
                string strTail = null;

                int nStartIdx = 0;
                int nEndIdx = 0;
                int nTranSentArrIdx = 0;
                int nTranSentIdx = 0;

                if (m_bStopTran)
                    return true;
                int nParaCnt = a_aryParaList.Length;
                // 현재 문장 count 
                int nCurParaSntCnt = 0;

                // The walk pointer into the array (paragraph index, sentence index, and this
                // paragraph's sentence count) lives across batches, while nStartSentenceCnt tracks
                // the global tag number.
                int nParaSentCnt = a_aryParaList[0].lngSentenceCount;

                for (nParaInfoCnt = 0; nParaInfoCnt < (nParaCnt); nParaInfoCnt++)
                {
                    // The sentence count of the paragraph being appended to the send buffer; it is
                    // separate from the walk pointer used when reading replies.
                    nCurParaSntCnt = a_aryParaList[nParaInfoCnt].lngSentenceCount;

                    if (m_bStopTran)
                        return true;

                    System.Windows.Forms.Application.DoEvents();

                    for (nSentence = 0; nSentence < (nCurParaSntCnt); nSentence++)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        if (m_bStopTran)
                            return true;
                        // Head 에 '^NNNNN@' 을 붙임
                        strChunkOrigHead = "^" + System.Convert.ToString(nSndSentCnt) + "@";

                        // 문장 유무에 따른 처리
                        if (a_aryParaList[nParaInfoCnt].udtSentences[nSentence].bSetTranWithOrigSentence)
                        {
                            // A sentence marked to keep its original sends a fixed placeholder
                            // after its tag, so tag numbers stay contiguous. Its strTranText is
                            // not overwritten from the reply.
                            strOrig.AppendFormat("{0}abcz", strChunkOrigHead); // Head + 번역 불필요 텍스트 + Tail
                        }
                        else
                        {
                            strOrig.AppendFormat("{0}{1}", strChunkOrigHead, a_aryParaList[nParaInfoCnt].udtSentences[nSentence].strOrigText);
                        }
                        nSndSentCnt = nSndSentCnt + 1;
                    } // End of First For nSentence = 0 To nCurParaSntCnt - 1

                    // 마지막 문단이거나 전송대상 글자 수가 1000자 이상이면 전송
                    if ((nParaInfoCnt + 1) >= (nParaCnt) || strOrig.Length >= ezTrans.ezTransSet.ONE_TRAN_TEXTLEN)
                    {
                        // Large buffers get their capacity set just above their length before the
                        // closing tag and prefix are added.
                        if (strOrig.Length >= 2000)
                            strOrig.Capacity = (strOrig).Length + 10;

                        // 마지막 문장의 문장 정보 삽입
                        strChunkOrigHead = "^" + System.Convert.ToString(nSndSentCnt) + "@";
                        // A closing tag after the last sentence gives that sentence a tail to be
                        // found by in the reply.
                        strOrig.Append(strChunkOrigHead);
                        // 문장 구분자 입력
                        strChunkOrigHead = System.Convert.ToString(nStartSentenceCnt) + "," + System.Convert.ToString(nSndSentCnt);
                        // 앞쪽에 문장 범위 정보를 붙여 번역을 수행
                        strOrig.Insert(0, strChunkOrigHead); // Head insert
                        // 응답없음 방지용 추가
                        System.Windows.Forms.Application.DoEvents();
                        if (m_bStopTran)
                            return true;
                        // Traced for a batch holding sentences 3 and 4: the buffer "^3@A^4@B" gets
                        // "^5@" appended and "3,5" inserted in front, giving "3,5^3@A^4@B^5@".
                        var strOrigText = strOrig.ToString();
                        // A gateway failure returns false at once; sentences from earlier batches
                        // keep the text already written into them.
                        bResult = ezTransSet.Translate(ref strOrigText, ref strTranSent);
                        if (!bResult)
                            return false;

                        // Per-batch bar updates are made only in large mode.
                        if (nSendChrNum > 0)
                            UpdateProgBarStatus(nSndSentCnt, m_nTotalSrcSentenceCnt);

                        if (m_bStopTran)
                            return true;
                        // 번역 결과를 다시 실제 원본 Range의 Start로 번역 Text의 구분자에 해당하는 Range에 할당
                        strHead = "^" + System.Convert.ToString(nStartSentenceCnt) + "@";
                        // The walk starts at this batch's first tag pair; heads and tails are
                        // searched from the start of the reply each time.
                        strTail = "^" + System.Convert.ToString(nStartSentenceCnt + 1) + "@";

                        nStartIdx = nEndIdx = 0;

                        // j only bounds the number of iterations; each step finds its tags with
                        // IndexOf over the whole reply.
                        for (int j = 0; j < (strTranSent.Length); j++)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            if (m_bStopTran)
                                return true;
                            // Both positions are looked up on every step, but each is recorded
                            // only the first time it is found for the current pair.
                            int lngHeadIdx = strTranSent.IndexOf(strHead);
                            int lngTailIdx = strTranSent.IndexOf(strTail);
                            if (nStartIdx == 0 && lngHeadIdx != -1)
                                nStartIdx = lngHeadIdx + strHead.Length;
                            if (nEndIdx == 0 && lngTailIdx != -1)
                                nEndIdx = lngTailIdx;

                            // Example: in the reply "^0@Hola^1@Adios^2@", head "^0@" is at 0 and
                            // tail "^1@" at 7, giving nStartIdx 3 and nEndIdx 7, so the sentence
                            // gets Substring(3, 4), "Hola". A sentence of this batch whose pair is
                            // missing from the reply keeps its original text, and the walk goes on.
                            bool bFound = nStartIdx != 0 && nEndIdx != 0;
                            // A step handles one sentence when its tag pair was found, or while
                            // the tag number is still inside this batch.
                            if (bFound || nStartSentenceCnt < nSndSentCnt)
                            {
                                // 다음번째 루프 시작정보
                                // 인덱스는 lngTmpIdx + Len(strTail) - 1
                                var strTranSent1 = bFound ? strTranSent.Substring(nStartIdx, nEndIdx - nStartIdx) : null;
                                // The write is guarded by the current paragraph's sentence count,
                                // so a paragraph slot without sentences is never indexed.
                                if (nParaSentCnt > 0)
                                {
                                    // A pair missing from the reply leaves the sentence with its
                                    // original text.
                                    if (!bFound)
                                        a_aryParaList[nTranSentArrIdx].udtSentences[nTranSentIdx].strTranText =
                                            a_aryParaList[nTranSentArrIdx].udtSentences[nTranSentIdx].strOrigText;
                                    else if (!a_aryParaList[nTranSentArrIdx].udtSentences[nTranSentIdx].bSetTranWithOrigSentence)
                                    {
                                        // With display-both set, the stored text becomes original,
                                        // a space, then translation. SetTranSentence writes it as
                                        // it is in pre-translation mode.
                                        if (a_aryParaList[nTranSentArrIdx].udtSentences[nTranSentIdx].bDispOrgNTrn)
                                        {
                                            a_aryParaList[nTranSentArrIdx].udtSentences[nTranSentIdx].strTranText =
                                                a_aryParaList[nTranSentArrIdx].udtSentences[nTranSentIdx].strOrigText + " " + strTranSent1;
                                        }
                                        else
                                        {
                                            a_aryParaList[nTranSentArrIdx].udtSentences[nTranSentIdx].strTranText = strTranSent1;
                                        }
                                    }
                                }

                                // The walk pointer moves to the next sentence, or to the first
                                // sentence of the next paragraph slot. Past the last slot the walk
                                // ends.
                                if (nTranSentIdx + 1 >= nParaSentCnt)
                                {
                                    nTranSentIdx = 0;
                                    if (nTranSentArrIdx + 1 >= nParaCnt)
                                        break;
                                    else
                                        nParaSentCnt = a_aryParaList[++nTranSentArrIdx].lngSentenceCount;
                                }
                                else
                                {
                                    nTranSentIdx++;
                                }

                                // The next pair is one tag further on, and its positions start
                                // unrecorded.
                                nStartSentenceCnt++;

                                // headText 를 다시 intStartSentenceCnt 부터 시작이 되게. 물론 버퍼를 비워줌.
                                strHead = "^" + System.Convert.ToString(nStartSentenceCnt) + "@";
                                strTail = "^" + System.Convert.ToString(nStartSentenceCnt + 1) + "@";
                                nStartIdx = nEndIdx = 0;
                                // 지금 i 버퍼를 바로 앞에서 자른 태그 이후로 이동
                                j = lngTailIdx + strTail.Length - 1;
                            }
                            else
                            {
                                // Past the batch's last sentence the walk stops; the sentence the
                                // indices point at is the next batch's first, which that batch
                                // writes again.
                                if (nParaSentCnt > 0)
                                {
                                    a_aryParaList[nTranSentArrIdx].udtSentences[nTranSentIdx].strTranText =
                                        a_aryParaList[nTranSentArrIdx].udtSentences[nTranSentIdx].strOrigText;
                                }
                                break;
                            }
                        }

                        // The next batch numbers its first sentence from where this batch's tags
                        // stopped, with an empty buffer and reply.
                        nStartSentenceCnt = nSndSentCnt;
                        strOrig.Length = 0;
                        strTranSent = "";
                    }
                } //End of first For    
            }//actual process
            catch (Exception)
            {
                bResult = false;
            }

            // Only small runs started the timer, so only they stop it here.
            if (nSendChrNum <= 0)
                m_Timer.Stop();

            return bResult;
        }


        /// <summary>
        /// Writes stored translations into a_rngTran sentence by sentence, mapping original offsets
        /// through the running gap as TranTextRange does. In next-line mode a paragraph's sentences
        /// are joined and written once, with its last sentence. A failed write is remembered but
        /// does not stop the loop. Cancel stops the loop and returns the result so far.
        /// </summary>
        private bool ReplaceParaSentencesWithTrnText(ref ezTrans.ezTransSet.trnPARAGRAPH_INFO[] a_aryParaList,
                                                    ref Word.Range a_rngOrig, ref Word.Range a_rngTran,
                                                    bool a_bUseProgressBar)
        {
            try
            {
                bool bResult = true;
                if (a_bUseProgressBar)
                    UpdateProgBarStatus(0, m_nTotalSrcSentenceCnt);

                Word.Range rngOrigSent = a_rngOrig.Duplicate;
                Word.Range rngTranSent = a_rngTran.Duplicate;
                string strMultiLineText = "";
                bool blnWrite = true;
                int i, j;
                int lngSentCnt = 0;
                int n;
                int nStoredParaCnt = a_aryParaList.Length;
                // The gap starts as the difference between the two ranges' first character starts,
                // the same value TranTextRange gets from the first characters' ends.
                int lngStartGap = a_rngTran.Characters.First.Start - a_rngOrig.Characters.First.Start;

                // Paragraphs are walked in stored order, which is original document order, so each
                // gap update applies to the sentences that follow.
                for (i = 0; i < nStoredParaCnt; i++)
                {
                    for (n = a_aryParaList[i].lngSentenceCount, j = 0; j < n; j++)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        if (m_bStopTran)
                            break;
                        //#####입력할 new range를 설정
                        a_aryParaList[i].udtSentences[j].lngTranRangeStart = a_aryParaList[i].udtSentences[j].lngOrigRangeStart + lngStartGap;
                        // Both bounds shift by the same gap, so the target span keeps the original
                        // sentence's length until it is written.
                        a_aryParaList[i].udtSentences[j].lngTranRangeEnd = a_aryParaList[i].udtSentences[j].lngOrigRangeEnd + lngStartGap;
                        rngOrigSent.SetRange(a_aryParaList[i].udtSentences[j].lngOrigRangeStart,
                            a_aryParaList[i].udtSentences[j].lngOrigRangeEnd);
                        rngTranSent.SetRange(a_aryParaList[i].udtSentences[j].lngTranRangeStart, 
                            a_aryParaList[i].udtSentences[j].lngTranRangeEnd);

                        // Scrolling and selecting happen only when repainting is on; DoEvents then
                        // shows the movement.
                        if (!(m_udtOptions.bNotRepaintWindow))
                        {
                            object objDoc = rngTranSent.Parent;
                            object objTrue = true;
                            ((Word._Document)objDoc).ActiveWindow.ScrollIntoView(rngTranSent, ref objTrue);
                            rngTranSent.Select();

                            System.Windows.Forms.Application.DoEvents();
                        }
                        // Sentence단위 번역시 번역시 한글자씩 줄어듬을 보정 (Trancentral 의 경우 번역될문자일수 계산)
                        if (m_udtOptions.eTranMode == eTrnMode.TrnModeJK || m_udtOptions.eTranMode == eTrnMode.TrnModeCK)
                        {
                            // The same JK and CK spacing as in TranTextRange: every sentence but
                            // the paragraph's last gets a trailing space.
                            if (j != a_aryParaList[i].lngSentenceCount - 1)
                            {
                                a_aryParaList[i].udtSentences[j].strTranText = a_aryParaList[i].udtSentences[j].strTranText + " ";
                            }
                        }

                        bool bDropIt = false;
                        if(j == 0 && a_aryParaList[i].bDropCap)
                            bDropIt = true;

                        // In next-line mode sentences are collected. With "A", "B", "C", the first
                        // two are not written and the last is written as "A B C " using the last
                        // sentence's ranges.
                        if ((m_udtOptions.bShowTranOnNextLine))
                        {
                            blnWrite = false;
                            strMultiLineText = strMultiLineText + a_aryParaList[i].udtSentences[j].strTranText + " ";
                            if ((j == n - 1))
                            {
                                a_aryParaList[i].udtSentences[j].strTranText = strMultiLineText;
                                strMultiLineText = "";
                                blnWrite = true;
                            }
                        }

                        // The call comes before the && so it still runs after an earlier failure,
                        // and any single failure makes the final result false.
                        if(blnWrite)
                            bResult = SetTranSentence(ref rngOrigSent, ref rngTranSent, ref a_aryParaList[i].udtSentences[j],
                                bDropIt) && bResult;

                        System.Windows.Forms.Application.DoEvents();

                        if (m_bStopTran)
                            break;

                        // 다음번째 문장의 Gap을 위해서 마지막 Sentence의 번역 Range의 End를 구해놓음 
                        lngSentCnt++;
                        // For a sentence that was not written, its translated end is still its
                        // original end plus the gap, so the gap stays the same.
                        lngStartGap = a_aryParaList[i].udtSentences[j].lngTranRangeEnd -
                            a_aryParaList[i].udtSentences[j].lngOrigRangeEnd;

                        if (a_bUseProgressBar)
                        {
                            // A count above the stored total raises the total so the bar never
                            // goes past its maximum.
                            if (lngSentCnt > m_nTotalSrcSentenceCnt)
                                m_nTotalSrcSentenceCnt = lngSentCnt;

                            UpdateProgBarStatus(lngSentCnt, m_nTotalSrcSentenceCnt);
                        }

                    } // End of For j = 0 To udtStoredParaInfo(i).lngSentenceCount - - 1

                    if (m_bStopTran)
                        break;
                } //  End of For i = 0 To lngStoredParaInfoCnt - 1  

                if (!m_bStopTran)
                    if (a_bUseProgressBar)
                        UpdateProgBarStatus(m_nTotalSrcSentenceCnt, m_nTotalSrcSentenceCnt);

                return bResult;
            }//actual process
            catch (Exception)
            {
                return false;
            }
        }
    }
}
