/*
 * Drives an Excel ribbon that translates the selection, the active sheet or a whole workbook
 * through the ezTrans gateway client, and logs the user in or out of that service. Each translate
 * handler runs the same steps in order: isValidAuthCode, checkAuthState, CheckTranStatus (which
 * captures m_wbkSrc), then setting m_wbkDest, Translate and storing the auth token. The two
 * workbook fields are the shared state: the layout and view handlers reactivate the workbooks they
 * point to. The login button's image doubles as the recorded login state, which isValidLoginState
 * compares pixel by pixel against the login and logout images before btnLogin_Click does anything.
 * The auth token lives in the MSOffice/AuthToken entry of the ini file, which the login, translate
 * and auth-check paths read and write.
 */
using System;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;
using jaldaLor.Properties;
using MultiLang;

namespace melmeTixExcelAddin
{
    public partial class melmeTixExcelRibbon : OfficeRibbon
    {

        /// <summary>
        /// Workbook that was active when a translation started. CheckTranStatus assigns it,
        /// OnLayoutClicked reactivates it before arranging windows, and OnViewSrcOrTrnWinClicked
        /// returns early while it is still null.
        /// </summary>
        private Excel.Workbook m_wbkSrc;
        /// <summary>
        /// Workbook that receives the translation: for cell translation it is the source workbook
        /// itself, and for sheet or full translation it is the new workbook Excel creates by
        /// copying. It stays null until a translation has started.
        /// </summary>
        private Excel.Workbook m_wbkDest;

        public melmeTixExcelRibbon()
        {
            InitializeComponent();
            // The controls passed by ref exist only once InitializeComponent has run, so this call
            // must follow it. SetMenuStateWithEnvInfo comes after the controls are handed to the
            // shared helper.
            ezTrans.ezTransRibbonCommon.SetAddinInfo("MSExcel", ref mnuSrcLang, ref btnToggleLang, ref mnuTrgLang, ref btnTranCell, ref btnTranSheet, ref btnTranAll, ref mnuLangType, ref mnuOption);
            ezTrans.ezTransRibbonCommon.SetMenuStateWithEnvInfo();
        }

        private void melmeTixRibbon_Close(object sender, System.EventArgs e)
        {
            // Stored settings are written only when ThisAddIn reports no other Office application
            // and no other Excel, so closing while either is still running leaves the saved
            // settings unchanged.
            if (ThisAddIn.isExistOtherMSOffice() == false && ThisAddIn.isExistOtherExcel() == false)
            {
                ezTrans.ezTransRibbonCommon.SaveEnvInfo();
            }
        }

        private void OnToggleClicked(object sender, RibbonControlEventArgs e)
        {
            ezTrans.ezTransRibbonCommon.OnToggleClicked();
        }

        private void OnmnuSrcLangChanged(object sender, RibbonControlEventArgs e)
        {
            // The true argument marks a change in the source language gallery. OnmnuTrgLangChanged
            // passes false for the target gallery.
            ezTrans.ezTransRibbonCommon.OnmnuLangModeChanged(true);
        }

        private void OnmnuTrgLangChanged(object sender, RibbonControlEventArgs e)
        {
            ezTrans.ezTransRibbonCommon.OnmnuLangModeChanged(false);
        }

        private void OnOptionItemClicked(object sender, RibbonControlEventArgs e)
        {
            // Wired to mnuOption.ButtonClick, so sender is the option button that was pressed
            // (translation settings, home or version). The shared helper decides what to do with
            // it.
            ezTrans.ezTransRibbonCommon.OnOptionItemClicked(sender, e);
        }

        private void OnTrnRangeClicked(object sender, RibbonControlEventArgs e)
        {
            // Sender and args go by ref, so the shared helper gets the same references this
            // handler received.
            ezTrans.ezTransRibbonCommon.OnTrnRangeClicked(ref sender, ref e);
        }

        private void OnLangTypeClicked(object sender, RibbonControlEventArgs e)
        {
            // Only updates the menu state. Translate reads mnuLangType.SelectedItem.Tag later to
            // choose the translation type.
            ezTrans.ezTransRibbonCommon.SetMenuState(ref sender);
        }

        private void OnLayoutClicked(object sender, RibbonControlEventArgs e)
        {   // 자동정렬
            // The menu state is updated before the window check, so the selection is recorded even
            // when the handler then returns without arranging anything.
            ezTrans.ezTransRibbonCommon.SetMenuState(ref sender);

            // 파일이 오픈 되어있지 않으면 아래 코드 수행하지 않는다.
            if (Globals.ThisAddIn.Application.Windows.Count <= 1)
            {
                // With at most one Excel window there is nothing to arrange side by side.
                return;
            }

            // Only the tags LayoutHorizontal and LayoutVertical arrange windows; any other tag
            // falls through and does nothing more.
            string strTag = ((RibbonGallery)sender).SelectedItem.Tag.ToString();

            if (strTag == "LayoutHorizontal")
            {
                if (m_wbkSrc != null)
                {
                    // Activating the source workbook first makes it the active window while the
                    // windows are arranged.
                    m_wbkSrc.Activate();
                }

                // The false second argument arranges the windows of every open workbook, not only
                // the windows of the active one.
                Globals.ThisAddIn.Application.Windows.Arrange(Microsoft.Office.Interop.Excel.XlArrangeStyle.xlArrangeStyleHorizontal, false, true, true);
            }
            else if (strTag == "LayoutVertical")
            {
                if (m_wbkSrc != null)
                {
                    m_wbkSrc.Activate();
                }

                Globals.ThisAddIn.Application.Windows.Arrange(Microsoft.Office.Interop.Excel.XlArrangeStyle.xlArrangeStyleVertical, false, true, true);
            }
        }

        private void OnViewSrcOrTrnWinClicked(object sender, RibbonControlEventArgs e)
        {   // 원문 창 또는 번역 결과 보기
            // Any tag other than TAG_ViewSrcWin selects the translation result workbook.
            ezTrans.ezTransRibbonCommon.SetMenuState(ref sender);
            
            Workbook wbk = null;
            string strTag = ((RibbonGallery)sender).SelectedItem.Tag.ToString();

            if (strTag == jaldaLor.Properties.Resources.TAG_ViewSrcWin)
            {   // 원문 창
                if (m_wbkSrc == null)
                {
                    // No translation has run yet, so there is no source workbook to show and the
                    // handler returns quietly.
                    return;
                }
    
                wbk = m_wbkSrc;
            }
            else
            {   // 번역 결과 보기
                if (m_wbkDest == null)
                {
                    // No translation target exists yet, so nothing is shown.
                    return;
                }

                wbk = m_wbkDest;
            }

            wbk.Activate();
            // After Activate, the chosen workbook's window is Excel's ActiveWindow, and that
            // window is the one maximized.
            Microsoft.Office.Interop.Excel.Window objExcelWin = Globals.ThisAddIn.Application.ActiveWindow;
            objExcelWin.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
        }

        /// <summary>
        /// Runs three gates in order and stops at the first that fails: an open, active workbook;
        /// server address and port loaded in the shared helper; and a live gateway connection. The
        /// first two gates show a warning box. The third returns false without any message from
        /// this method.
        /// </summary>
        private bool CheckTranStatus()
        {
            // This is captured before the workbook count check and is null when no workbook is
            // open or only hidden ones are. The handlers read it only after this method returns true.
            m_wbkSrc = Globals.ThisAddIn.Application.ActiveWorkbook;

            // 편집할 파일이 있는지 체크
            if (Globals.ThisAddIn.Application.Workbooks.Count < 1 || m_wbkSrc == null)
            {   // 번역할 문서가 없습니다.
                // Also reached when workbooks exist but none is active, because m_wbkSrc is then
                // null.
                System.Windows.Forms.MessageBox.Show(Resources.DOC_TO_TRN_NOT_FOUND, Resources.APP_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return false;
            }

            // 서버 정보가 업는 경우
            if (ezTrans.ezTransRibbonCommon.IsSvrIPnPortLoaded() == false)
            {
                System.Windows.Forms.MessageBox.Show(Resources.STR_ERR_SERVER_IP_N_PORT_NOT_FOUND, Resources.APP_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return false;
            }

            // Here the connection check is called with true, while the post-translation token
            // saves call it with false.
            if (ezTrans.ezTransGateCli.ezTGIsConn(true) == false)
            {
                return false;
            }            

            return true;
        }

        private void OnTranCellClicked(object sender, RibbonControlEventArgs e)
        {   // 셀 번역
            try
            {
                // A rejected auth code has already shown "Session expired" and refreshed the login
                // button inside isValidAuthCode.
                if (isValidAuthCode() == false)
                {
                    return;
                }
                // Reloads the token from the ini file into the gateway client, so the connection
                // test in CheckTranStatus uses the stored token.
                checkAuthState();


                if (CheckTranStatus() == false)
                {
                    return;
                }

                // 변경할 영역이 선택되었는지 확인
                if (m_wbkSrc == null || m_wbkSrc.Application.Selection == null)
                {
                    return;
                }

                try
                {
                    bool bSelected = false;
                    // If the selection is not a cell range (for example a shape), this cast throws
                    // InvalidCastException, and the inner catch reports it in a warning box.
                    Range oRange = (Range)m_wbkSrc.Application.Selection;

                    if (oRange != null)
                    {
                        try
                        {
                            // Only a selection that reports MergeCells as true is skipped, and no
                            // message is shown. If MergeCells does not yield a bool, the cast
                            // throws and the catch below still counts the range as selected.
                            if ((bool)oRange.MergeCells == false)
                            {
                                bSelected = true;
                            }
                        }
                        catch (InvalidCastException)
                        {
                            bSelected = true;
                        }
                    }

                    if (bSelected == true)
                    {
                        // The destination is the source workbook itself, so cell results go into
                        // the same workbook instead of a copy.
                        m_wbkDest = m_wbkSrc;
                        Translate(ezTrans.ezTransSet.eTranRange.eTR_Selection);

                        // 인증코드 저장하기
                        if (ezTrans.ezTransGateCli.ezTGIsConn(false) == true)
                        {
                            // The token is saved only if the client still reports a connection
                            // after the translation dialog closes. checkAuthState and
                            // isValidLoginState later read this same MSOffice/AuthToken entry.
                            ezTrans.IniFile.WriteEnvInfoToIniFile("MSOffice", "AuthToken", ezTrans.ezTransGateCli.ezTG_getToken());
                        }
                    }
                }
                catch (InvalidCastException ex)
                {
                    // Catches the failed Range cast from the selection above.
                    System.Windows.Forms.MessageBox.Show(ex.Message, Resources.APP_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                // Any other exception becomes a warning box, so nothing escapes from the ribbon
                // event.
                System.Windows.Forms.MessageBox.Show(ex.Message, Resources.APP_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        private void OnTranSheetClicked(object sender, RibbonControlEventArgs e)
        {   // 시트번역
            try
            {
                if (isValidAuthCode() == false)
                {
                    return;
                }
                checkAuthState();


                if (CheckTranStatus() == false)
                {
                    return;
                }

                // 새로운 Worksheet를 생성 한 후 그곳에 번역 결과를 기록함.
                Worksheet SrcSheet = (Worksheet)m_wbkSrc.ActiveSheet;
                // The active sheet is fetched again through Worksheets by its Index before
                // copying.
                int index = SrcSheet.Index;
                SrcSheet = (Worksheet)m_wbkSrc.Worksheets[index];

                // With both Before and After missing, Excel copies the sheet into a new workbook
                // and makes that workbook active. The next line depends on that to find the
                // destination.
                SrcSheet.Copy(System.Type.Missing, System.Type.Missing);

                m_wbkDest = Globals.ThisAddIn.Application.ActiveWorkbook;
                // Copying the color palette keeps cell colors in the copy the same as in the
                // source workbook.
                m_wbkDest.Colors = m_wbkSrc.Colors;
                // The destination must be active before Translate, because the translation form
                // works on m_wbkDest's worksheets.
                m_wbkDest.Activate(); // 번역할 목적지 파일을 활성화 한다.
                
                // 번역 수행
                Translate(ezTrans.ezTransSet.eTranRange.eTR_Sheet);

                // 인증코드 저장하기
                if (ezTrans.ezTransGateCli.ezTGIsConn(false) == true)
                {
                    ezTrans.IniFile.WriteEnvInfoToIniFile("MSOffice", "AuthToken", ezTrans.ezTransGateCli.ezTG_getToken());
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, Resources.APP_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        private void OnTranAllClicked(object sender, RibbonControlEventArgs e)
        {   // 전체번역
            try
            {
                if (isValidAuthCode() == false)
                {
                    return;
                }
                checkAuthState();


                if (CheckTranStatus() == false)
                {
                    return;
                }

                // 새로운 오프젝트를 생성 한 후 그곳에 번역 결과를 기록함.
                Sheets sheets = m_wbkSrc.Sheets;
                // Copying the whole Sheets collection with no position creates one new workbook
                // holding every sheet. Excel activates it, and the next line picks it up as
                // m_wbkDest.
                sheets.Copy(System.Reflection.Missing.Value, System.Reflection.Missing.Value);

                m_wbkDest = Globals.ThisAddIn.Application.ActiveWorkbook;
                m_wbkDest.Colors = m_wbkSrc.Colors;
                m_wbkDest.Activate(); // 번역할 목적지 파일을 활성화 한다.

                // 번역 수행
                Translate(ezTrans.ezTransSet.eTranRange.eTR_All);

                // 인증코드 저장하기
                if (ezTrans.ezTransGateCli.ezTGIsConn(false) == true)
                {
                    ezTrans.IniFile.WriteEnvInfoToIniFile("MSOffice", "AuthToken", ezTrans.ezTransGateCli.ezTG_getToken());
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, Resources.APP_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 번역을 수행합니다.
        /// </summary>
        /// <param name="a_eTranRange"></param>
        private void Translate(ezTrans.ezTransSet.eTranRange a_eTranRange)
        {
            // 언어 방향 설정
            string srcLang = mnuSrcLang.SelectedItem.Tag.ToString();
            // The tags come from the selected gallery items, for example source "ENG" and target
            // "KOR". GetTrnMode turns that pair into the mode sent to the gateway.
            string trgLang = mnuTrgLang.SelectedItem.Tag.ToString();
            eTrnMode trnMode = ezTrans.ezTransSet.GetTrnMode(srcLang, trgLang);

            // If the gateway rejects the mode, the method returns before any form is shown and
            // before the translation type is set.
            if (ezTrans.ezTransGateCli.ezTGSetTranMode((int)trnMode) == false)
            {
                return;
            }

            // 번역 모드 (문어체 <=> 구어체) 설정
            bool bRet = false;
            Sheets sheets = m_wbkDest.Worksheets;
            // The form is built before the type is chosen. It is disposed at the end whether or
            // not it was shown.
            ezTranslateForm oForm = new ezTranslateForm(sheets, a_eTranRange);
            if (mnuLangType.SelectedItem.Tag.ToString() == jaldaLor.Properties.Resources.TAG_WrittenLang)
            {
                // The written style selects the technical-manual type and the spoken style the
                // conversation type. Any tag other than TAG_WrittenLang counts as spoken.
                bRet = ezTrans.ezTransGateCli.ezTGSetTranType((int)TRANS_TYPE_WEB.eTransType_TechManual);
            }
            else
            {
                // Any tag other than TAG_WrittenLang, such as "SpokenLang", ends up here.
                bRet = ezTrans.ezTransGateCli.ezTGSetTranType((int)TRANS_TYPE_WEB.eTransType_Conversation);
            }

            if (bRet == true)
            {
                // Ribbon buttons are disabled while the modal form runs, so no second translation
                // can start. They are re-enabled once ShowDialog returns.
                ezTrans.ezTransRibbonCommon.SetButtonEnable(false);
                oForm.ShowDialog();
                ezTrans.ezTransRibbonCommon.SetButtonEnable(true);
            }
            oForm.Dispose();
        }

        private void btnLogin_Click(object sender, RibbonControlEventArgs e)
        {
            // When the button image and the stored token disagree, isValidLoginState has already
            // resynchronized the button, so the click only corrects the display and goes no
            // further.
            if (isValidLoginState() == false)
            {
                return;
            }

            if (ezTrans.ezTransGateCli.ezTGIsConn(false) == true)
            {   // 로그아웃
                // Logout path: the client disconnects, the user is told, the button goes back to
                // its login look, and the environment is saved.
                ezTrans.ezTransGateCli.ezTGDisconnect();
                System.Windows.Forms.MessageBox.Show(Localizer.ml_string(242, "로그아웃을 성공했습니다."), Localizer.ml_string(243, "메시지"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                btnLogin.Image = jaldaLor.Properties.Resources.login;
                btnLogin.Label = Localizer.ml_string(19, "로그인");
                btnLogin.ScreenTip = Localizer.ml_string(86, "로그인 창을 띄웁니다.");

                ezTrans.ezTransRibbonCommon.SaveEnvInfo();
            }
            else
            {   // 로그인
                jaldaLor.frmLogin frm = new jaldaLor.frmLogin();
                frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;

                // The network login runs only when the user confirms the dialog. Cancel resets the
                // button to its login look in the else branch below.
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // 로그인중 ... 프로그래스바 메시지 박스
                    jaldaLor.frmMessage Loading = new jaldaLor.frmMessage();
                    Loading.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

                    Loading.MSG = Localizer.ml_string(244, "로그인 중...");
                    Loading.Show();
                    // Show plus Refresh paints the progress message before the blocking login call
                    // runs on this same UI thread.
                    Loading.Refresh();

                    // 서비스 연결해서 ID, Password 검증 및 인증코드 셋팅
                    if (ezTrans.ezTransGateCli.ezTGLogin(frm.ID, frm.PWD) == true)
                    {
                        // The language galleries are rebuilt before enableLanguage applies the
                        // server's language-pair permissions, so those permissions act on the
                        // fresh items.
                        checkLangs();

                        // 언어 라이센스 제어
                        string strPermission = ezTrans.ezTransGateCli.ezTG_getLangpairPermissions();
                        ezTrans.ezTransRibbonCommon.enableLanguage(strPermission);

                        btnLogin.Image = jaldaLor.Properties.Resources.logout;
                        btnLogin.Label = Localizer.ml_string(83, "로그아웃");
                        btnLogin.ScreenTip = Localizer.ml_string(85, "로그아웃을 합니다.");

                        // 인증코드 저장하기
                        ezTrans.IniFile.WriteEnvInfoToIniFile("MSOffice", "AuthToken", ezTrans.ezTransGateCli.ezTG_getToken());

                        // 로그인 성공
                        Loading.MSG = Localizer.ml_string(245, "로그인을 성공했습니다!");
                        Loading.Refresh();

                        // Sleep blocks the UI thread for 2 seconds so the success message stays
                        // readable before the box closes.
                        System.Threading.Thread.Sleep(2000);
                        Loading.Close();
                    }
                    else
                    {   // 로그인 실패
                        btnLogin.Image = jaldaLor.Properties.Resources.login;
                        btnLogin.Label = Localizer.ml_string(19, "로그인");
                        btnLogin.ScreenTip = Localizer.ml_string(86, "로그인 창을 띄웁니다.");

                        // On error code -5, the error message text is read as a millisecond count
                        // since 1970 UTC. It is divided by 1000 and rounded to whole seconds, for
                        // example "12345" gives 12 seconds, then converted to local time and
                        // printed with the invariant short date pattern MM/dd/yyyy.
                        if (ezTrans.ezTransGateCli.ezTG_getErrCode() == -5)
                        {
                            string errMsg = ezTrans.ezTransGateCli.ezTG_getErrMsg();
                            Int64 microsec = Convert.ToInt64(errMsg);

                            double UnixTime = Convert.ToDouble(errMsg);
                            DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0, 0);
                            dt = dt.AddSeconds(Math.Round(UnixTime / 1000)).ToLocalTime();

                            Loading.MSG = string.Format(Localizer.ml_string(260, "[{0}]다른 기기에서 로그인 중입니다."), dt.ToString("d", System.Globalization.DateTimeFormatInfo.InvariantInfo));
                            Loading.Refresh();
                            System.Threading.Thread.Sleep(5000);
                            // This second message is painted by the shared Refresh below, so the
                            // -5 path keeps the box open for about 5 plus 2 seconds.
                            Loading.MSG = Localizer.ml_string(261, "기존 로그인을 먼저 종료하세요.");

                        }
                        else if (ezTrans.ezTransGateCli.ezTG_getErrCode() == -6)
                        {
                            // The -6 path waits 2 seconds here and 2 more after the shared
                            // Refresh.
                            Loading.MSG = Localizer.ml_string(263, "하루 무료 사용량이 소진되었습니다.");
                            Loading.Refresh();
                            System.Threading.Thread.Sleep(2000);
                        }
                        else
                        {
                            // Every other error code shows the generic failure message during the
                            // shared 2-second wait.
                            Loading.MSG = Localizer.ml_string(246, "로그인을 실패했습니다!");
                        }
                        Loading.Refresh();

                        System.Threading.Thread.Sleep(2000);
                        Loading.Close();
                    }

                    // 로그인/로그아웃 시, 서버 공지사항 화면 출력
                    string strNotice = string.Empty;

                    // The notice is fetched after both success and failure, but only when the
                    // login dialog returned OK. A non-empty notice appears in a modal form.
                    strNotice = ezTrans.ezTransGateCli.ezTG_getNotice();
                    
                    if (!string.IsNullOrEmpty(strNotice))
                    {
                        jaldaLor.frmNotify oForm = new jaldaLor.frmNotify(strNotice);
                        oForm.Text = Localizer.ml_string(247, "알림");
                        oForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                        oForm.ShowDialog();
                    }
                    
                }
                else
                {
                    // Cancelling the login dialog leaves the client untouched and only restores
                    // the button's login appearance.
                    btnLogin.Image = jaldaLor.Properties.Resources.login;
                    btnLogin.Label = Localizer.ml_string(19, "로그인");
                    btnLogin.ScreenTip = Localizer.ml_string(86, "로그인 창을 띄웁니다.");
                }
            }
        }

        private void melmeTixExcelRibbon_Load(object sender, RibbonUIEventArgs e)
        {
            // Sets the login button from the stored token before any labels are touched.
            checkAuthState();

            string str = System.Globalization.CultureInfo.CurrentCulture.Name;
          
            // Only the zh-CN culture relabels controls through Localizer here. Every other culture
            // keeps the resource labels applied in InitializeComponent.
            if (str.CompareTo("zh-CN") == 0)
            {
                group1.Label = Localizer.ml_string(40, "다국어 번역");
                btnLogin.Label = Localizer.ml_string(19, "로그인");
                btnLogin.ScreenTip = Localizer.ml_string(251, "로그인 창을 띄웁니다.");
                // 번역 방향
                if (mnuSrcLang.Tag.ToString().CompareTo("ENG") == 0)
                    mnuSrcLang.Label = Localizer.ml_string(233, "영어");
                else if (mnuSrcLang.Tag.ToString().CompareTo("CHN") == 0)
                    mnuSrcLang.Label = Localizer.ml_string(223, "중국어");
                else if (mnuSrcLang.Tag.ToString().CompareTo("JPN") == 0)
                    mnuSrcLang.Label = Localizer.ml_string(216, "일본어");
                else if (mnuSrcLang.Tag.ToString().CompareTo("KOR") == 0)
                    mnuSrcLang.Label = Localizer.ml_string(234, "한국어");

                // The indexes 0 to 3 follow the designer order ENG, CHN, JPN, KOR. Reordering the
                // gallery items would put the wrong labels on them.
                mnuSrcLang.ScreenTip = Localizer.ml_string(107, "출발어를 선택합니다");
                mnuSrcLang.Items[0].Label = Localizer.ml_string(233, "영어");
                mnuSrcLang.Items[0].ScreenTip = Localizer.ml_string(107, "출발어를 선택합니다");
                mnuSrcLang.Items[1].Label = Localizer.ml_string(223, "중국어");
                mnuSrcLang.Items[1].ScreenTip = Localizer.ml_string(107, "출발어를 선택합니다");
                mnuSrcLang.Items[2].Label = Localizer.ml_string(216, "일본어");
                mnuSrcLang.Items[2].ScreenTip = Localizer.ml_string(107, "출발어를 선택합니다");
                mnuSrcLang.Items[3].Label = Localizer.ml_string(234, "한국어");
                mnuSrcLang.Items[3].ScreenTip = Localizer.ml_string(107, "출발어를 선택합니다");
    
                // 번역방향 뒤집기
                btnToggleLang.ScreenTip = Localizer.ml_string(112, "출발어와 도착어를 서로 바꿉니다");
                // A gallery Tag matching none of the four codes leaves the current label
                // unchanged.
                if (mnuTrgLang.Tag.ToString().CompareTo("ENG") == 0)
                    mnuTrgLang.Label = Localizer.ml_string(225, "영어");
                else if (mnuTrgLang.Tag.ToString().CompareTo("CHN") == 0)
                    mnuTrgLang.Label = Localizer.ml_string(104, "중국어");
                else if (mnuTrgLang.Tag.ToString().CompareTo("JPN") == 0)
                    mnuTrgLang.Label = Localizer.ml_string(105, "일본어");
                else if (mnuTrgLang.Tag.ToString().CompareTo("KOR") == 0)
                    mnuTrgLang.Label = Localizer.ml_string(226, "한국어");
                mnuTrgLang.ScreenTip = Localizer.ml_string(115, "도착어를 선택합니다");
                // The target gallery's order is KOR, ENG, CHN, JPN, and it uses different
                // localizer keys from the source gallery for the same language names.
                mnuTrgLang.Items[0].Label = Localizer.ml_string(235, "한국어");
                mnuTrgLang.Items[0].ScreenTip = Localizer.ml_string(115, "도착어를 선택합니다");
                mnuTrgLang.Items[1].Label = Localizer.ml_string(225, "영어");
                mnuTrgLang.Items[1].ScreenTip = Localizer.ml_string(115, "도착어를 선택합니다");
                mnuTrgLang.Items[2].Label = Localizer.ml_string(104, "중국어");
                mnuTrgLang.Items[2].ScreenTip = Localizer.ml_string(115, "도착어를 선택합니다");
                mnuTrgLang.Items[3].Label = Localizer.ml_string(105, "일본어");
                mnuTrgLang.Items[3].ScreenTip = Localizer.ml_string(115, "도착어를 선택합니다");

                // 셀번역
                btnTranCell.Label = Localizer.ml_string(227, "셀번역");
                btnTranCell.ScreenTip = Localizer.ml_string(121, "문서 전체 또는 선택한 영역을 번역합니다");

                // 시트 번역
                btnTranSheet.Label = Localizer.ml_string(229, "시트번역");
                btnTranSheet.ScreenTip = Localizer.ml_string(121, "문서 전체 또는 선택한 영역을 번역합니다");

                // 전체 시트 번역
                btnTranAll.Label = Localizer.ml_string(124, "전체번역");
                btnTranAll.ScreenTip = Localizer.ml_string(231, "문서 전체를 번역합니다");

                // 문체
                mnuLangType.Label = Localizer.ml_string(131, "문어체");
                mnuLangType.SuperTip = Localizer.ml_string(135, "번역결과문이 문어체 또는 구어체로 반영되도록 합니다.  일본어는 해당사항이 없습니다");
                mnuLangType.Items[0].Label = Localizer.ml_string(131, "문어체");
                mnuLangType.Items[0].ScreenTip = Localizer.ml_string(132, "번역결과가 문어체 형식으로 나오도록 지정합니다");
                mnuLangType.Items[1].Label = Localizer.ml_string(133, "구어체");
                mnuLangType.Items[1].ScreenTip = Localizer.ml_string(134, "번역결과가 구어체 형식으로 나오도록 지정합니다");

                // 번역 결과 이동 설정
                btnTrnResultSetting.Label = Localizer.ml_string(256, "번역 설정");
                btnTrnResultSetting.ScreenTip = Localizer.ml_string(257, "번역 관련 정보를 설정합니다");
                btnTrnResultSetting.Description = Localizer.ml_string(152, "번역 결과에 관한 사항을 설정합니다");

                // 번역홈 가기
                btnGoHome.Label = Localizer.ml_string(156, "번역 홈 가기");
                btnGoHome.ScreenTip = Localizer.ml_string(157, "번역 홈으로 이동합니다");

                // 버전 보기
                btnShowVersion.Label = Localizer.ml_string(159, "버전 정보 ...");
                btnShowVersion.ScreenTip = Localizer.ml_string(160, "QuaneTix 다국어번역의 버전을 보여줍니다");

                mnuOption.Label = Localizer.ml_string(162, "옵션");
                mnuOption.ScreenTip = Localizer.ml_string(163, "번역결과문의 서체지정 등 번역에 관련된 사항을 지정합니다");
            }
        }
        /// <summary>
        /// Empties both language galleries and rebuilds them with four items each, in the same
        /// order as the designer. The index-based relabelling in the Load handler relies on that
        /// order.
        /// </summary>
        public void checkLangs()
        {
            int nCount = this.mnuSrcLang.Items.Count;
            // nCount becomes the last index, so with 4 items the loop removes indexes 3, 2, 1, 0.
            // Removing from the end keeps the indexes not yet removed from shifting.
            nCount--;
            if (nCount < 0) nCount = 0;
            for (int i = nCount; i >= 0; i--)
                this.mnuSrcLang.Items.RemoveAt(i);

            nCount = this.mnuTrgLang.Items.Count;
            nCount--;
            if (nCount < 0) nCount = 0;
            for (int i = nCount; i >= 0; i--)
                this.mnuTrgLang.Items.RemoveAt(i);

            // Source items follow the order ENG, CHN, JPN, KOR.
            RibbonDropDownItem itemSrcENG = new RibbonDropDownItem();
            itemSrcENG.Tag = "ENG";
            itemSrcENG.ScreenTip = Localizer.ml_string(107, "출발어를 선택합니다");
            itemSrcENG.OfficeImageId = "FlagENG32";
            itemSrcENG.Image = melmeTixExcelAddin.Properties.Resources.FlagENG32;
            itemSrcENG.Label = Localizer.ml_string(233, "영어");
            itemSrcENG.ScreenTip = Localizer.ml_string(107, "출발어를 선택합니다");
            this.mnuSrcLang.Items.Add(itemSrcENG);

            RibbonDropDownItem itemSrcCHN = new RibbonDropDownItem();
            itemSrcCHN.Tag = "CHN";
            itemSrcCHN.ScreenTip = Localizer.ml_string(107, "출발어를 선택합니다");
            itemSrcCHN.OfficeImageId = "FlagCHN32";
            itemSrcCHN.Image = melmeTixExcelAddin.Properties.Resources.FlagCHN32;
            itemSrcCHN.Label = Localizer.ml_string(223, "중국어");
            itemSrcCHN.ScreenTip = Localizer.ml_string(107, "출발어를 선택합니다");
            this.mnuSrcLang.Items.Add(itemSrcCHN);

            RibbonDropDownItem itemSrcJPN = new RibbonDropDownItem();
            itemSrcJPN.Tag = "JPN";
            itemSrcJPN.ScreenTip = Localizer.ml_string(107, "출발어를 선택합니다");
            itemSrcJPN.OfficeImageId = "FlagJPN32";
            itemSrcJPN.Image = melmeTixExcelAddin.Properties.Resources.FlagJPN32;
            itemSrcJPN.Label = Localizer.ml_string(216, "일본어");
            itemSrcJPN.ScreenTip = Localizer.ml_string(107, "출발어를 선택합니다");
            this.mnuSrcLang.Items.Add(itemSrcJPN);

            RibbonDropDownItem itemSrcKor = new RibbonDropDownItem();
            itemSrcKor.Tag = "KOR";
            itemSrcKor.ScreenTip = Localizer.ml_string(107, "출발어를 선택합니다");
            itemSrcKor.OfficeImageId = "FlagKOR32";
            itemSrcKor.Image = melmeTixExcelAddin.Properties.Resources.FlagKOR32;
            itemSrcKor.Label = Localizer.ml_string(234, "한국어");
            itemSrcKor.ScreenTip = Localizer.ml_string(107, "출발어를 선택합니다");
            this.mnuSrcLang.Items.Add(itemSrcKor);

            // Target items start with KOR, matching the designer's target order.
            RibbonDropDownItem itemTrnKor = new RibbonDropDownItem();
            itemTrnKor.Tag = "KOR";
            itemTrnKor.ScreenTip = Localizer.ml_string(115, "도착어를 선택합니다");
            itemTrnKor.OfficeImageId = "FlagKOR32";
            itemTrnKor.Image = melmeTixExcelAddin.Properties.Resources.FlagKOR32;
            itemTrnKor.Label = Localizer.ml_string(235, "한국어");
            itemTrnKor.ScreenTip = Localizer.ml_string(115, "도착어를 선택합니다");
            this.mnuTrgLang.Items.Add(itemTrnKor);

            RibbonDropDownItem itemTrnENG = new RibbonDropDownItem();
            itemTrnENG.Tag = "ENG";
            itemTrnENG.ScreenTip = Localizer.ml_string(115, "도착어를 선택합니다");
            itemTrnENG.OfficeImageId = "FlagENG32";
            itemTrnENG.Image = melmeTixExcelAddin.Properties.Resources.FlagENG32;
            itemTrnENG.Label = Localizer.ml_string(225, "영어");
            itemTrnENG.ScreenTip = Localizer.ml_string(115, "도착어를 선택합니다");
            this.mnuTrgLang.Items.Add(itemTrnENG);

            RibbonDropDownItem itemTrnCHN = new RibbonDropDownItem();
            itemTrnCHN.Tag = "CHN";
            itemTrnCHN.ScreenTip = Localizer.ml_string(115, "도착어를 선택합니다");
            itemTrnCHN.OfficeImageId = "FlagCHN32";
            itemTrnCHN.Image = melmeTixExcelAddin.Properties.Resources.FlagCHN32;
            itemTrnCHN.Label = Localizer.ml_string(104, "중국어");
            itemTrnCHN.ScreenTip = Localizer.ml_string(115, "도착어를 선택합니다");
            this.mnuTrgLang.Items.Add(itemTrnCHN);

            RibbonDropDownItem itemTrnJPN = new RibbonDropDownItem();
            itemTrnJPN.Tag = "JPN";
            itemTrnJPN.ScreenTip = Localizer.ml_string(115, "도착어를 선택합니다");
            itemTrnJPN.OfficeImageId = "FlagJPN32";
            itemTrnJPN.Image = melmeTixExcelAddin.Properties.Resources.FlagJPN32;
            itemTrnJPN.Label = Localizer.ml_string(105, "일본어");
            itemTrnJPN.ScreenTip = Localizer.ml_string(115, "도착어를 선택합니다");
            this.mnuTrgLang.Items.Add(itemTrnJPN);
        }
        /// <summary>
        /// Loads the stored token into the gateway client, then sets the login button to its logout
        /// or login look according to the connection test. That image is the marker
        /// isValidLoginState later compares against.
        /// </summary>
        public void checkAuthState()
        {
            string authCode = ezTrans.IniFile.ReadEnvInfoFromIniFile("MSOffice", "AuthToken");          

            // 인증코드 설정
            ezTrans.ezTransGateCli.ezTGSetToken(authCode);

            if (ezTrans.ezTransGateCli.ezTGIsConn(false) == true)
            {
                btnLogin.Image = jaldaLor.Properties.Resources.logout;
                btnLogin.Label = Localizer.ml_string(83, "로그아웃");
                btnLogin.ScreenTip = Localizer.ml_string(85, "로그아웃을 합니다.");
            }
            else
            {
                btnLogin.Image = jaldaLor.Properties.Resources.login;
                btnLogin.Label = Localizer.ml_string(19, "로그인");
                btnLogin.ScreenTip = Localizer.ml_string(86, "로그인 창을 띄웁니다.");
            }
        }
        /// <summary>
        /// Walks src column by column and compares each pixel with the pixel at the same position
        /// in bmp through Color.ToString. It returns false at the first difference and true only
        /// when no compared pixel differs.
        /// </summary>
        private bool ImageCmp(System.Drawing.Bitmap src, System.Drawing.Bitmap bmp)
        {
            // if src bitmap to compare bmp bitmap
            for (int i = 0; i < src.Width; i++)
            {
                for (int j = 0; j < src.Height; j++)
                {
                    System.Drawing.Color p = src.GetPixel(i, j);
                    string strSrcColor = p.ToString();
                    string strBmpColor = bmp.GetPixel(i, j).ToString();
                    if (strSrcColor != strBmpColor)
                    {
                        // if some pixel is different then return false
                        return false;
                    }
                }
            }
            // else if eclipse all pixels then

            return true;

        }
        /// <summary>
        /// Compares the button image with both resource images and checks it against the stored
        /// token. Only two cases return true: the login image with no token, or the logout image
        /// with a token. Any other case, including an image that matches neither, resyncs the
        /// button through checkAuthState and returns false.
        /// </summary>
        private bool isValidLoginState()
        {
            bool bCheckState = false;
            bool bLoginState = false;

            string authCode = ezTrans.IniFile.ReadEnvInfoFromIniFile("MSOffice", "AuthToken");

            System.Drawing.ImageConverter converter = new System.Drawing.ImageConverter();

            // ImageConverter turns each image into bytes, and new Bitmaps are built from them, so
            // all three images are compared the same way as bitmaps.
            System.IO.MemoryStream mStrm = new System.IO.MemoryStream((byte[])converter.ConvertTo(btnLogin.Image, typeof(byte[])));
            System.Drawing.Bitmap loginStateBitmap = new System.Drawing.Bitmap(mStrm);

            System.IO.MemoryStream mlogin = new System.IO.MemoryStream((byte[])converter.ConvertTo(jaldaLor.Properties.Resources.login, typeof(byte[])));
            System.Drawing.Bitmap loginBitmap = new System.Drawing.Bitmap(mlogin);

            System.IO.MemoryStream mlogout = new System.IO.MemoryStream((byte[])converter.ConvertTo(jaldaLor.Properties.Resources.logout, typeof(byte[])));
            System.Drawing.Bitmap logoutBitmap = new System.Drawing.Bitmap(mlogout);


            if (ImageCmp(loginStateBitmap, loginBitmap) == true)
            {
                bLoginState = true;
                if (string.IsNullOrEmpty(authCode))
                {
                    bCheckState = true;
                }
            }
            else if (ImageCmp(loginStateBitmap, logoutBitmap) == true)
            {
                bLoginState = false;
                if (!string.IsNullOrEmpty(authCode))
                {
                    bCheckState = true;
                }
            }
            loginStateBitmap.Dispose(); loginBitmap.Dispose(); logoutBitmap.Dispose();


            if (bCheckState == false)
            {
                checkAuthState();

                // bLoginState is true when the button showed the login image while a token was
                // stored. After the resync, the user is told they are already logged in.
                if (bLoginState == true)
                {
                    System.Windows.Forms.MessageBox.Show(Localizer.ml_string(259, "이미 로그인 상태입니다."));
                }
            }

            return bCheckState;
        }

        /// <summary>
        /// Asks the gateway whether the current auth code is valid. On failure, it shows "Session
        /// expired", saves the environment and refreshes the login button from the ini token. It
        /// then returns the gateway's answer unchanged.
        /// </summary>
        private bool isValidAuthCode()
        {
            bool ret = false;
            ret = ezTrans.ezTransGateCli.ezTGValidAuthCode();
            if (ret == false)
            {
                System.Windows.Forms.MessageBox.Show("Session expired", Resources.APP_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                ezTrans.ezTransRibbonCommon.SaveEnvInfo();
                checkAuthState();
            }
            return ret;
        }
    }
}
