using Microsoft.Office.Tools.Ribbon;
using System;
using System.IO;
using System.Drawing;
using System.Timers;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;

using ezTrans;
using MultiLang;
using ml = MultiLang.Localizer;
using jaldaLor;

using PowerPoint = Microsoft.Office.Interop.PowerPoint;


namespace ralvoRix
{
    public class melmeTixPPTRibbon : Microsoft.Office.Tools.Ribbon.OfficeRibbon
    {
        private System.ComponentModel.IContainer components;

        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group1;
        internal RibbonTab melmeTixTab;
        internal RibbonButton btnToggleLang;
        internal RibbonGallery mnuTrgLang;
        internal RibbonSeparator separator1;
        internal RibbonButton btnTranslate;
        internal RibbonSeparator separator2;
        internal Microsoft.Office.Tools.Ribbon.RibbonGallery mnuTrnType;
        internal Microsoft.Office.Tools.Ribbon.RibbonGallery mnuLangType;
        internal RibbonGallery mnuOption;
        internal RibbonGallery mnuSrcLang;
        internal RibbonButton mnuTrnWholeDoc;
        internal RibbonSeparator separator3;
        internal RibbonButton btnLogin;

        private RibbonButton btnTrnResultSetting;
        private RibbonButton btnGoHome;

        private RibbonButton btnShowVersion;

        private PowerPoint.Presentation m_prsnSrc;
        private PowerPoint.Presentation m_prsnDest;
        private string m_strSrcName;
        private string m_strFileNameOnly;
        private string m_strSaveAsFullName;
        private string m_strSaveAsName;

        private System.Timers.Timer m_timer;

        protected override void Dispose(bool disposing)
        {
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
            Microsoft.Office.Tools.Ribbon.RibbonDialogLauncher ribbonDialogLauncherImpl1 = new Microsoft.Office.Tools.Ribbon.RibbonDialogLauncher();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(melmeTixPPTRibbon));
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl1 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl2 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl3 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl4 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl5 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl6 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl7 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl8 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl9 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl10 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl11 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl12 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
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
            this.melmeTixTab.Position = ((Microsoft.Office.Tools.Ribbon.RibbonPosition)(Microsoft.Office.Tools.Ribbon.RibbonPosition.AfterOfficeId("TabAddIns")));
            // 
            // group1
            // 
            this.group1.DialogLauncher = ribbonDialogLauncherImpl1;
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
            this.btnLogin.Image = global::ralvoRix.Properties.Resources.login;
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
            this.mnuSrcLang.Image = global::ralvoRix.Properties.Resources.FlagENG32;
            this.mnuSrcLang.ItemImageSize = new System.Drawing.Size(24, 24);
            ribbonDropDownItemImpl1.Image = global::ralvoRix.Properties.Resources.FlagENG32;
            resources.ApplyResources(ribbonDropDownItemImpl1, "ribbonDropDownItem1");
            ribbonDropDownItemImpl1.OfficeImageId = "FlagENG32";
            ribbonDropDownItemImpl1.Tag = "ENG";
            ribbonDropDownItemImpl2.Image = global::ralvoRix.Properties.Resources.FlagCHN32;
            resources.ApplyResources(ribbonDropDownItemImpl2, "ribbonDropDownItem2");
            ribbonDropDownItemImpl2.OfficeImageId = "FlagCHN32";
            ribbonDropDownItemImpl2.Tag = "CHN";
            ribbonDropDownItemImpl3.Image = global::ralvoRix.Properties.Resources.FlagJPN32;
            resources.ApplyResources(ribbonDropDownItemImpl3, "ribbonDropDownItem3");
            ribbonDropDownItemImpl3.OfficeImageId = "FlagJPN32";
            ribbonDropDownItemImpl3.Tag = "JPN";
            ribbonDropDownItemImpl4.Image = global::ralvoRix.Properties.Resources.FlagKOR32;
            resources.ApplyResources(ribbonDropDownItemImpl4, "ribbonDropDownItem4");
            ribbonDropDownItemImpl4.OfficeImageId = "FlagKOR32";
            ribbonDropDownItemImpl4.Tag = "KOR";
            this.mnuSrcLang.Items.Add(ribbonDropDownItemImpl1);
            this.mnuSrcLang.Items.Add(ribbonDropDownItemImpl2);
            this.mnuSrcLang.Items.Add(ribbonDropDownItemImpl3);
            this.mnuSrcLang.Items.Add(ribbonDropDownItemImpl4);
            resources.ApplyResources(this.mnuSrcLang, "mnuSrcLang");
            this.mnuSrcLang.Name = "mnuSrcLang";
            this.mnuSrcLang.ShowImage = true;
            this.mnuSrcLang.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.OnmnuSrcLangChanged);
            // 
            // btnToggleLang
            // 
            this.btnToggleLang.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnToggleLang.Image = global::ralvoRix.Properties.Resources.toggle32;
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
            ribbonDropDownItemImpl5.Image = ((System.Drawing.Image)(resources.GetObject("ribbonDropDownItem5.Image")));
            resources.ApplyResources(ribbonDropDownItemImpl5, "ribbonDropDownItem5");
            ribbonDropDownItemImpl5.OfficeImageId = "FlagKOR32";
            ribbonDropDownItemImpl5.Tag = "KOR";
            ribbonDropDownItemImpl6.Image = global::ralvoRix.Properties.Resources.FlagENG32;
            resources.ApplyResources(ribbonDropDownItemImpl6, "ribbonDropDownItem6");
            ribbonDropDownItemImpl6.OfficeImageId = "FlagENG32";
            ribbonDropDownItemImpl6.Tag = "ENG";
            ribbonDropDownItemImpl7.Image = global::ralvoRix.Properties.Resources.FlagCHN32;
            resources.ApplyResources(ribbonDropDownItemImpl7, "ribbonDropDownItem7");
            ribbonDropDownItemImpl7.OfficeImageId = "FlagCHN32";
            ribbonDropDownItemImpl7.Tag = "CHN";
            ribbonDropDownItemImpl8.Image = global::ralvoRix.Properties.Resources.FlagJPN32;
            resources.ApplyResources(ribbonDropDownItemImpl8, "ribbonDropDownItem8");
            ribbonDropDownItemImpl8.OfficeImageId = "FlagJPN32";
            ribbonDropDownItemImpl8.Tag = "JPN";
            this.mnuTrgLang.Items.Add(ribbonDropDownItemImpl5);
            this.mnuTrgLang.Items.Add(ribbonDropDownItemImpl6);
            this.mnuTrgLang.Items.Add(ribbonDropDownItemImpl7);
            this.mnuTrgLang.Items.Add(ribbonDropDownItemImpl8);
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
            this.btnTranslate.Image = global::ralvoRix.Properties.Resources.Translate2_20130509_01;
            resources.ApplyResources(this.btnTranslate, "btnTranslate");
            this.btnTranslate.Name = "btnTranslate";
            this.btnTranslate.ShowImage = true;
            this.btnTranslate.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.OnTranslateClicked);
            // 
            // mnuTrnType
            // 
            this.mnuTrnType.ColumnCount = 1;
            this.mnuTrnType.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.mnuTrnType.Image = global::ralvoRix.Properties.Resources.LayoutOverwriteToSrc32;
            ribbonDropDownItemImpl9.Image = global::ralvoRix.Properties.Resources.TrnWholeDoc16;
            resources.ApplyResources(ribbonDropDownItemImpl9, "ribbonDropDownItem9");
            ribbonDropDownItemImpl9.OfficeImageId = "TrnOverwrite32";
            ribbonDropDownItemImpl9.Tag = "TrnOverwrite";
            ribbonDropDownItemImpl10.Image = global::ralvoRix.Properties.Resources.TrnSelection16;
            resources.ApplyResources(ribbonDropDownItemImpl10, "ribbonDropDownItem10");
            ribbonDropDownItemImpl10.OfficeImageId = "TrnOrgNTrn32";
            ribbonDropDownItemImpl10.Tag = "TrnOrgNTrn";
            this.mnuTrnType.Items.Add(ribbonDropDownItemImpl9);
            this.mnuTrnType.Items.Add(ribbonDropDownItemImpl10);
            resources.ApplyResources(this.mnuTrnType, "mnuTrnType");
            this.mnuTrnType.Name = "mnuTrnType";
            this.mnuTrnType.Tag = "TrnOverwrite";
            this.mnuTrnType.ShowImage = true;
            this.mnuTrnType.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.OnTrnRangeClicked);
            // 
            // separator2
            // 
            this.separator2.Name = "separator2";
            // 
            // mnuTrnWholeDoc
            // 
            this.mnuTrnWholeDoc.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.mnuTrnWholeDoc.Image = global::ralvoRix.Properties.Resources.TranAll32;
            resources.ApplyResources(this.mnuTrnWholeDoc, "mnuTrnWholeDoc");
            this.mnuTrnWholeDoc.Name = "mnuTrnWholeDoc";
            this.mnuTrnWholeDoc.ShowImage = true;
            this.mnuTrnWholeDoc.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.btnTranWholeDoc_Click);
            // 
            // mnuLangType
            // 
            this.mnuLangType.ColumnCount = 1;
            this.mnuLangType.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.mnuLangType.Image = global::ralvoRix.Properties.Resources.WrittenLang32;
            ribbonDropDownItemImpl11.Image = global::ralvoRix.Properties.Resources.WrittenLang16;
            resources.ApplyResources(ribbonDropDownItemImpl11, "ribbonDropDownItem11");
            ribbonDropDownItemImpl11.OfficeImageId = "WrittenLang32";
            ribbonDropDownItemImpl11.Tag = "WrittenLang";
            ribbonDropDownItemImpl12.Image = global::ralvoRix.Properties.Resources.SpokenLang16;
            resources.ApplyResources(ribbonDropDownItemImpl12, "ribbonDropDownItem12");
            ribbonDropDownItemImpl12.OfficeImageId = "SpokenLang32";
            ribbonDropDownItemImpl12.Tag = "SpokenLang";
            this.mnuLangType.Items.Add(ribbonDropDownItemImpl11);
            this.mnuLangType.Items.Add(ribbonDropDownItemImpl12);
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
            this.mnuOption.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.mnuOption.Image = global::ralvoRix.Properties.Resources.Option32;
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
            this.btnTrnResultSetting.Image = global::ralvoRix.Properties.Resources.TrnOption;
            this.btnTrnResultSetting.Name = "btnTrnResultSetting";
            this.btnTrnResultSetting.ShowImage = true;
            // 
            // btnGoHome
            // 
            this.btnGoHome.Image = global::ralvoRix.Properties.Resources.GoHome2;
            resources.ApplyResources(this.btnGoHome, "btnGoHome");
            this.btnGoHome.Name = "btnGoHome";
            this.btnGoHome.ShowImage = true;
            // 
            // btnShowVersion
            // 
            this.btnShowVersion.Image = global::ralvoRix.Properties.Resources.info;
            resources.ApplyResources(this.btnShowVersion, "btnShowVersion");
            this.btnShowVersion.Name = "btnShowVersion";
            this.btnShowVersion.ShowImage = true;
            // 
            // melmeTixPPTRibbon
            // 
            this.Name = "melmeTixPPTRibbon";
            this.RibbonType = "Microsoft.PowerPoint.Presentation";
            this.Tabs.Add(this.melmeTixTab);
            this.Close += new System.EventHandler(this.melmeTixRibbon_Close);
            this.Load += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonUIEventArgs>(this.melmeTixPPTRibbon_Load);
            this.melmeTixTab.ResumeLayout(false);
            this.melmeTixTab.PerformLayout();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        public melmeTixPPTRibbon()
        {
            InitializeComponent();

            ezTransRibbonCommon.SetAddinInfo("MSPowerPoint", ref mnuSrcLang, ref btnToggleLang, ref mnuTrgLang, ref btnTranslate, ref mnuTrnType, ref mnuTrnWholeDoc, ref mnuLangType, ref mnuOption);
            ezTransRibbonCommon.SetMenuStateWithEnvInfo();
        }


        #region function,event (addincontrol)
        //METHOD:load melmeTixPPTRibbon
        /// <summary></summary>
        private void melmeTixPPTRibbon_Load(object sender, RibbonUIEventArgs e)
        {
            checkAuthState();

            string strCulture = CultureInfo.CurrentCulture.Name;
            if (strCulture.CompareTo("zh-CN") == 0)
            {
                group1.Label = ml.ml_string(190, "다국어 번역");

                btnLogin.Label = ml.ml_string(16, "로그인");                //Login
                btnLogin.ScreenTip = ml.ml_string(198, "로그인 창을 띄웁니다.");    //show login window


                if (this.mnuSrcLang.Tag.ToString().CompareTo("ENG") == 0)
                {
                    mnuSrcLang.Label = ml.ml_string(102, "영어");
                }
                else if (this.mnuSrcLang.Tag.ToString().CompareTo("CHN") == 0)
                {
                    mnuSrcLang.Label = ml.ml_string(103, "중국어");
                }
                else if (this.mnuSrcLang.Tag.ToString().CompareTo("JPN") == 0)
                {
                    mnuSrcLang.Label = ml.ml_string(104, "일본어");
                }
                else if (this.mnuSrcLang.Tag.ToString().CompareTo("KOR") == 0)
                {
                    mnuSrcLang.Label = ml.ml_string(105, "한국어");
                }
                mnuSrcLang.ScreenTip = ml.ml_string(106, "출발어를 선택합니다");   //"origin language"

                mnuSrcLang.Items[0].Label = ml.ml_string(102, "영어");           //ENG
                mnuSrcLang.Items[0].ScreenTip = ml.ml_string(106, "출발어를 선택합니다");   //"origin language"
                mnuSrcLang.Items[1].Label = ml.ml_string(103, "중국어");          //CHN
                mnuSrcLang.Items[1].ScreenTip = ml.ml_string(106, "출발어를 선택합니다");   //"origin language"
                mnuSrcLang.Items[2].Label = ml.ml_string(104, "일본어");          //JPN
                mnuSrcLang.Items[2].ScreenTip = ml.ml_string(106, "출발어를 선택합니다");   //"origin language"
                mnuSrcLang.Items[3].Label = ml.ml_string(105, "한국어");          //KOR
                mnuSrcLang.Items[3].ScreenTip = ml.ml_string(106, "출발어를 선택합니다");   //"origin language"

                btnToggleLang.ScreenTip = ml.ml_string(111, "출발어와 도착어를 서로 바꿉니다");   //exchanges origin language, goal language

                if (this.mnuTrgLang.Tag.ToString().CompareTo("ENG") == 0)
                {
                    mnuTrgLang.Label = ml.ml_string(102, "영어");
                }
                else if (this.mnuTrgLang.Tag.ToString().CompareTo("CHN") == 0)
                {
                    mnuTrgLang.Label = ml.ml_string(103, "중국어");
                }
                else if (this.mnuTrgLang.Tag.ToString().CompareTo("JPN") == 0)
                {
                    mnuTrgLang.Label = ml.ml_string(104, "일본어");
                }
                else if (this.mnuTrgLang.Tag.ToString().CompareTo("KOR") == 0)
                {
                    mnuTrgLang.Label = ml.ml_string(105, "한국어");
                }
                mnuTrgLang.ScreenTip = ml.ml_string(114, "도착어를 선택합니다");   //"destination language"

                mnuTrgLang.Items[0].Label = ml.ml_string(105, "한국어");          //KOR
                mnuTrgLang.Items[0].ScreenTip = ml.ml_string(114, "도착어를 선택합니다");   //"destination language"
                mnuTrgLang.Items[1].Label = ml.ml_string(102, "영어");           //ENG
                mnuTrgLang.Items[1].ScreenTip = ml.ml_string(114, "도착어를 선택합니다");   //"destination language"
                mnuTrgLang.Items[2].Label = ml.ml_string(103, "중국어");          //CHN
                mnuTrgLang.Items[2].ScreenTip = ml.ml_string(114, "도착어를 선택합니다");   //"destination language"
                mnuTrgLang.Items[3].Label = ml.ml_string(104, "일본어");          //JPN
                mnuTrgLang.Items[3].ScreenTip = ml.ml_string(114, "도착어를 선택합니다");   //"destination language"

                btnTranslate.Label = ml.ml_string(119, "번역하기");   //translate
                btnTranslate.ScreenTip = ml.ml_string(85, "문서 전체 또는 선택한 영역을 번역합니다");  //"Translates all document or selected area"

                mnuTrnWholeDoc.Label = ml.ml_string(122, "전체번역");   //whole document

                mnuTrnType.Label = ml.ml_string(181, "덮어쓰기");   //overwrite
                mnuTrnType.ScreenTip = ml.ml_string(127, "번역결과에 원문을 남길지 여부 선택한다.");

                mnuTrnType.Items[0].Label = ml.ml_string(124, "원문남기기");  //"origin text"
                mnuTrnType.Items[0].ScreenTip = ml.ml_string(125, "선택된 영역의 텍스트를 번역 한 후 번역결과를 원문 옆에 보여줍니다");
                mnuTrnType.Items[1].Label = ml.ml_string(187, "덮어쓰기");//"overwrite"
                mnuTrnType.Items[1].ScreenTip = ml.ml_string(123, "번역결과를 원문에 덮어씁니다");

                mnuLangType.Label = ml.ml_string(129, "문어체");    //written
                mnuLangType.SuperTip = ml.ml_string(133, "번역결과문이 문어체 또는 구어체로 반영되도록 합니다.  일본어는 해당사항이 없습니다");  //SUPERTIP:select str/colloquial expression, japan is no

                mnuLangType.Items[0].Label = ml.ml_string(126, "문어체");    //written
                mnuLangType.Items[0].ScreenTip = ml.ml_string(130, "번역결과가 문어체 형식으로 나오도록 지정합니다");   //"translated result with written type"
                mnuLangType.Items[1].Label = ml.ml_string(188, "구어체"); //"colloquial"
                mnuLangType.Items[1].ScreenTip = ml.ml_string(189, "번역결과가 구어체 형식으로 나오도록 지정합니다");   //"translated result with colloquial type"

                btnTrnResultSetting.Label = ml.ml_string(151, "번역 설정");   //translate setting
                btnTrnResultSetting.ScreenTip = ml.ml_string(152, "번역 관련 정보를 설정합니다");  //"Sets translate information"
                btnTrnResultSetting.Description = ml.ml_string(150, "번역 결과에 관한 사항을 설정합니다"); // "Sets translate result"

                btnGoHome.Label = ml.ml_string(154, "번역 홈 가기");  // 홈 : goHome, preference :" 번역",translate.
                btnGoHome.ScreenTip = ml.ml_string(155, "번역 홈으로 이동합니다");  //"Moves goHome page"

                btnShowVersion.Label = ml.ml_string(157, "버전 정보 ...");
                btnShowVersion.ScreenTip = ml.ml_string(158, "QuaneTix 다국어번역의 버전을 보여줍니다");

                mnuOption.Label = ml.ml_string(160, "옵션");   //Option
                mnuOption.ScreenTip = ml.ml_string(161, "번역결과문의 서체지정 등 번역에 관련된 사항을 지정합니다");  //"Designate contents concerning translate as typeface designation of translate result"
            }
        }

        public void checkLangs()
        {
            int nIdx = mnuSrcLang.Items.Count - 1;
            if (nIdx < 0) nIdx = 0;
            for (int i = nIdx; i >= 0; i--)
            {
                mnuSrcLang.Items.RemoveAt(i);
            }

            nIdx = mnuTrgLang.Items.Count - 1;
            if (nIdx < 0) nIdx = 0;
            for (int i = nIdx; i >= 0; i--)
            {
                mnuTrgLang.Items.RemoveAt(i);
            }

            RibbonDropDownItem mnuSrcLang_ENG = new RibbonDropDownItem();
            mnuSrcLang_ENG.Tag = "ENG";
            mnuSrcLang_ENG.ScreenTip = ml.ml_string(106, "출발어를 선택합니다");
            mnuSrcLang_ENG.OfficeImageId = "FlagENG32";
            mnuSrcLang_ENG.Image = global::ralvoRix.Properties.Resources.FlagENG32;
            mnuSrcLang_ENG.Label = ml.ml_string(102, "영어");                     //ENG
            mnuSrcLang_ENG.ScreenTip = ml.ml_string(106, "출발어를 선택합니다");   //"origin language"
            mnuSrcLang.Items.Add(mnuSrcLang_ENG);

            RibbonDropDownItem mnuSrcLang_CHN = new RibbonDropDownItem();
            mnuSrcLang_CHN.Tag = "CHN";
            mnuSrcLang_CHN.ScreenTip = "출발어를 선택합니다";
            mnuSrcLang_CHN.OfficeImageId = "FlagCHN32";
            mnuSrcLang_CHN.Image = global::ralvoRix.Properties.Resources.FlagCHN32;
            mnuSrcLang_CHN.Label = ml.ml_string(103, "중국어");            //CHN
            mnuSrcLang_CHN.ScreenTip = ml.ml_string(106, "출발어를 선택합니다");   //"origin language"
            mnuSrcLang.Items.Add(mnuSrcLang_CHN);

            RibbonDropDownItem mnuSrcLang_JPN = new RibbonDropDownItem();
            mnuSrcLang_JPN.Tag = "JPN";
            mnuSrcLang_JPN.ScreenTip = "출발어를 선택합니다";
            mnuSrcLang_JPN.OfficeImageId = "FlagJPN32";
            mnuSrcLang_JPN.Image = global::ralvoRix.Properties.Resources.FlagJPN32;
            mnuSrcLang_JPN.Label = ml.ml_string(104, "일본어");      //JPN
            mnuSrcLang_JPN.ScreenTip = ml.ml_string(106, "출발어를 선택합니다");   //"origin language"
            mnuSrcLang.Items.Add(mnuSrcLang_JPN);

            RibbonDropDownItem mnuSrcLang_KOR = new RibbonDropDownItem();
            mnuSrcLang_KOR.Tag = "KOR";
            mnuSrcLang_KOR.ScreenTip = "출발어를 선택합니다";
            mnuSrcLang_KOR.OfficeImageId = "FlagKOR32";
            mnuSrcLang_KOR.Image = global::ralvoRix.Properties.Resources.FlagKOR32;
            mnuSrcLang_KOR.Label = ml.ml_string(105, "한국어");      //KOR
            mnuSrcLang_KOR.ScreenTip = ml.ml_string(106, "출발어를 선택합니다");   //"origin language"
            mnuSrcLang.Items.Add(mnuSrcLang_KOR);


            RibbonDropDownItem mnuTrgLang_KOR = new RibbonDropDownItem();
            mnuTrgLang_KOR.Tag = "KOR";
            mnuTrgLang_KOR.ScreenTip = ml.ml_string(114, "도착어를 선택합니다");
            mnuTrgLang_KOR.OfficeImageId = "FlagKOR32";
            mnuTrgLang_KOR.Image = global::ralvoRix.Properties.Resources.FlagKOR32;
            mnuTrgLang_KOR.Label = ml.ml_string(105, "한국어");      //KOR
            mnuTrgLang_KOR.ScreenTip = ml.ml_string(114, "도착어를 선택합니다");   //"destination language"
            mnuTrgLang.Items.Add(mnuTrgLang_KOR);

            RibbonDropDownItem mnuTrgLang_ENG = new RibbonDropDownItem();
            mnuTrgLang_ENG.Tag = "ENG";
            mnuTrgLang_ENG.ScreenTip = "도착어를 선택합니다";
            mnuTrgLang_ENG.OfficeImageId = "FlagENG32";
            mnuTrgLang_ENG.Image = global::ralvoRix.Properties.Resources.FlagENG32;
            mnuTrgLang_ENG.Label = ml.ml_string(102, "영어");                     //ENG
            mnuTrgLang_ENG.ScreenTip = ml.ml_string(114, "도착어를 선택합니다");   //"destination language"
            mnuTrgLang.Items.Add(mnuTrgLang_ENG);

            RibbonDropDownItem mnuTrgLang_CHN = new RibbonDropDownItem();
            mnuTrgLang_CHN.Tag = "CHN";
            mnuTrgLang_CHN.ScreenTip = "도착어를 선택합니다";
            mnuTrgLang_CHN.OfficeImageId = "FlagCHN32";
            mnuTrgLang_CHN.Image = global::ralvoRix.Properties.Resources.FlagCHN32;
            mnuTrgLang_CHN.Label = ml.ml_string(103, "중국어");            //CHN
            mnuTrgLang_CHN.ScreenTip = ml.ml_string(114, "도착어를 선택합니다");   //"destination language"
            mnuTrgLang.Items.Add(mnuTrgLang_CHN);

            RibbonDropDownItem mnuTrgLang_JPN = new RibbonDropDownItem();
            mnuTrgLang_JPN.Tag = "JPN";
            mnuTrgLang_JPN.ScreenTip = "도착어를 선택합니다";
            mnuTrgLang_JPN.OfficeImageId = "FlagJPN32";
            mnuTrgLang_JPN.Image = global::ralvoRix.Properties.Resources.FlagJPN32;
            mnuTrgLang_JPN.Label = ml.ml_string(104, "일본어");      //JPN
            mnuTrgLang_JPN.ScreenTip = ml.ml_string(114, "도착어를 선택합니다");   //"destination language"
            mnuTrgLang.Items.Add(mnuTrgLang_JPN);
        }

        //EVENT : close melmeTixRibbon
        /// <summary></summary>
        private void melmeTixRibbon_Close(object sender, EventArgs e)
        {
            if (!ThisAddIn.isExistOtherMSOffice())
                ezTransRibbonCommon.SaveEnvInfo();

            //21074
            stopTimer();
        }

        //EVENT : click toggle Button
        /// <summary></summary>
        private void OnToggleClicked(object sender, RibbonControlEventArgs e)
        {
            ezTransRibbonCommon.OnToggleClicked();
        }
        //EVENT : change mnu State
        /// <summary></summary>
        private void OnmnuSrcLangChanged(object sender, RibbonControlEventArgs e)
        {
            ezTransRibbonCommon.OnmnuLangModeChanged(true);
        }
        private void OnmnuTrgLangChanged(object sender, RibbonControlEventArgs e)
        {
            ezTransRibbonCommon.OnmnuLangModeChanged(false);
        }
        //EVENT : on Option Item clicked
        /// <summary></summary>
        private void OnOptionItemClicked(object sender, RibbonControlEventArgs e)
        {
            ezTransRibbonCommon.OnOptionItemClicked(sender, e);
        }
        private void OnTrnRangeClicked(object sender, RibbonControlEventArgs e)
        {
            ezTransRibbonCommon.OnTrnRangeClicked(ref sender, ref e);
        }
        private void OnLangTypeClicked(object sender, RibbonControlEventArgs e)
        {
            ezTransRibbonCommon.SetMenuState(ref sender);
        }

        //EVENT : on Layout setting(Horizontal, Vertical)
        /// <summary></summary>
        private void OnLayoutClicked(object sender, RibbonControlEventArgs e)
        {
            ezTransRibbonCommon.SetMenuState(ref sender);

            string strSelectedItemTag = ((RibbonGallery)sender).SelectedItem.Tag.ToString();
            if (strSelectedItemTag == "LayoutHorizontal")
            {
                this.SetWindowLayout(true);
            }
            else if (strSelectedItemTag == "LayoutVertical")
            {
                this.SetWindowLayout(false);
            }
        }
        //EVENT : on view Src/Trn window setting(Horizontal, Vertical)
        /// <summary></summary>
        private void OnViewSrcOrTrnWinClicked(object sender, RibbonControlEventArgs e)
        {
            ezTransRibbonCommon.SetMenuState(ref sender);

            PowerPoint.Presentation prsnTemp;
            string strSelectedItemTag = ((RibbonGallery)sender).SelectedItem.Tag.ToString();
            if (strSelectedItemTag == jaldaLor.Properties.Resources.TAG_ViewSrcWin)
            {
                if (m_prsnSrc == null)
                    return;
                prsnTemp = m_prsnSrc;
            }
            else
            {
                if (m_prsnDest == null)
                    return;
                prsnTemp = m_prsnDest;
            }
            prsnTemp.Windows[1].Activate();
            PowerPoint.DocumentWindow dw = Globals.ThisAddIn.Application.ActiveWindow;
            dw.WindowState = PowerPoint.PpWindowState.ppWindowMaximized;
        }

        private bool CheckTranStatus()
        {
            if (Globals.ThisAddIn.Application.Presentations.Count <= 0)
            {
                MessageBox.Show(ralvoRix.Properties.Resources.번역할_문서가_없습니다, jaldaLor.Properties.Resources.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            //for Speech Translation
            string strSrcLang = this.mnuSrcLang.SelectedItem.Tag.ToString();
            string strTrgLang = this.mnuTrgLang.SelectedItem.Tag.ToString();
            eTrnMode eMode = ezTransSet.GetTrnMode(strSrcLang, strTrgLang);
            if (!ezTransGateCli.ezTGSetTranMode((int)eMode))
                return false;

            m_prsnSrc = Globals.ThisAddIn.Application.ActivePresentation;

            //21057
            if (!ezTransGateCli.ezTGIsConn(true))
                return false;

            return true;
        }
        //EVENT : on translate button clicked(번역하기)
        /// <summary></summary>
        private void OnTranslateClicked(object sender, RibbonControlEventArgs e)
        {
            try
            {
                //20180108
                if (!this.isValidAuthCode())
                    return;

                checkAuthState();

                if (!CheckTranStatus())
                    return;

                PowerPoint.Selection selPre = Globals.ThisAddIn.Application.ActiveWindow.Selection;

                // 개체 선택 후 텍스트 편집을 한 상태에서 번역하기 누르면
                // 선택한 Shape 를 벗어나 번역되므로 select 상태로 만들다.
                if (selPre.Type == PowerPoint.PpSelectionType.ppSelectionText && selPre.TextRange.Length == 0)
                {
                    selPre.ShapeRange.Select(Microsoft.Office.Core.MsoTriState.msoTrue);
                }

                bool bTrnWholeDoc = false;
                if (selPre.Type == PowerPoint.PpSelectionType.ppSelectionNone)
                    bTrnWholeDoc = true;

                m_prsnDest = m_prsnSrc;

                // 원문도 함게 보기
                if (selPre.Type == PowerPoint.PpSelectionType.ppSelectionSlides)
                {
                    m_strFileNameOnly = Path.GetFileNameWithoutExtension(m_prsnSrc.Name);
                    m_strSrcName = m_prsnSrc.Name;
                    m_strSaveAsFullName = Globals.ThisAddIn.Application.ActivePresentation.Path + "\\" + m_strFileNameOnly + "(" + mnuSrcLang.Tag.ToString() + "-" + mnuTrgLang.Tag.ToString() + ")";
                    m_strSaveAsName = m_strFileNameOnly + "(" + mnuSrcLang.Tag.ToString() + "-" + mnuTrgLang.Tag.ToString() + ")";
                    m_prsnDest.SaveAs(m_strSaveAsFullName, Microsoft.Office.Interop.PowerPoint.PpSaveAsFileType.ppSaveAsDefault, Microsoft.Office.Core.MsoTriState.msoTriStateMixed);

                    // get slide numbers whose new file has to have
                    System.Collections.ArrayList arrSlideInfo = new System.Collections.ArrayList();
                    for (int i = 1; i <= selPre.SlideRange.Count; i++)
                    {
                        arrSlideInfo.Add(selPre.SlideRange[i].SlideID);
                    }

                    for (int i = m_prsnDest.Slides.Count; i > 0; i--)
                    {
                        PowerPoint.Slide slide = m_prsnDest.Slides[i];

                        if (isSelSlide(ref slide, ref arrSlideInfo) == false)
                        {
                            slide.Delete();
                            i = m_prsnDest.Slides.Count + 1;
                        }
                    }

                    Translate(false, false, bTrnWholeDoc);
                    runOriginalFile();
                }
                // PPT 원문도 함께 보기가 아닐 경우 - for WPS
                else
                {
                    bool bOverwrite = true;
                    if (this.mnuTrnType.Tag.ToString() == "TrnOverwrite")
                        bOverwrite = false;

                    Translate(true, bOverwrite, bTrnWholeDoc);
                }

                //ezWebEntry의 세션이 연장되었을 경우에 대한 처리
                if (ezTransGateCli.ezTGIsConn(false))
                    IniFile.WriteEnvInfoToIniFile("MSOffice", "AuthToken", ezTransGateCli.ezTG_getToken());
            }
            catch (System.Exception error)
            {
                MessageBox.Show(error.Message, jaldaLor.Properties.Resources.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private bool isSelSlide(ref PowerPoint.Slide _slide, ref System.Collections.ArrayList _selInfoArray)
        {
            bool bResult = false;
            int cnt = _selInfoArray.Count;
            for (int i = 0; i < cnt; i++)
            {
                if (Convert.ToInt16(_selInfoArray[i]) == _slide.SlideID)
                {
                    bResult = true;
                    break;
                }
            }

            return bResult;
        }

        private void printSlideInfo(PowerPoint.Slides _slides, ref System.Collections.ArrayList _selInfoArray)
        {
            //print slides
            for (int i = 1; i <= _slides.Count; i++)
            {
            }

            //print select range
            for (int i = 0; i < _selInfoArray.Count; i++)
            {
            }
        }

        private void runOriginalFile()
        {
            PowerPoint.Application oPPT = Globals.ThisAddIn.Application;
            oPPT.Presentations.Open2007(
                        FileName: Globals.ThisAddIn.Application.ActivePresentation.Path + "\\" + m_strSrcName,
                        ReadOnly: Microsoft.Office.Core.MsoTriState.msoFalse,
                        Untitled: Microsoft.Office.Core.MsoTriState.msoFalse,
                        WithWindow: Microsoft.Office.Core.MsoTriState.msoTrue,
                        OpenAndRepair: Microsoft.Office.Core.MsoTriState.msoFalse
                        );

            //20190701-프로그램 종료하였으나 윈도우가 남아 있는 경우를 발견 (출발어 있는 원본PPT 창이 닫히지 않음)
            runTimer();
        }

        //METHOD:translate whole document
        /// <summary></summary>
        private void btnTranWholeDoc_Click(object sender, RibbonControlEventArgs e)
        {
#if !TEST
	        try
	        {
                if (!isValidAuthCode())
                    return;

                checkAuthState();

                if (!CheckTranStatus())
                    return;

                m_strFileNameOnly = Path.GetFileNameWithoutExtension(m_prsnSrc.Name);
                m_strSrcName = m_prsnSrc.Name;
                m_strSaveAsFullName = Globals.ThisAddIn.Application.ActivePresentation.Path + "\\" + m_strFileNameOnly + "(" + mnuSrcLang.Tag.ToString() + "-" + mnuTrgLang.Tag.ToString() + ")";
                // 확장자 제외 파일명 + (출발어 - 도착어)
                m_strSaveAsName = m_strFileNameOnly + "(" + mnuSrcLang.Tag.ToString() + "-" + mnuTrgLang.Tag.ToString() + ")";

                // 최초의 문서 복사하기. 번역 원문과 번역결과가 보이는 문서
                // 20070308 "SavaAs bug"
                m_prsnDest = m_prsnSrc;

                m_prsnDest.SaveAs(m_strSaveAsFullName, Microsoft.Office.Interop.PowerPoint.PpSaveAsFileType.ppSaveAsDefault, Microsoft.Office.Core.MsoTriState.msoTriStateMixed);

                Translate(false, false, false); //210432

                runOriginalFile();

                //ezWebEntry의 세션이 연장되었을 경우에 대한 처리
                if (ezTransGateCli.ezTGIsConn(false))
                    IniFile.WriteEnvInfoToIniFile("MSOffice", "AuthToken", ezTransGateCli.ezTG_getToken());
            }
            catch (System.Exception error)
            {
                MessageBox.Show(error.Message, jaldaLor.Properties.Resources.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
#endif
        }


        //METHOD: translate
        /// <summary></summary>
        private void Translate(bool a_bOverwrite, bool a_bDispOrgNTrn, bool a_bTrnCurSlide = false)
        {
            if (m_prsnDest == null)
                return;

            PPTTranForm tranFormImpl = new PPTTranForm(m_prsnDest);
#if !TEST
            tranFormImpl.SetTransOption(a_bOverwrite, a_bDispOrgNTrn, a_bTrnCurSlide);
#endif
            bool bResult = false;

            if (this.mnuLangType.SelectedItem.Tag.ToString() == jaldaLor.Properties.Resources.TAG_WrittenLang)
            {
                bResult = ezTransGateCli.ezTGSetTranType((int)TRANS_TYPE_WEB.eTransType_TechManual);
            }
            else
            {
                bResult = ezTransGateCli.ezTGSetTranType((int)TRANS_TYPE_WEB.eTransType_Conversation);
            }

            if (bResult)
            {
                ezTransRibbonCommon.SetButtonEnable(false);
                tranFormImpl.ShowDialog();
                ezTransRibbonCommon.SetButtonEnable(true);
            }
            tranFormImpl.Dispose();
        }

        private void SetCursorPosToSelectionRange()
        {
            PowerPoint.Selection sel = m_prsnSrc.Windows[1].Selection;
            if (sel.Type == PowerPoint.PpSelectionType.ppSelectionText
                && sel.TextRange.Length == 0)
            {
                PowerPoint.TextRange trFull = sel.ShapeRange.TextFrame.TextRange;
                PowerPoint.TextRange knownTR = sel.TextRange;
                int nCursorPos = knownTR.Start; // 항상 커서는 공백(null)계이므로
                int nSentenceCount = trFull.Sentences(Start: -1, Length: -1).Count;
                int nSentenceStart = 1;
                for (int i = 1; i <= nSentenceCount; i++)
                {

                    PowerPoint.TextRange tr = trFull.Sentences(i, 1);
                    if (i + 1 > nSentenceCount || (tr.Start + tr.Text.Length) > nCursorPos)
                    {
                        int nSentenceLen = 1;
                        for (int j = 0; j < tr.Length; j++)
                        {
                            char tchar = tr.Text[j];

                            if (ezTransSet.IsSentenceSeperators(tr.Text, j, tr.Length) || j + 1 == tr.Length)
                            {
                                if (nCursorPos >= tr.Start)
                                {
                                    if ((nCursorPos <= j + tr.Start) || j + 1 == tr.Length)
                                    {
                                        if (nSentenceLen > 1)
                                        {
                                            if (tchar == (char)11 || tchar == '\n')
                                                nSentenceLen--;
                                        }
                                        PowerPoint.TextRange target = tr.Characters(nSentenceStart, nSentenceLen);
                                        target.Select();

                                        return;
                                    }
                                }
                                // 문장이끝낫을때 위에 한번이라도 체크가 되지 않았다면 다음문장의 시작점 갱신
                                nSentenceStart = j + 2;

                                nSentenceLen = 1; //20180115 clearence
                            }
                            else
                            {
                                nSentenceLen++;
                            }
                        }//for
                    } // if
                }//for
            }
        }

        //METHOD:set window layout(Horizontal, Vertical) - 20190424-안씀
        private void SetWindowLayout(bool a_bHorizontal)
        {
            if (Globals.ThisAddIn.Application.Version.ToString().StartsWith("12."))   // Office 2007 처럼 MDI
            {
                this.SetWindowLayout4MDI(a_bHorizontal);
            }
            else                                                                        // Office 2010 SDI
            {
                this.SetWindowLayout4SDI(a_bHorizontal);
            }
        }
        private void SetWindowLayout4MDI(bool a_bHorizontal)
        {
            PowerPoint.Application oPPT = Globals.ThisAddIn.Application;

            if (m_prsnSrc == null || m_prsnDest == null)
                return;
            m_prsnDest.Windows[1].WindowState = PowerPoint.PpWindowState.ppWindowNormal;
            if (m_prsnSrc.Windows[1].WindowState != PowerPoint.PpWindowState.ppWindowNormal)
                m_prsnSrc.Windows[1].WindowState = PowerPoint.PpWindowState.ppWindowNormal;

            int nDisparity;

            // 창 세로정렬
            if (a_bHorizontal)
            {
                nDisparity = 69;

                m_prsnDest.Windows[1].Height = (float)(((double)oPPT.Height) * 0.5) - nDisparity;
                m_prsnDest.Windows[1].Width = oPPT.Width - 13;
                m_prsnDest.Windows[1].Top = m_prsnDest.Windows[1].Height + 2;
                m_prsnDest.Windows[1].Left = 1;

                m_prsnSrc.Windows[1].Top = 1;
                m_prsnSrc.Windows[1].Left = 1;

                m_prsnSrc.Windows[1].Height = m_prsnDest.Windows[1].Height + 1;
                m_prsnSrc.Windows[1].Width = m_prsnDest.Windows[1].Width;
            }
            // 창 가로정렬 대칭
            else
            {

                nDisparity = 137;
                m_prsnDest.Windows[1].Height = oPPT.Height - nDisparity;
                m_prsnDest.Windows[1].Width = (float)(((double)oPPT.Width) * 0.5) - 7;
                m_prsnDest.Windows[1].Top = 1;
                m_prsnDest.Windows[1].Left = m_prsnDest.Windows[1].Width + 1;

                m_prsnSrc.Windows[1].Top = 1;
                m_prsnSrc.Windows[1].Left = 1;

                m_prsnSrc.Windows[1].Height = m_prsnDest.Windows[1].Height;
                m_prsnSrc.Windows[1].Width = m_prsnDest.Windows[1].Width + 1;
            }
        }

        private void SetWindowLayout4SDI(bool a_bHorizontal)
        {
            if (m_prsnSrc == null || m_prsnDest == null)
                return;

            // monitor's area
            long ltFromX = 0;
            long ltFromY = 0;
            long ltToX = 0;
            long ltToY = 0;

            // work's area
            long ltWorkToX = 0;
            long ltWorkToY = 0;

            // get monitor & work area.
            ezTransRibbonCommon.GetRectInfo(ref ltFromX, ref ltFromY, ref ltToX, ref ltToY,
                                            ref ltWorkToX, ref ltWorkToY);

            PowerPoint.DocumentWindow docSrc = m_prsnSrc.Windows[1];
            PowerPoint.DocumentWindow docTrg = m_prsnDest.Windows[1];
            docSrc.Activate();

            // 크기를 조절할 수 있도록 window state 변경
            if (docSrc.WindowState != PowerPoint.PpWindowState.ppWindowNormal)
                docSrc.WindowState = PowerPoint.PpWindowState.ppWindowNormal;

            // 위치 맞추기
            docSrc.Top = (int)ltFromY;
            if (a_bHorizontal == true)
            {
                // 상/하에 배치해야할때, 모니터가 1280 을 넘으면 원본쪽이 너무커서 1280을 넘어간 차이를 왼쪽/오른쪽에 분할하여 반반 배치한다.
                // id:21357
                if (a_bHorizontal == true && ltWorkToX > 1280)
                {
                    long width = (72 * (1280 / ltWorkToY)); // 720/1280=0.5625 || 64
                    docSrc.Width = (int)width;
                    docSrc.Left = (int)(((ltToX * 0.5) - (width * 0.5)));
                }
                else
                    docSrc.Left = (int)ltFromX;

                // 화면을 한번에 잡기. 원문은 모니터의 반으로 하되. 창틀 만큼 간격을 최대한 줄임.
                docSrc.Height = (int)(ltToY * 0.5);

                docTrg.Activate();
                if (docTrg.WindowState != PowerPoint.PpWindowState.ppWindowNormal)
                    docTrg.WindowState = PowerPoint.PpWindowState.ppWindowNormal;

                // 각 문서 창 배치 위치 조정하기
                docTrg.Left = docSrc.Left;
                docTrg.Top = docSrc.Top + docSrc.Height;
                docTrg.Width = docSrc.Width;
                docTrg.Height = (int)(ltToY - docSrc.Height);
            }
            else
            {
                m_prsnSrc.Application.WindowState = PowerPoint.PpWindowState.ppWindowMaximized;
                int makeSameHeight = (int)m_prsnSrc.Windows[1].Height - 10;
                m_prsnSrc.Application.WindowState = PowerPoint.PpWindowState.ppWindowNormal;

                docSrc.Left = (int)ltFromX;
                docSrc.Width = (int)(ltToX * 0.5);
                docSrc.Height = makeSameHeight;

                docTrg.Activate();
                if (docTrg.WindowState != PowerPoint.PpWindowState.ppWindowNormal)
                    docTrg.WindowState = PowerPoint.PpWindowState.ppWindowNormal;

                // 각 문서 창 배치 위치 조정하기
                docTrg.Left = docSrc.Left + docSrc.Width;
                docTrg.Top = docSrc.Top;
                docTrg.Width = (int)(ltToX - docSrc.Width - docSrc.Left);
                docTrg.Height = docSrc.Height;
            }

            // put focus on msoffice. because we create this addin in null presentation
            docSrc.Activate();
        }
        #endregion

        #region LOGIN
        //21514
        //METHOD:btnLogin_Click
        /// <summary></summary>
        private void btnLogin_Click(object sender, RibbonControlEventArgs e)
        {
            if (!isValidLoginState())
                return;

            //21074
            if (ezTransGateCli.ezTGIsConn(false))
            {
                ezTransGateCli.ezTGDisconnect();

                MessageBox.Show(ralvoRix.Properties.Resources.로그아웃을_성공했습니다, ralvoRix.Properties.Resources.메시지, MessageBoxButtons.OK, MessageBoxIcon.Information);

                btnLogin.Image = global::jaldaLor.Properties.Resources.login;
                btnLogin.Label = ralvoRix.Properties.Resources.로그인;
                btnLogin.ScreenTip = ralvoRix.Properties.Resources.로그인_창을_띄웁니다;

                //21514
                ezTransRibbonCommon.SaveEnvInfo();
            }
            else
            {
                frmLogin frmLoginImpl = new frmLogin();
                frmLoginImpl.StartPosition = FormStartPosition.CenterParent;
                if (frmLoginImpl.ShowDialog() == DialogResult.OK)
                {
                    frmMessage frmMessageImpl = new frmMessage();
                    frmMessageImpl.StartPosition = FormStartPosition.CenterScreen;

                    frmMessageImpl.MSG = ralvoRix.Properties.Resources.로그인_중;
                    frmMessageImpl.Show();
                    frmMessageImpl.Refresh();

                    if (ezTransGateCli.ezTGLogin(frmLoginImpl.ID, frmLoginImpl.PWD))
                    {
                        //다국어 체크... (한번 로그인하고, 출발어, 도착어를 변경했을 때)
                        checkLangs();

                        //20190814-언어쌍 로딩
                        string strLangs = ezTransGateCli.ezTG_getLangpairPermissions();
                        ezTransRibbonCommon.enableLanguage(strLangs);

                        btnLogin.Image = global::jaldaLor.Properties.Resources.logout;
                        btnLogin.Label = ralvoRix.Properties.Resources.로그아웃;
                        btnLogin.ScreenTip = ralvoRix.Properties.Resources.로그아웃을_합니다;

                        /*with popclip 20181211*/            IniFile.WriteEnvInfoToIniFile("MSOffice", "AuthToken", ezTransGateCli.ezTG_getToken());

                        frmMessageImpl.MSG = ralvoRix.Properties.Resources.로그인을_성공했습니다;
                        frmMessageImpl.Refresh();

                        Thread.Sleep(2000);
                        frmMessageImpl.Close();
                    }
                    else
                    {
                        btnLogin.Image = global::jaldaLor.Properties.Resources.login;
                        btnLogin.Label = ralvoRix.Properties.Resources.로그인;
                        btnLogin.ScreenTip = ralvoRix.Properties.Resources.로그인_창을_띄웁니다;  //20130510

                        if (ezTransGateCli.ezTG_getErrCode() == -5)       //20181211
                        {
                            string strTS = ezTransGateCli.ezTG_getErrMsg();
                            Int64 nTs = System.Convert.ToInt64(strTS);
                            double milliseconds = System.Convert.ToDouble(nTs);
                            System.DateTime dtDateTime = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
                            dtDateTime = dtDateTime.AddSeconds(Math.Round(milliseconds / 1000d)).ToLocalTime();

                            frmMessageImpl.MSG = string.Format(ralvoRix.Properties.Resources.__0_다른_기기에서_로그인_중입니다,
                                                                    dtDateTime.ToString("d", DateTimeFormatInfo.InvariantInfo));
                            frmMessageImpl.Refresh();
                            System.Threading.Thread.Sleep(5000);

                            frmMessageImpl.MSG = ralvoRix.Properties.Resources.기존_로그인을_먼저_종료하세요;
                        }
                        else if (ezTransGateCli.ezTG_getErrCode() == -6)  //20190403
                        {
                            frmMessageImpl.MSG = ralvoRix.Properties.Resources.하루_무료_사용량이_소진되었습니다;
                            frmMessageImpl.Refresh();
                            System.Threading.Thread.Sleep(2000);
                        }
                        else
                        {
                            frmMessageImpl.MSG = ralvoRix.Properties.Resources.로그인을_실패했습니다;
                        }

                        frmMessageImpl.Refresh();

                        Thread.Sleep(2000);
                        frmMessageImpl.Close();
                    }

                    string str = string.Empty;
                    str = ezTransGateCli.ezTG_getNotice();
                    if (!string.IsNullOrEmpty(str))
                    {
                        frmNotify frmNotifyImpl = new frmNotify(str);
                        frmNotifyImpl.Text = ralvoRix.Properties.Resources.알림;
                        frmNotifyImpl.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                        frmNotifyImpl.ShowDialog();
                    }
                }
                else
                {
                    btnLogin.Image = global::jaldaLor.Properties.Resources.login;
                    btnLogin.Label = ralvoRix.Properties.Resources.로그인;
                    btnLogin.ScreenTip = ralvoRix.Properties.Resources.로그인_창을_띄웁니다;  //20130510
                }
            }
        }

        /// <summary></summary>
        public void checkAuthState()
        {
            string strAuthToken = IniFile.ReadEnvInfoFromIniFile("MSOffice", "AuthToken");
            ezTransGateCli.ezTGSetToken(strAuthToken);

            if (ezTransGateCli.ezTGIsConn(false))
            {
                btnLogin.Image = global::jaldaLor.Properties.Resources.logout;
                btnLogin.Label = ml.ml_string(89, "로그아웃");                     //Logout
                btnLogin.ScreenTip = ml.ml_string(90, "로그아웃을 합니다.");         //"logout"
            }
            else
            {
                btnLogin.Image = global::jaldaLor.Properties.Resources.login;
                btnLogin.Label = ml.ml_string(16, "로그인");                //Login
                btnLogin.ScreenTip = ml.ml_string(198, "로그인 창을 띄웁니다.");    //show login window
            }
        }

        private bool ImageCmp(Bitmap src, Bitmap bmp)
        {
            string str_src, str_bmp;
            for (int i = 0; i < src.Width; i++)
            {
                for (int j = 0; j < src.Height; j++)
                {
                    Color c = src.GetPixel(i, j);
                    str_src = c.ToString();
                    str_bmp = bmp.GetPixel(i, j).ToString();

                    if (str_src != str_bmp)
                    {
                        return (false);
                    }
                }
            }
            return (true);
        }

        private bool isValidLoginState()
        {
            bool bValidAuthToken = false;
            bool bIsLoginState = false;

            string strAuthToken = IniFile.ReadEnvInfoFromIniFile("MSOffice", "AuthToken");

            ImageConverter imgConverter = new ImageConverter();

            //get login button image
            MemoryStream ms_lb = new MemoryStream((byte[])imgConverter.ConvertTo(btnLogin.Image, typeof(byte[])));
            Bitmap bm_lb = new Bitmap(ms_lb);

            MemoryStream ms_lbin = new MemoryStream((byte[])imgConverter.ConvertTo(jaldaLor.Properties.Resources.login, typeof(byte[])));
            Bitmap bm_lbin = new Bitmap(ms_lbin);

            MemoryStream ms_lbout = new MemoryStream((byte[])imgConverter.ConvertTo(jaldaLor.Properties.Resources.logout, typeof(byte[])));
            Bitmap bm_lbout = new Bitmap(ms_lbout);

            if (ImageCmp(bm_lb, bm_lbin))
            {
                bIsLoginState = true;
                if (strAuthToken == null || strAuthToken == "")
                    bValidAuthToken = true;
            }
            else if (ImageCmp(bm_lb, bm_lbout))
            {
                bIsLoginState = false;
                if (strAuthToken != null && strAuthToken != "")
                    bValidAuthToken = true;
            }
            bm_lb.Dispose(); bm_lbin.Dispose(); bm_lbout.Dispose();

            if (!bValidAuthToken)
            {
                checkAuthState();
                if (bIsLoginState)
                {
                    MessageBox.Show(ralvoRix.Properties.Resources.이미_로그인_상태입니다);
                }
            }

            return bValidAuthToken;
        }

        #endregion LOGIN

        private bool isValidAuthCode()
        {
            bool bResult = ezTransGateCli.ezTGValidAuthCode();
            if (!bResult)
            {
                MessageBox.Show("Session expired!", jaldaLor.Properties.Resources.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                //21514
                ezTransRibbonCommon.SaveEnvInfo();

                checkAuthState();
            }
            return bResult;
        }

        private void runTimer()
        {
            // Create a timer with a one second interval, in place of the last one.
            if (m_timer != null) m_timer.Dispose();
            m_timer = new System.Timers.Timer();
            m_timer.Interval = 1000;

            // Hook up the Elapsed event for the timer. 
            m_timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);

            // Start the timer
            m_timer.Start();
        }

        private static void timer_Elapsed(Object sender, System.Timers.ElapsedEventArgs e)
        {
            PowerPoint.Application oPPT = Globals.ThisAddIn.Application;
            for (int i = 1; i <= oPPT.Presentations.Count; i++)
            {
                string strTargetPPTName = Globals.Ribbons.ezTransPPTRibbon.m_strFileNameOnly + Path.GetExtension(oPPT.Presentations[1].Name); //because target pptx can't find when the app read src path of the option
                if (oPPT.Presentations[i].Name.CompareTo(strTargetPPTName) == 0)
                {
                    oPPT.Presentations[i].Application.ActiveWindow.WindowState = PowerPoint.PpWindowState.ppWindowMinimized;

                    //**carefully: 타이머 객체를 호출한 상태
                    Globals.Ribbons.ezTransPPTRibbon.stopTimer();

                    return;
                }
            }
        }

        private void stopTimer()
        {
            if (m_timer != null)
            {
                //20190424-OFFICE 종료하는 기능이 필요하여 PPT 종료하기 없애면서 Timer 관련 소스도 제거됨.
                //하지만, Excel/Word 들과의 차이때문에 Timer Stop 은 남겨둠.
                m_timer.Stop();
            }
        }
    }
}
