/*
 * All the work runs on the UI thread inside the Shown handler, in three passes over the same cell
 * list: each text is filtered, the batched requests are sent and their replies split back to the
 * sentences, and then the results and fonts are written. UpdateProgBarStatus pumps messages
 * between steps, so a Cancel click can set m_bStopTran, which every loop checks. Whatever happens,
 * the finally block closes the form, and the caller can read m_bFailTran afterwards to learn
 * whether an error was shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ezTrans;
using jaldaLor.Properties;
using Excel = Microsoft.Office.Interop.Excel;

namespace melmeTixExcelAddin
{
    /// <summary>
    /// Excel 번역 진행 창. On Shown it translates the text cells of the selection, of the active
    /// sheet or of every sheet through the gateway in tagged batches, writes each translation back
    /// into its cell with the translation font of the MSExcel section, and closes when done or
    /// cancelled.
    /// </summary>
    public partial class ezTranslateForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ProgressBar statusProgrsss;
        private System.Windows.Forms.Label lblProgStatus;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Label lblTrnStatusTitle;

        private Excel.Sheets m_sheets;
        private ezTransSet.eTranRange m_eTranRange;
        /// <summary>
        /// Cancel flag, set by btCancel_Click or by the finally block; each loop tests it before
        /// handling its next cell.
        /// </summary>
        private bool m_bStopTran = false;
        /// <summary>Set when a translation failure has been reported to the user.</summary>
        public bool m_bFailTran = false;

        public ezTranslateForm(Excel.Sheets a_sheets, ezTransSet.eTranRange a_eTranRange)
        {
            InitializeComponent();
            // Transparent labels let the loading background image show through behind the text.
            lblTrnStatusTitle.BackColor = lblProgStatus.BackColor = Color.Transparent;

            m_sheets = a_sheets;
            m_eTranRange = a_eTranRange;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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

        /// <summary>Shows "current / total", moves the bar and pumps messages so Cancel can be clicked.</summary>
        private void UpdateProgBarStatus(int a_nCur, int a_nTotal)
        {
            lblProgStatus.Text = a_nCur + " / " + a_nTotal;
            // Maximum is set before Value and stays at least 1. Value is then clamped so it never
            // goes above Maximum; for example, 3 of 10 shows "3 / 10" with Maximum 10 and Value 3.
            statusProgrsss.Maximum = Math.Max(a_nTotal, 1);
            statusProgrsss.Value = Math.Min(a_nCur, statusProgrsss.Maximum);
            // DoEvents lets a Cancel click run in the middle of the Shown handler, so control
            // comes back here after btCancel_Click has already set the flag.
            Application.DoEvents();
        }

        /// <summary>The cells holding text (not formulas) of the range being translated.</summary>
        private List<Excel.Range> GetCellsToTran()
        {
            var ranges = new List<Excel.Range>();
            // Only eTR_Selection and eTR_Sheet are tested; any other value takes the UsedRange of
            // every sheet in m_sheets.
            if (m_eTranRange == ezTransSet.eTranRange.eTR_Selection)
                ranges.Add((Excel.Range)m_sheets.Application.Selection);
            else if (m_eTranRange == ezTransSet.eTranRange.eTR_Sheet)
                ranges.Add(((Excel.Worksheet)m_sheets.Application.ActiveWorkbook.ActiveSheet).UsedRange);
            else
                foreach (Excel.Worksheet sheet in m_sheets)
                    ranges.Add(sheet.UsedRange);

            // A cell qualifies only if Value2 is a string, it has no formula and it is not blank,
            // so numbers, dates and empty cells are passed over. The list keeps the order of the
            // ranges and of their cells, and index i ties each cell to arySentInfo[i] later on.
            var cells = new List<Excel.Range>();
            foreach (Excel.Range range in ranges)
                foreach (Excel.Range cell in range.Cells)
                    if (cell.Value2 is string && !(bool)cell.HasFormula && ((string)cell.Value2).Trim() != "")
                        cells.Add(cell);
            return cells;
        }

        private void ezTranslateForm_Shown(object sender, EventArgs e)
        {
            // Lets the form paint before the long work starts.
            Application.DoEvents();
            try
            {
                string strSrcLanguage = ezTransRibbonCommon.mnuSrcLang.SelectedItem.Tag.ToString();
                string strTrgLanguage = ezTransRibbonCommon.mnuTrgLang.SelectedItem.Tag.ToString();
                eTrnMode eMode = ezTransSet.GetTrnMode(strSrcLanguage, strTrgLanguage);
                ezTransGateCli.ezTGSetReqType((int)ezTransSet.EZTG_REQ_TYPE.ezTG_REQ_TRAN_WITH_BUNCH_SENTENCES);       // 여러 문장을 묶어서 번역 요청

                TrnFont oTrnFont = new TrnFont();
                oTrnFont.GetFont(ezTransSet.EnvIniSection_Excel);

                List<Excel.Range> cells = GetCellsToTran();
                int nCount = cells.Count;
                // With no cell to translate, the early return still passes through finally, which
                // closes the form; m_bFailTran stays false.
                if (nCount == 0)
                {
                    MessageBox.Show(Resources.STR_ERR_NOTHING_TO_TRAN, Resources.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // 1. 문장 정제
                lblTrnStatusTitle.Text = Resources.STR_DISPLAY_ANALYSIS_ING;
                ezTransSet.trnSENTENCE_INFO[] arySentInfo = new ezTransSet.trnSENTENCE_INFO[nCount];
                for (int i = 0; i < nCount; i++)
                {
                    arySentInfo[i].strOrigText = (string)cells[i].Value2;
                    ezTransSet.SentenceFilteringBeforeTran(eMode, ref arySentInfo[i], true);
                }

                // 2. 묶어서 번역 요청, 응답을 문장별로 나눔
                lblTrnStatusTitle.Text = Resources.STR_DISPLAY_TRANSLATE_ING;
                StringBuilder strSendData = new StringBuilder(2000);
                string strTranToken = "";
                // These locals go by ref into every SetTranSentence1 and SetTranSentence2 call, so
                // their values carry over from one cell to the next.
                int iStart = 0, iSentInfo = 0;
                bool bLoopMore = true;
                for (int i = 0; i < nCount && !m_bStopTran; i++)
                {
                    // On failure the gateway's own error text is shown if there is one, otherwise
                    // the generic message. The settings are then saved and m_bFailTran is set
                    // before the return, which still goes through finally.
                    if (!ezTransSet.SetTranSentence1(i, ref iStart, nCount, ref strSendData, ref bLoopMore, ref arySentInfo[i], ref strTranToken))
                    {
                        string strMsg = ezTransGateCli.ezTG_getErrMsg();
                        MessageBox.Show(string.IsNullOrEmpty(strMsg) ? Resources.STR_ERR_TRANSLATE_FAILED : strMsg, Resources.APP_TITLE,
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        ezTransRibbonCommon.SaveEnvInfo();
                        m_bFailTran = true;
                        return;
                    }
                    // Replies are split back into sentence slots only after calls that left a
                    // non-empty token.
                    if (!string.IsNullOrEmpty(strTranToken))
                        ezTransSet.SetTranSentence2(i, ref iStart, ref iSentInfo, ref strTranToken, ref arySentInfo);
                    UpdateProgBarStatus(i + 1, nCount);
                }
                // After a cancel no cell has been written, so the sheet keeps all its original
                // text.
                if (m_bStopTran)
                    return;

                // 3. 번역 결과 적용
                lblTrnStatusTitle.Text = Resources.STR_DISPLAY_APPLY_ING;
                // The font name is worked out once for all cells, while the color is read again
                // for each cell.
                string strFontName = ezTransRibbonCommon.GetTrnFontName(ref oTrnFont);
                for (int i = 0; i < nCount && !m_bStopTran; i++)
                {
                    // A cancel during this loop leaves the cells before it already translated and
                    // the cells after it unchanged.
                    cells[i].Value2 = ezTransSet.SetTranSentence(ref arySentInfo[i]);
                    if (oTrnFont.bApplyFontName)
                        cells[i].Font.Name = strFontName;
                    if (oTrnFont.bApplyFontsize)
                        cells[i].Font.Size = oTrnFont.nFontSize;
                    if (oTrnFont.bApplyFontColor)
                        cells[i].Font.Color = ezTransRibbonCommon.GetTrnFontColor(ezTransSet.EnvIniSection_Excel);
                    UpdateProgBarStatus(i + 1, nCount);
                }
                lblTrnStatusTitle.Text = Resources.STR_DISPLAY_TRANSLATE_END;
            }
            catch (Exception exp)
            {
                // Any exception from Excel or the gateway lands here, and finally still closes the
                // form afterwards.
                MessageBox.Show(exp.Message, Resources.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_bFailTran = true;
            }
            finally
            {
                // Setting the flag here makes any loop that is still waiting inside DoEvents stop,
                // and Close runs after a normal end, an early return or an exception alike.
                m_bStopTran = true;
                Close();
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // Clicks arrive through the DoEvents in UpdateProgBarStatus; the loops stop at their
            // next check.
            m_bStopTran = true;
            // When the click arrives during DoEvents, Close runs while the Shown loop is paused.
            // That loop then sees the flag, returns, and its finally calls Close a second time.
            Close();
        }
    }
}
