/*
 * Shows and saves per-section display options: which fonts, size and colour to apply to translated
 * text, plus two on/off choices, all kept in one INI section whose name is passed to the
 * constructor. The constructor reads that section and fills the controls. The close button writes
 * every value back and closes, and the reset button restores defaults for whichever tab is
 * showing. The four font combo boxes are owner-drawn and share one list of font items, filled
 * lazily on the first drop-down of any of them. Checkbox handlers keep each value editor enabled
 * only while its "apply" box is ticked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ezTrans;

namespace jaldaLor
{
	public class OptionForm : System.Windows.Forms.Form
	{

		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TabPage tpTrgFont;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.TabControl tab2;
		private System.Windows.Forms.FontDialog fontDialog1;
		private System.Windows.Forms.NumericUpDown lbFontSize;
		private System.Windows.Forms.ComboBox cbFontName_Kor;
		private System.Windows.Forms.Button btnColorPicker;
		private System.Windows.Forms.Label lblFontColor;
		private System.Windows.Forms.ColorDialog clrDlg;
		private System.Windows.Forms.CheckBox chkApplyFontColor;
		private System.Windows.Forms.CheckBox chkApplyFontSize;
		private System.Windows.Forms.CheckBox chkApplyFontName;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cbFontName_Jpn;
		private System.Windows.Forms.ComboBox cbFontName_Eng;
		private System.Windows.Forms.ComboBox cbFontName_Chs;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TabPage tpEtc;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton rbtnNoTranTextbox;
		private System.Windows.Forms.RadioButton rbtnTranAllTextbox;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton rbtnTranAllOnCurWin;
		private System.Windows.Forms.RadioButton rbtnTranAllWithNewWin;
		/// <summary>
		/// False until LoadFontFamilies has filled the font lists; it is checked on every drop-down
		/// so the installed families are enumerated and added only once per form.
		/// </summary>
		private bool m_bFontInfoLoaded;
		/// <summary>
		/// INI section used for every read and write on this form; the value "IE" also hides the
		/// colour and size controls.
		/// </summary>
		private string m_strSectionName;




		/// <summary> 
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The font combo items and the cached brush are released only on explicit disposal,
			// not from the finalizer path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				if (FontForeColour != null) FontForeColour.Dispose();
				// Each FontCbo instance was added to all four combo boxes, so disposing the fonts
				// of cbFontName_Kor's items releases every font once; walking the other lists as
				// well would dispose the same fonts again.
				foreach (System.Windows.Forms.FontCbo fcItem in cbFontName_Kor.Items) fcItem.FCFont.Dispose();
			}

			
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionForm));
			this.btnCancel = new System.Windows.Forms.Button();
			this.tpTrgFont = new System.Windows.Forms.TabPage();
			this.label1 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.chkApplyFontSize = new System.Windows.Forms.CheckBox();
			this.chkApplyFontName = new System.Windows.Forms.CheckBox();
			this.chkApplyFontColor = new System.Windows.Forms.CheckBox();
			this.btnColorPicker = new System.Windows.Forms.Button();
			this.lblFontColor = new System.Windows.Forms.Label();
			this.lbFontSize = new System.Windows.Forms.NumericUpDown();
			this.cbFontName_Jpn = new System.Windows.Forms.ComboBox();
			this.cbFontName_Eng = new System.Windows.Forms.ComboBox();
			this.cbFontName_Chs = new System.Windows.Forms.ComboBox();
			this.cbFontName_Kor = new System.Windows.Forms.ComboBox();
			this.btnReset = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.tab2 = new System.Windows.Forms.TabControl();
			this.tpEtc = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.rbtnNoTranTextbox = new System.Windows.Forms.RadioButton();
			this.rbtnTranAllTextbox = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rbtnTranAllOnCurWin = new System.Windows.Forms.RadioButton();
			this.rbtnTranAllWithNewWin = new System.Windows.Forms.RadioButton();
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.clrDlg = new System.Windows.Forms.ColorDialog();
			this.tpTrgFont.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lbFontSize)).BeginInit();
			this.tab2.SuspendLayout();
			this.tpEtc.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// tpTrgFont
			// 
			this.tpTrgFont.Controls.Add(this.label1);
			this.tpTrgFont.Controls.Add(this.label9);
			this.tpTrgFont.Controls.Add(this.label8);
			this.tpTrgFont.Controls.Add(this.label6);
			this.tpTrgFont.Controls.Add(this.label5);
			this.tpTrgFont.Controls.Add(this.chkApplyFontSize);
			this.tpTrgFont.Controls.Add(this.chkApplyFontName);
			this.tpTrgFont.Controls.Add(this.chkApplyFontColor);
			this.tpTrgFont.Controls.Add(this.btnColorPicker);
			this.tpTrgFont.Controls.Add(this.lblFontColor);
			this.tpTrgFont.Controls.Add(this.lbFontSize);
			this.tpTrgFont.Controls.Add(this.cbFontName_Jpn);
			this.tpTrgFont.Controls.Add(this.cbFontName_Eng);
			this.tpTrgFont.Controls.Add(this.cbFontName_Chs);
			this.tpTrgFont.Controls.Add(this.cbFontName_Kor);
			this.tpTrgFont.Cursor = System.Windows.Forms.Cursors.Arrow;
			resources.ApplyResources(this.tpTrgFont, "tpTrgFont");
			this.tpTrgFont.Name = "tpTrgFont";
			this.tpTrgFont.Tag = "TrnFont";
			this.tpTrgFont.UseVisualStyleBackColor = true;
			this.tpTrgFont.Click += new System.EventHandler(this.tpTrgFont_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// chkApplyFontSize
			// 
			resources.ApplyResources(this.chkApplyFontSize, "chkApplyFontSize");
			this.chkApplyFontSize.Cursor = System.Windows.Forms.Cursors.Hand;
			this.chkApplyFontSize.Name = "chkApplyFontSize";
			this.chkApplyFontSize.Tag = "ApplyFontColor";
			this.chkApplyFontSize.UseVisualStyleBackColor = true;
			this.chkApplyFontSize.Click += new System.EventHandler(this.OnApplySizeClicked);
			// 
			// chkApplyFontName
			// 
			resources.ApplyResources(this.chkApplyFontName, "chkApplyFontName");
			this.chkApplyFontName.Cursor = System.Windows.Forms.Cursors.Hand;
			this.chkApplyFontName.Name = "chkApplyFontName";
			this.chkApplyFontName.Tag = "ApplyFontName";
			this.chkApplyFontName.UseVisualStyleBackColor = true;
			this.chkApplyFontName.Click += new System.EventHandler(this.OnApplyFontNameClicked);
			// 
			// chkApplyFontColor
			// 
			resources.ApplyResources(this.chkApplyFontColor, "chkApplyFontColor");
			this.chkApplyFontColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.chkApplyFontColor.Name = "chkApplyFontColor";
			this.chkApplyFontColor.Tag = "ApplyColor";
			this.chkApplyFontColor.UseVisualStyleBackColor = true;
			this.chkApplyFontColor.CheckedChanged += new System.EventHandler(this.chkApplyColor_CheckedChanged);
			// 
			// btnColorPicker
			// 
			this.btnColorPicker.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.btnColorPicker, "btnColorPicker");
			this.btnColorPicker.Name = "btnColorPicker";
			this.btnColorPicker.UseVisualStyleBackColor = true;
			this.btnColorPicker.Click += new System.EventHandler(this.OnColorBtnClicked);
			// 
			// lblFontColor
			// 
			this.lblFontColor.BackColor = System.Drawing.Color.Black;
			this.lblFontColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblFontColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			resources.ApplyResources(this.lblFontColor, "lblFontColor");
			this.lblFontColor.Name = "lblFontColor";
			this.lblFontColor.Tag = "FontColor";
			// 
			// lbFontSize
			// 
			resources.ApplyResources(this.lbFontSize, "lbFontSize");
			this.lbFontSize.Minimum = new decimal(new int[] {
																1,
																0,
																0,
																0});
			this.lbFontSize.Name = "lbFontSize";
			this.lbFontSize.Value = new decimal(new int[] {
															  10,
															  0,
															  0,
															  0});
			// 
			// cbFontName_Jpn
			// 
			this.cbFontName_Jpn.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.cbFontName_Jpn.DropDownHeight = 300;
			this.cbFontName_Jpn.DropDownWidth = 200;
			this.cbFontName_Jpn.FormattingEnabled = true;
			resources.ApplyResources(this.cbFontName_Jpn, "cbFontName_Jpn");
			this.cbFontName_Jpn.Name = "cbFontName_Jpn";
			this.cbFontName_Jpn.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbFont_DrawItem);
			this.cbFontName_Jpn.DropDown += new System.EventHandler(this.cbFontName_Kor_DropDown);
			this.cbFontName_Jpn.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.cbFont_MeasureItem);
			// 
			// cbFontName_Eng
			// 
			this.cbFontName_Eng.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.cbFontName_Eng.DropDownHeight = 300;
			this.cbFontName_Eng.DropDownWidth = 200;
			this.cbFontName_Eng.FormattingEnabled = true;
			resources.ApplyResources(this.cbFontName_Eng, "cbFontName_Eng");
			this.cbFontName_Eng.Name = "cbFontName_Eng";
			this.cbFontName_Eng.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbFont_DrawItem);
			this.cbFontName_Eng.DropDown += new System.EventHandler(this.cbFontName_Kor_DropDown);
			this.cbFontName_Eng.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.cbFont_MeasureItem);
			// 
			// cbFontName_Chs
			// 
			this.cbFontName_Chs.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.cbFontName_Chs.DropDownHeight = 300;
			this.cbFontName_Chs.DropDownWidth = 200;
			this.cbFontName_Chs.FormattingEnabled = true;
			resources.ApplyResources(this.cbFontName_Chs, "cbFontName_Chs");
			this.cbFontName_Chs.Name = "cbFontName_Chs";
			this.cbFontName_Chs.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbFont_DrawItem);
			this.cbFontName_Chs.DropDown += new System.EventHandler(this.cbFontName_Kor_DropDown);
			this.cbFontName_Chs.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.cbFont_MeasureItem);
			// 
			// cbFontName_Kor
			// 
			this.cbFontName_Kor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.cbFontName_Kor.DropDownHeight = 300;
			this.cbFontName_Kor.DropDownWidth = 200;
			this.cbFontName_Kor.FormattingEnabled = true;
			resources.ApplyResources(this.cbFontName_Kor, "cbFontName_Kor");
			this.cbFontName_Kor.Name = "cbFontName_Kor";
			this.cbFontName_Kor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbFont_DrawItem);
			this.cbFontName_Kor.DropDown += new System.EventHandler(this.cbFontName_Kor_DropDown);
			this.cbFontName_Kor.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.cbFont_MeasureItem);
			// 
			// btnReset
			// 
			this.btnReset.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.btnReset, "btnReset");
			this.btnReset.Name = "btnReset";
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(this.OnResetBtnClicked);
			// 
			// btnClose
			// 
			this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.Name = "btnClose";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.OnSaveBtnClicked);
			// 
			// tab2
			// 
			this.tab2.Controls.Add(this.tpTrgFont);
			this.tab2.Controls.Add(this.tpEtc);
			this.tab2.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.tab2, "tab2");
			this.tab2.Name = "tab2";
			this.tab2.SelectedIndex = 0;
			// 
			// tpEtc
			// 
			this.tpEtc.Controls.Add(this.groupBox2);
			this.tpEtc.Controls.Add(this.groupBox1);
			resources.ApplyResources(this.tpEtc, "tpEtc");
			this.tpEtc.Name = "tpEtc";
			this.tpEtc.Tag = "Etc";
			this.tpEtc.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.rbtnNoTranTextbox);
			this.groupBox2.Controls.Add(this.rbtnTranAllTextbox);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// rbtnNoTranTextbox
			// 
			resources.ApplyResources(this.rbtnNoTranTextbox, "rbtnNoTranTextbox");
			this.rbtnNoTranTextbox.Name = "rbtnNoTranTextbox";
			this.rbtnNoTranTextbox.UseVisualStyleBackColor = true;
			// 
			// rbtnTranAllTextbox
			// 
			resources.ApplyResources(this.rbtnTranAllTextbox, "rbtnTranAllTextbox");
			this.rbtnTranAllTextbox.Checked = true;
			this.rbtnTranAllTextbox.Name = "rbtnTranAllTextbox";
			this.rbtnTranAllTextbox.TabStop = true;
			this.rbtnTranAllTextbox.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rbtnTranAllOnCurWin);
			this.groupBox1.Controls.Add(this.rbtnTranAllWithNewWin);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// rbtnTranAllOnCurWin
			// 
			resources.ApplyResources(this.rbtnTranAllOnCurWin, "rbtnTranAllOnCurWin");
			this.rbtnTranAllOnCurWin.Name = "rbtnTranAllOnCurWin";
			this.rbtnTranAllOnCurWin.UseVisualStyleBackColor = true;
			// 
			// rbtnTranAllWithNewWin
			// 
			resources.ApplyResources(this.rbtnTranAllWithNewWin, "rbtnTranAllWithNewWin");
			this.rbtnTranAllWithNewWin.Checked = true;
			this.rbtnTranAllWithNewWin.Name = "rbtnTranAllWithNewWin";
			this.rbtnTranAllWithNewWin.TabStop = true;
			this.rbtnTranAllWithNewWin.UseVisualStyleBackColor = true;
			// 
			// fontDialog1
			// 
			this.fontDialog1.Color = System.Drawing.SystemColors.ControlText;
			// 
			// clrDlg
			// 
			this.clrDlg.AnyColor = true;
			// 
			// OptionForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.tab2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OptionForm";
			this.Load += new System.EventHandler(this.OptionForm_Load);
			this.tpTrgFont.ResumeLayout(false);
			this.tpTrgFont.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lbFontSize)).EndInit();
			this.tab2.ResumeLayout(false);
			this.tpEtc.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Brush cached across owner-draw calls for unselected items; it is created on the first
		/// draw, replaced when the foreground colour passed to the draw changes, and disposed with
		/// the form.
		/// </summary>
		private System.Drawing.SolidBrush FontForeColour;

		/// <summary>
		/// OptionForm 생성자
		/// </summary>
		public OptionForm(string a_strSectionName)
		{
			// 해당 코드는 디자이너에서 필요합니다.
			InitializeComponent();
	
			
			// Must be set before anything below, since the INI reads and LoadFontInfoNSetBtnState
			// all use this section name.
			m_strSectionName = a_strSectionName;


			if (m_strSectionName == "IE")
			{
				// For the "IE" section only the font-name options stay visible; the hidden values
				// are still loaded and still written on save.
				this.chkApplyFontColor.Visible	= false;
				this.lblFontColor.Visible		= false;
				this.btnColorPicker.Visible		= false;
				this.chkApplyFontSize.Visible	= false;
				this.lbFontSize.Visible			= false;
				this.label1.Visible				= false;
			}
      
			int		nTabPage = 0; 
			// An empty result leaves the tab control at its designer index 0.
			string	strReadActiveTab = IniFile.ReadEnvInfoFromIniFile(m_strSectionName, "ActiveTab");

			if (strReadActiveTab != "")
			{
				try
				{
					nTabPage = System.Convert.ToInt32(strReadActiveTab);
					nTabPage = 0;
				}
				catch (System.OverflowException	)
				{
					nTabPage = 0;
				}
				catch (System.FormatException	)
				{
					nTabPage = 0;
				}

				if (nTabPage >= tab2.TabCount)
					nTabPage = 0;

				tab2.SelectedIndex = nTabPage;
			}

			// Font
			if (tab2.SelectedTab.Tag.ToString() == "TrnFont")
			{
				// Font settings are pulled from the INI only when the selected tab is the font
				// tab, identified by its Tag rather than its index.
				LoadFontInfoNSetBtnState();
			}

			string strReadIni = "";
			strReadIni = IniFile.ReadEnvInfoFromIniFile(m_strSectionName, "TranAllWithNewWin");
			// The values are written with bool.ToString in OnSaveBtnClicked, so only the exact
			// text "False" picks the alternative; a missing key or any other text selects the
			// new-window option.
			if (strReadIni == "False")
			{
				this.rbtnTranAllOnCurWin.Checked = true;
			}
			else
			{
				this.rbtnTranAllWithNewWin.Checked = true;
			}

			strReadIni = IniFile.ReadEnvInfoFromIniFile(m_strSectionName, "TranAllTextbox");
			// Same rule as above: only "False" selects the no-translate option.
			if (strReadIni == "False")
			{
				this.rbtnNoTranTextbox.Checked = true;
			}
			else
			{
				this.rbtnTranAllTextbox.Checked = true;
			}
		}

		#region 이벤트 처리
		private void OnSaveBtnClicked(System.Object eventSender, System.EventArgs eventArgs)
		{
			// 형태 구분
			int iTapState = tab2.SelectedIndex;

			// The tab index is stored as decimal text, for example "1" when the second tab is
			// showing.
			IniFile.WriteEnvInfoToIniFile(m_strSectionName, "ActiveTab", iTapState.ToString());

			string strValue_WriteIni;  
				
			// KOR   	
			strValue_WriteIni = this.cbFontName_Kor.Text.ToString();
			// The combo's Text is saved, so a name typed by hand is stored even if it matches no
			// item in the list.
			IniFile.WriteEnvInfoToIniFile(m_strSectionName, "TrnFontName_Kor", strValue_WriteIni);
				
			// Chs
			strValue_WriteIni = this.cbFontName_Chs.Text.ToString();
			IniFile.WriteEnvInfoToIniFile(m_strSectionName, "TrnFontName_Chs", strValue_WriteIni);
				
			// Jpn
			strValue_WriteIni = this.cbFontName_Jpn.Text.ToString();
			IniFile.WriteEnvInfoToIniFile(m_strSectionName, "TrnFontName_Jpn", strValue_WriteIni);
				
			// Eng
			strValue_WriteIni = this.cbFontName_Eng.Text.ToString();
			IniFile.WriteEnvInfoToIniFile(m_strSectionName, "TrnFontName_Eng", strValue_WriteIni);

			// Color
			int nValue_WriteIni;
			// The colour is taken from the swatch label's background and stored as a signed ARGB
			// integer; opaque red, for example, is written as -65536, and FromArgb turns it back
			// into a colour on load.
			nValue_WriteIni = this.lblFontColor.BackColor.ToArgb();
			IniFile.WriteEnvInfoToIniFile(m_strSectionName, "TrnFontColor", nValue_WriteIni.ToString());
				
			// Size
			strValue_WriteIni = this.lbFontSize.Value.ToString();
			IniFile.WriteEnvInfoToIniFile(m_strSectionName, "TrnFontSize", strValue_WriteIni);
				
			// Flags and options are written as "True" or "False", the form the constructor
			// compares against.
			IniFile.WriteEnvInfoToIniFile(m_strSectionName, "UseFontName", this.chkApplyFontName.Checked.ToString());
			IniFile.WriteEnvInfoToIniFile(m_strSectionName, "UseFontColor", this.chkApplyFontColor.Checked.ToString());
			IniFile.WriteEnvInfoToIniFile(m_strSectionName, "UseFontSize", this.chkApplyFontSize.Checked.ToString());
				
			IniFile.WriteEnvInfoToIniFile(m_strSectionName, "TranAllWithNewWin", this.rbtnTranAllWithNewWin.Checked.ToString());
			IniFile.WriteEnvInfoToIniFile(m_strSectionName, "TranAllTextbox", this.rbtnTranAllTextbox.Checked.ToString());
				
			// Values are written just before closing; the cancel button writes nothing and, when
			// the form is shown as a dialog, closes through its DialogResult.
			Close();
		}

        private void OnResetBtnClicked(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Reset affects only the visible tab: the font tab gets the values of a freshly
            // constructed TrnFont, read without GetFont, and any other tab gets both default radio
            // choices.
            if (tab2.SelectedTab.Tag.ToString() == "TrnFont")
            {
                // Font 
                TrnFont stDefFont = new TrnFont();

                this.chkApplyFontName.Checked = stDefFont.bApplyFontName;
                this.chkApplyFontColor.Checked = stDefFont.bApplyFontColor;
                this.chkApplyFontSize.Checked = stDefFont.bApplyFontsize;

                this.cbFontName_Kor.Text = stDefFont.strFontName_Kor;
                this.cbFontName_Chs.Text = stDefFont.strFontName_Chs;
                this.cbFontName_Jpn.Text = stDefFont.strFontName_Jpn;
                this.cbFontName_Eng.Text = stDefFont.strFontName_Eng;

                // 폰트 사이즈 형 변환
                this.lbFontSize.Value = stDefFont.nFontSize;

                // 폰트 칼라 형 변환
                this.lblFontColor.BackColor = System.Drawing.Color.FromArgb(stDefFont.nFontColorArgb);

                // Color 활성화 상태 갱신
                // The handler is called directly because setting Checked to its current value
                // raises no CheckedChanged. It reads only the checkbox, so null arguments are
                // fine.
                chkApplyColor_CheckedChanged(null, null);
                // The name and size handlers are passed their checkboxes because they cast the
                // sender to CheckBox; a null sender would throw when Checked is read.
                OnApplyFontNameClicked(this.chkApplyFontName, null);
                OnApplySizeClicked(this.chkApplyFontSize, null);
            }
            else
            {
                // These match the designer defaults and the choices made when the INI holds
                // anything but "False".
                this.rbtnTranAllWithNewWin.Checked = true;
                this.rbtnTranAllTextbox.Checked = true;
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// The swatch changes only on OK; cancelling the dialog keeps the previous colour.
		/// </summary>
		private void OnColorBtnClicked(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Getting the colour from the user.
			if (clrDlg.ShowDialog() == DialogResult.OK)
			{
				// Changing the back colour of a label.
				lblFontColor.BackColor = clrDlg.Color;
			}
		}

		/// <summary>
		/// Driven by CheckedChanged, unlike the name and size handlers, which run on Click, so it
		/// also fires when code changes Checked to a new value.
		/// </summary>
		private void chkApplyColor_CheckedChanged(object sender, System.EventArgs e)
		{
			// 칼라 값 체크된 경우
			if (chkApplyFontColor.Checked == true)
			{
				lblFontColor.Enabled = true;
				btnColorPicker.Enabled = true;
			}
			// 칼라 값 체크 않된 경우
			else
			{
				lblFontColor.Enabled = false;
				btnColorPicker.Enabled = false;
			}

		}

		private void OptionForm_Load(object sender, System.EventArgs e)
		{
		}

		private void cbFont_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			if(FontForeColour == null)
			{
				this.FontForeColour = new System.Drawing.SolidBrush(e.ForeColor);
			}
			else
			{
				// Comparing colours avoids allocating a new brush for every item drawn.
				if (!(FontForeColour.Color.Equals(e.ForeColor)))
				{
					FontForeColour.Dispose();
					this.FontForeColour = new System.Drawing.SolidBrush(e.ForeColor);
				}
			}
			System.Drawing.Brush brush;
			// A selected item is drawn in the system highlight text colour over the highlighted
			// background painted by DrawBackground.
			if ((e.State & System.Windows.Forms.DrawItemState.Selected) == System.Windows.Forms.DrawItemState.Selected)
			{
				brush = SystemBrushes.HighlightText;
			}
			else
			{
				brush = FontForeColour;
			}

			// The item is fetched from cbFontName_Kor whichever combo raised the event; this works
			// because LoadFontFamilies adds the same items in the same order to all four lists.
			System.Windows.Forms.FontCbo fcItem = (System.Windows.Forms.FontCbo)cbFontName_Kor.Items[e.Index];
			System.Drawing.Font font = fcItem.FCFont;

			e.DrawBackground();

			// Each entry is drawn in its own typeface, so the list previews the font it names.
			e.Graphics.DrawString(font.Name, font, brush, e.Bounds.X, e.Bounds.Y);

			e.DrawFocusRectangle();
		}
		public void LoadFontInfoNSetBtnState()
		{
			// Font settings saved under this section come through TrnFont.GetFont and are copied
			// into the controls; names, size and colour are set before their checkboxes, and the
			// enabled states are refreshed afterwards.
			TrnFont TempFont = new TrnFont();
			TempFont.GetFont(m_strSectionName); 

			this.cbFontName_Kor.SelectedText = TempFont.strFontName_Kor;
			this.cbFontName_Chs.SelectedText = TempFont.strFontName_Chs;
			this.cbFontName_Jpn.SelectedText = TempFont.strFontName_Jpn;
			this.cbFontName_Eng.SelectedText = TempFont.strFontName_Eng;

			// 폰트 치환 체크
			this.chkApplyFontName.Checked = TempFont.bApplyFontName;

			// 폰트 사이즈 크기 설정
			this.lbFontSize.Value = TempFont.nFontSize;

			// 폰트 사이즈 치환 체크     
			this.chkApplyFontSize.Checked = TempFont.bApplyFontsize;

			// Color
			this.lblFontColor.BackColor = System.Drawing.Color.FromArgb(TempFont.nFontColorArgb);
     
			// Color 치환 체크     
			this.chkApplyFontColor.Checked = TempFont.bApplyFontColor;

			// Color에 따른 Enabled
			// Same as in reset: Enabled must follow the loaded value even when Checked did not
			// change.
			chkApplyColor_CheckedChanged(null, null);
			OnApplyFontNameClicked(this.chkApplyFontName, null);
			OnApplySizeClicked(this.chkApplyFontSize, null);
		}

		private void cbFont_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e)
		{
			// Fond.Name의 Size를 구한다.
			System.Windows.Forms.FontCbo fcItem = (System.Windows.Forms.FontCbo)cbFontName_Kor.Items[e.Index];
			System.Drawing.Font font = fcItem.FCFont;
			System.Drawing.SizeF size = e.Graphics.MeasureString(font.Name, font);

			// Item size follows the measured string, truncated: a name measuring 118.7 by 18.4
			// gives a 118 by 18 entry, so taller typefaces get taller rows in the owner-drawn
			// list.
			e.ItemHeight = (int)(size.Height);
			e.ItemWidth = (int)(size.Width);
		}

		private void LoadFontFamilies()
		{
			// Mouse Pointor = Wait Cursor
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			// Set the style of font to be used
			System.Drawing.FontStyle Style;
            foreach (System.Drawing.FontFamily ff in System.Drawing.FontFamily.Families)
            {
                // Tries Regular, then Bold, and otherwise falls back to Italic.
                if (ff.IsStyleAvailable(System.Drawing.FontStyle.Regular))
                {
                    Style = System.Drawing.FontStyle.Regular;
                }
                else if (ff.IsStyleAvailable(System.Drawing.FontStyle.Bold))
                {
                    Style = System.Drawing.FontStyle.Bold;
                }
                else
                {
                    Style = System.Drawing.FontStyle.Italic;
                }

                if (ff.Name == "Monotype Corsiva" || ff.Name == "Brush Script MT"
                    || ff.Name == "Harlow Solid Italic" || ff.Name == "Palace Script MT" || ff.Name == "Vivaldi")
                {
                    // For these script families Italic is OR-ed onto the chosen style; a family
                    // with Regular, for example, ends up as Italic alone, since Regular is zero.
                    Style = (Style | System.Drawing.FontStyle.Italic);  // Italics Only This
                }

                // One 12-point Font per family, shared by all four lists and disposed in Dispose.
                System.Windows.Forms.FontCbo fcItem = new System.Windows.Forms.FontCbo(new System.Drawing.Font(ff.Name, 12, Style, System.Drawing.GraphicsUnit.Point));
                this.cbFontName_Kor.Items.Add(fcItem);
                this.cbFontName_Chs.Items.Add(fcItem);
                this.cbFontName_Jpn.Items.Add(fcItem);
                this.cbFontName_Eng.Items.Add(fcItem);
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

			// 폰트 리스트 Load 플래그
			this.m_bFontInfoLoaded = true;
		}

		/// <summary>
		/// Size entry is enabled only while its checkbox is ticked. It runs on Click, and is called
		/// directly after values are loaded or reset in code.
		/// </summary>
		private void OnApplySizeClicked(System.Object eventSender, System.EventArgs eventArgs)
		{
			System.Windows.Forms.CheckBox sendControl = (System.Windows.Forms.CheckBox)eventSender;

			if (sendControl.Checked == false)
			{
				this.lbFontSize.Enabled = false;
			}
			else
			{
				this.lbFontSize.Enabled = true;
			}
		}  

        private void OnApplyFontNameClicked(System.Object eventSender, System.EventArgs eventArgs)
        {
            System.Windows.Forms.CheckBox sendControl = (System.Windows.Forms.CheckBox)eventSender;

            if (sendControl.Checked == false)
            {
                this.cbFontName_Kor.Enabled = false;
            }
            else
            {
                this.cbFontName_Kor.Enabled = true;
            }
            // One checkbox governs all four language combo boxes, which take the Korean combo's
            // state.
            this.cbFontName_Chs.Enabled = this.cbFontName_Jpn.Enabled = this.cbFontName_Eng.Enabled = this.cbFontName_Kor.Enabled;
        }
		#endregion 

        private void cbFontName_Kor_DropDown(object sender, System.EventArgs e)
        {
            // 폰트 리스트 Load 플래그 점검
            if (!m_bFontInfoLoaded)
            {
                // All four combos route their DropDown here, so whichever opens first triggers the
                // single load.
                LoadFontFamilies();
            }
        }

        private void tpTrgFont_Click(object sender, System.EventArgs e)
        {
        }
	} // class
} // nameSpace
