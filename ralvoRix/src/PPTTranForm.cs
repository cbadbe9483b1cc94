/*
 * Shows a progress dialog that translates the text of a PowerPoint presentation, one slide or the
 * current selection through the ezTrans gateway, and writes the translations back into the shapes.
 * When the form is shown it connects to the gateway and runs a two-step job. The first walk over
 * slides, shapes, group items and table cells splits each text paragraph into sentence records in
 * m_arySentInfo. TranSentInfoList then sends those records for translation, and a second walk over
 * the same shapes in the same order reads the records back and rewrites each paragraph. The shared
 * counter m_iSentToTran is the write index in the first walk and the read index in the second, so
 * both walks must meet the text in identical order. The Cancel button sets m_bStopTran, which the
 * walking loops check; the DoEvents calls in the progress updates let that click run on the UI
 * thread while the work is under way.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using Microsoft.Office.Interop.PowerPoint;
using ezTrans;
using jaldaLor;

namespace ralvoRix
{
	/// <summary>
	/// Modal progress form that owns the whole translation run; all state lives in instance fields
	/// that the walk methods share, so a new run needs fresh counters.
	/// </summary>
	public class PPTTranForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds the interop layouts used with the User32 SendMessage imports below for WM_COPYDATA
		/// transfers.
		/// </summary>
		public class Win32API
		{
			/// <summary>
			/// Sequential fields mirror the Win32 COPYDATASTRUCT sent with WM_COPYDATA; lpData is
			/// marshaled as a pointer to an ANSI string.
			/// </summary>
			public struct COPYDATASTRUCT
			{
				/// <summary>
				/// 文字列が IntPtr に変換されるときのみ使用される
				/// Ansiで設定した場合、Share_MemoryのMarshalAsをツッコむとエラーになる
				/// UnicodeならEInternalErrorになる
				/// </summary>
				public int dwData;
				public int cbData;
				[MarshalAs(UnmanagedType.LPStr)]
				public string lpData;
			};
			//20191231 copy 的embed类型因为参数不一致，所以建了下面的struct参数。
			// LPStr hModule版本（ trnDATA_EMBEDED用 ）
			public struct COPYDATASTRUCT0
			{
				public int dwData;
				public int cbData;
				[MarshalAs(UnmanagedType.LPStr)]
				public string lpData;
			};

			// IntPtr 版本（ int型用 ）
			public struct COPYDATASTRUCT2
			{
				public int dwData;
				public int cbData;
				/// <summary>
				/// Raw pointer variant: the caller owns the memory lpData points to, and cbData
				/// carries its byte count.
				/// </summary>
				public IntPtr lpData;
			};

			// byte[]版本（ トランスファーデータ用 ）
			public struct COPYDATASTRUCT3
			{
				public int dwData;
				public int cbData;
				[MarshalAs(UnmanagedType.LPStr)]
				public byte[] lpData;
			};

			/// <summary>
			/// Standard Windows message number for WM_COPYDATA, given as the Msg argument of the
			/// SendMessage imports.
			/// </summary>
			public const int WM_COPYDATA = 0x4A;	// 74:
		};

		/// <summary>
		/// Bundle of font attributes (name, size, color, theme color, scheme color, tint) kept
		/// together as one record.
		/// </summary>
		public class AttrBk
		{
			public string f_Name;
			public float f_size;
			public int f_color;
			public Microsoft.Office.Core.MsoThemeColorIndex f_ObjectThemeColor;
			public PpColorSchemeIndex f_SchemeColor;
			public float f_TintAndShade;
		};

		/// <summary>
		/// The three imports bind the same User32 SendMessage entry point, differing only in which
		/// COPYDATASTRUCT layout is passed by reference as lParam.
		/// </summary>
		[DllImport("User32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
		public static extern int SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, ref Win32API.COPYDATASTRUCT0 lParam);
		[DllImport("User32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
		public static extern int SendMessage2(IntPtr hWnd, int Msg, IntPtr wParam, ref Win32API.COPYDATASTRUCT2 lParam);

		[DllImport("User32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
		public static extern int SendMessage3(IntPtr hWnd, int Msg, IntPtr wParam, ref Win32API.COPYDATASTRUCT3 lParam);

		/// <summary>
		/// Used twice: as the block size by which m_arySentInfo grows, and as the progress-bar
		/// units given to each slide in UpdateProgBarStatus(bool).
		/// </summary>
		private const int SENT_INFO_ARRAY_GROWTH_UNIT = 100;
	
		private int m_nSlideCnt;	// スライド数
		private int m_nShapeCnt;	// シェイプ数
		private int m_nCurSlide;	// 現在処理中のスライド
		private int m_nCurShape;	// 現在処理中のシェイプ
		private bool m_bStopTran;	// 中止ボタンを押したか
		private int m_nCurProgressStatusCnt;	// プログレスステータスの表示。訳を実行する前の文章数
		private int m_nTrnFontColor;	// 表示用にウォンモードで設定されてたフォントカラー値を兼ねます
		/// <summary>
		/// Presentation passed to the constructor; every walk reads its slides or its application's
		/// active window.
		/// </summary>
		private Presentation m_Prsn;
		/// <summary>
		/// Maps a paragraph's original text to its translation in the single-step flow;
		/// GatherSentences fills it and ApplyTranResult reads it.
		/// </summary>
		private Hashtable m_TrnStrTbl;
		
		private bool m_bTrnCurSlideOnly;	// 表示スライドのみ
		private int m_nOfficeVer;


		private TrnFont m_TrnFont;	// 翻訳後文章フォント
		public ezTransSet.trnADDIN_OPTIONS m_udtOptions;

		// SAPI5使用
		private int m_nTotalSentCnt;	// 訳 対象になる文章数 for SAPI5

		/// <summary>
		/// Paragraph count and current paragraph of the shape being worked on; together they give
		/// the fractional part of the progress value.
		/// </summary>
		private int m_nTextCnt = 1;	// シェイプのパラグラフ数
		private int m_nCurText = 1;	// シェイプの現在訳パラグラフ

		private int m_nTotalChrNum;	//總訳 対象になる文字数 for 翻訳サーバ
		/// <summary>
		/// Starts with 100 slots; ProcessParagraph enlarges it in steps of 100 as sentences are
		/// gathered.
		/// </summary>
		private ezTransSet.trnSENTENCE_INFO[] m_arySentInfo = new ezTransSet.trnSENTENCE_INFO[SENT_INFO_ARRAY_GROWTH_UNIT];	// 文章情報構造体 配列
		/// <summary>
		/// During the first walk this is the next free slot and so the record count; TranByTwoStep
		/// then lowers it by one so it holds the last index, and PPTTranForm_Shown sets it to 0
		/// before the second walk reads the records in order.
		/// </summary>
		private int m_iSentToTran;	//処理済み文章数 翻訳作業中ここまで処理された ( 1 - ). m_ai_sent_to_trn & m_li_sent_to_trn　のに相当

		/// <summary>
		/// Static, so each new form replaces the timer used by any earlier instance.
		/// </summary>
		private static System.Timers.Timer m_Timer;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ProgressBar statusProgrsss;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Label lblTrnStatusTitle;
		private System.Windows.Forms.Label lblProgStatus;

		/// <summary>
		/// Maps the dialog choices onto m_udtOptions. Current-slide mode always uses clipboard
		/// output and slide range. Otherwise overwrite chooses clipboard output with selection
		/// range and no overwrite chooses next-line output; showing original and translation also
		/// forces selection range. bDispOrgNTrn is only ever set to true here, never cleared.
		/// Fields left untouched keep the defaults loaded in the constructor.
		/// </summary>
		public void SetTransOption(bool a_bOverwrite, bool a_bDispOrgNTrn, bool a_bTrnCurSlide)
		{
			if (a_bTrnCurSlide == true)
			{
				m_udtOptions.lngOutputDest = ezTransSet.trnOutputDest.trnOutputClipboard;
				m_udtOptions.lngTranRange = ezTransSet.trnTranRange.trnTranRangeSlide;
				m_bTrnCurSlideOnly = true;
				if (a_bDispOrgNTrn == true)
				{
					m_udtOptions.bDispOrgNTrn = true;
				}
			}
			else
			{
				if (a_bOverwrite == true)
				{
					m_udtOptions.lngOutputDest = ezTransSet.trnOutputDest.trnOutputClipboard;
					m_udtOptions.lngTranRange = ezTransSet.trnTranRange.trnTranRangeSelect;
				}
				else
				{
					m_udtOptions.lngOutputDest = ezTransSet.trnOutputDest.trnOutputNextLine;
				}

				if (a_bDispOrgNTrn == true)
				{
					m_udtOptions.lngTranRange = ezTransSet.trnTranRange.trnTranRangeSelect;
					m_udtOptions.bDispOrgNTrn = true;
				}
			}
		}

		/// <summary>
		/// Sentence-count progress used while requests run; setting Value above Maximum makes
		/// ProgressBar throw, and the empty catch drops that update instead of ending the run.
		/// </summary>
		private void UpdateProgBarStatus(int a_nCurSentCnt, int a_nTotalSentCnt)
		{
			try
			{
				this.lblTrnStatusTitle.Text = Properties.Resources.번역_서버에_요청_중;
				this.statusProgrsss.Maximum = a_nTotalSentCnt;
				this.statusProgrsss.Value = a_nCurSentCnt;
				this.lblProgStatus.Text = a_nCurSentCnt + " / " + a_nTotalSentCnt + " " + Properties.Resources.문장;
				// Pumps pending messages so the label repaints and a Cancel click can set
				// m_bStopTran during the loop.
				System.Windows.Forms.Application.DoEvents();
			}
			catch (System.Exception )
			{
			}
		}

		/// <summary>
		/// 進捗状況表示バー更新
		/// </summary>
		/// <param name="isTrans">翻訳作業なら true</param>
		private void UpdateProgBarStatus(bool isTrans)
		{
			string strSlide = "";
			if (!this.m_bTrnCurSlideOnly)
			{
				strSlide = "Slide : " + m_nCurSlide + "/" + m_nSlideCnt + ", ";
			}
			this.lblProgStatus.Text = strSlide + "shape : " + m_nCurShape + "/" + m_nShapeCnt;
			// Each slide gets 100 units, and the shape and paragraph fractions fill the current
			// slide's share. Example: slide 2 of 3, shape 1 of 4, paragraph 1 of 2 gives Maximum
			// 300 and Value 100 + (int)(0.25 * 100 * 0.5) = 112.
			this.statusProgrsss.Maximum = (m_nSlideCnt * SENT_INFO_ARRAY_GROWTH_UNIT);
			this.statusProgrsss.Value = ((m_nCurSlide - 1) * SENT_INFO_ARRAY_GROWTH_UNIT) + (int)((float)m_nCurShape / m_nShapeCnt * 100f * ((float)m_nCurText / (float)m_nTextCnt));
			System.Windows.Forms.Application.DoEvents();
		}

		/// <summary>
		/// Builds the form for one presentation, loads the translated-text font settings and the
		/// default add-in options, and prepares the progress timer; no translation starts until the
		/// Shown event.
		/// </summary>
		public PPTTranForm(Microsoft.Office.Interop.PowerPoint.Presentation presentation)
		{
			m_Prsn = presentation;
			// Parses the Office version string with invariant culture and rounds it to an int,
			// e.g. "16.0" becomes 16; the value 11 selects the "\r\n" paragraph handling
			// elsewhere.
			m_nOfficeVer = Convert.ToInt32(Convert.ToDouble(m_Prsn.Application.Version, System.Globalization.CultureInfo.InvariantCulture));

			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			System.Windows.Forms.Application.DoEvents();
			
			m_TrnFont = new TrnFont();
			m_TrnFont.GetFont("MSPowerPoint");

			// 進捗状況表示
			this.lblProgStatus.BackColor = this.lblTrnStatusTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTrnStatusTitle.Parent = this;
			this.lblProgStatus.Parent = this;
			m_nSlideCnt = m_Prsn.Slides.Count;

			// The 10000 passed here is overwritten at once, so ticks arrive every 100 ms once
			// TranSentInfoList starts the timer.
			m_Timer = new System.Timers.Timer(10000);
			// Hook up the Elapsed event for the timer. 
			m_Timer.Interval = 100;
			m_Timer.SynchronizingObject = this;
			m_Timer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimer);

			// Loads the default add-in options; SetTransOption and PPTTranForm_Shown then
			// overwrite single fields of this structure.
			ezTransSet.GetDefaultAddinOptions(ref m_udtOptions);
		}

		private	void PPTTranForm_Load(object sender, System.EventArgs e)
		{
		}

		public void SetTrnCurSlideOnly(bool a_bTrnCurSlide) {
			m_bTrnCurSlideOnly = a_bTrnCurSlide;
		}

	
		/// <summary>
		/// One pass of the two-step job, run twice by PPTTranForm_Shown: with bPreTranMode_1stLoop
		/// true it gathers sentence records, with false it applies translated records. The branch
		/// taken depends on lngTranRange: the selection (text or shapes), the active slide, or
		/// every slide in the presentation. Returns false only when an exception escapes the walk,
		/// and true when Cancel stops it.
		/// </summary>
		private bool TranByTwoStep() 
		{
			bool bResult = true;

			try
			{
				// 訳出力を[選択インタビュー]に選択した場合
				if (m_udtOptions.lngTranRange == ezTransSet.trnTranRange.trnTranRangeSelect)
				{
					Selection selection = m_Prsn.Application.ActiveWindow.Selection;
					switch (selection.Type)
					{
						case PpSelectionType.ppSelectionNone:
						  break;
						case PpSelectionType.ppSelectionSlides:
						  break;
						case PpSelectionType.ppSelectionText:
						{
							// An empty text selection yields no records and no write-back in
							// either pass.
							if (string.IsNullOrEmpty(selection.TextRange.Text)) break;

							// A text selection is treated as one slide holding one shape, so the
							// progress formula still has nonzero divisors.
							this.m_nSlideCnt = this.m_nCurShape = this.m_nShapeCnt = this.m_nCurSlide = 1;
							Font fontInfo = selection.TextRange.Font;
							bResult = ProcessParagraph(selection.TextRange);
							// The font is changed only in the apply pass, after ProcessParagraph
							// has rewritten the text.
							if (this.m_udtOptions.bPreTranMode_1stLoop == false)
							{
								this.ApplyTrnFont(ref fontInfo);
							}
							if (this.m_bStopTran == true)
							{
								return true;
							}
							break;
						}
						case PpSelectionType.ppSelectionShapes:
						{
							m_nCurSlide = 1;
							m_nCurShape = 0;
							m_nShapeCnt = selection.ShapeRange.Count;
							// Both passes walk ShapeRange in its own order, which keeps gathered
							// and applied records aligned.
							foreach (Shape shape in selection.ShapeRange)
							{
								m_nCurShape++;
								if (this.m_udtOptions.bPreTranMode_1stLoop == true) 
								{
									this.GatherSentences(shape);
								}
								else
								{
									this.ApplyTranResult(shape);
								}
								if (m_bStopTran == true) 
								{
									return true;
								}
							}
							break;
						}
						default:
						  break;
					}
				}
				else if (m_udtOptions.lngTranRange == ezTransSet.trnTranRange.trnTranRangeSlide)
				{
					// Slide range uses the slide shown in the active window, not the slide
					// selection.
					Slide slide = (Slide)m_Prsn.Application.ActiveWindow.View.Slide;
					if (m_bStopTran == true) 
					{
						return true;
					}
					m_nCurSlide = 1;
					this.m_nShapeCnt	= slide.Shapes.Count;
					m_nCurShape	= 0;
		
					bResult = ProcessShapes(slide.Shapes);
				}
				else
				{
					// m_nCurSlide counts up from its current value, so the caller resets it to 0
					// before the second pass to keep the progress bar in range.
					foreach (Slide slide in m_Prsn.Slides)
					{
						m_nCurSlide++;
						this.m_nShapeCnt	= slide.Shapes.Count;
						m_nCurShape = 0;

						bResult = ProcessShapes(slide.Shapes);
					}
				}
			}
			catch (Exception)
			{
				return false;
			}
			if (this.m_udtOptions.bPreTranMode_1stLoop == true)
			{
				// Turns the record count into the index of the last record; TranSentInfoList loops
				// up to m_iSentToTran inclusive. Example: 5 records leave 4 and the loop covers
				// 0..4; no records leave -1, which TranSentInfoList treats as nothing to do.
				m_iSentToTran--;
			}
			// A shape that fails on its own, such as one whose TextFrame cannot be read, does not
			// fail the pass.
			bResult = true;
			return bResult;
		}	// TrnInPreTranModeByTwoStepMethod()

		/// <summary>
		/// Runs the current pass over every shape of one collection and returns the result of the
		/// last shape only; a stop request returns true at once.
		/// </summary>
		private bool ProcessShapes(Microsoft.Office.Interop.PowerPoint.Shapes a_shpWork)
		{
			bool bResult = true;
			foreach (Shape shape in a_shpWork)
			{
				m_nCurShape++;
				if (m_udtOptions.bPreTranMode_1stLoop == true) 
				{
					bResult = GatherSentences(shape);
				}
				else
				{
					bResult = ApplyTranResult(shape);
				}
				if (m_bStopTran == true) 
				{
					return true;
				}
			}
		
			return bResult;
		}	

		/// <summary>
		/// Single-step translation: each paragraph is sent to ezTransSet.Translate synchronously
		/// and written back straight away, without sentence records. A text selection is rewritten
		/// paragraph by paragraph; slide, shape and whole-presentation ranges run GatherSentences
		/// then ApplyTranResult for each shape so that m_TrnStrTbl links the two calls.
		/// </summary>
		private bool TranInNormal()
		{
			bool bResult = true;

			try
			{
				if (m_udtOptions.lngTranRange == ezTransSet.trnTranRange.trnTranRangeSelect)
				{
					Selection selection = m_Prsn.Application.ActiveWindow.Selection;
					switch (selection.Type)
					{
						case PpSelectionType.ppSelectionNone:
						{
							break;
						}
						case PpSelectionType.ppSelectionSlides:
						{
							foreach (Slide slide in selection.SlideRange)
							{
								if (m_bStopTran == true) 
								{
									return true;
								}

								m_nCurSlide++;
								this.m_nShapeCnt	= slide.Shapes.Count;
								m_nCurShape = 0;
		
								foreach (Shape shape in slide.Shapes)
								{
									m_nCurShape++;
									GatherSentences(shape);
									if (m_bStopTran == true) 
									{
										return true;
									}
									ApplyTranResult(shape);
								}
							}
							break;
						}
						case PpSelectionType.ppSelectionText:
						{
							int iCnt;
							if (string.IsNullOrEmpty(selection.TextRange.Text)) break;

							{
								this.m_nCurSlide = 1;
								this.m_nSlideCnt = 1;
								this.m_nCurShape = 1;
								this.m_nShapeCnt = 1;
			
								try
								{
									// Probes Paragraphs(iCnt, 1) until it returns null or an empty
									// range, to find how many paragraphs the selection has.
									for (iCnt = 1;  ; iCnt++)
									{
										TextRange txtrngText = selection.TextRange.Paragraphs(iCnt,1);
										if (txtrngText == null || txtrngText.Count == 0) break;
									}
									// Example: three paragraphs succeed for iCnt 1 to 3, the probe
									// at 4 is empty, so m_nTextCnt becomes 3.
									this.m_nTextCnt = iCnt - 1;
			
									iCnt = 1;
									while (this.m_nTextCnt >= m_nCurText)
									{
										UpdateProgBarStatus(false);
										TextRange txtrngText = selection.TextRange.Paragraphs(iCnt,1);
										if (txtrngText == null || txtrngText.Count == 0) break;
										string strTranResult = null;
										string strText = txtrngText.Text;

										bResult = ezTransSet.Translate(ref strText, ref strTranResult);
										// Up to two trailing CR or LF characters are cut from the
										// result so the paragraph's own break is not doubled, e.g.
										// "text\r\n" becomes "text".
										if (!string.IsNullOrEmpty(strTranResult))
										{
											string strLastChr = "";
											// 末尾に <CR> marks があったら翻訳結果に追加、入れ替えをする。
											if (strTranResult.Length > 0)
											{
												strLastChr = strTranResult.Substring(strTranResult.Length - 1);
												if (strLastChr == "\r" || strLastChr == "\n")
												{
													strTranResult = strTranResult.Substring(0, strTranResult.Length - 1);
												}
											}
											if (strTranResult.Length > 0)
											{
												strLastChr = strTranResult.Substring(strTranResult.Length - 1);
												if (strLastChr == "\r" || strLastChr == "\n")
												{
													strTranResult = strTranResult.Substring(0, strTranResult.Length - 1);
												}
											}

											// For Office version 11, a paragraph ending in "\r\n"
											// is rewritten with "\r\n" appended so the break after
											// it survives the replacement.
											if (this.m_nOfficeVer == 11 &&   txtrngText.Text.Substring(txtrngText.Text.Length - 2) == "\r\n") 
											{
												if (m_udtOptions.bDispOrgNTrn == true)
												{
													txtrngText.Text = txtrngText.Text + " " + strTranResult + "\r\n";
												}
												else
												{
													txtrngText.Text = strTranResult + "\r\n";
												}
											}
											else 
											{
												if (m_udtOptions.bDispOrgNTrn == true)
												{
													txtrngText.Text = txtrngText.Text + " " + strTranResult;
												}
												else
												{
													txtrngText.Text = strTranResult;
												}
												// Only this branch reapplies the translation font to
												// the rewritten paragraph.
												Font fontInfo = txtrngText.Font;
												ApplyTrnFont(ref fontInfo);
											}
										}
										iCnt++;
										this.m_nCurText = iCnt;
									}
								}
								catch (System.Exception)
								{
									break;
								}
							}
							break;
						}
						case PpSelectionType.ppSelectionShapes:
						{
							m_nCurSlide = 1;
							m_nCurShape = 0;
							foreach (Shape shape in selection.ShapeRange)
							{
								m_nShapeCnt = selection.ShapeRange.Count;
								m_nCurShape++;
								GatherSentences(shape);
								if (m_bStopTran == true) 
								{
									return true;
								}
								ApplyTranResult(shape);
							}

							break;
						}
						default:
						  break;
					}
					return bResult;
				}
				
				// Fresh cache for this run, so translations from an earlier run are not reused.
				m_TrnStrTbl = new Hashtable();
				if (m_bTrnCurSlideOnly)
				{
					Slide slide = (Slide)m_Prsn.Application.ActiveWindow.View.Slide;
					if (m_bStopTran == true) 
					{
						return true;
					}
					m_nCurSlide++;
					this.m_nShapeCnt	= slide.Shapes.Count;
					m_nCurShape = 0;
		
					foreach (Shape shape in slide.Shapes)
					{
						m_nCurShape++;
						GatherSentences(shape);
						if (m_bStopTran == true) 
						{
							return true;
						}
						ApplyTranResult(shape);
					}
				}
				else
				{
					foreach (Slide slide in m_Prsn.Slides)
					{
						m_nCurSlide++;
						this.m_nShapeCnt	= slide.Shapes.Count;
						m_nCurShape = 0;

						foreach (Shape shape in slide.Shapes)
						{
							m_nCurShape++;
							GatherSentences(shape);
							if (m_bStopTran == true) 
							{
								return true;
							}
							ApplyTranResult(shape);
						}
					}
				}
			}
			catch (Exception)
			{
			}
			return bResult;
		}	// TrnInTranModeByFormatClipBoard()
		
		//=====================================================================================
		// !説明		: １段落訳関数(2Step)
		// !引数		: PPTV9.TextRange		a_txtrngOrig			原文TextRange
		// !戻り値	: Boolean		TRUEの場合作業中に中止がない  FALSEの場合　中止
		// !備考		: テーブル、グループ化の解体
		//=====================================================================================
		private bool ProcessParagraph(TextRange a_txtrngOrig)
		{
			bool bResult = true;

			try
			{
				TextRange txtrngText, txtRngSent;
				Font fontInfo;
				string strTrnInfo = "";

				int ParagraphCount = 1;
				// Loops over paragraphs until m_nCurText passes this count or a fetch returns an
				// empty range. The first pass turns each non-blank paragraph into sentence
				// records; the second pass joins those records back into the paragraph text.
				// Callers reset m_nCurText to 1 beforehand, since the loop bound reads it.
				m_nTextCnt = a_txtrngOrig.Paragraphs(-1,-1).Count;
				while (m_nTextCnt >= m_nCurText)
				{
					if (m_bStopTran == true) 
					{
						return true;
					}
					UpdateProgBarStatus(false);
					// ParagraphCount is the cursor into the paragraphs, while m_nCurText only
					// drives the loop bound and the progress bar.
					txtrngText = a_txtrngOrig.Paragraphs(ParagraphCount++, 1);
					if (txtrngText == null || txtrngText.Count == 0) 
					{
						break;
					}

					// Blank paragraphs produce no records in the first pass and are skipped in the
					// second, so the record sequence stays aligned with the paragraphs.
					if (!(txtrngText.Text.Trim() == ""))
					{
						string strSent = "";
						int i = 0;

						if (m_udtOptions.bPreTranMode_1stLoop == true)
						{
							int SentCount = 1;
							int j;
							bool bParaEnd = false;
							do 
							{
								// Sentences are fetched one at a time until an empty range marks
								// the end of the paragraph and sets bParaEnd.
								txtRngSent = txtrngText.Sentences(SentCount++,1);
								if (txtRngSent == null || txtRngSent.Count == 0)
								{
									bParaEnd = true;
									break;
								}
								for (i = 0; i < txtRngSent.Length; i++)
								{
									char chr = txtRngSent.Text[i];
									// A record is closed at every separator found by
									// ezTransSet.IsSentenceSeperators and at the last character of
									// the sentence range, so one PowerPoint sentence can yield
									// several records.
									if (ezTransSet.IsSentenceSeperators(txtRngSent.Text, i, txtRngSent.Length) || i + 1 == txtRngSent.Length)
									{
										j = m_iSentToTran % SENT_INFO_ARRAY_GROWTH_UNIT;
										if (j == 0 && m_iSentToTran > 0)
										{
											// Enlarges the array one block before a slot beyond it
											// is written. Example: with m_iSentToTran at 100, j is
											// 0 and the array grows to 100 * (100 / 100 + 1) = 200
											// slots.
											System.Array.Resize(ref m_arySentInfo, SENT_INFO_ARRAY_GROWTH_UNIT * (m_iSentToTran / SENT_INFO_ARRAY_GROWTH_UNIT + 1));
										}
										// Character 0xB is kept out of the sentence text and
										// stored in strLFMarkList, so the second pass can put the
										// line break back after the translation.
										if (chr == 0xB)
										{
											// A line break with no pending text joins the previous
											// record's list, and continue skips the increment so
											// no empty record is made.
											if (strSent == "" && m_iSentToTran > 0)
											{
												m_arySentInfo[(m_iSentToTran - 1)].strLFMarkList = m_arySentInfo[(m_iSentToTran - 1)].strLFMarkList + chr;
												continue;
											}
											m_arySentInfo[m_iSentToTran].strLFMarkList = m_arySentInfo[m_iSentToTran].strLFMarkList + chr;
										}
										else if (chr != '\r')
										{
											strSent = strSent + chr;
										}
										// The record stores the sentence text and the display
										// option, then passes through SentenceFilteringBeforeTran
										// for the current mode before the slot is advanced.
										this.m_arySentInfo[m_iSentToTran].bDispOrgNTrn = this.m_udtOptions.bDispOrgNTrn;
										this.m_arySentInfo[m_iSentToTran].strOrigText = strSent;
										ezTransSet.SentenceFilteringBeforeTran(this.m_udtOptions.eTranMode, ref this.m_arySentInfo[m_iSentToTran], this.m_udtOptions.bPreTranMode);
										// 参考用
										m_nTotalChrNum += strSent.Length;
										strSent = "";
										m_iSentToTran++;
									}
									else if (chr != '\r')
									{
										strSent = strSent + txtRngSent.Text[i];
									}
								}
							}
							while(m_bStopTran == false);
							// A stop request leaves the sentence loop without reaching the
							// paragraph end, and the pass returns without marking a last sentence.
							if (!bParaEnd)
							{
								return true;
							}
							// Marks the paragraph boundary that the second pass uses to know where
							// to stop joining records.
							m_arySentInfo[m_iSentToTran - 1].bLastSentInPara = true;
						}
						else
						{
							do 
							{
								// Consumes records from m_iSentToTran onward, adding each record's
								// stored line breaks, or else a space for the KE mode or a Korean
								// target, until the record flagged bLastSentInPara has been used.
								strTrnInfo = strTrnInfo + ezTransSet.SetTranSentence(ref m_arySentInfo[m_iSentToTran]);
								if (!string.IsNullOrEmpty(m_arySentInfo[m_iSentToTran].strLFMarkList))
								{
									strTrnInfo = strTrnInfo + m_arySentInfo[m_iSentToTran].strLFMarkList;
								}
								else if (m_udtOptions.eTranMode == eTrnMode.TrnModeKE || ezTransSet.IsTrnTrgKor(m_udtOptions.eTranMode))
								{
									strTrnInfo = strTrnInfo + " ";
								}
								if (m_bStopTran == true) 
								{
									return true;
								}
								m_iSentToTran++;
							}
							while(!m_arySentInfo[m_iSentToTran - 1].bLastSentInPara);

							if (!string.IsNullOrEmpty(strTrnInfo))
							{
							
								// For Office version 11, a trailing "\r\n" is put back so the
								// replacement keeps the paragraph break.
								if (this.m_nOfficeVer == 11 && txtrngText.Text.Substring(txtrngText.Text.Length - 2) == "\r\n") 
								{
									txtrngText.Text = strTrnInfo + "\r\n";
								}
								else 
								{
									txtrngText.Text = strTrnInfo;
								}
								fontInfo = txtrngText.Font;
								ApplyTrnFont(ref fontInfo);
								strTrnInfo = "";
							}
							
						}
						// Records progress as the last paragraph handled.
						this.m_nCurText = ParagraphCount - 1;
					}
				}
			}
			catch (System.Exception)
			{
				bResult=false;
			}
			return bResult;
		}	// ProcessParagraph()



		
		/// <summary>
		/// Runs the whole job once the dialog is visible. It reads the source and target languages
		/// from the ribbon menus and connects to the gateway, closing at once if ezTGConnect
		/// returns 0. It then runs gather, translate and apply in that order, showing a message box
		/// when a stage fails. At the end it sets the stop flag, clears the cache and closes the
		/// form.
		/// </summary>
		private void PPTTranForm_Shown(object sender, EventArgs e)
		{
			try
			{
				System.Windows.Forms.Application.DoEvents();

				bool bResult;

				if (m_TrnFont.bApplyFontColor == true)
				{
					// Read once here; ApplyTrnFont uses m_nTrnFontColor for every run of text it
					// colors.
					m_nTrnFontColor = ezTransRibbonCommon.GetTrnFontArgbColor("MSPowerPoint");
				}

				string srcLang = ezTransRibbonCommon.mnuSrcLang.SelectedItem.Tag.ToString();
				string trgLang = ezTransRibbonCommon.mnuTrgLang.SelectedItem.Tag.ToString();
				m_udtOptions.eTranMode = ezTransSet.GetTrnMode(srcLang, trgLang);
				m_udtOptions.bPreTranMode = true;

				ezTransGateCli.ezTGSetLoad();
				if (ezTransGateCli.ezTGConnect() == 0)
				{
					this.Close();
					return;
				}
				this.m_udtOptions.bPreTranMode = true;
				if (m_udtOptions.bPreTranMode == true)
				{
					ezTransGateCli.ezTGSetReqType((int)ezTransSet.EZTG_REQ_TYPE.ezTG_REQ_TRAN_WITH_BUNCH_SENTENCES);
				}
				else
				{
					ezTransGateCli.ezTGSetReqType((int)ezTransSet.EZTG_REQ_TYPE.ezTG_REQ_TRAN_WITH_NORMAL_SENTENCE);
				}

				m_bStopTran = false;
				this.m_udtOptions.bPreTranMode = true;
				if (m_udtOptions.bPreTranMode == true)
				{
					this.m_udtOptions.bPreTranMode_1stLoop = true;
					lblTrnStatusTitle.Text = jaldaLor.Properties.Resources.STR_DISPLAY_ANALYSIS_ING;
					System.Windows.Forms.Application.DoEvents();
					// First pass: gathers sentence records from the chosen range into
					// m_arySentInfo.
					bResult = TranByTwoStep();
					if (!bResult)
					{
						MessageBox.Show(jaldaLor.Properties.Resources.STR_ERR_GATHER_SENT_INFO_FAILED, jaldaLor.Properties.Resources.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					else
					{
						lblTrnStatusTitle.Text = jaldaLor.Properties.Resources.STR_DISPLAY_TRANSLATE_ING;
						System.Windows.Forms.Application.DoEvents();

						// Sends the gathered records; on failure the gateway's own message is
						// shown when it has one, and the ribbon state is refreshed after saving
						// settings.
						bResult = TranSentInfoList();
						if (!bResult)
						{
							if (string.IsNullOrEmpty(ezTransGateCli.ezTG_getErrMsg()))
							{
								MessageBox.Show(jaldaLor.Properties.Resources.STR_ERR_TRANSLATE_FAILED, jaldaLor.Properties.Resources.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							}
							else
							{
								MessageBox.Show(ezTransGateCli.ezTG_getErrMsg(), jaldaLor.Properties.Resources.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							}
							ezTransRibbonCommon.SaveEnvInfo();
							Globals.Ribbons.ezTransPPTRibbon.checkAuthState();
						}
						else
						{
							// Resets the shared cursor and progress counters so the apply pass
							// starts at record 0 and revisits the shapes in gather order.
							this.m_iSentToTran = this.m_nCurSlide = this.m_nShapeCnt = this.m_nCurShape = 0;
							this.m_udtOptions.bPreTranMode_1stLoop = false;
							lblTrnStatusTitle.Text = jaldaLor.Properties.Resources.STR_DISPLAY_APPLY_ING;
							System.Windows.Forms.Application.DoEvents();
							bResult = TranByTwoStep();
							if (!bResult)
							{
								MessageBox.Show(jaldaLor.Properties.Resources.STR_ERR_APPLY_TRAN_SENT_FAILED, jaldaLor.Properties.Resources.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							}
						}
					}
				}
				else
				{
					m_TrnStrTbl = new Hashtable();
					bResult = TranInNormal();
                    this.m_TrnStrTbl = null;
				}
			}
			catch (System.Exception err)
			{
				MessageBox.Show(err.Message, jaldaLor.Properties.Resources.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			// Any tick of the progress timer that is still pending then stops the timer.
			m_bStopTran = true;   // for Stop Thread
			this.m_TrnStrTbl = null;
			this.Close();
			lblTrnStatusTitle.Text = jaldaLor.Properties.Resources.STR_DISPLAY_TRANSLATE_END;
			System.Windows.Forms.Application.DoEvents();
		}	// PPTTranForm_Shown()

		/// <summary>
		/// Sets the flag that the passes and TranSentInfoList check at their loop steps, then
		/// closes the dialog.
		/// </summary>
		private void btCancel_Click(object sender, System.EventArgs e)
		{
			m_bStopTran = true;
			this.Close();
		}
		
		//=====================================================================================
		// !説明		: Shape翻訳結果適用
		// !引数		: PPTV9.Shape	a_Shape		Shape
		// !戻り値	: Boolean		TRUEの場合作業中に中止がない  FALSEの場合　中止
		// !備考		: テーブル、グループ化の解体
		//=====================================================================================
		public bool ApplyTranResult(Shape a_Shape)
		{
			if (m_bStopTran == true) 
			{
				return true;
			}

			bool bResult = true;
			// Resets the paragraph counters so the progress bar shows the start of this shape.
			this.m_nTextCnt = 1;
			this.m_nCurText = 1;
			UpdateProgBarStatus(false);

			try
			{
				try
				{
					// Pictures have no text to rewrite and are skipped.
					if (a_Shape.Type == Microsoft.Office.Core.MsoShapeType.msoPicture)
					{
						return true;
					}
				}
				catch (System.Exception)
				{
				}

				//	分解
				try
				{
					// Group members are handled before the group's own text frame, the same order
					// GatherSentences uses, so the record cursor stays aligned. If GroupItems
					// throws, the empty catch lets the method go on.
					if (a_Shape.GroupItems != null)
					{
						GroupShapes GroupObj	= a_Shape.GroupItems;
						foreach (Shape shapeItem in GroupObj)
						{
							bResult = ApplyTranResult(shapeItem);
						}
					}
				}
				catch (System.Exception)
				{
				}
				//	分解
				try
				{
					// Table cells are visited row by row and cell by cell, matching the order in
					// GatherSentences.
					if (a_Shape.HasTable == (Microsoft.Office.Core.MsoTriState.msoTrue))
					{
						foreach (Row row in a_Shape.Table.Rows)
						{
							foreach (Cell cell in row.Cells)
							{
								bResult = ApplyTranResult(cell.Shape);
							}
						}
					}
				}
				catch (System.Exception)
				{
				}
	
				// A shape whose TextFrame cannot be read throws here and is ended by the outer
				// catch, returning the current bResult.
				if (a_Shape.TextFrame.HasText == (Microsoft.Office.Core.MsoTriState.msoTrue) && !string.IsNullOrEmpty(a_Shape.TextFrame.TextRange.Text))
				{
					Font shapeFont = a_Shape.TextFrame.TextRange.Font;
					try
					{
						// Two-step mode rewrites the paragraphs from gathered records; otherwise
						// each paragraph's translation is looked up in m_TrnStrTbl by its current
						// text.
						if (m_udtOptions.bPreTranMode == true)
						{
							bResult = ProcessParagraph(a_Shape.TextFrame.TextRange);
						}
						else
						{
							int iCnt;
							m_nTextCnt = a_Shape.TextFrame.TextRange.Paragraphs(-1,-1).Count;
							string strTranResult = "";
							string strLastChr = "";
							for (iCnt = 1; iCnt <= m_nTextCnt; iCnt++)
							{
								m_nCurText = iCnt;
								UpdateProgBarStatus(false);
								TextRange txtrngText = a_Shape.TextFrame.TextRange.Paragraphs(iCnt,1);
								if (txtrngText == null || txtrngText.Count == 0) break;
								// A paragraph with no cached translation is left as it is.
								if (m_TrnStrTbl[txtrngText.Text] != null)
								{
									strTranResult = m_TrnStrTbl[txtrngText.Text].ToString();
								}
								if (!string.IsNullOrEmpty(strTranResult))
								{
									if (strTranResult.Length > 0)
									{
										strLastChr = strTranResult.Substring(strTranResult.Length - 1);
										if (strLastChr == "\r" || strLastChr == "\n")
										{
											strTranResult = strTranResult.Substring(0, strTranResult.Length - 1);
										}
									}
									if (this.m_nOfficeVer == 11 &&   txtrngText.Text.Substring(txtrngText.Text.Length - 2) == "\r\n") 
									{
										if (m_udtOptions.bDispOrgNTrn == true)
										{
											txtrngText.Text = txtrngText.Text + " " + strTranResult + "\r\n";
										}
										else
										{
											txtrngText.Text = strTranResult + "\r\n";
										}
									}
									else 
									{
										if (m_udtOptions.bDispOrgNTrn == true)
										{
											txtrngText.Text = txtrngText.Text + " " + strTranResult;
										}
										else
										{
											txtrngText.Text = strTranResult;
										}
									}
									// Cleared so a later paragraph without a cache entry does not
									// reuse this translation.
									strTranResult = "";
								}
							}
						}
					}
					catch (System.Exception)
					{
					}
					// The translation font goes to the shape's whole text range, after the
					// paragraphs have been rewritten.
					this.ApplyTrnFont(ref shapeFont);
				}
			}
			catch (System.Exception)
			{
			}
			return bResult;
		}

		//=====================================================================================
		// !説明		: Shape訳文章收集
		// !引数		: PPTV9.Shape	a_Shape		Shape
		// !戻り値	: Boolean		TRUEの場合作業中に中止がない  FALSEの場合　中止
		// !備考		: テーブル、グループ化の解体
		//=====================================================================================
		public bool GatherSentences(Shape a_Shape)
		{
			bool bResult = true;
			if (m_bStopTran == true) 
			{
				return true;
			}
			// Resets the paragraph counters for this shape before any progress update.
			this.m_nTextCnt = 1;
			this.m_nCurText = 1;
			UpdateProgBarStatus(true);

			try
			{
				try
				{
					if (a_Shape.Type == Microsoft.Office.Core.MsoShapeType.msoPicture)
					{
						return true;
					}
				}
				catch (System.Exception)
				{
				}

				// 分解
				try
				{
					// Group members first, then table cells, then the shape's own text;
					// ApplyTranResult keeps the same order.
					GroupShapes GroupObj	= a_Shape.GroupItems;
					if (GroupObj != null)
					{
						foreach (Shape shapeItem in GroupObj)
						{
							if (m_bStopTran == true) 
							{
								return true;
							}
							bResult = GatherSentences(shapeItem);
						}
					}
				}
				catch (System.Exception)
				{
				}
				// テーブル解体
				try
				{
					if (a_Shape.HasTable == (Microsoft.Office.Core.MsoTriState.msoTrue))
					{
						foreach (Row row in a_Shape.Table.Rows)
						{
							foreach (Cell cell in row.Cells)
							{
								if (m_bStopTran == true)
								{
									return true;
								}
								bResult = GatherSentences(cell.Shape);
							}
						}
					}
				}
				catch (System.Exception)
				{
				}

				if (a_Shape.TextFrame.HasText == (Microsoft.Office.Core.MsoTriState.msoTrue) && !string.IsNullOrEmpty(a_Shape.TextFrame.TextRange.Text))
				{
					try
					{
						if (m_udtOptions.bPreTranMode == true)
						{
							bResult = ProcessParagraph(a_Shape.TextFrame.TextRange);
						}
						else
						{
							int ParagraphCount = 1;

							m_nTextCnt = a_Shape.TextFrame.TextRange.Paragraphs(-1,-1).Count;
							// Single-step gathering: translates each paragraph at once and caches
							// the result for ApplyTranResult.
							while (true)
							{
								if (m_bStopTran == true) 
								{
									return true;
								}
								if (ParagraphCount > this.m_nTextCnt)
								{
									break;
								}

								this.m_nCurText = ParagraphCount;
								UpdateProgBarStatus(true);
								TextRange txtrngText = a_Shape.TextFrame.TextRange.Paragraphs(ParagraphCount, 1);
								if (txtrngText == null || txtrngText.Count == 0)
								{
									break;
								}
								string str = null;
								string strText = txtrngText.Text;
								// An empty translation is not cached, so ApplyTranResult leaves
								// that paragraph unchanged.
								bResult = ezTransSet.Translate(ref strText, ref str);
								if (!string.IsNullOrEmpty(str))
								{
									try
									{
										// Hashtable.Add throws on a duplicate key; the catch keeps
										// the first translation for identical paragraph texts.
										m_TrnStrTbl.Add(txtrngText.Text, str);
									}
									catch (System.Exception)
									{
									}
								}
								ParagraphCount++;
							}
						}
					}
					catch (System.Exception)
					{
						bResult = false;
					}
				}
			}
			catch (System.Exception)
			{
				bResult = false;
			}
			return bResult;
		}

		/// <summary>
		/// Applies the configured translation font to a text range. Each of the name, size and
		/// color settings is applied only when its flag is set, and a null font or settings object
		/// leaves the text unchanged.
		/// </summary>
		private void ApplyTrnFont(ref Font a_Font)
		{
			if (m_TrnFont == null || a_Font == null) return;
			if (m_TrnFont.bApplyFontName == true)
			{
				// The same name goes into every script slot, so Latin, East Asian and
				// complex-script characters all switch to it.
				string newName = ezTransRibbonCommon.GetTrnFontName(ref m_TrnFont);
				a_Font.Name = newName;
				a_Font.NameAscii = newName;
				a_Font.NameComplexScript = newName;
				a_Font.NameFarEast = newName;
				a_Font.NameOther = newName;
			}
			if (m_TrnFont.bApplyFontsize == true)
			{
				a_Font.Size = (float) m_TrnFont.nFontSize;
			}
			if (m_TrnFont.bApplyFontColor == true)
			{
				// The stored ARGB value is converted by BGR before assignment to Color.RGB.
				a_Font.Color.RGB = ezTransRibbonCommon.BGR(System.Drawing.Color.FromArgb(m_nTrnFontColor));
			}
		}

		/// <summary>
		/// Cuts the text at each terminator found by FindPeriod and counts the pieces, then adds
		/// one for the remainder. Example: "A. B? C" splits after "A." and " B?" and returns 3.
		/// </summary>
		private int GetSentenceCountInStr(string a_strText)
		{
			int i = 0;

			int j;
			do
			{
				j = FindPeriod(a_strText);
				if (j <= 0)
					continue;
				string str = a_strText.Substring(0, j);
				a_strText = a_strText.Substring(j);
				if (IsAbbreviation(ref str))
					continue;
				i++;
			} 
			while (j > 0);
			return i + 1;
		}


		/// <summary>
		/// Removes and returns the leading text up to the first terminator whose piece is not an
		/// abbreviation; without a terminator the whole string is returned and the argument is set
		/// to "". Example: "Hi. Yo" returns "Hi." and leaves " Yo".
		/// </summary>
		private string GetFirstSentenceInStr(ref string a_strText)
		{
			string str1 = null;

			int j;
			do
			{
				j = FindPeriod(a_strText);
				if (j <= 0)
				{
					str1 = str1 + a_strText;
					a_strText = "";
				}
				else
				{
					string str2 = a_strText.Substring(0, j);
					a_strText = a_strText.Substring(j);
					str1 = str1 + str2;
					if (!IsAbbreviation(ref str2))
						break;
					continue;
				}
			} 
			while (j > 0);
			return str1;
		}

		//=====================================================================================

		private int FindPeriod(string a_strText, bool bPeriodOnly = false)
		{
			// Returns the 1-based position just after the first terminator, or 0 when none is
			// found. Example: "ab?c" returns 3. With bPeriodOnly only '.' counts.
			int i = 0;

			foreach (char chr in a_strText)
			{
				if (bPeriodOnly)
				{
					if (chr == '.')
						return i + 1;
				}
				else if ((chr == '.') || (chr == '?')
					|| (chr == '!') || (chr == '。') || (chr == '？')	// japanese
					|| (chr == '！') || (chr == ';')
					|| (chr == ':'))
				{
					return i + 1;
				}
				i++;
			}

			return 0;
		}
		
		/// <summary>
		/// Strips trailing '\r' and character 7 one at a time through recursion. Example: "ab"
		/// followed by character 7 and '\r' returns "ab"; null returns null.
		/// </summary>
		private string RemoveLastCharParagraph(string a_strOrg)
		{
			if (a_strOrg == null)
			{
				return null;
			}
			int i = a_strOrg.Length;
			string str = a_strOrg.Substring(a_strOrg.Length - 1, 1);
			if (str[0] == '\r' || str[0] == 7 || str == "")
			{
				a_strOrg = a_strOrg.Substring(0, (i - 1));
				a_strOrg = RemoveLastCharParagraph(a_strOrg);
			}
			return a_strOrg;
		}

		private bool IsAbbreviation(ref string strText)
		{
			return false;
		}
		/// <summary>
		/// Finds the first slide and shape index in prsnOrig whose shape name matches oName, and
		/// returns the name of the shape at the same indices in prsnTran. Returns "" when no match
		/// exists; prsnTran must have at least that many slides and shapes.
		/// </summary>
		private string FindTraShape(ref string oName, ref Microsoft.Office.Interop.PowerPoint.Presentation prsnOrig, ref Microsoft.Office.Interop.PowerPoint.Presentation prsnTran)
		{
			int i = 1;
			int j = 1;
			i = 1;
			while (i <= prsnOrig.Slides.Count)
			{
				j = 1;
				while (j <= prsnOrig.Slides[i].Shapes.Count)
				{
					if (prsnOrig.Slides[i].Shapes[j].Name == oName)
						break;
					j++;
				}
				if (j <= prsnOrig.Slides[i].Shapes.Count)
					break;
				i++;
			}
			if (i > prsnOrig.Slides.Count)
				return "";
			return prsnTran.Slides[i].Shapes[j].Name;
		}
		/// <summary>
		/// A text shape gives the sentence count of its text; a table sums the counts of the cells
		/// with text, reading Cell(row, column) over every row and column. Any other shape gives 0.
		/// </summary>
		private int GetSentenceCountInShape(Shape tmShape)
		{
			int i = 0;
			if (tmShape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue && tmShape.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue)
			{
				i = GetSentenceCountInStr(tmShape.TextFrame.TextRange.Text);
			}
			else if (tmShape.HasTable != Microsoft.Office.Core.MsoTriState.msoFalse)
			{
				int j = tmShape.Table.Columns.Count;
				int k = tmShape.Table.Rows.Count;
				int l = 1;
				while (l <= k)
				{
					int m = 1;
					while (m <= j)
					{
						if (tmShape.Table.Cell(l, m).Shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue && tmShape.Table.Cell(l, m).Shape.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue)
						{
							i += GetSentenceCountInStr(tmShape.Table.Cell(l, m).Shape.TextFrame.TextRange.Text);
						}
						m++;
					}
					l++;
				}
			}
			return i;
		}

		/// <summary>
		/// Returns the index just before the first character that is not '\r', '\n' or character 7.
		/// Example: "\r\nab" returns 1; a string starting with a normal character returns -1, and
		/// an empty or all-break string returns 0.
		/// </summary>
		private int GetSkipChar(ref string a_strText)
		{
			int i = 0;
			int j = a_strText.Length;
			int l;
			for (l = 0; l < j; l++)
			{
				char chr = a_strText.Substring(l, 1)[0];
				if (chr != '\r' && chr != 7 && chr != '\n')
				{
					i = l - 1;
					break;
				}
			}
			return i;
		}

		/// <summary>
		/// Length without '\n' characters. Example: "a\r\nb" gives 3.
		/// </summary>
		private int GetLength(ref string a_strText)
		{
			int i = 0;
			i = a_strText.Length;
			int k;
			for (k = 0; k < i; k++)
			{
				char chr = a_strText.Substring(k, 1)[0];
				if (chr == '\n')
				{
					i--;
				}
			}
			return i;
		}

		/// <summary>
		/// Sends every gathered record, index 0 through m_iSentToTran, to the server through
		/// ezTransSet using one shared work buffer. nW, nCurProgressBarCnt and strRetCode carry
		/// state from one call to the next. Returns false when a call fails or an exception occurs,
		/// and true on completion or cancel.
		/// </summary>
		private bool TranSentInfoList()
		{
			string strRetCode = null;
			bool bResult = true;
			bool bServerResult = true;
			int nSentPerPacket = 0;
			int nW = 0;
			int nCurProgressBarCnt = 0;


			try
			{
				lblTrnStatusTitle.Text = Properties.Resources.번역_요청_중;
				// A negative cursor means the first pass gathered nothing, and there is nothing to
				// send.
				if (m_arySentInfo.Length <= 0 || m_iSentToTran < 0) 
				{
					return true;
				}

				StringBuilder workMemory = null;
				if (!ezTransSet.GetWorkMemory(ref workMemory))
				{
					return false;
				}

				// Large jobs report progress from the loop below; small ones use the timer
				// instead. Example: a total of 2.5 times ONE_TRAN_TEXTLEN gives nSentPerPacket 3.
				if (m_nTotalChrNum >= ezTransSet.ONE_TRAN_TEXTLEN)
				{
					nSentPerPacket = m_nTotalChrNum / ezTransSet.ONE_TRAN_TEXTLEN + 1;
				}
				else
				{
					m_Timer.Start();
				}
				int i;
				for (i = 0; i < m_iSentToTran + 1; i++)
				{
					System.Windows.Forms.Application.DoEvents();
					if (m_bStopTran)
					{
						return true;
					}
					bServerResult = true;
					bResult = ezTransSet.SetTranSentence1(i, ref nW, m_iSentToTran + 1, ref workMemory, ref bServerResult, ref m_arySentInfo[i], ref strRetCode);
					// When SetTranSentence1 succeeds but clears bServerResult, SetTranSentence2
					// runs for the same index with the shared counters; a failed SetTranSentence1
					// ends the loop.
					if (bResult && !bServerResult)
					{
						if (nSentPerPacket > 0)
						{
							UpdateProgBarStatus(i, m_iSentToTran + 1);
						}
						if (m_bStopTran)
						{
							return true;
						}
						ezTransSet.SetTranSentence2(i, ref nW, ref nCurProgressBarCnt, ref strRetCode, ref m_arySentInfo);
					}
					else
					{
						if (!bResult)
						{
							break;
						}
					}
				}
			}
			catch (System.ArgumentOutOfRangeException e)
			{
				Console.WriteLine("Error: {0}", e.Message);
				bResult = false;
			}
			catch (System.Exception )
			{
				bResult = false;
			}

			// Reached after normal completion, a break or a caught exception; cancel returns
			// earlier and relies on OnTimer to stop the timer.
			m_Timer.Stop();
			return bResult;
		}
	
		private void OnTimer(Object sender, EventArgs e)
		{
			// Each tick adds 2 sentences, capped at m_nTotalSentCnt. Elapsed is raised on the
			// form's thread through SynchronizingObject.
			m_nCurProgressStatusCnt += 2;
			if (m_nCurProgressStatusCnt > m_nTotalSentCnt)
			{
				m_nCurProgressStatusCnt = m_nTotalSentCnt;
			}
			UpdateProgBarStatus(m_nCurProgressStatusCnt, m_nTotalSentCnt);
			// TranSentInfoList stops the timer when its requests are done; the timer also stops
			// itself on the first tick after the stop flag is set.
			if (m_bStopTran == true) 
			{
				m_Timer.Stop();
			}
		}

		#region Windows Form Designer の生成したコード
		/// <summary>
		/// 使用中の事項をすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes designer-owned components only for an explicit dispose, not during
			// finalization.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PPTTranForm));
			this.statusProgrsss = new System.Windows.Forms.ProgressBar();
			this.btCancel = new System.Windows.Forms.Button();
			this.lblTrnStatusTitle = new System.Windows.Forms.Label();
			this.lblProgStatus = new System.Windows.Forms.Label();
			this.SuspendLayout();
            // 
            // statusProgrsss
            // 
            resources.ApplyResources(this.statusProgrsss, "statusProgrsss");
            statusProgrsss.Name = "statusProgrsss";
            // 
            // btCancel
            // 
            btCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btCancel, "btCancel");
            btCancel.Name = "btCancel";
            btCancel.UseVisualStyleBackColor = true;
            btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // lblTrnStatusTitle
            // 
            resources.ApplyResources(this.lblTrnStatusTitle, "lblTrnStatusTitle");
            lblTrnStatusTitle.Name = "lblTrnStatusTitle";
            // 
            // lblProgStatus
            // 
            resources.ApplyResources(this.lblProgStatus, "lblProgStatus");
            lblProgStatus.Name = "lblProgStatus";
            // 
            // PPTTranForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ralvoRix.Properties.Resources.loding_bg;
            this.ControlBox = false;
            this.Controls.Add(this.lblTrnStatusTitle);
            this.Controls.Add(this.lblProgStatus);
            this.Controls.Add(btCancel);
            this.Controls.Add(this.statusProgrsss);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PPTTranForm";
            this.Load += new System.EventHandler(this.PPTTranForm_Load);
            this.Shown += new System.EventHandler(this.PPTTranForm_Shown);
            this.ResumeLayout(false);
		}
		#endregion
	}
}
