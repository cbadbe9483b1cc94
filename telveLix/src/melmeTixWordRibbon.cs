/*
 * Builds a Word ribbon tab whose controls drive document translation through ezTransRibbonCommon
 * and ezTransGateCli. The constructor hands the controls to ezTransRibbonCommon, which handles
 * most menu clicks, while this class handles login, logout and the translate click. A translate
 * click passes session, connection and document checks, picks the whole document or the selection,
 * and opens ezTranslateForm modally; the form's source and result documents are kept in m_docSrc
 * and m_docDest. Login state lives in two places that are kept in step: the AuthToken entry of the
 * ini file and the login button's image, which isValidLoginState compares pixel by pixel.
 */
namespace telveLix
{
    using System;
    using System.IO;
    using System.Drawing;
    using System.Threading;
    using System.Globalization;
    using System.Windows.Forms;
    using System.Drawing.Imaging;
    using System.ComponentModel;

    using MultiLang;
    using ml = MultiLang.Localizer;
    using ezTrans;
    using jaldaLor;

    using Microsoft.Office.Tools.Ribbon;
    using Office = Microsoft.Office.Core;

    using OWord = Microsoft.Office.Interop.Word;

    public partial class melmeTixWordRibbon : OfficeRibbon
    {
        /// <summary>
        /// Container for designer components; Dispose releases it only when it is not null.
        /// </summary>
        private IContainer components;

        internal RibbonTab melmeTixTab;
        internal RibbonGroup group1;
        internal RibbonButton btnToggleLang;
        /// <summary>
        /// Source-language gallery; each item's Tag holds one of the codes ENG, CHN, JPN or KOR,
        /// and the Load handler compares the gallery's own Tag against these codes.
        /// </summary>
        internal RibbonGallery mnuSrcLang;
        /// <summary>
        /// Target-language gallery with the same four codes, listed with KOR first instead of ENG.
        /// </summary>
        internal RibbonGallery mnuTrgLang;
        internal RibbonButton btnTranslate;
        /// <summary>
        /// Style gallery whose items are tagged WrittenLang and SpokenLang; Translate reads the
        /// selected item's tag to pick the translation type.
        /// </summary>
        internal RibbonGallery mnuLangType;
        /// <summary>
        /// Layout gallery; btnTranslate_Click reads this gallery's own Tag, which the designer sets
        /// to TrnOrgNTrn, and only the value TrnOverwrite changes its result.
        /// </summary>
        internal RibbonGallery mnuTrnType;
        /// <summary>
        /// Holds the three option buttons below; their clicks arrive through ButtonClick at
        /// OnOptionItemClicked, not through handlers of their own.
        /// </summary>
        internal RibbonGallery mnuOption;
        private RibbonButton btnTrnResultSetting;
        private RibbonButton btnGoHome;
        private RibbonButton btnShowVersion;
        internal RibbonSeparator separator1;
        internal RibbonSeparator separator2;
        /// <summary>
        /// Shares btnTranslate_Click with btnTranslate; the handler tells the two apart by
        /// comparing sender with this field.
        /// </summary>
        internal RibbonButton mnuTrnWholeDoc;

        /// <summary>
        /// Taken from ezTranslateForm after each completed translation and overwritten each time.
        /// </summary>
        private OWord.Document m_docSrc;
        /// <summary>
        /// Result document from the last translation; btnTranslate_Click activates it when it is
        /// not null.
        /// </summary>
        private OWord.Document m_docDest;
        private RibbonGallery mnuViewTrnOrSrc;
        /// <summary>
        /// Its image doubles as the login state that isValidLoginState checks against the stored
        /// token.
        /// </summary>
        internal RibbonButton btnLogin;
        internal RibbonSeparator separator3;

        #region Method of designer

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // With disposing false only the base class is asked to clean up, so managed components
            // are left alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(melmeTixWordRibbon));
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem1 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem2 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem3 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem4 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem5 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem6 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem7 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem8 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem9 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem10 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem11 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem12 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            this.melmeTixTab = new Microsoft.Office.Tools.Ribbon.RibbonTab();
            this.group1 = new Microsoft.Office.Tools.Ribbon.RibbonGroup();
            this.btnLogin = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.separator3 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.mnuSrcLang = new Microsoft.Office.Tools.Ribbon.RibbonGallery();
            this.btnToggleLang = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.mnuTrgLang = new Microsoft.Office.Tools.Ribbon.RibbonGallery();
            this.separator1 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.btnTranslate = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.mnuTrnType = new Microsoft.Office.Tools.Ribbon.RibbonGallery();
            this.separator2 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.mnuTrnWholeDoc = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.mnuLangType = new Microsoft.Office.Tools.Ribbon.RibbonGallery();
            this.mnuOption = new Microsoft.Office.Tools.Ribbon.RibbonGallery();
            this.btnTrnResultSetting = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.btnGoHome = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.btnShowVersion = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.melmeTixTab.SuspendLayout();
            this.group1.SuspendLayout();
            this.SuspendLayout();
            // 
            // melmeTixTab
            // 
            this.melmeTixTab.Groups.Add(this.group1);
            resources.ApplyResources(this.melmeTixTab, "melmeTixTab");
            this.melmeTixTab.Name = "melmeTixTab";
            // 
            // group1
            // 
            this.group1.Items.Add(this.btnLogin);
            this.group1.Items.Add(this.separator3);
            this.group1.Items.Add(this.mnuSrcLang);
            this.group1.Items.Add(this.btnToggleLang);
            this.group1.Items.Add(this.mnuTrgLang);
            this.group1.Items.Add(this.separator1);
            this.group1.Items.Add(this.btnTranslate);
            this.group1.Items.Add(this.mnuTrnType);
            this.group1.Items.Add(this.separator2);
            this.group1.Items.Add(this.mnuTrnWholeDoc);
            this.group1.Items.Add(this.mnuLangType);
            this.group1.Items.Add(this.mnuOption);
            resources.ApplyResources(this.group1, "group1");
            this.group1.Name = "group1";
            // 
            // btnLogin
            // 
            this.btnLogin.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnLogin.Image = global::telveLix.Properties.Resources.login;
            resources.ApplyResources(this.btnLogin, "btnLogin");
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.ShowImage = true;
            this.btnLogin.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.btnLogin_Click);
            // 
            // separator3
            // 
            this.separator3.Name = "separator3";
            // 
            // mnuSrcLang
            // 
            this.mnuSrcLang.ColumnCount = 1;
            this.mnuSrcLang.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.mnuSrcLang.Image = global::telveLix.Properties.Resources.FlagENG32;
            this.mnuSrcLang.ItemImageSize = new System.Drawing.Size(24, 24);
            ribbonDropDownItem1.Image = ((System.Drawing.Image)(resources.GetObject("ribbonDropDownItem1.Image")));
            resources.ApplyResources(ribbonDropDownItem1, "ribbonDropDownItem1");
            ribbonDropDownItem1.OfficeImageId = "FlagENG32";
            ribbonDropDownItem1.Tag = "ENG";
            ribbonDropDownItem2.Image = ((System.Drawing.Image)(resources.GetObject("ribbonDropDownItem2.Image")));
            resources.ApplyResources(ribbonDropDownItem2, "ribbonDropDownItem2");
            ribbonDropDownItem2.OfficeImageId = "FlagCHN32";
            ribbonDropDownItem2.Tag = "CHN";
            ribbonDropDownItem3.Image = ((System.Drawing.Image)(resources.GetObject("ribbonDropDownItem3.Image")));
            resources.ApplyResources(ribbonDropDownItem3, "ribbonDropDownItem3");
            ribbonDropDownItem3.OfficeImageId = "FlagJPN32";
            ribbonDropDownItem3.Tag = "JPN";
            ribbonDropDownItem4.Image = ((System.Drawing.Image)(resources.GetObject("ribbonDropDownItem4.Image")));
            resources.ApplyResources(ribbonDropDownItem4, "ribbonDropDownItem4");
            ribbonDropDownItem4.OfficeImageId = "FlagKOR32";
            ribbonDropDownItem4.Tag = "KOR";
            this.mnuSrcLang.Items.Add(ribbonDropDownItem1);
            this.mnuSrcLang.Items.Add(ribbonDropDownItem2);
            this.mnuSrcLang.Items.Add(ribbonDropDownItem3);
            this.mnuSrcLang.Items.Add(ribbonDropDownItem4);
            resources.ApplyResources(this.mnuSrcLang, "mnuSrcLang");
            this.mnuSrcLang.Name = "mnuSrcLang";
            this.mnuSrcLang.ShowImage = true;
            this.mnuSrcLang.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.OnmnuSrcLangChanged);
            // 
            // btnToggleLang
            // 
            this.btnToggleLang.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            resources.ApplyResources(this.btnToggleLang, "btnToggleLang");
            this.btnToggleLang.Name = "btnToggleLang";
            this.btnToggleLang.ShowImage = true;
            this.btnToggleLang.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.OnToggleClicked);
            // 
            // mnuTrgLang
            // 
            this.mnuTrgLang.ColumnCount = 1;
            this.mnuTrgLang.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            resources.ApplyResources(this.mnuTrgLang, "mnuTrgLang");
            ribbonDropDownItem5.Image = ((System.Drawing.Image)(resources.GetObject("ribbonDropDownItem5.Image")));
            resources.ApplyResources(ribbonDropDownItem5, "ribbonDropDownItem5");
            ribbonDropDownItem5.OfficeImageId = "FlagKOR32";
            ribbonDropDownItem5.Tag = "KOR";
            ribbonDropDownItem6.Image = ((System.Drawing.Image)(resources.GetObject("ribbonDropDownItem6.Image")));
            resources.ApplyResources(ribbonDropDownItem6, "ribbonDropDownItem6");
            ribbonDropDownItem6.OfficeImageId = "FlagENG32";
            ribbonDropDownItem6.Tag = "ENG";
            ribbonDropDownItem7.Image = ((System.Drawing.Image)(resources.GetObject("ribbonDropDownItem7.Image")));
            resources.ApplyResources(ribbonDropDownItem7, "ribbonDropDownItem7");
            ribbonDropDownItem7.OfficeImageId = "FlagCHN32";
            ribbonDropDownItem7.Tag = "CHN";
            ribbonDropDownItem8.Image = ((System.Drawing.Image)(resources.GetObject("ribbonDropDownItem8.Image")));
            resources.ApplyResources(ribbonDropDownItem8, "ribbonDropDownItem8");
            ribbonDropDownItem8.OfficeImageId = "FlagJPN32";
            ribbonDropDownItem8.Tag = "JPN";
            this.mnuTrgLang.Items.Add(ribbonDropDownItem5);
            this.mnuTrgLang.Items.Add(ribbonDropDownItem6);
            this.mnuTrgLang.Items.Add(ribbonDropDownItem7);
            this.mnuTrgLang.Items.Add(ribbonDropDownItem8);
            this.mnuTrgLang.Name = "mnuTrgLang";
            this.mnuTrgLang.ShowImage = true;
            this.mnuTrgLang.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.OnmnuTrgLangChanged);
            // 
            // separator1
            // 
            this.separator1.Name = "separator1";
            // 
            // btnTranslate
            // 
            this.btnTranslate.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnTranslate.Image = global::telveLix.Properties.Resources.Translate2_20130509_01;
            resources.ApplyResources(this.btnTranslate, "btnTranslate");
            this.btnTranslate.Name = "btnTranslate";
            this.btnTranslate.ShowImage = true;
            this.btnTranslate.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.btnTranslate_Click);
            // 
            // mnuTrnType
            // 
            this.mnuTrnType.ColumnCount = 1;
            this.mnuTrnType.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            resources.ApplyResources(this.mnuTrnType, "mnuTrnType");
            this.mnuTrnType.Image = global::telveLix.Properties.Resources.TrnOrgNTrn32;
            ribbonDropDownItem9.Image = global::telveLix.Properties.Resources.TrnSelection16;
            resources.ApplyResources(ribbonDropDownItem9, "ribbonDropDownItem9");
            ribbonDropDownItem9.OfficeImageId = "TrnOrgNTrn32";
            ribbonDropDownItem9.Tag = "TrnOrgNTrn";
            ribbonDropDownItem10.Image = global::telveLix.Properties.Resources.LayoutOverwriteToSrc16;
            resources.ApplyResources(ribbonDropDownItem10, "ribbonDropDownItem10");
            ribbonDropDownItem10.OfficeImageId = "TrnOverwrite32";
            ribbonDropDownItem10.Tag = "TrnOverwrite";
            this.mnuTrnType.Items.Add(ribbonDropDownItem9);
            this.mnuTrnType.Items.Add(ribbonDropDownItem10);
            this.mnuTrnType.Name = "mnuTrnType";
            this.mnuTrnType.Tag = "TrnOrgNTrn";
            this.mnuTrnType.ShowImage = true;
            this.mnuTrnType.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.OnLayoutClicked);
            // 
            // separator2
            // 
            this.separator2.Name = "separator2";
            // 
            // mnuTrnWholeDoc
            // 
            this.mnuTrnWholeDoc.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.mnuTrnWholeDoc.Image = global::telveLix.Properties.Resources.TranAll32;
            resources.ApplyResources(this.mnuTrnWholeDoc, "mnuTrnWholeDoc");
            this.mnuTrnWholeDoc.Name = "mnuTrnWholeDoc";
            this.mnuTrnWholeDoc.ShowImage = true;
            this.mnuTrnWholeDoc.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.btnTranslate_Click);
            // 
            // mnuLangType
            // 
            this.mnuLangType.ColumnCount = 1;
            this.mnuLangType.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.mnuLangType.Image = global::telveLix.Properties.Resources.WrittenLang32;
            ribbonDropDownItem11.Image = global::telveLix.Properties.Resources.WrittenLang16;
            resources.ApplyResources(ribbonDropDownItem11, "ribbonDropDownItem11");
            ribbonDropDownItem11.OfficeImageId = "WrittenLang32";
            ribbonDropDownItem11.Tag = "WrittenLang";
            ribbonDropDownItem12.Image = global::telveLix.Properties.Resources.SpokenLang16;
            resources.ApplyResources(ribbonDropDownItem12, "ribbonDropDownItem12");
            ribbonDropDownItem12.OfficeImageId = "SpokenLang32";
            ribbonDropDownItem12.Tag = "SpokenLang";
            this.mnuLangType.Items.Add(ribbonDropDownItem11);
            this.mnuLangType.Items.Add(ribbonDropDownItem12);
            resources.ApplyResources(this.mnuLangType, "mnuLangType");
            this.mnuLangType.Name = "mnuLangType";
            this.mnuLangType.ShowImage = true;
            this.mnuLangType.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.OnLangTypeClicked);
            // 
            // mnuOption
            // 
            this.mnuOption.Buttons.Add(this.btnTrnResultSetting);
            this.mnuOption.Buttons.Add(this.btnGoHome);
            this.mnuOption.Buttons.Add(this.btnShowVersion);
            this.mnuOption.ColumnCount = 2;
            this.mnuOption.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.mnuOption.Image = global::telveLix.Properties.Resources.Option321;
            resources.ApplyResources(this.mnuOption, "mnuOption");
            this.mnuOption.Name = "mnuOption";
            this.mnuOption.RowCount = 3;
            this.mnuOption.ShowImage = true;
            this.mnuOption.ShowItemSelection = true;
            this.mnuOption.ButtonClick += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.OnOptionItemClicked);
            // 
            // btnTrnResultSetting
            // 
            resources.ApplyResources(this.btnTrnResultSetting, "btnTrnResultSetting");
            this.btnTrnResultSetting.Image = global::telveLix.Properties.Resources.TrnOption;
            this.btnTrnResultSetting.Name = "btnTrnResultSetting";
            this.btnTrnResultSetting.ShowImage = true;
            // 
            // btnGoHome
            // 
            this.btnGoHome.Image = global::telveLix.Properties.Resources.GoHome2;
            resources.ApplyResources(this.btnGoHome, "btnGoHome");
            this.btnGoHome.Name = "btnGoHome";
            this.btnGoHome.ShowImage = true;
            // 
            // btnShowVersion
            // 
            this.btnShowVersion.Image = global::telveLix.Properties.Resources.info;
            resources.ApplyResources(this.btnShowVersion, "btnShowVersion");
            this.btnShowVersion.Name = "btnShowVersion";
            this.btnShowVersion.ShowImage = true;
            // 
            // melmeTixWordRibbon
            // 
            this.Name = "melmeTixWordRibbon";
            this.RibbonType = "Microsoft.Word.Document";
            this.Tabs.Add(this.melmeTixTab);
            this.Close += new System.EventHandler(this.melmeTixRibbon_Close);
            this.Load += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonUIEventArgs>(this.melmeTixWordRibbon_Load);
            this.melmeTixTab.ResumeLayout(false);
            this.melmeTixTab.PerformLayout();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        /// <summary>
        /// InitializeComponent must run first, because SetAddinInfo receives the ribbon controls by
        /// reference and they are null until the designer code creates them.
        /// </summary>
        public melmeTixWordRibbon()
        {
            //
            // Required for Windows.Form Class Composition Designer support
            //
            InitializeComponent();
            // The "MSWord" string is the same ini section name this class uses for its
            // TranAllWithNewWin entry.
            ezTransRibbonCommon.SetAddinInfo("MSWord", ref mnuSrcLang, ref btnToggleLang, ref mnuTrgLang, ref btnTranslate, ref mnuTrnType, ref mnuTrnWholeDoc, ref mnuLangType, ref mnuOption);
            ezTransRibbonCommon.SetMenuStateWithEnvInfo();
        }

        #region Event handler of Tool Bar

        /// <summary>
        /// Environment info is saved on close only when isExistOtherMSOffice returns false;
        /// otherwise closing saves nothing.
        /// </summary>
        private void melmeTixRibbon_Close(object sender, EventArgs e)
        {
            if (!ThisAddIn.isExistOtherMSOffice())
            {
                ezTransRibbonCommon.SaveEnvInfo();
            }
        }

        private void OnToggleClicked(object sender, RibbonControlEventArgs e)
        {
            ezTransRibbonCommon.OnToggleClicked();
        }

        /// <summary>
        /// true marks the source gallery; the target gallery's handler passes false to the same
        /// shared method.
        /// </summary>
        private void OnmnuSrcLangChanged(object sender, RibbonControlEventArgs e)
        {
            ezTransRibbonCommon.OnmnuLangModeChanged(true);
        }

        private void OnmnuTrgLangChanged(object sender, RibbonControlEventArgs e)
        {
            ezTransRibbonCommon.OnmnuLangModeChanged(false);
        }

        private void OnOptionItemClicked(object sender, RibbonControlEventArgs e)
        {
            ezTransRibbonCommon.OnOptionItemClicked(sender, e);
        }

        /// <summary>
        /// Passes sender and event args by reference to the shared handler.
        /// </summary>
        private void OnTrnRangeClicked(object sender, RibbonControlEventArgs e)
        {
            ezTransRibbonCommon.OnTrnRangeClicked( ref sender,ref e);    
        }

        /// <summary>
        /// Only the menu state is updated here; the chosen style takes effect later, when Translate
        /// reads the selected item's tag.
        /// </summary>
        private void OnLangTypeClicked(object sender, RibbonControlEventArgs e)
        {
            ezTransRibbonCommon.SetMenuState(ref sender);
        }

        private void OnLayoutClicked(object sender, RibbonControlEventArgs e)
        {
            ezTransRibbonCommon.SetMenuState(ref sender);
            // With one Word window or none there is nothing to arrange, so only the menu state
            // changes.
            if (Globals.ThisAddIn.Application.Windows.Count <= 1)
                return;

            // Only the tags LayoutHorizontal (true) and LayoutVertical (false) reach
            // SetWindowLayout; the TrnOrgNTrn and TrnOverwrite tags the designer gives this
            // gallery's items match neither, so windows are left as they are.
            string strLayout = ((RibbonGallery)sender).SelectedItem.Tag.ToString();
            if (strLayout == "LayoutHorizontal")
            {
                SetWindowLayout(true);
                return;
            }
            if (strLayout == "LayoutVertical")
            {
                SetWindowLayout(false);
            }
        }

        /// <summary>
        /// Handles both the translate button and the whole-document button: checks the session,
        /// refreshes the login button, checks that translation can run, derives three flags from
        /// the sender, the selection and the ini file, then runs Translate and stores the current
        /// token.
        /// </summary>
        private void btnTranslate_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                // On failure isValidAuthCode has already shown its message and refreshed the login
                // button, so this returns quietly.
                if (!isValidAuthCode())
                {
                    return;
                }

                // Refreshes the login button from the stored token before the status checks run.
                checkAuthState();
                bool bIsNewWin = true;
                bool bOverWrite = true;     // 기본적으로 덮어쓰기 함
                bool bWholeDoc = true;  //기본적으로 문서전체를 번역함.

                // CheckTranStatus shows its own message for each failed check, except the last.
                if (!CheckTranStatus())
                    return;

                // The whole-document button, an insertion point or no selection means the whole
                // document is translated. Otherwise only the selection is, and bWholeDoc becomes false.
                OWord.Selection oSelection = Globals.ThisAddIn.Application.ActiveWindow.Selection;
                // 선택된 영역이 없는 경우
                if( sender == mnuTrnWholeDoc || oSelection.Type == OWord.WdSelectionType.wdSelectionIP || oSelection.Type == OWord.WdSelectionType.wdNoSelection )
                {
                    // 이전에 전체문서를 새창에서 번역했는지 체크
                    if (!HasInfoOfTranAllWithNewWin())
                    {
                        // 처음으로 선택된 영역이 없는 경우 ==> 항상 새창 사용
                        IniFile.WriteEnvInfoToIniFile("MSWord", "TranAllWithNewWin", "True");
                        // The ini entry was written as "True" just above, so on this first run
                        // TranAllWithNewWin returns true and this branch is the one taken.
                        if (TranAllWithNewWin())
                        {
                            bIsNewWin = false;
                            bOverWrite = false;
                        }
                        else
                        {
                            bIsNewWin = true;
                            bOverWrite = false;
                        }
                    }
                    else
                    {
                        // 이전에 전체문서를 새창에서 번역했으면 이 옵션 따름
                        if (TranAllWithNewWin())
                        {
                            // Both outer branches set the same pair: a stored "True" gives
                            // bIsNewWin false, any other value gives true, and bOverWrite is false
                            // either way.
                            bIsNewWin = false;
                            bOverWrite = false;
                        }
                        else
                        {
                            bIsNewWin = true;
                            bOverWrite = false;
                        }
                    }

                }
                // 선택된 영역이 있는 경우
                else
                {
                    // A real selection translates only the selected range, and bIsNewWin keeps its
                    // default of true.
                    bWholeDoc = false;

                    // Example: with the gallery's Tag equal to TrnOverwrite the flags become
                    // (true, false, false); with any other Tag they stay (true, true, false).
                    if (mnuTrnType.Tag.ToString() == "TrnOverwrite") bOverWrite = false;
                }

                // The flags go in by position: bIsNewWin becomes a_bOverwrite, bOverWrite becomes
                // a_bDispOrgNTrn and bWholeDoc stays a_bWholeDoc. A first whole-document run
                // therefore passes (false, false, true).
                this.Translate(bIsNewWin, bOverWrite, bWholeDoc);

                // Writing the current token back after each connected translation lets later calls
                // to checkAuthState read a current value.
                if (ezTransGateCli.ezTGIsConn(false))
                {
                    IniFile.WriteEnvInfoToIniFile("MSOffice", "AuthToken", ezTransGateCli.ezTG_getToken());
                }

                // When Translate returns early because the type was rejected, m_docDest keeps the
                // document from the previous translation, which is then activated again.
                if (this.m_docDest != null)
                {
                    this.m_docDest.Activate();
                }
            }
            catch (Exception err)
            {
                // Exceptions from any step, including those rethrown by Translate after it
                // re-enables the buttons, end here as a warning box; nothing done before the
                // failure is undone.
                MessageBox.Show(err.Message, jaldaLor.Properties.Resources.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        #endregion

        #region Function of Implementation

        /// <summary>
        /// Runs four checks in order and stops at the first failure: an open document, loaded
        /// server IP and port, an unprotected active document, and a live connection.
        /// </summary>
        private Boolean CheckTranStatus()
        {
            Boolean boolRes = false;
            int nCnt = 0;
            OWord.Document Doc;
            // Doc Count for Vaild
            nCnt = Globals.ThisAddIn.Application.Documents.Count;
            // Documents.Count is zero when no document is open, and ActiveDocument below would not
            // be usable then.
            if (nCnt < 1)
            {
                MessageBox.Show(ml.ml_string(165, "번역할 문서가 없습니다"), jaldaLor.Properties.Resources.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return boolRes;
            }

            // Network Port and IP Valid
            if (!ezTransRibbonCommon.IsSvrIPnPortLoaded())
            {
                MessageBox.Show(ml.ml_string(148, "서버 아이피와 포트 정보를 가져올 수 없어서 번역을 할 수 없습니다."));
                return boolRes;
            }

            Doc = Globals.ThisAddIn.Application.ActiveDocument;
            // Any protection type other than wdNoProtection blocks translation, read-only and
            // forms protection alike.
            if (Doc.ProtectionType != OWord.WdProtectionType.wdNoProtection)
            {
                MessageBox.Show(ml.ml_string(149, "문서가 보호되어 있어서 번역할 수 없습니다."));
                return boolRes;
            }

            // Asks with true here, unlike the false used elsewhere in this class; no message is
            // shown from this method when it fails.
            if (!ezTransGateCli.ezTGIsConn(true)) 
                return boolRes;

            boolRes = true;
            return true; 
        }

        /// <summary>
        /// Sets the translation type on the client, disables the shared buttons, runs
        /// ezTranslateForm modally on the active document and keeps its two documents. The buttons
        /// are re-enabled on both the normal and the exception path.
        /// </summary>
        private void Translate(Boolean a_bOverwrite, Boolean a_bDispOrgNTrn, Boolean a_bWholeDoc)
        {
            try
            {
                bool isValid = false;
                // 구어체 / 문어체 선택
                if (this.mnuLangType.SelectedItem.Tag.ToString() == jaldaLor.Properties.Resources.TAG_WrittenLang)
                {
                    // The written style maps to the technical-manual type and every other tag,
                    // spoken included, to the conversation type.
                    // If the client rejects the type, nothing is translated and the buttons are
                    // never disabled.
                    isValid = ezTransGateCli.ezTGSetTranType((int)TRANS_TYPE_WEB.eTransType_TechManual);
                }
                else
                {
                    isValid = ezTransGateCli.ezTGSetTranType((int)TRANS_TYPE_WEB.eTransType_Conversation);
                }

                // Returning here happens before the buttons are disabled, so there is nothing to
                // re-enable.
                if (!isValid) return;

                // Captured before the form opens; the form is built on this document.
                OWord.Document oldDoc = Globals.ThisAddIn.Application.ActiveDocument;

                // 번역 도중 버튼 비활성화
                ezTransRibbonCommon.SetButtonEnable(false);

                // 번역된 문서 새 창으로 보여줌
                ezTranslateForm oForm = new ezTranslateForm(oldDoc);
                oForm.SetTransOption(a_bOverwrite, a_bDispOrgNTrn, a_bWholeDoc);
                // ShowDialog blocks until the form closes, so m_bFailTran and the two documents
                // are read only after the work is done.
                oForm.ShowDialog();
                if (oForm.m_bFailTran)
                {
                    // The auth check runs on Globals.Ribbons.ezTransWordRibbon, not on this
                    // instance.
                    Globals.Ribbons.ezTransWordRibbon.checkAuthState();
                }

                m_docSrc = oForm.m_docSrc;
                m_docDest = oForm.m_docDest;
                // Buttons come back only after the form has closed, so no second translation can
                // start while one is running.
                ezTransRibbonCommon.SetButtonEnable(true);
            }
            catch (Exception )
            {
                // Re-enabling before the rethrow keeps the ribbon usable; btnTranslate_Click then
                // shows the error.
                ezTransRibbonCommon.SetButtonEnable(true);
                throw;
            }

        }

        /// <summary>
        /// Any non-empty stored value counts, so "False" also returns true; the first-run branch in
        /// btnTranslate_Click is therefore taken only until the entry is first written.
        /// </summary>
        private Boolean HasInfoOfTranAllWithNewWin()
        {
            string strRes = IniFile.ReadEnvInfoFromIniFile("MSWord", "TranAllWithNewWin");
            strRes.Trim();
            if (string.IsNullOrEmpty(strRes))
                return false;
            else
                return true;
        }

        /// <summary>
        /// 이전에 전체문서를 새창으로 번역 했는지 확인
        /// </summary>
        /// <returns></returns>
        private Boolean TranAllWithNewWin()
        {
            string strRes = IniFile.ReadEnvInfoFromIniFile("MSWord", "TranAllWithNewWin");
            strRes.Trim();
            // The match is exact and case-sensitive: "true" or "TRUE" returns false, which makes
            // btnTranslate_Click choose bIsNewWin true.
            if (strRes.Equals("True"))
                return true;
            else
                return false;
        }
        #endregion

        /// <summary>
        /// 로그인 상태에서는 버튼이 "로그아웃"이 되며 로그아웃한다.
        /// 로그아웃 상태에서는 버튼이 "로그인"이 되며 로그인 폼을 띄운다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLogin_Click(object sender, RibbonControlEventArgs e)
        {
            // Stops when the button image and the stored token disagree; isValidLoginState has
            // then already realigned the button.
            if (!this.isValidLoginState())
            {
                return;
            }

            // A live connection means the button currently offers logout; otherwise it offers
            // login.
            if (ezTransGateCli.ezTGIsConn(false))
            {
                ezTransGateCli.ezTGDisconnect();
                MessageBox.Show(
                    ml.ml_string(166, "로그아웃을 성공했습니다."),
                    ml.ml_string(167, "메시지"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                this.btnLogin.Image = jaldaLor.Properties.Resources.login;
                this.btnLogin.Label = ml.ml_string(15, "로그인");
                this.btnLogin.ScreenTip = ml.ml_string(91, "로그인 창을 띄웁니다.");

                // Saved after disconnecting so the stored environment reflects the logged-out
                // state.
                ezTransRibbonCommon.SaveEnvInfo();
            }
            else
            {
                frmLogin frm = new frmLogin();
                frm.StartPosition = FormStartPosition.CenterParent;

                // Cancelling the login form falls to the last else, which only resets the button
                // to its login look.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    frmMessage frmTemp = new frmMessage();
                    frmTemp.StartPosition = FormStartPosition.CenterScreen;
                    frmTemp.MSG = ml.ml_string(168, "로그인 중...");
                    // The message form is non-modal and the login call that follows runs on the UI
                    // thread, so Refresh forces it to paint before that call.
                    frmTemp.Show();
                    frmTemp.Refresh();
                    if (ezTransGateCli.ezTGLogin(frm.ID, frm.PWD))
                    {
                        // The language galleries are rebuilt before enableLanguage applies the
                        // permission string, so the permissions act on the fresh items.
                        this.checkLangs();
                        string strLPP = ezTransGateCli.ezTG_getLangpairPermissions();
                        ezTransRibbonCommon.enableLanguage(strLPP);

                        this.btnLogin.Image = jaldaLor.Properties.Resources.logout;
                        this.btnLogin.Label = ml.ml_string(89, "로그아웃");
                        this.btnLogin.ScreenTip = ml.ml_string(90, "로그아웃을 합니다.");

                        // Storing the token is what makes checkAuthState and isValidLoginState
                        // treat the session as logged in afterwards.
                        IniFile.WriteEnvInfoToIniFile("MSOffice", "AuthToken", ezTransGateCli.ezTG_getToken());

                        frmTemp.MSG = ml.ml_string(169, "로그인을 성공했습니다!");
                        frmTemp.Refresh();
                        // Thread.Sleep blocks Word's UI thread; the message stays on screen for
                        // these two seconds.
                        System.Threading.Thread.Sleep(2000);
                        frmTemp.Close();
                    }
                    else
                    {
                        this.btnLogin.Image = jaldaLor.Properties.Resources.login;
                        this.btnLogin.Label = ml.ml_string(15, "로그인");
                        this.btnLogin.ScreenTip = ml.ml_string(91, "로그인 창을 띄웁니다.");

                        // For error code -5 the error message text is read as milliseconds since
                        // the Unix epoch and shown as a date.
                        if (ezTransGateCli.ezTG_getErrCode() == -5)
                        {
                            string strCheckTime = ezTransGateCli.ezTG_getErrMsg();
                            long epochLong = Convert.ToInt64(strCheckTime);
                            double epochDouble = Convert.ToDouble(strCheckTime);
                            DateTime epochDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                            // Milliseconds are divided by 1000 and rounded; Math.Round rounds
                            // halves to even, so "2500" gives 2.5 and then 2 seconds, while "3500"
                            // gives 4. The text must parse as a number or the conversions throw.
                            epochDate = epochDate.AddSeconds(Math.Round(epochDouble / 1000)).ToLocalTime();

                            // The "d" pattern with invariant format info always prints
                            // month/day/year, whatever Word's culture is.
                            frmTemp.MSG = string.Format(ml.ml_string(229, "[{0}]다른 기기에서 로그인 중입니다."), epochDate.ToString("d", DateTimeFormatInfo.InvariantInfo));
                            frmTemp.Refresh();
                            // With the shared pause below, code -5 holds the UI for 7 seconds in
                            // total, code -6 for 4, and any other failure for 2.
                            System.Threading.Thread.Sleep(5000);
                            frmTemp.MSG = ml.ml_string(230, "기존 로그인을 먼저 종료하세요.");
                        }
                        else if (ezTransGateCli.ezTG_getErrCode() == -6)
                        {
                            frmTemp.MSG = ml.ml_string(231, "하루 무료 사용량이 소진되었습니다.");
                            frmTemp.Refresh();
                            System.Threading.Thread.Sleep(2000);
                        }
                        else
                        {
                            frmTemp.MSG = ml.ml_string(170, "로그인을 실패했습니다!");
                        }
                        frmTemp.Refresh();
                        System.Threading.Thread.Sleep(2000);
                        frmTemp.Close();
                    }

                    // 공지사항 내용이 있을때만 팝업창으로 표시
                    string strNotice = string.Empty;
                    // The notice is fetched after either login outcome and shown only when it has
                    // text.
                    strNotice = ezTransGateCli.ezTG_getNotice();
                    if (!string.IsNullOrEmpty(strNotice))
                    {
                        frmNotify frm2 = new frmNotify(strNotice);
                        frm2.Text = ml.ml_string(171, "알림");
                        frm2.StartPosition = FormStartPosition.CenterParent;
                        frm2.ShowDialog();
                    }
                }
                else
                {
                    this.btnLogin.Image = jaldaLor.Properties.Resources.login;
                    this.btnLogin.Label = ml.ml_string(15, "로그인");
                    this.btnLogin.ScreenTip = ml.ml_string(91, "로그인 창을 띄웁니다.");
                }
            }
        }

        /// <summary>
        /// Refreshes the login button from the stored token, then relabels the controls only for
        /// the zh-CN culture; every other culture keeps the labels from the designer resources.
        /// </summary>
        private void melmeTixWordRibbon_Load(object sender, RibbonUIEventArgs e)
        {
            this.checkAuthState();

            string strLang = CultureInfo.CurrentCulture.Name;
            // 중국어를 사용하는 경우 각 컨트롤들의 레이블, 스크린팁, 콘텐츠 등을 수정한다.
            if (strLang.CompareTo("zh-CN") == 0)
            {
                this.group1.Label = ml.ml_string(36, "다국어 번역");
                this.btnLogin.Label = ml.ml_string(15, "로그인");
                this.btnLogin.ScreenTip = ml.ml_string(221, "로그인 창을 띄웁니다.");

                //출발어
                if (this.mnuSrcLang.Tag.ToString().CompareTo("ENG") == 0)
                {
                    this.mnuSrcLang.Label = ml.ml_string(93, "영어");
                }
                else if (this.mnuSrcLang.Tag.ToString().CompareTo("CHN") == 0)
                {
                    this.mnuSrcLang.Label = ml.ml_string(94, "중국어");
                }
                else if (this.mnuSrcLang.Tag.ToString().CompareTo("JPN") == 0)
                {
                    this.mnuSrcLang.Label = ml.ml_string(95, "일본어");
                }
                else if (this.mnuSrcLang.Tag.ToString().CompareTo("KOR") == 0)
                {
                    this.mnuSrcLang.Label = ml.ml_string(96, "한국어");
                }
                this.mnuSrcLang.ScreenTip = ml.ml_string(97, "출발어를 선택합니다");
                // These indexes assume the source order ENG, CHN, JPN, KOR used by both the
                // designer and checkLangs.
                this.mnuSrcLang.Items[0].Label = ml.ml_string(93, "영어");
                this.mnuSrcLang.Items[0].ScreenTip = ml.ml_string(97, "출발어를 선택합니다");
                this.mnuSrcLang.Items[1].Label = ml.ml_string(94, "중국어");
                this.mnuSrcLang.Items[1].ScreenTip = ml.ml_string(97, "출발어를 선택합니다");
                this.mnuSrcLang.Items[2].Label = ml.ml_string(95, "일본어");
                this.mnuSrcLang.Items[2].ScreenTip = ml.ml_string(97, "출발어를 선택합니다");
                this.mnuSrcLang.Items[3].Label = ml.ml_string(96, "한국어");
                this.mnuSrcLang.Items[3].ScreenTip = ml.ml_string(97, "출발어를 선택합니다");
                this.btnToggleLang.ScreenTip = ml.ml_string(102, "출발어와 도착어를 서로 바꿉니다");

                //도착어
                if (this.mnuTrgLang.Tag.ToString().CompareTo("ENG") == 0)
                {
                    this.mnuTrgLang.Label = ml.ml_string(93, "영어");
                }
                else if (this.mnuTrgLang.Tag.ToString().CompareTo("CHN") == 0)
                {
                    this.mnuTrgLang.Label = ml.ml_string(94, "중국어");
                }
                else if (this.mnuTrgLang.Tag.ToString().CompareTo("JPN") == 0)
                {
                    this.mnuTrgLang.Label = ml.ml_string(95, "일본어");
                }
                else if (this.mnuTrgLang.Tag.ToString().CompareTo("KOR") == 0)
                {
                    this.mnuTrgLang.Label = ml.ml_string(96, "한국어");
                }
                this.mnuTrgLang.ScreenTip = ml.ml_string(105, "도착어를 선택합니다");
                // Target items are indexed in the order KOR, ENG, CHN, JPN.
                this.mnuTrgLang.Items[0].Label = ml.ml_string(96, "한국어");
                this.mnuTrgLang.Items[0].ScreenTip = ml.ml_string(105, "도착어를 선택합니다");
                this.mnuTrgLang.Items[1].Label = ml.ml_string(93, "영어");
                this.mnuTrgLang.Items[1].ScreenTip = ml.ml_string(105, "도착어를 선택합니다");
                this.mnuTrgLang.Items[2].Label = ml.ml_string(94, "중국어");
                this.mnuTrgLang.Items[2].ScreenTip = ml.ml_string(105, "도착어를 선택합니다");
                this.mnuTrgLang.Items[3].Label = ml.ml_string(95, "일본어");
                this.mnuTrgLang.Items[3].ScreenTip = ml.ml_string(105, "도착어를 선택합니다");

                //번역하기
                this.btnTranslate.Label = ml.ml_string(110, "번역하기");
                this.btnTranslate.ScreenTip = ml.ml_string(111, "문서 전체 또는 선택한 영역을 번역합니다");

                //번역 타입
                this.mnuTrnType.Label = ml.ml_string(159, "원문남기기");
                this.mnuTrnType.ScreenTip = ml.ml_string(126, "번역결과에 원문을 남길지 여부 선택한다.");
                this.mnuTrnType.Items[0].Label = ml.ml_string(164, "원문남기기");
                this.mnuTrnType.Items[0].ScreenTip = ml.ml_string(115, "선택된 영역의 텍스트를 번역 한 후 번역결과를 원문 옆에 보여줍니다");
                this.mnuTrnType.Items[1].Label = ml.ml_string(116, "덮어쓰기");
                this.mnuTrnType.Items[1].ScreenTip = ml.ml_string(130, "번역결과를 원문에 덮어씁니다");

                this.mnuTrnWholeDoc.Label = ml.ml_string(114, "전체번역");
                this.mnuLangType.Label = ml.ml_string(119, "문어체");
                this.mnuLangType.SuperTip = ml.ml_string(123, "번역결과문이 문어체 또는 구어체로 반영되도록 합니다.  일본어는 해당사항이 없습니다");
                this.mnuLangType.Items[0].Label = ml.ml_string(119, "문어체");
                this.mnuLangType.Items[0].ScreenTip = ml.ml_string(120, "번역결과가 문어체 형식으로 나오도록 지정합니다");
                this.mnuLangType.Items[1].Label = ml.ml_string(121, "구어체");
                this.mnuLangType.Items[1].ScreenTip = ml.ml_string(122, "번역결과가 구어체 형식으로 나오도록 지정합니다");

                //옵션
                this.btnTrnResultSetting.Label = ml.ml_string(136, "번역 설정");
                this.btnTrnResultSetting.ScreenTip = ml.ml_string(137, "번역 관련 정보를 설정합니다");
                this.btnTrnResultSetting.Description = ml.ml_string(135, "번역 결과에 관한 사항을 설정합니다");
                this.btnGoHome.Label = ml.ml_string(139, "번역 홈 가기");
                this.btnGoHome.ScreenTip = ml.ml_string(140, "번역 홈으로 이동합니다");
                this.btnShowVersion.Label = ml.ml_string(142, "버전 정보 ...");
                this.btnShowVersion.ScreenTip = ml.ml_string(143, "QuaneTix 다국어번역의 버전을 보여줍니다");
                this.mnuOption.Label = ml.ml_string(145, "옵션");
                this.mnuOption.ScreenTip = ml.ml_string(146, "번역결과문의 서체지정 등 번역에 관련된 사항을 지정합니다");
            }
        }

        /// <summary>
        /// 출발어와 도착어 버튼에 요구 언어 쌍(한-영, 영-한, 한-일, 일-한, 한-중, 중-한 등)만 활성화한다.
        /// </summary>
        public void checkLangs()
        {
            // Removing from the last index downward keeps the indexes of the items still to be
            // removed valid.
            int sc = this.mnuSrcLang.Items.Count - 1;
            if (sc < 0) sc = 0;
            for (int i = sc; i >= 0; i--)
            {
                this.mnuSrcLang.Items.RemoveAt(i);
            }
            int tc = this.mnuTrgLang.Items.Count - 1;
            if (tc < 0) tc = 0;
            for (int i = tc; i >= 0; i--)
            {
                this.mnuTrgLang.Items.RemoveAt(i);
            }
            // Rebuilds the source items in the same order as the designer, ENG, CHN, JPN, KOR,
            // with labels taken from the localizer.
            RibbonDropDownItem src1 = new RibbonDropDownItem();
            src1.Tag = "ENG";
            src1.ScreenTip = ml.ml_string(97, "출발어를 선택합니다");
            src1.OfficeImageId = "FlagENG32";
            src1.Image = telveLix.Properties.Resources.FlagENG32;
            src1.Label = ml.ml_string(93, "영어");
            src1.ScreenTip = ml.ml_string(97, "출발어를 선택합니다");
            this.mnuSrcLang.Items.Add(src1);
            RibbonDropDownItem src2 = new RibbonDropDownItem();
            src2.Tag = "CHN";
            src2.ScreenTip = ml.ml_string(97, "출발어를 선택합니다");
            src2.OfficeImageId = "FlagCHN32";
            src2.Image = telveLix.Properties.Resources.FlagCHN32;
            src2.Label = ml.ml_string(94, "중국어");
            src2.ScreenTip = ml.ml_string(97, "출발어를 선택합니다");
            this.mnuSrcLang.Items.Add(src2);
            RibbonDropDownItem src3 = new RibbonDropDownItem();
            src3.Tag = "JPN";
            src3.ScreenTip = ml.ml_string(97, "출발어를 선택합니다");
            src3.OfficeImageId = "FlagJPN32";
            src3.Image = telveLix.Properties.Resources.FlagJPN32;
            src3.Label = ml.ml_string(95, "일본어");
            src3.ScreenTip = ml.ml_string(97, "출발어를 선택합니다");
            this.mnuSrcLang.Items.Add(src3);
            RibbonDropDownItem src4 = new RibbonDropDownItem();
            src4.Tag = "KOR";
            src4.ScreenTip = ml.ml_string(97, "출발어를 선택합니다");
            src4.OfficeImageId = "FlagKOR32";
            src4.Image = telveLix.Properties.Resources.FlagKOR32;
            src4.Label = ml.ml_string(96, "한국어");
            src4.ScreenTip = ml.ml_string(97, "출발어를 선택합니다");
            this.mnuSrcLang.Items.Add(src4);

            // The target list starts with KOR, while the source list starts with ENG. The zh-CN
            // branch of melmeTixWordRibbon_Load labels Items[0..3] by these positions. A change of
            // order here or in the designer must be made in both places.
            RibbonDropDownItem dst1 = new RibbonDropDownItem();
            dst1.Tag = "KOR";
            dst1.ScreenTip = ml.ml_string(105, "도착어를 선택합니다");
            dst1.OfficeImageId = "FlagKOR32";
            dst1.Image = telveLix.Properties.Resources.FlagKOR32;
            dst1.Label = ml.ml_string(96, "한국어");
            dst1.ScreenTip = ml.ml_string(105, "도착어를 선택합니다");
            this.mnuTrgLang.Items.Add(dst1);
            RibbonDropDownItem dst2 = new RibbonDropDownItem();
            dst2.Tag = "ENG";
            dst2.ScreenTip = ml.ml_string(105, "도착어를 선택합니다");
            dst2.OfficeImageId = "FlagENG32";
            dst2.Image = telveLix.Properties.Resources.FlagENG32;
            dst2.Label = ml.ml_string(93, "영어");
            dst2.ScreenTip = ml.ml_string(105, "도착어를 선택합니다");
            this.mnuTrgLang.Items.Add(dst2);
            RibbonDropDownItem dst3 = new RibbonDropDownItem();
            dst3.Tag = "CHN";
            dst3.ScreenTip = ml.ml_string(105, "도착어를 선택합니다");
            dst3.OfficeImageId = "FlagCHN32";
            dst3.Image = telveLix.Properties.Resources.FlagCHN32;
            dst3.Label = ml.ml_string(94, "중국어");
            dst3.ScreenTip = ml.ml_string(105, "도착어를 선택합니다");
            this.mnuTrgLang.Items.Add(dst3);
            RibbonDropDownItem dst4 = new RibbonDropDownItem();
            dst4.Tag = "JPN";
            dst4.ScreenTip = ml.ml_string(105, "도착어를 선택합니다");
            dst4.OfficeImageId = "FlagJPN32";
            dst4.Image = telveLix.Properties.Resources.FlagJPN32;
            dst4.Label = ml.ml_string(95, "일본어");
            dst4.ScreenTip = ml.ml_string(105, "도착어를 선택합니다");
            this.mnuTrgLang.Items.Add(dst4);
        }

        /// <summary>
        /// Pushes the stored token into the client before asking whether the connection is live,
        /// then sets the button image, label and tip to match; this is the method that brings the
        /// button back in step with the token.
        /// </summary>
        public void checkAuthState()
        {
            string strToken = IniFile.ReadEnvInfoFromIniFile("MSOffice", "AuthToken");
            ezTransGateCli.ezTGSetToken(strToken);
            if (ezTransGateCli.ezTGIsConn(false))
            {
                this.btnLogin.Image = jaldaLor.Properties.Resources.logout;
                this.btnLogin.Label = ml.ml_string(89, "로그아웃");
                this.btnLogin.ScreenTip = ml.ml_string(90, "로그아웃을 합니다.");
            }
            else
            {
                this.btnLogin.Image = jaldaLor.Properties.Resources.login;
                this.btnLogin.Label = ml.ml_string(15, "로그인");
                this.btnLogin.ScreenTip = ml.ml_string(221, "로그인 창을 띄웁니다.");
            }
        }

        /// <summary>
        /// Compares two bitmaps pixel by pixel over src's width and height, by the string form of
        /// each color, and returns false at the first difference. bmp must be at least as large as
        /// src or GetPixel throws; extra pixels in bmp are ignored. A 32 by 32 image costs 1024
        /// pixel pairs.
        /// </summary>
        private bool ImageCmp(Bitmap src, Bitmap bmp)
        {
            for (int i = 0; i < src.Width; i++)
            {
                for (int j = 0; j < src.Height; j++)
                {
                    Color c = src.GetPixel(i, j);
                    string strSrcColor = c.ToString();
                    string strBmpColor = bmp.GetPixel(i, j).ToString();
                    if (strSrcColor != strBmpColor)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Word ToolBar에 표시되는 [로그인]/[로그아웃] 버튼의 Image와 저장된 인증정보를 읽어서 Valid Check하는 함수
        /// </summary>
        /// <returns></returns>
        private bool isValidLoginState()
        {
            bool valid = false;
            bool bLogin = false;
            // The stored token stands for the logged-in state in the checks below.
            string strAuthCode = IniFile.ReadEnvInfoFromIniFile("MSOffice", "AuthToken");

            // Ribbon의 Image
            ImageConverter converter = new ImageConverter();
            // Each image goes through a byte array and back so the button image and both resource
            // images are decoded the same way before comparison.
            MemoryStream ms1 = new MemoryStream((byte[])converter.ConvertTo(this.btnLogin.Image, typeof(byte[])));
            // A Bitmap built from a stream needs that stream open for its whole lifetime, so ms1
            // to ms3 are not disposed here; the bitmaps are disposed once compared.
            Bitmap bmp1 = new Bitmap(ms1);

            // login Image
            MemoryStream ms2 = new MemoryStream((byte[])converter.ConvertTo(jaldaLor.Properties.Resources.login, typeof(byte[])));
            Bitmap bmpLogin = new Bitmap(ms2);

            // logout Image
            MemoryStream ms3 = new MemoryStream((byte[])converter.ConvertTo(jaldaLor.Properties.Resources.logout, typeof(byte[])));
            Bitmap bmpLogout = new Bitmap(ms3);

            // login/logout Image 체크
            if (ImageCmp(bmp1, bmpLogin))
            {
                bLogin = true;
                if (string.IsNullOrEmpty(strAuthCode))
                {
                    valid = true;
                }
            }
            else if (ImageCmp(bmp1, bmpLogout))
            {
                // Here the button shows the logout image, so bLogin stays false and no message
                // follows a mismatch.
                bLogin = false;
                if (!string.IsNullOrEmpty(strAuthCode))
                {
                    valid = true;
                }
            }
            bmp1.Dispose(); bmpLogin.Dispose(); bmpLogout.Dispose();

            // On a mismatch checkAuthState resets the button from the token; the message appears
            // only when the button showed login while a token was stored.
            if (!valid)
            {
                this.checkAuthState();

                if (bLogin)
                {
                    MessageBox.Show(ml.ml_string(228, "이미 로그인 상태입니다."));
                }
            }

            return valid;
        }


        /// <summary>
        /// Asks the client whether the current session is still valid; on failure it shows a
        /// warning, saves environment info and refreshes the login button before returning false.
        /// </summary>
        private bool isValidAuthCode()
        {
            bool bRes = ezTransGateCli.ezTGValidAuthCode();
            if (!bRes)
            {
                MessageBox.Show("Session expired", jaldaLor.Properties.Resources.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ezTransRibbonCommon.SaveEnvInfo();
                this.checkAuthState();
            }
            return bRes;
        }
    }
}
