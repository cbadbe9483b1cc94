/*
 * Shared static helper behind the translation add-ins' ribbon galleries and the IE toolbar combo
 * boxes, keeping the source and target language choices consistent so that exactly one side is
 * Korean. A host first calls the SetAddinInfo overload that matches its controls, which stores
 * them in static fields. SetMenuStateWithEnvInfo then restores the choices from the ini section
 * named by the host, and SaveEnvInfo writes them back. m_strSectionName decides between the two
 * control sets: "IE" drives the combo boxes and any other value drives the ribbon galleries. The
 * class also handles the option-menu actions and reads the translation font colour and name, plus
 * the desktop work area converted to points.
 */
using System;
using Microsoft.Office.Tools.Ribbon;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;


namespace ezTrans
{
    public class ezTransRibbonCommon
    {
        /// <summary>
        /// SPI_GETWORKAREA asks SystemParametersInfo for the desktop work area, which excludes
        /// taskbars. LOGPIXELSX and LOGPIXELSY ask GetDeviceCaps for horizontal and vertical dots
        /// per inch.
        /// </summary>
        private const int SPI_GETWORKAREA = 0x30;
        private const int SPIF_SENDCHANGE = 0x2;
        private const int SPIF_SENDWININICHANGE = 0x2;
        private const int SPIF_UPDATEINIFILE = 0x1;
        private const int SPIF_change = SPIF_UPDATEINIFILE | SPIF_SENDCHANGE;
        private const int LOGPIXELSX = 88;
        private const int LOGPIXELSY = 90;
        //-----------------------------------------------------------------------
        public struct RECT
        {
            /// <summary>
            /// The fields follow the Win32 RECT order left, top, right, bottom, so
            /// SystemParametersInfo can fill this struct by reference.
            /// </summary>
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern int SystemParametersInfo(int uAction, int uParam, ref RECT lpvParam, int fuWinIni);

        [DllImport("user32.dll")]
        public static extern IntPtr GetDesktopWindow();

        /// <summary>
        /// Passing a zero window handle returns a device context for the whole screen, which
        /// GetRectInfo uses to read the DPI.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr ptr);
        [DllImport("gdi32.dll")]
        static extern int GetDeviceCaps(IntPtr hdc, int nIndex);
        /// <summary>
        /// Every DC obtained from GetDC must be handed back here with the same window handle, as
        /// GetRectInfo does straight after reading the DPI.
        /// </summary>
        [DllImport("user32.dll")]
        static extern bool ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern int GetSystemMetrics(int nIndex);

        //-----------------------------------------------------------------------
        // member variables
        static string[,] m_aryLangUsed = {{"ENG", jaldaLor.Properties.Resources.STR_DISPLAY_LANG_NAME_ENG1}, 
                                        {"CHN", jaldaLor.Properties.Resources.STR_DISPLAY_LANG_NAME_CHN}, 
                                        {"JPN", jaldaLor.Properties.Resources.STR_DISPLAY_LANG_NAME_JPN}, 
                                        {"KOR", jaldaLor.Properties.Resources.STR_DISPLAY_LANG_NAME_KOR}};



        /// <summary>
        /// Both the ini section that stores the choices and the switch between code paths: "IE"
        /// selects the combo boxes and "MSExcel" selects the cell, sheet and all buttons in
        /// SetButtonEnable.
        /// </summary>
        static string m_strSectionName = "";

        /// <summary>
        /// The ribbon galleries are shared by every static method below. They are only valid after
        /// a ribbon SetAddinInfo overload has run, and each gallery's Tag holds the language code
        /// it currently shows.
        /// </summary>
        public static RibbonGallery mnuSrcLang;
        public static RibbonGallery mnuTrgLang;
        public static RibbonGallery mnuLangType;
        public static RibbonGallery mnuOption;
        public static RibbonGallery mnuTrnType;

        /// <summary>
        /// Which buttons are set depends on the SetAddinInfo overload used. SetButtonEnable touches
        /// only the set that matches m_strSectionName.
        /// </summary>
        static RibbonButton btnTranslateWholeDoc;
        static RibbonButton btnTranslate;
        static RibbonButton btnToggleLang;
        static RibbonButton btnTranCell;
        static RibbonButton btnTranSheet;
        static RibbonButton btnTranAll;

        //IE
        public static System.Windows.Forms.ToolStripComboBox m_cbOrig = null;
        /// <summary>
        /// The IE toolbar combo boxes list display names, not codes. They are converted with
        /// GetLangAbbrWithDisplayName whenever a code is needed.
        /// </summary>
        public static System.Windows.Forms.ToolStripComboBox m_cbTran = null;
        public static System.Windows.Forms.ToolStripComboBox m_cbTranRange = null;
        public static System.Windows.Forms.ToolStripComboBox m_cbSentType = null;
        /// <summary>
        /// Filled only by the IE overload of SetAddinInfo, with one code and display-name pair per
        /// source-language entry.
        /// </summary>
        static ezTransSet.LANG_INFO[] m_aryLangInfo = null;

        //-----------------------------------------------------------------------
        public static void SetAddinInfo(string a_strSectionName,
                                            ref RibbonGallery a_mnuSrcLang,
                                            ref RibbonButton a_btnToggleLang,
                                            ref RibbonGallery a_mnuTrgLang,
                                            ref RibbonButton a_btnTranslate,
                                            ref RibbonGallery a_mnuTrnType,
                                            ref RibbonButton a_btnTranslateWholeDoc,
                                            ref RibbonGallery a_mnuLangType,
                                            ref RibbonGallery a_mnuOption)
        {
            // Overload for hosts with a single translate button plus a whole-document button and a
            // translation-type gallery. SetButtonEnable uses these for any section other than
            // "MSExcel".
            m_strSectionName = a_strSectionName;
            mnuSrcLang = a_mnuSrcLang;
            btnToggleLang = a_btnToggleLang;
            mnuTrgLang = a_mnuTrgLang;
            btnTranslate = a_btnTranslate;
            mnuTrnType = a_mnuTrnType;
            btnTranslateWholeDoc = a_btnTranslateWholeDoc;
            mnuLangType = a_mnuLangType;
            mnuOption = a_mnuOption;
        }

        /// <summary>
        /// Overload for the "MSExcel" host, which has cell, sheet and all-cells buttons instead of
        /// the translate buttons.
        /// </summary>
        public static void SetAddinInfo(string a_strSectionName,
                                            ref RibbonGallery a_mnuSrcLang,
                                            ref RibbonButton a_btnToggleLang,
                                            ref RibbonGallery a_mnuTrgLang,
                                            ref RibbonButton a_btnTranCell,
                                            ref RibbonButton a_btnTranSheet,
                                            ref RibbonButton a_btnTranAll,
                                            ref RibbonGallery a_mnuLangType,
                                            ref RibbonGallery a_mnuOption)
        {
            m_strSectionName = a_strSectionName;
            mnuSrcLang = a_mnuSrcLang;
            btnToggleLang = a_btnToggleLang;
            mnuTrgLang = a_mnuTrgLang;
            btnTranCell = a_btnTranCell;
            btnTranSheet = a_btnTranSheet;
            btnTranAll = a_btnTranAll;
            mnuLangType = a_mnuLangType;
            mnuOption = a_mnuOption;
        }

        /// <summary>
        /// Overload that takes no option gallery and stores only the all-translate button. The
        /// other fields keep whatever an earlier call left in them.
        /// </summary>
        public static void SetAddinInfo(string a_strSectionName,
                                            ref RibbonGallery a_mnuSrcLang,
                                            ref RibbonButton a_btnToggleLang,
                                            ref RibbonGallery a_mnuTrgLang,
                                            ref RibbonButton a_btnTranAll,
                                            ref RibbonGallery a_mnuLangType)//01-18 추가, Powerpoint전용
        {
            m_strSectionName = a_strSectionName;
            mnuSrcLang = a_mnuSrcLang;
            btnToggleLang = a_btnToggleLang;
            mnuTrgLang = a_mnuTrgLang;
            mnuLangType = a_mnuLangType;
            btnTranAll = a_btnTranAll;
        }
        //----- IE -----
        public struct MenuStateTag
        {
            public string strOrigLangTag;
            public string strTranLangTag;
            public string strTrnRangeTag;
            public string strSentTypeTag;
            public string strLayoutTag;
        };

       

        /// <summary>
        /// IE overload. It stores the four combo boxes and fills the two language combos from
        /// m_aryLangUsed, whose rows are ENG, CHN, JPN and KOR in that order. Any exception is
        /// swallowed, so a failure can leave the combos partly filled.
        /// </summary>
        public static void SetAddinInfo(string a_strSectionName,
                                        ref ToolStripComboBox a_cbOrig,
                                        ref ToolStripComboBox a_cbTran,
                                        ref ToolStripComboBox a_cbTranRange,
                                        ref ToolStripComboBox a_cbSentType)
        {
            try
            {
                m_strSectionName = a_strSectionName;
                m_cbOrig = a_cbOrig;
                m_cbTran = a_cbTran;
                m_cbTranRange = a_cbTranRange;
                m_cbSentType = a_cbSentType;


                // Each constant is used directly as a row index into m_aryLangUsed, so it must lie
                // between 0 and 3. This table feeds the source combo.
                int[] aryUsedLangIndexTable = { ezTransLangSet.g_SHORT_LANG_CODE__ENGLISH,
                               ezTransLangSet.g_SHORT_LANG_CODE__JAPANESE,
                               ezTransLangSet.g_SHORT_LANG_CODE__KOREAN };

                // The target combo gets only these two languages, in this order.
                // SetMenuStateWithEnvInfo falls back to index 1 of this combo.
                int[] aryUsedLangIndexTable__Original = { ezTransLangSet.g_SHORT_LANG_CODE__KOREAN,
                               ezTransLangSet.g_SHORT_LANG_CODE__JAPANESE };

                int nCntOfUsedLang = aryUsedLangIndexTable.Length;
                int nCntOfUsedLang2 = aryUsedLangIndexTable__Original.Length;

                // The array is sized to the longer of the two tables (3 here), but only the first
                // table's entries are copied into it.
                if (nCntOfUsedLang > nCntOfUsedLang2)
                {
                    m_aryLangInfo = new ezTransSet.LANG_INFO[nCntOfUsedLang];
                }
                else
                {
                    m_aryLangInfo = new ezTransSet.LANG_INFO[nCntOfUsedLang2];
                }


                for (int i = 0; i < nCntOfUsedLang; i++)
                {
                    m_aryLangInfo[i].strLangAbbr = m_aryLangUsed[aryUsedLangIndexTable[i], 0];
                    m_aryLangInfo[i].strDisplayName = m_aryLangUsed[aryUsedLangIndexTable[i], 1];
                }

                for (int i = 0; i < nCntOfUsedLang; i++)
                {
                    m_cbOrig.Items.Add(m_aryLangUsed[aryUsedLangIndexTable[i], 1]);
                }

                for (int j = 0; j < nCntOfUsedLang2; j++)
                {
                    m_cbTran.Items.Add(m_aryLangUsed[aryUsedLangIndexTable__Original[j], 1]);
                }


            }
            catch (System.Exception e)
            {

            }
        }

        /// <summary>
        /// Keeps exactly one of the two IE combos on Korean, changing the side the user did not
        /// just touch. Example: source Korean and target Korean with a_bOrigChanged true moves the
        /// target to the Japanese display string. Source English and target Japanese with
        /// a_bOrigChanged false moves the source to Korean.
        /// </summary>
        public static void CheckIELangToggleState(bool a_bOrigChanged)
        {
            try
            {
                // Nothing is adjusted until both combos have a selection, which
                // SetMenuStateWithEnvInfo ensures before it calls here.
                if (m_cbOrig.SelectedIndex == -1 || m_cbTran.SelectedIndex == -1)
                    return;
                string strOrigLangAbbr = GetLangAbbrWithDisplayName(m_cbOrig.SelectedItem as string);
                string strTranLangAbbr = GetLangAbbrWithDisplayName(m_cbTran.SelectedItem as string);

                if (strOrigLangAbbr == "KOR" && strTranLangAbbr == "KOR")
                {
                    if (a_bOrigChanged)
                        m_cbTran.SelectedItem = "일본어";
                    else
                        m_cbOrig.SelectedItem = "일본어";
                }
                else if (strOrigLangAbbr != "KOR" && strTranLangAbbr != "KOR")
                {
                    if (a_bOrigChanged)
                        m_cbTran.SelectedItem = "한국어";
                    else
                        m_cbOrig.SelectedItem = "한국어";
                }


                // This decision reads the combos again, after the adjustment above.
                if ((m_cbOrig.SelectedItem as string) == "일본어" || (m_cbTran.SelectedItem as string) == "일본어")
                    m_cbSentType.Enabled = false;	// no sentence type for Japanese
                else
                    m_cbSentType.Enabled = true;
            }
            catch (System.Exception e)
            {

            }
        }



        /// <summary>
        /// Looks up the current language's display name in the chosen combo and returns the code of
        /// the next item, wrapping to the first. Example: items English, Japanese, Korean with
        /// current KOR at index 2 returns ENG.
        /// </summary>
        private static string GetNextLangAbbrInCbLang(bool a_bOrigLangComboBox, string a_strCurLangAbbr)
        {
            string strDisplayName = GetDisplayNameWithLangAbbr(a_strCurLangAbbr);
            ToolStripComboBox cbLang;
            if (a_bOrigLangComboBox)
                cbLang = m_cbOrig;
            else
                cbLang = m_cbTran;
            int nCntCbItems = cbLang.Items.Count;
            int i = 0;
            for (i = 0; i < nCntCbItems; i++)
            {
                if (cbLang.Items[i].ToString() == strDisplayName)
                {
                    break;
                }
            }
            // Only the last item wraps to index 0; every other match returns the item after it.
            if (i == nCntCbItems - 1)
                return GetLangAbbrWithDisplayName(cbLang.Items[0].ToString());
            else
                return GetLangAbbrWithDisplayName(cbLang.Items[i + 1].ToString());
        }

        /// <summary>
        /// Linear search over m_aryLangUsed by display name. It returns an empty string when the
        /// name is absent or null, so callers compare against "" rather than null.
        /// </summary>
        public static string GetLangAbbrWithDisplayName(string a_strDisplayName)
        {
            string strLangAbbr = "";

            int nLength = m_aryLangUsed.GetLength(0);
            for (int i = 0; i < nLength; i++)
            {
                if (m_aryLangUsed[i, 1] == a_strDisplayName)
                {
                    return m_aryLangUsed[i, 0];
                }
            }

            return strLangAbbr;
        }

        /// <summary>
        /// Reverse of GetLangAbbrWithDisplayName: maps a code such as "JPN" to its resource display
        /// name, or to "" when the code is unknown.
        /// </summary>
        public static string GetDisplayNameWithLangAbbr(string a_strLangAbbr)
        {
            string strDisplayName = "";

            int nLength = m_aryLangUsed.GetLength(0);
            for (int i = 0; i < nLength; i++)
            {
                if (m_aryLangUsed[i, 0] == a_strLangAbbr)
                {
                    return m_aryLangUsed[i, 1];
                }
            }

            return strDisplayName;
        }

        /// <summary>
        /// Restores the menus from the ini section named by m_strSectionName. Exceptions are
        /// swallowed, so a missing control or bad value leaves the menus partly set.
        /// </summary>
        public static void SetMenuStateWithEnvInfo()
        {
            try
            {
                string strSrcLangTag = IniFile.ReadEnvInfoFromIniFile(m_strSectionName, "SrcLangTag");
                string strTgtLangTag = IniFile.ReadEnvInfoFromIniFile(m_strSectionName, "TgtLangTag");

                // If either stored tag is missing, both are replaced by a pair chosen from the
                // thread culture's LCID. Example: Korean (0x412) gives ENG to KOR, any Chinese
                // LCID gives KOR to CHN, and an unlisted culture gives KOR to ENG.
                if (string.IsNullOrEmpty(strSrcLangTag) || string.IsNullOrEmpty(strTgtLangTag))
                {
                    System.Globalization.CultureInfo CURLANG = Thread.CurrentThread.CurrentCulture;
                    switch (CURLANG.LCID)
                    {
                        case 0x0411://일본 일본어
                            strSrcLangTag = "KOR";
                            strTgtLangTag = "JPN";
                            break;
                        case 0x412: //한국 한국어
                            strSrcLangTag = "ENG";
                            strTgtLangTag = "KOR";
                            break;
                        case 0x0404: //중국어
                        case 0x0804:
                        case 0x0C04:
                        case 0x1004:
                        case 0x1404:
                            strSrcLangTag = "KOR";
                            strTgtLangTag = "CHN";
                            break;
                        default:
                            strSrcLangTag = "KOR";
                            strTgtLangTag = "ENG";
                            break;
                    }
                }

                string strLangTypeTag = IniFile.ReadEnvInfoFromIniFile(m_strSectionName, "LangTypeTag");

                if (m_strSectionName == "IE")
                {
                    string strTrnRangeTag = IniFile.ReadEnvInfoFromIniFile(m_strSectionName, "TrnRangeTag");

                    m_cbOrig.SelectedIndex = -1;
                    // Despite its name this holds a display name, because the combos list display
                    // names.
                    string strOrigLangAbbr = GetDisplayNameWithLangAbbr(strSrcLangTag);
                    int nItemCount = m_cbOrig.Items.Count;
                    for (int i = 0; i < nItemCount; i++)
                    {
                        if (strOrigLangAbbr == (m_cbOrig.Items[i] as string))
                        {
                            m_cbOrig.SelectedIndex = i;
                            break;
                        }
                    }

                    // An unknown or unlisted stored code falls back to the first source item.
                    if (m_cbOrig.SelectedIndex == -1)
                        m_cbOrig.SelectedIndex = 0;

                    m_cbTran.SelectedIndex = -1;
                    string strTranLangAbbr = GetDisplayNameWithLangAbbr(strTgtLangTag);
                    nItemCount = m_cbTran.Items.Count;
                    for (int i = 0; i < nItemCount; i++)
                    {
                        if (strTranLangAbbr == (m_cbTran.Items[i] as string))
                        {
                            m_cbTran.SelectedIndex = i;
                            break;
                        }
                    }

                    // For the target combo the fallback is index 1, the second target entry.
                    if (m_cbTran.SelectedIndex == -1)
                        m_cbTran.SelectedIndex = 1;

                    // Runs with a_bOrigChanged false, so if the restored pair breaks the
                    // one-Korean rule it is the source combo that gets changed.
                    CheckIELangToggleState(false);
                    // An empty range tag counts as the "translate all" resource string, which is
                    // index 0. Any other value selects index 1.
                    if (strTrnRangeTag == jaldaLor.Properties.Resources.STR_TRAN_RANGE__TRAN_ALL || string.IsNullOrEmpty(strTrnRangeTag))
                        m_cbTranRange.SelectedIndex = 0;
                    else
                        m_cbTranRange.SelectedIndex = 1;

                    // The same two-way choice is made for sentence type. Note that the IE path
                    // stores the combo's text under LangTypeTag, so it is compared against a
                    // resource string here.
                    if (strLangTypeTag == jaldaLor.Properties.Resources.STR_SENT_TYPE__WRITTEN_ENG || string.IsNullOrEmpty(strLangTypeTag))
                        m_cbSentType.SelectedIndex = 0;
                    else
                        m_cbSentType.SelectedIndex = 1;
                }
                else
                {
                    // Ribbon hosts: SetMenuState ignores an empty tag and leaves a gallery
                    // unchanged when no item carries the stored tag.
                    SetMenuState(ref mnuSrcLang, strSrcLangTag);
                    SetMenuState(ref mnuTrgLang, strTgtLangTag);
                    SetMenuState(ref mnuLangType, strLangTypeTag);
                }
            }
            catch (System.Exception e)
            {

            }
        }

        /// <summary>
        /// Writes the current choices to the host's ini section. On the IE path it returns without
        /// writing anything while the source combo has no selection.
        /// </summary>
        public static void SaveEnvInfo()
        {
            string strSrcLangTag = "";
            string strTgtLangTag = "";
            string strLangTypeTag = "";

            if (m_strSectionName == "IE")
            {
                if (m_cbOrig.SelectedIndex == -1)
                    return;

                // The display names are mapped back to codes by scanning m_aryLangUsed. A name
                // that is not found is written as an empty string, which SetMenuStateWithEnvInfo
                // later treats as missing and replaces with culture defaults.
                int nItemCount = m_aryLangUsed.GetLength(0);

                for (int i = 0; i < nItemCount; i++)
                {
                    if (m_aryLangUsed[i, 1] == (m_cbOrig.SelectedItem as string))
                    {
                        strSrcLangTag = m_aryLangUsed[i, 0];
                        break;
                    }
                }

                for (int i = 0; i < nItemCount; i++)
                {
                    if (m_aryLangUsed[i, 1] == (m_cbTran.SelectedItem as string))
                    {
                        strTgtLangTag = m_aryLangUsed[i, 0];
                        break;
                    }
                }

                // The IE path stores the combo's sentence type, the ribbon path the gallery's tag.
                strLangTypeTag = (m_cbSentType.SelectedItem as string);

            }
            else
            {
                // The ribbon path reads each gallery's selected item, so all three galleries must
                // have a selection or this throws.
                strSrcLangTag = mnuSrcLang.SelectedItem.Tag.ToString();
                strTgtLangTag = mnuTrgLang.SelectedItem.Tag.ToString();
                strLangTypeTag = mnuLangType.SelectedItem.Tag.ToString();
            }

            IniFile.WriteEnvInfoToIniFile(m_strSectionName, "SrcLangTag", strSrcLangTag);
            IniFile.WriteEnvInfoToIniFile(m_strSectionName, "TgtLangTag", strTgtLangTag);
            IniFile.WriteEnvInfoToIniFile(m_strSectionName, "LangTypeTag", strLangTypeTag);

            //---	AuthToken 삭제	---//
            IniFile.WriteEnvInfoToIniFile("MSOffice", "AuthToken", "");
        }


        /// <summary>
        /// Always reports true; no server address or port is checked here.
        /// </summary>
        public static bool IsSvrIPnPortLoaded()
        {
            return true;
        }


        //-----------------------------------------------------------------------
        public static void SetMenuState(ref object sender)
        {

            // The sender must be a RibbonGallery or the cast throws. Its newly selected item's tag
            // is then pushed back into the gallery's own label, image and Tag.
            RibbonGallery pBtnTarget = (RibbonGallery)sender;

            string strCurrItemTag = pBtnTarget.SelectedItem.Tag.ToString();

            SetMenuState(ref pBtnTarget, strCurrItemTag);
        }


        //-----------------------------------------------------------------------
        //-----------------------------------------------------------------------
        private static bool checkMenuState(ref RibbonGallery a_mnuMenu, string a_strCurItemTag)
        {
            // Returns true only when some item in the gallery carries exactly this tag. An empty
            // tag always gives false without scanning.
            bool bResult = false;
            try
            {
                if (a_strCurItemTag == "")
                    return bResult;

                foreach (RibbonDropDownItem menuItem in a_mnuMenu.Items)
                {
                    if (menuItem.Tag.ToString() == a_strCurItemTag)
                    {
                        bResult = true;
                        break;
                    }
                }
            }
            catch (System.Reflection.TargetInvocationException e)
            {

            }

            return bResult;
        }

        //-----------------------------------------------------------------------
        private static void SetMenuState(ref RibbonGallery a_mnuMenu, string a_strCurItemTag, bool a_bWhenEqual = true)
        {
            // Copies the first matching item's image, label, tag and tips onto the gallery itself
            // and selects that item. With a_bWhenEqual false, the first item whose tag differs is
            // chosen instead. An empty tag or no match changes nothing.
            try
            {
                if (a_strCurItemTag == "")
                    return;

                foreach (RibbonDropDownItem menuItem in a_mnuMenu.Items)
                {
                    if ((a_bWhenEqual && menuItem.Tag.ToString() == a_strCurItemTag) ||
                        (!a_bWhenEqual && menuItem.Tag.ToString() != a_strCurItemTag))
                    {
                        // The item's OfficeImageId is used as a resource key to look up the
                        // bitmap, so each item's id must name a bitmap in the resources.
                        a_mnuMenu.Image = (Bitmap)jaldaLor.Properties.Resources.ResourceManager.GetObject(menuItem.OfficeImageId);
                        a_mnuMenu.Label = menuItem.Label;
                        // This copy is what OnToggleClicked later reads, because it uses the
                        // gallery's Tag rather than its SelectedItem.
                        a_mnuMenu.Tag = menuItem.Tag;
                        a_mnuMenu.ScreenTip = menuItem.ScreenTip;
                        a_mnuMenu.SuperTip = menuItem.SuperTip;

                        a_mnuMenu.SelectedItem = menuItem;
                        break;
                    }
                }

            }
            catch (System.Reflection.TargetInvocationException e)
            {

            }
        }

        //-----------------------------------------------------------------------
        public static void OnToggleClicked()
        {
            // Swaps source and target only when each gallery offers the other's current code.
            // Example: ENG to KOR swaps to KOR to ENG if the source gallery has a KOR item and the
            // target gallery has an ENG item; otherwise nothing changes.
            string strSrcLangTag = mnuSrcLang.Tag.ToString();
            string strTgtLangTag = mnuTrgLang.Tag.ToString();

            if (checkMenuState(ref mnuSrcLang, strTgtLangTag) == true
                && checkMenuState(ref mnuTrgLang, strSrcLangTag) == true)
            {
                SetMenuState(ref mnuSrcLang, strTgtLangTag);
                SetMenuState(ref mnuTrgLang, strSrcLangTag);
            }
        }

        /// <summary>
        /// hashTable<"ENG","0|1"> disableSource
        /// hashTable<"ENG","0|1"> disableTarget
        /// </summary>
        /// <param name="enableLang"></param>
        /// <param name="disableSource"></param>
        /// <param name="disableTarget"></param>
        public static void getDisablelang(string enableLang, ref System.Collections.Hashtable disableSource, ref System.Collections.Hashtable disableTarget)
        {
            // Pre-seeds both tables with ENG, JPN and CHN flagged "0". Hashtable.Add throws on an
            // existing key, so callers must pass empty tables, as enableLanguage does. KOR is
            // never listed, so it is never flagged.
            disableSource.Add("ENG", "0");
            disableSource.Add("JPN", "0");
            disableSource.Add("CHN", "0");

            disableTarget.Add("ENG", "0");
            disableTarget.Add("JPN", "0");
            disableTarget.Add("CHN", "0");

            // Each "|"-separated pair sets one flag to "1": xx_ko marks the source language, and
            // ko_xx marks the target language. Example: "en_ko|ko_ja" leaves source ENG and target
            // JPN at "1", and the rest at "0". Unrecognised pairs are ignored.
            string[] strArray = enableLang.Split( '|');
            foreach (string str in strArray)
            {
                if (str.CompareTo("en_ko") == 0)
                {
                    disableSource["ENG"] = "1";
                }
                else if (str.CompareTo("ja_ko") == 0)
                {
                    disableSource["JPN"] = "1";
                }
                else if (str.CompareTo("zh_ko") == 0)
                {
                    disableSource["CHN"] = "1";
                }
                else if (str.CompareTo("ko_en") == 0)
                {
                    disableTarget["ENG"] = "1";
                }
                else if (str.CompareTo("ko_ja") == 0)
                {
                    disableTarget["JPN"] = "1";
                }
                else if (str.CompareTo("ko_zh") == 0)
                {
                    disableTarget["CHN"] = "1";
                }
            }
        }


        public static void enableLanguage(string enableLang)
        {
            // A null or empty string leaves both galleries untouched.
            if (string.IsNullOrEmpty(enableLang))
            {
                return;
            }

            System.Collections.Hashtable disableSource = new System.Collections.Hashtable();
            System.Collections.Hashtable disableTarget = new System.Collections.Hashtable();
            getDisablelang(enableLang, ref disableSource, ref disableTarget);

            foreach (string key in disableSource.Keys)
            {
                string value = (string)disableSource[key];
                if (value.CompareTo("0") == 0)
                {
                    // Items whose tag is still flagged "0" are removed. The index runs downward so
                    // that RemoveAt does not shift an unvisited item into the slot just checked.
                    // Continuing the example, JPN and CHN leave the source gallery, and ENG and
                    // CHN leave the target.
                    for (int i = mnuSrcLang.Items.Count - 1; i >= 0; i--)
                    {
                        if (mnuSrcLang.Items[i].Tag.ToString().CompareTo(key) == 0)
                        {
                            mnuSrcLang.Items.RemoveAt(i);
                        }
                    }
                }
            }

            foreach (string key in disableTarget.Keys)
            {
                string value = (string)disableTarget[key];
                if (value.CompareTo("0") == 0)
                {
                    for (int i = mnuTrgLang.Items.Count - 1; i >= 0; i--)
                    {
                        if (mnuTrgLang.Items[i].Tag.ToString().CompareTo(key) == 0)
                        {
                            mnuTrgLang.Items.RemoveAt(i);
                        }
                    }
                }
            }

            // Each gallery's face is reset to its first remaining item. Its SelectedItem is not
            // changed, and this needs at least one item to survive in each gallery.
            mnuSrcLang.Label = mnuSrcLang.Items[0].Label;
            mnuSrcLang.Tag = mnuSrcLang.Items[0].Tag;
            mnuSrcLang.Image = mnuSrcLang.Items[0].Image;

            mnuTrgLang.Label = mnuTrgLang.Items[0].Label;
            mnuTrgLang.Tag = mnuTrgLang.Items[0].Tag;
            mnuTrgLang.Image = mnuTrgLang.Items[0].Image;
        }
        /// <summary>
        /// Entry point for a language change in either gallery. The argument says whether the
        /// source gallery changed.
        /// </summary>
        public static void OnmnuLangModeChanged(bool a_bSrcLangChanged)
        {
            CheckLangToggleState(a_bSrcLangChanged);
        }

        /// <summary>
        /// Applies the one-Korean rule to the ribbon galleries. mnuMenu2 is the gallery the user
        /// changed and mnuMenu is the other one, which is the one that gets adjusted.
        /// </summary>
        private static void CheckLangToggleState(bool a_bSrcLangChanged)
        {
            string strSrcLangTag = mnuSrcLang.SelectedItem.Tag.ToString();
            string strTgtLangTag = mnuTrgLang.SelectedItem.Tag.ToString();
            RibbonGallery mnuMenu; string strConvertName;
            RibbonGallery mnuMenu2; string strConvertName2;

            if (a_bSrcLangChanged)
            {
                strConvertName = strSrcLangTag;
                strConvertName2 = strTgtLangTag;
                mnuMenu = mnuTrgLang;
                mnuMenu2 = mnuSrcLang;
            }
            else
            {
                strConvertName = strTgtLangTag;
                strConvertName2 = strSrcLangTag;
                mnuMenu = mnuSrcLang;
                mnuMenu2 = mnuTrgLang;
            }

            // Refreshes the changed gallery's face from its own selected tag before the other
            // gallery is checked.
            SetMenuState(ref mnuMenu2, strConvertName);

            // If both are KOR, the other gallery moves to its first non-KOR item. If neither is
            // KOR, it moves to KOR. Example: the source is changed to KOR while the target is KOR,
            // so the target moves to its first non-KOR entry.
            if (strSrcLangTag == "KOR" && strTgtLangTag == "KOR")
                SetMenuState(ref mnuMenu, "KOR", false);
            else if (strConvertName != "KOR" && strConvertName2 != "KOR")
                SetMenuState(ref mnuMenu, "KOR", true);
        }

        /// <summary>
        /// Dispatches option-menu buttons by control Id. Ids other than the three listed do
        /// nothing.
        /// </summary>
        public static void OnOptionItemClicked(object sender, RibbonControlEventArgs e)
        {
            //browser           //TrnResult   //AddinCfg   
            if (e.Control.Id == "btnGoHome")
            {
                GoHome();
            }
            else if (e.Control.Id == "btnTrnResultSetting")
            {
                // The options dialog is opened for the current host section.
                jaldaLor.OptionForm optionForm = new jaldaLor.OptionForm(m_strSectionName);
                if (optionForm.ShowDialog() == DialogResult.OK)
                    return;
                optionForm.Dispose();
            }
            else if (e.Control.Id == "btnShowVersion")
            {
                ShowAboutBox();
            }
        }


        /// <summary>
        /// Shows the about box modally and returns when it closes.
        /// </summary>
        public static void ShowAboutBox()
        {
            jaldaLor.AboutBox aboutBox = new jaldaLor.AboutBox();
            aboutBox.ShowDialog();
        }

        /// <summary>
        /// Opens the home page from the "MSOffice" HomeURL entry in a new process. An empty entry,
        /// or one that is not an absolute http or https address, is replaced by the built-in
        /// address.
        /// </summary>
        public static void GoHome()
        {
            string strHomeURL = IniFile.ReadEnvInfoFromIniFile("MSOffice", "HomeURL");
            if (strHomeURL == "")
                strHomeURL = "http://www.translator-home.example";

            Uri homeUri;
            if (Uri.TryCreate(strHomeURL, UriKind.Absolute, out homeUri)
                && (homeUri.Scheme == Uri.UriSchemeHttp || homeUri.Scheme == Uri.UriSchemeHttps))
                strHomeURL = homeUri.AbsoluteUri;
            else
                strHomeURL = "http://www.translator-home.example";

            System.Diagnostics.Process.Start("explorer.exe", strHomeURL);
        }


        /// <summary>
        /// A change of translation range only needs the gallery's face to follow its selection.
        /// </summary>
        public static void OnTrnRangeClicked(ref object a_Sender, ref RibbonControlEventArgs a_e)
        {
            SetMenuState(ref a_Sender);
        }


        /// <summary>
        /// Enables or disables the host's controls together. It relies on the SetAddinInfo overload
        /// matching m_strSectionName having filled the button fields it touches.
        /// </summary>
        public static void SetButtonEnable(bool a_bEnable)
        {
            if (m_strSectionName == "MSExcel")
            {
                btnTranCell.Enabled = a_bEnable;
                btnTranSheet.Enabled = a_bEnable;
                btnTranAll.Enabled = a_bEnable;
            }
            else
            {
                btnTranslate.Enabled = a_bEnable;
                btnTranslateWholeDoc.Enabled = a_bEnable;
                mnuTrnType.Enabled = a_bEnable;
            }

            mnuSrcLang.Enabled = a_bEnable;
            btnToggleLang.Enabled = a_bEnable;
            mnuTrgLang.Enabled = a_bEnable;


            mnuLangType.Enabled = a_bEnable;
            mnuOption.Enabled = a_bEnable;
        }


        /// <summary>
        /// Returns the desktop work area in points (72 per inch) using the screen's DPI. The
        /// monitor width is returned in raw pixels as the work area's right edge, and the X DPI is
        /// returned as well. Example: a 1920-pixel-wide work area at 96 DPI gives 72 * 1920 / 96 =
        /// 1440 points.
        /// </summary>
        public static void GetRectInfo(ref long a_lngMinLeft, ref long a_lngMinTop, ref long a_lngMaxWidth, ref long a_lngMaxHeight, ref long a_lngMonitorWidth, ref long a_lngPixelPerInchX)
        {
            // 화면 가용영역에 대해	
            RECT workArea = new RECT();
            SystemParametersInfo(SPI_GETWORKAREA, 0, ref workArea, SPIF_SENDCHANGE);
            a_lngMonitorWidth = workArea.right;

            IntPtr ptr = IntPtr.Zero;
            IntPtr hdc = GetDC(ptr);
            int pixelsPerInchX = GetDeviceCaps(hdc, LOGPIXELSX);
            int pixelsPerInchY = GetDeviceCaps(hdc, LOGPIXELSY);
            ReleaseDC(ptr, hdc);

            // The multiplication and division happen in int before widening, so results are
            // truncated toward zero.
            a_lngMinLeft = 72 * workArea.left / pixelsPerInchX;
            a_lngMinTop = 72 * workArea.top / pixelsPerInchY;
            a_lngMaxWidth = 72 * (workArea.right - workArea.left) / pixelsPerInchX;
            a_lngMaxHeight = 72 * (workArea.bottom - workArea.top) / pixelsPerInchY;
            a_lngPixelPerInchX = pixelsPerInchX;
        }

        /// <summary>
        /// Reads TrnFontColor as a decimal ARGB integer and converts it to an OLE colour with red
        /// in the low byte. Example: 16711680 (0xFF0000, pure red) gives 255. A missing, empty,
        /// non-numeric or out-of-range value, or a null section, gives 0.
        /// </summary>
        public static uint GetTrnFontColor(string a_strSectionName)
        {
            if (a_strSectionName == null)
                return 0;

            uint rgbColor = 0;

            string strColor = IniFile.ReadEnvInfoFromIniFile(a_strSectionName, "TrnFontColor");
            try
            {
                if (strColor != "")
                {
                    int intColor = Convert.ToInt32(strColor);
                    rgbColor = (UInt32)ColorTranslator.ToOle(Color.FromArgb(intColor));
                }
            }
            catch (OverflowException e)
            {

            }
            catch (FormatException e)
            {

            }
            return rgbColor;
        }

        /// <summary>
        /// Same lookup as GetTrnFontColor but returns the stored ARGB integer unchanged, or 0 on a
        /// null section or an empty or unparsable value.
        /// </summary>
        public static int GetTrnFontArgbColor(string a_strSectionName)
        {
            if (a_strSectionName == null)
                return 0;
            int result = 0;
            string strColor = IniFile.ReadEnvInfoFromIniFile(a_strSectionName, "TrnFontColor");
            try
            {
                if (strColor != "")
                {
                    result = Convert.ToInt32(strColor);
                }
            }
            catch (OverflowException e)
            {

            }
            catch (FormatException e)
            {

            }
            return result;
        }

        /// <summary>
        /// Packs a colour as 0x00BBGGRR. Example: R=0x12, G=0x34, B=0x56 gives 0x563412. Alpha is
        /// dropped.
        /// </summary>
        public static int BGR(Color a_Color)
        {
            int nRGB = (a_Color.B << 16) + (a_Color.G << 8) + a_Color.R;
            return (nRGB);
        }
        /// <summary>
        /// Picks the translation font from a_TrnFont by target language: on IE it uses the target
        /// combo's display name mapped to a code, and elsewhere the target gallery's selected tag.
        /// An unmatched code returns "", and CHN maps to the strFontName_Chs field.
        /// </summary>
        public static string GetTrnFontName(ref TrnFont a_TrnFont)
        {
            string strTranLang;
            if (m_strSectionName == "IE") //IE의 경우, cbTran에서 선택된 언어를 기준으로 폰트 결정
                strTranLang = GetLangAbbrWithDisplayName(m_cbTran.SelectedItem as string);
            else //그 외 Addin
                strTranLang = mnuTrgLang.SelectedItem.Tag.ToString();

            string strTranslatedFontName = "";
            switch (strTranLang)
            {
                case "KOR":
                    strTranslatedFontName = a_TrnFont.strFontName_Kor;
                    break;
                case "ENG":
                    strTranslatedFontName = a_TrnFont.strFontName_Eng;
                    break;
                case "JPN":
                    strTranslatedFontName = a_TrnFont.strFontName_Jpn;
                    break;
                case "CHN":
                    strTranslatedFontName = a_TrnFont.strFontName_Chs;
                    break;
            }
            return strTranslatedFontName;
        }
    }
}
