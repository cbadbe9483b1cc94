namespace melmeTixExcelAddin
{
    partial class melmeTixExcelRibbon
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(melmeTixExcelRibbon));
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
            this.melmeTixTab = new Microsoft.Office.Tools.Ribbon.RibbonTab();
            this.group1 = new Microsoft.Office.Tools.Ribbon.RibbonGroup();
            this.btnLogin = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.separator3 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.mnuSrcLang = new Microsoft.Office.Tools.Ribbon.RibbonGallery();
            this.btnToggleLang = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.mnuTrgLang = new Microsoft.Office.Tools.Ribbon.RibbonGallery();
            this.separator1 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.btnTranCell = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.btnTranSheet = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.btnTranAll = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.separator2 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.mnuLangType = new Microsoft.Office.Tools.Ribbon.RibbonGallery();
            this.mnuOption = new Microsoft.Office.Tools.Ribbon.RibbonGallery();
            this.btnTrnResultSetting = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.btnGoHome = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.btnShowVersion = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.dlgFont = new System.Windows.Forms.FontDialog();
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
            this.group1.Items.Add(this.btnTranCell);
            this.group1.Items.Add(this.btnTranSheet);
            this.group1.Items.Add(this.btnTranAll);
            this.group1.Items.Add(this.separator2);
            this.group1.Items.Add(this.mnuLangType);
            this.group1.Items.Add(this.mnuOption);
            resources.ApplyResources(this.group1, "group1");
            this.group1.Name = "group1";
            // 
            // btnLogin
            // 
            this.btnLogin.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnLogin.Image = global::melmeTixExcelAddin.Properties.Resources.login;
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
            this.mnuSrcLang.Image = global::melmeTixExcelAddin.Properties.Resources.FlagENG32;
            this.mnuSrcLang.ItemImageSize = new System.Drawing.Size(24, 24);
            ribbonDropDownItem1.Image = global::melmeTixExcelAddin.Properties.Resources.FlagENG32;
            resources.ApplyResources(ribbonDropDownItem1, "ribbonDropDownItem1");
            ribbonDropDownItem1.OfficeImageId = "FlagENG32";
            ribbonDropDownItem1.Tag = "ENG";
            ribbonDropDownItem2.Image = global::melmeTixExcelAddin.Properties.Resources.FlagCHN32;
            resources.ApplyResources(ribbonDropDownItem2, "ribbonDropDownItem2");
            ribbonDropDownItem2.OfficeImageId = "FlagCHN32";
            ribbonDropDownItem2.Tag = "CHN";
            ribbonDropDownItem3.Image = global::melmeTixExcelAddin.Properties.Resources.FlagJPN32;
            resources.ApplyResources(ribbonDropDownItem3, "ribbonDropDownItem3");
            ribbonDropDownItem3.OfficeImageId = "FlagJPN32";
            ribbonDropDownItem3.Tag = "JPN";
            ribbonDropDownItem4.Image = global::melmeTixExcelAddin.Properties.Resources.FlagKOR32;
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
            this.btnToggleLang.Image = global::melmeTixExcelAddin.Properties.Resources.Toggle32;
            resources.ApplyResources(this.btnToggleLang, "btnToggleLang");
            this.btnToggleLang.Name = "btnToggleLang";
            this.btnToggleLang.ShowImage = true;
            this.btnToggleLang.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.OnToggleClicked);
            // 
            // mnuTrgLang
            // 
            this.mnuTrgLang.ColumnCount = 1;
            this.mnuTrgLang.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.mnuTrgLang.Image = global::melmeTixExcelAddin.Properties.Resources.FlagKOR32;
            ribbonDropDownItem5.Image = global::melmeTixExcelAddin.Properties.Resources.FlagKOR24;
            resources.ApplyResources(ribbonDropDownItem5, "ribbonDropDownItem5");
            ribbonDropDownItem5.OfficeImageId = "FlagKOR32";
            ribbonDropDownItem5.Tag = "KOR";
            ribbonDropDownItem6.Image = global::melmeTixExcelAddin.Properties.Resources.FlagENG32;
            resources.ApplyResources(ribbonDropDownItem6, "ribbonDropDownItem6");
            ribbonDropDownItem6.OfficeImageId = "FlagENG32";
            ribbonDropDownItem6.Tag = "ENG";
            ribbonDropDownItem7.Image = global::melmeTixExcelAddin.Properties.Resources.FlagCHN32;
            resources.ApplyResources(ribbonDropDownItem7, "ribbonDropDownItem7");
            ribbonDropDownItem7.OfficeImageId = "FlagCHN32";
            ribbonDropDownItem7.Tag = "CHN";
            ribbonDropDownItem8.Image = global::melmeTixExcelAddin.Properties.Resources.FlagJPN32;
            resources.ApplyResources(ribbonDropDownItem8, "ribbonDropDownItem8");
            ribbonDropDownItem8.OfficeImageId = "FlagJPN32";
            ribbonDropDownItem8.Tag = "JPN";
            this.mnuTrgLang.Items.Add(ribbonDropDownItem5);
            this.mnuTrgLang.Items.Add(ribbonDropDownItem6);
            this.mnuTrgLang.Items.Add(ribbonDropDownItem7);
            this.mnuTrgLang.Items.Add(ribbonDropDownItem8);
            resources.ApplyResources(this.mnuTrgLang, "mnuTrgLang");
            this.mnuTrgLang.Name = "mnuTrgLang";
            this.mnuTrgLang.ShowImage = true;
            this.mnuTrgLang.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.OnmnuTrgLangChanged);
            // 
            // separator1
            // 
            this.separator1.Name = "separator1";
            // 
            // btnTranCell
            // 
            this.btnTranCell.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnTranCell.Image = global::melmeTixExcelAddin.Properties.Resources.LayoutOverwriteToSrc32_;
            resources.ApplyResources(this.btnTranCell, "btnTranCell");
            this.btnTranCell.Name = "btnTranCell";
            this.btnTranCell.ShowImage = true;
            this.btnTranCell.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.OnTranCellClicked);
            // 
            // btnTranSheet
            // 
            this.btnTranSheet.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnTranSheet.Image = global::melmeTixExcelAddin.Properties.Resources.TransSheet;
            resources.ApplyResources(this.btnTranSheet, "btnTranSheet");
            this.btnTranSheet.Name = "btnTranSheet";
            this.btnTranSheet.ShowImage = true;
            this.btnTranSheet.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.OnTranSheetClicked);
            // 
            // btnTranAll
            // 
            this.btnTranAll.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnTranAll.Image = global::melmeTixExcelAddin.Properties.Resources.TranAll32_20130508;
            resources.ApplyResources(this.btnTranAll, "btnTranAll");
            this.btnTranAll.Name = "btnTranAll";
            this.btnTranAll.ShowImage = true;
            this.btnTranAll.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.OnTranAllClicked);
            // 
            // separator2
            // 
            this.separator2.Name = "separator2";
            // 
            // mnuLangType
            // 
            this.mnuLangType.ColumnCount = 1;
            this.mnuLangType.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.mnuLangType.Image = global::melmeTixExcelAddin.Properties.Resources.WrittenLang32;
            ribbonDropDownItem9.Image = global::melmeTixExcelAddin.Properties.Resources.WrittenLang161;
            resources.ApplyResources(ribbonDropDownItem9, "ribbonDropDownItem9");
            ribbonDropDownItem9.OfficeImageId = "WrittenLang32";
            ribbonDropDownItem9.Tag = "WrittenLang";
            ribbonDropDownItem10.Image = global::melmeTixExcelAddin.Properties.Resources.SpokenLang16;
            resources.ApplyResources(ribbonDropDownItem10, "ribbonDropDownItem10");
            ribbonDropDownItem10.OfficeImageId = "SpokenLang32";
            ribbonDropDownItem10.Tag = "SpokenLang";
            this.mnuLangType.Items.Add(ribbonDropDownItem9);
            this.mnuLangType.Items.Add(ribbonDropDownItem10);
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
            this.mnuOption.Image = global::melmeTixExcelAddin.Properties.Resources.Option32;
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
            this.btnTrnResultSetting.Image = global::melmeTixExcelAddin.Properties.Resources.FontDialog21;
            this.btnTrnResultSetting.Name = "btnTrnResultSetting";
            this.btnTrnResultSetting.ShowImage = true;
            // 
            // btnGoHome
            // 
            this.btnGoHome.Image = global::melmeTixExcelAddin.Properties.Resources.GoHome2;
            resources.ApplyResources(this.btnGoHome, "btnGoHome");
            this.btnGoHome.Name = "btnGoHome";
            this.btnGoHome.ShowImage = true;
            // 
            // btnShowVersion
            // 
            this.btnShowVersion.Image = global::melmeTixExcelAddin.Properties.Resources.info;
            resources.ApplyResources(this.btnShowVersion, "btnShowVersion");
            this.btnShowVersion.Name = "btnShowVersion";
            this.btnShowVersion.ShowImage = true;
            // 
            // dlgFont
            // 
            this.dlgFont.AllowScriptChange = false;
            this.dlgFont.Color = System.Drawing.SystemColors.ControlText;
            this.dlgFont.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.dlgFont.FontMustExist = true;
            this.dlgFont.ScriptsOnly = true;
            this.dlgFont.ShowColor = true;
            // 
            // melmeTixExcelRibbon
            // 
            this.Name = "melmeTixExcelRibbon";
            this.RibbonType = "Microsoft.Excel.Workbook";
            this.Tabs.Add(this.melmeTixTab);
            this.Close += new System.EventHandler(this.melmeTixRibbon_Close);
            this.Load += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonUIEventArgs>(this.melmeTixExcelRibbon_Load);
            this.melmeTixTab.ResumeLayout(false);
            this.melmeTixTab.PerformLayout();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            this.ResumeLayout(false);
        }

        internal Microsoft.Office.Tools.Ribbon.RibbonTab melmeTixTab;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group1;
        private System.Windows.Forms.FontDialog dlgFont;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnTranCell;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnToggleLang;
        internal Microsoft.Office.Tools.Ribbon.RibbonGallery mnuOption;
        private Microsoft.Office.Tools.Ribbon.RibbonButton btnTrnResultSetting;
        private Microsoft.Office.Tools.Ribbon.RibbonButton btnGoHome;
        private Microsoft.Office.Tools.Ribbon.RibbonButton btnShowVersion;
        internal Microsoft.Office.Tools.Ribbon.RibbonGallery mnuLangType;
        internal Microsoft.Office.Tools.Ribbon.RibbonGallery mnuSrcLang;
        internal Microsoft.Office.Tools.Ribbon.RibbonGallery mnuTrgLang;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator1;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator2;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnTranSheet;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnTranAll;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnLogin;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator3;
    }
}
