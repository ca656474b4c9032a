/*
 * Handles the graph window's button, radio button and combo box events. It switches between the
 * A/B line view and the line selection view, applies preset axis scales and highlights the
 * matching scale button, and prints a capture of the window. It also builds the
 * graph-display-format controls and writes the chosen format back to the header binding, the
 * owner's grid and the data file. The handlers share state in grpBasePrty, grpABLinePrty,
 * grpVerticalLinePrty, modeCheckedRestore, DictPartShtGrp and PrintBitmap, so the order in which
 * they set and clear these fields matters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using static PELVODEX.Graph;
using static PELVODEX.Hajime;

namespace PELVODEX
{
	public partial class GraphWindow : Form
	{
		#region AB表示ラジオボタン

		/// <summary>
		/// Toggles between the two views, using the button's current Checked state to choose the
		/// direction. On the way into the AB view, the mode radio buttons get back the checks saved
		/// earlier, and each PictureBox swaps its image with its BackupBitmap. On the way back, the
		/// mode checks are saved and cleared, and the A/B line entry fields are reset.
		/// </summary>
		private void DataDifference_radioButton_ABView_Click(object sender, EventArgs e)
		{
			// HDATA comes from Hajime.List[listNum], while the switch below reads
			// grpABLinePrty.Hjm; the two are separate lookups.
			HeaderContent HDATA = Hajime.List[listNum].Header.Content;

			int ModeOpenIndex;
			int ModeStandbyIndex;
			int ModeScanIndex;
			int ModeJudgeIndex;
			int ModeCloseIndex;
			// Every branch, including default, maps open/standby/scan/judge/close to 0 through 4.
			// These indexes are what modeCheckedRestore stores and looks up.
			switch (grpABLinePrty.Hjm.Header.Content.DeviceOperation)
			{
				case (int)HajimeDef.DeviceOperation.LeakageInspection:	//AE
					ModeOpenIndex = 0;
					ModeStandbyIndex = 1;
					ModeScanIndex = 2;
					ModeJudgeIndex = 3;
					ModeCloseIndex = 4;
					break;
				case (int)HajimeDef.DeviceOperation.PressureRecord:	//IE
					ModeOpenIndex = 0;
					ModeStandbyIndex = 1;
					ModeScanIndex = 2;
					ModeJudgeIndex = 3;
					ModeCloseIndex = 4;
					break;
				case (int)HajimeDef.DeviceOperation.WaterHammer:	//FUEL
					ModeOpenIndex = 0;
					ModeStandbyIndex = 1;
					ModeScanIndex = 2;
					ModeJudgeIndex = 3;
					ModeCloseIndex = 4;
					break;
				case (int)HajimeDef.DeviceOperation.PressureInspection: //HE
					ModeOpenIndex = 0;
					ModeStandbyIndex = 1;
					ModeScanIndex = 2;
					ModeJudgeIndex = 3;
					ModeCloseIndex = 4;
					break;
				default:
					ModeOpenIndex = 0;
					ModeStandbyIndex = 1;
					ModeScanIndex = 2;
					ModeJudgeIndex = 3;
					ModeCloseIndex = 4;
					break;
			}

			// Checked is already true when this branch is entered; the else branch sets it itself.
			if (DataDifference_radioButton_ABView.Checked)	// 変更前にチェック済
			{
				#region グラフをAB画面用に変更

				// Read all five saved states before Clear below; after Clear, Contains would
				// return false for every mode.
				bool IsCheckedOpen = modeCheckedRestore.Contains(ModeOpenIndex);
				bool IsCheckedStandby = modeCheckedRestore.Contains(ModeStandbyIndex);
				bool IsCheckedScan = modeCheckedRestore.Contains(ModeScanIndex);
				bool IsCheckedJudge = modeCheckedRestore.Contains(ModeJudgeIndex);
				bool IsCheckedClose = modeCheckedRestore.Contains(ModeCloseIndex);
				// Emptying the list here means a later switch back starts with a fresh snapshot
				// rather than adding to stale indexes.
				modeCheckedRestore.Clear();
				radioButtonModeOpen.Checked = IsCheckedOpen;
				radioButtonModeStandby.Checked = IsCheckedStandby;
				radioButtonModeScan.Checked = IsCheckedScan;
				radioButtonModeJudge.Checked = IsCheckedJudge;
				radioButtonModeClose.Checked = IsCheckedClose;
				
				// それぞれのグラフをAB画面用に変更
				if (grpABLinePrty.PictureBox.Image != null)
				{
					// Stashes the AB-line image so the else branch can reuse the same Bitmap
					// (cleared to transparent) instead of allocating a new one.
					grpABLinePrty.BackupBitmap = (Bitmap)grpABLinePrty.PictureBox.Image;
					grpABLinePrty.PictureBox.Image = null;
				}
				// Restores the vertical-line image that the else branch stashed; on the first
				// toggle the backup may still be null and nothing is shown.
				if (grpVerticalLinePrty.BackupBitmap != null)
				{
					grpVerticalLinePrty.PictureBox.Image = grpVerticalLinePrty.BackupBitmap;
				}

				// Removes any A/B lines already drawn before the mode difference line is possibly
				// drawn for the inspection operations below.
				ABLineClear();

				// RS発動モードの場合
				if ((HDATA != null) && ((HDATA.DeviceOperation == (int)HajimeDef.DeviceOperation.LeakageInspection) || (HDATA.DeviceOperation == (int)HajimeDef.DeviceOperation.PressureInspection)))
				{
					// Only leakage and pressure inspection draw a difference line, and it always
					// runs from the scan mode to the judge mode.
					ShowModeDifferenceValueABLine(ModeScanIndex, true, ModeJudgeIndex, true);
				}

				#endregion

			}
			else	// 変更前は未チェック
			{
				#region グラフをライン選択画面に戻す

				// Setting Checked here ensures the next click takes the first branch, so each
				// click alternates the view.
				DataDifference_radioButton_ABView.Checked = true;
				SetBackColorRadioButton(DataDifference_radioButton_ABView);

				DataDifference_radioButton_ALine.Enabled = true;
				DataDifference_radioButton_ALine.Checked = true;
				SetBackColorRadioButton(DataDifference_radioButton_ALine);
				DataDifference_radioButton_BLine.Enabled = true;
				DataDifference_radioButton_BLine.Checked = false;
				SetBackColorRadioButton(DataDifference_radioButton_BLine);

				// Each call also empties the text box, so the previous difference results are
				// wiped when lines are chosen again.
				changeTextboxEnable(DataDifference_textBox_DifferenceTime, false);
				changeTextboxEnable(DataDifference_textBox_DifferencePressure, false);
				changeTextboxEnable(DataDifference_textBox_DifferencePipeTemp, false);
				changeTextboxEnable(DataDifference_textBox_DifferenceOutTemp, false);

				// Snapshot of the mode buttons that were checked; e.g. if only Scan and Judge were
				// checked the list becomes {2, 3}, and switching back re-checks exactly those two.
				modeCheckedRestore.Clear();
				if (radioButtonModeOpen.Checked)
				{
					modeCheckedRestore.Add(ModeOpenIndex);
					radioButtonModeOpen.Checked = false;
				}
				if (radioButtonModeStandby.Checked)
				{
					modeCheckedRestore.Add(ModeStandbyIndex);
					radioButtonModeStandby.Checked = false;
				}
				if (radioButtonModeScan.Checked)
				{
					modeCheckedRestore.Add(ModeScanIndex);
					radioButtonModeScan.Checked = false;
				}
				if (radioButtonModeJudge.Checked)
				{
					modeCheckedRestore.Add(ModeJudgeIndex);
					radioButtonModeJudge.Checked = false;
				}
				if (radioButtonModeClose.Checked)
				{
					modeCheckedRestore.Add(ModeCloseIndex);
					radioButtonModeClose.Checked = false;
				}

				// それぞれのグラフをライン選択画面に戻す
				if (grpVerticalLinePrty.PictureBox.Image != null)
				{
					// Mirror of the first branch: the vertical-line image is parked so it can be
					// restored when leaving this view.
					grpVerticalLinePrty.BackupBitmap = (Bitmap)grpVerticalLinePrty.PictureBox.Image;
					grpVerticalLinePrty.PictureBox.Image = null;
				}
				// Clearing to Color.Transparent erases earlier A/B lines on the reused bitmap
				// before it is shown again.
				if (grpABLinePrty.BackupBitmap != null)
				{
					using (Graphics g = Graphics.FromImage(grpABLinePrty.BackupBitmap))
					{
						g.Clear(Color.Transparent);
					}
					grpABLinePrty.PictureBox.Image = grpABLinePrty.BackupBitmap;
				}

				// -1 marks that neither line has a data position yet.
				ALineData1ListNum = -1;
				BLineData1ListNum = -1;

				changeTextboxEnable(DataDifference_textBox_ALineTime, true);
				// A value field is enabled only when at least one line of that kind is drawn; a
				// count of zero leaves it greyed and empty.
				if (0 < lineDrawCntPressure)
				{
					changeTextboxEnable(DataDifference_textBox_ALinePressure, true);
				}
				else
				{
					changeTextboxEnable(DataDifference_textBox_ALinePressure, false);
				}
				if (0 < lineDrawCntPipeTemp)
				{
					changeTextboxEnable(DataDifference_textBox_ALinePipeTemp, true);
				}
				else
				{
					changeTextboxEnable(DataDifference_textBox_ALinePipeTemp, false);
				}
				if (0 < lineDrawCntOutTemp)
				{
					changeTextboxEnable(DataDifference_textBox_ALineOutTemp, true);
				}
				else
				{
					changeTextboxEnable(DataDifference_textBox_ALineOutTemp, false);
				}

				// Reset so the next B-line click enables the B-line fields again.
				DataDifference_radioButton_BLine_SecontClick = false;

				#endregion
			}

			// Runs after either branch so the mode buttons' colours and bold text match the
			// Checked states just set or restored.
			SetBackColorRadioButton(radioButtonModeOpen);
			SetBackColorRadioButton(radioButtonModeStandby);
			SetBackColorRadioButton(radioButtonModeScan);
			SetBackColorRadioButton(radioButtonModeJudge);
			SetBackColorRadioButton(radioButtonModeClose);
		}
		private void DataDifference_radioButton_ABView_CheckedChanged(object sender, EventArgs e)
		{

		}
		/// <summary>
		/// A and B are kept mutually exclusive by hand, and both are recoloured so the deselected
		/// one returns to its plain look.
		/// </summary>
		private void DataDifference_radioButton_ALine_Click(object sender, EventArgs e)
		{
			DataDifference_radioButton_ALine.Checked = true;
			SetBackColorRadioButton(DataDifference_radioButton_ALine);
			DataDifference_radioButton_BLine.Checked = false;
			SetBackColorRadioButton(DataDifference_radioButton_BLine);
		}
		private void DataDifference_radioButton_ALine_CheckedChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Same exclusive selection as the A-line handler, followed by the one-time preparation of
		/// the B-line fields.
		/// </summary>
		private void DataDifference_radioButton_BLine_Click(object sender, EventArgs e)
		{
			DataDifference_radioButton_BLine.Checked = true;
			SetBackColorRadioButton(DataDifference_radioButton_BLine);
			DataDifference_radioButton_ALine.Checked = false;
			SetBackColorRadioButton(DataDifference_radioButton_ALine);

			// The fields are enabled only on the first click after entering line selection.
			// changeTextboxEnable clears the text, so running it again would erase values already
			// filled in for line B.
			if (!DataDifference_radioButton_BLine_SecontClick)
			{
				DataDifference_radioButton_BLine_SecontClick = true;

				changeTextboxEnable(DataDifference_textBox_BLineTime, true);
				if (0 < lineDrawCntPressure)
				{
					changeTextboxEnable(DataDifference_textBox_BLinePressure, true);
				}
				else
				{
					changeTextboxEnable(DataDifference_textBox_BLinePressure, false);
				}
				if (0 < lineDrawCntPipeTemp)
				{
					changeTextboxEnable(DataDifference_textBox_BLinePipeTemp, true);
				}
				else
				{
					changeTextboxEnable(DataDifference_textBox_BLinePipeTemp, false);
				}
				if (0 < lineDrawCntOutTemp)
				{
					changeTextboxEnable(DataDifference_textBox_BLineOutTemp, true);
				}
				else
				{
					changeTextboxEnable(DataDifference_textBox_BLineOutTemp, false);
				}
			}
		}

		private void DataDifference_radioButton_BLine_CheckedChanged(object sender, EventArgs e)
		{

		}
		#endregion


		#region スケールボタン
		/// <summary>
		/// スケールボタン(X/Y軸全て見直し)が押された時の処理
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベントデータ</param>
		private void GraphScale_button_XY_Axis_All_Click(object sender, EventArgs e)
		{
			// Selects the maximum-seconds X preset and copies it into slot 0, which holds the
			// scale currently in use.
			xBtmExtShkCnt = (int)XBottomScaleDef.MaxSecond;
			grpBasePrty.XBottom.SDList[0].ShallowCopy(grpBasePrty.XBottom.SDList[(int)XBottomScaleDef.MaxSecond]);

			// Applies the MaxPreesure Y-left preset; ScaleButtonBackColorPaint compares slot 0
			// against this same preset to highlight this button.
			GetYLfExtShkCnt((int)YLeftScaleDef.MaxPreesure, true);
		}

		/// <summary>
		/// X軸とY軸のScaleDataリストの代入処理.
		/// </summary>
		private void SetRollBackScaleData()
		{
			// Copies the current X, left Y and right Y scale lists into their rollback stores;
			// does nothing before grpBasePrty exists.
			if (grpBasePrty != null)
			{
				grpBasePrty.RollBackXBtm.ScaleDataCopy(grpBasePrty.XBottom.SDList);
				grpBasePrty.RollBackYLf.ScaleDataCopy(grpBasePrty.YLeft.SDList);
				grpBasePrty.RollBackYRt.ScaleDataCopy(grpBasePrty.YRight.SDList);
			}
		}

		/// <summary>
		/// スケールボタン(Y軸：新基準見直し)が押された時の処理
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベントデータ</param>
		private void GraphScale_button_Y_Axis_NewStandard_Click(object sender, EventArgs e)
		{
			// When this flag is set, the Y-only buttons also force the X axis to the
			// maximum-seconds preset, just as the all-axes button does.
			if (GraphDef.DetailNewStandardForce2TimeAll)
			{
				xBtmExtShkCnt = (int)XBottomScaleDef.MaxSecond;
				grpBasePrty.XBottom.SDList[0].ShallowCopy(grpBasePrty.XBottom.SDList[(int)XBottomScaleDef.MaxSecond]);
			}

			// Index 5 is the Y-left preset that ScaleButtonBackColorPaint checks to highlight this
			// button.
			GetYLfExtShkCnt(5, true);
		}

		/// <summary>
		/// スケールボタン(Y軸：詳細見直し)が押された時の処理
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベントデータ</param>
		private void GraphScale_button_Y_Axis_Detail_Click(object sender, EventArgs e)
		{
			if (GraphDef.DetailNewStandardForce2TimeAll)
			{
				xBtmExtShkCnt = (int)XBottomScaleDef.MaxSecond;
				grpBasePrty.XBottom.SDList[0].ShallowCopy(grpBasePrty.XBottom.SDList[(int)XBottomScaleDef.MaxSecond]);
			}

			// Index 4 is the Y-left preset that ScaleButtonBackColorPaint checks to highlight this
			// button.
			GetYLfExtShkCnt(4, true);
		}
		#endregion

		#region 印刷ボタン
		/// <summary>
		/// 印刷ボタンが押された時の処理
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベントデータ</param>
		private void Print_button_Click(object sender, EventArgs e)
		{
			// Keeps the window size at the time of printing in fields for use elsewhere in the
			// class.
			FormWidth = Width;
			FormHeight = Height;

			#region ▽印刷画像の取得方法を変更
			// The whole active window is captured into a bitmap before any dialog opens, so the
			// dialog itself is not part of the image.
			PrintBitmap = CaptureWindow.CaptureActiveWindow();
			#endregion

			PrintDocument PrintDocument1 = new PrintDocument();
			PrintDocument1.PrintPage += new PrintPageEventHandler(GraphPrintPage);
			PrintDocument1.DocumentName = Program.RsMgr.GetString("GraphPrint");
			// Landscape is set before the A4 check so that check and the dialog both start from
			// these default page settings.
			PrintDocument1.DefaultPageSettings.Landscape = true;

			try
			{
				// GetA4PaperSize takes the document by ref; when it reports failure, a message is
				// shown and nothing is printed, but the finally block still disposes the capture.
				if (!Print.GetA4PaperSize(ref PrintDocument1))
				{
					//印刷できない旨のエラーメッセージを表示して終了
					MainWindow.ShowMessageDialog(null, Program.RsMgr.GetString("CanNotPrintA4Size"));
					return;
				}

				#region「印刷」ダイアログボックスの表示
				// The page range is fixed at 1 to 1 because the capture always yields a single
				// page.
				PrintDialog PrintDialog1 = new PrintDialog();
				PrintDialog1.Document = PrintDocument1;
				//vb6のShowPrint_GraphWindowと同値
				PrintDialog1.UseEXDialog = true;
				PrintDialog1.AllowSomePages = true;
				PrintDialog1.PrinterSettings.MinimumPage = 1;
				PrintDialog1.PrinterSettings.MaximumPage = 1;
				PrintDialog1.PrinterSettings.FromPage = PrintDialog1.PrinterSettings.MinimumPage;
				PrintDialog1.PrinterSettings.ToPage = PrintDialog1.PrinterSettings.MaximumPage;
				// Posted with BeginInvoke so TweakPrintDialog runs after ShowDialog has created
				// the dialog and its modal loop is processing messages.
				this.BeginInvoke(new MethodInvoker(TweakPrintDialog));

				// Print raises GraphPrintPage synchronously, so PrintBitmap is still set while the
				// page is drawn.
				if (PrintDialog1.ShowDialog(this) == DialogResult.OK)
				{
					PrintDocument1.Print();
				}
				#endregion
			}
			catch (Exception)
			{
				//印刷エラー時のエラーメッセージ
				MainWindow.ShowMessageDialog(null, Program.RsMgr.GetString("CanNotUseSelectedPrinter"));
			}
			finally
			{
				// Runs on every path out of the try, including the A4 failure return and the
				// catch.
				PrintBitmap.Dispose();
			}
		}

		/// <summary>
		/// Scales the captured window into the page margins, so the image is stretched or shrunk to
		/// fit the landscape A4 area.
		/// </summary>
		private void GraphPrintPage(object sender, PrintPageEventArgs e)
		{
			//印刷対象のオブジェクト(フォーム)を印刷に出力
			e.Graphics.DrawImage(PrintBitmap, e.MarginBounds);
			//複数ページは未実装
			e.HasMorePages = false;
			PrintBitmap.Dispose();
		}

		/// <summary>
		/// Centres the print dialog in the working area. FindPrintDialog first stores the handle of
		/// the window on this thread that this form owns.
		/// </summary>
		private void TweakPrintDialog()
		{
			// Only the thread id is needed; the process id output is discarded.
			uint nThread = MainWindow.GetWindowThreadProcessId(Handle, out _);
			MainWindow.EnumThreadWindows(nThread, FindPrintDialog, IntPtr.Zero);

			Rectangle PDrect = new Rectangle();
			MainWindow.GetWindowRect(printDialogHandle, out PDrect);

			// The code subtracts X and Y from the stored Width and Height, reading them as right
			// and bottom edges. For example, left 100 and right 500 give a width of 400.
			int tdWidth = PDrect.Size.Width - PDrect.X;
			int tdHeight = PDrect.Size.Height - PDrect.Y;
			// With a working-area width of 1920 and a dialog width of 400, tdX is (1920 − 400) / 2
			// = 760.
			int tdX = (MainWindow.WorkingAreaWidth - tdWidth) / 2;
			int tdY = (MainWindow.WorkingAreaHeight - tdHeight) / 2;

			// Moves the dialog to the centred position and keeps the size just computed.
			MainWindow.SetWindowPos(printDialogHandle, 0, tdX, tdY, tdWidth, tdHeight, MainWindow.SWP_SHOWWINDOW);
		}

		/// <summary>
		/// EnumThreadWindows callback: returning true continues the enumeration, and returning
		/// false stops it at the first window owned by this form.
		/// </summary>
		private bool FindPrintDialog(IntPtr handle, IntPtr lParam)
		{
			// Skips any window whose owner is not this form, such as other top-level windows on
			// the same thread.
			if (MainWindow.GetWindow(handle, MainWindow.GW_OWNER) != Handle) return true;
			
			printDialogHandle = handle;
			return false;
		}
		#endregion

		
		/// <summary>
		/// Persists the current graph scale when the window closes.
		/// </summary>
		private void GraphWindow_FormClosed(object sender, FormClosedEventArgs e)
		{
			SaveLastGraphWindowScale();
		}

		#region 初期化系
		/// <summary>
		/// テキストボックスの表示内容を初期化し、enableがTureの場合は背景を白色に、enableがFalseの場合は背景を灰色に設定を実施
		/// </summary>
		/// <param name="textbox">初期化を実行するテキストボックス</param>
		/// <param name="enable">true：白設定、false：灰設定</param>
		private void changeTextboxEnable(Control textbox, bool enable)
		{

			// Both branches empty the text, so enabling or disabling a box always discards its
			// contents; only the back colour differs.
			if (enable)
			{
				textbox.Enabled = enable;
				textbox.Text = "";
				textbox.BackColor = System.Drawing.Color.White;
			}
			else
			{
				textbox.Enabled = enable;
				textbox.Text = "";
				textbox.BackColor = System.Drawing.SystemColors.Control;
			}
		}

		/// <summary>
		/// コントロール内に文字グラスが収まるような最大のFontサイズを求め、設定
		/// </summary>
		/// <param name="controle">フォントを設定するコントロール</param>
		/// <param name="widthOffset">テキストボックスサイズの調整横幅ピクセル数</param>
		/// <param name="heightOffset">テキストボックスサイズの調整高さピクセル数</param>
		/// <param name="rateWidth">調整率横幅</param>
		/// <param name="rateHeight">調整率高さ</param>
		private void setFontSize(Control controle, int widthOffset, int heightOffset, float rateWidth, float rateHeight)
		{
			// The font is replaced with the main font family at the size Utils.GetFitFontSize
			// returns for the given width and height rates.
			float fitSize = Utils.GetFitFontSize(controle, MainWindowDef.FontFamilyMain, FontStyle.Regular, rateWidth, rateHeight, 0, 0, 0, 0);
			controle.Font = new Font(MainWindowDef.FontFamilyMain, fitSize, FontStyle.Regular);
		}

		/// <summary>
		/// ラジオボタン押下時に、背景色と、選択中表示の文字の太さと文字色を変更
		/// </summary>
		/// <param name="rbtn">変更対象のラジオボタン</param>
		private void SetBackColorRadioButton(RadioButton rbtn)
		{
			//非選択時
			if (rbtn.Checked == false)
			{
				// Unselected state: regular weight and the default control background, with the
				// A/B line buttons keeping blue and red text so they still match their line
				// colours.
				rbtn.Font = new System.Drawing.Font(rbtn.Font.FontFamily, rbtn.Font.Size, System.Drawing.FontStyle.Regular);
				rbtn.BackColor = System.Drawing.SystemColors.Control;
                // The match is on the control's Name string, so renaming a control in the designer
                // makes it fall back to the default case.
                switch (rbtn.Name)
                {
                    case "DataDifference_radioButton_ALine":
                        rbtn.ForeColor = Color.Blue;
                        break;
                    case "DataDifference_radioButton_BLine":
                        rbtn.ForeColor = Color.Red;
                        break;
                    default:
                        rbtn.ForeColor = Color.Black;
                        break;
                }

                return;
			}

			// Selected state: bold text and a tinted background chosen by control name; buttons
			// not listed get ColorCheckBoxChecked.
			rbtn.Font = new System.Drawing.Font(rbtn.Font.FontFamily, rbtn.Font.Size, System.Drawing.FontStyle.Bold);
			//選択時
			switch (rbtn.Name)
			{
				// Each mode has its own tint, and the A line shares Open's blue and the B line
				// shares Scan's red.
				case "radioButtonModeOpen":
					rbtn.BackColor = GraphDef.ColorTransparentBlue;
					break;
				case "radioButtonModeStandby":
					rbtn.BackColor = GraphDef.ColorTransparentGreen;
					break;
				case "radioButtonModeScan":
					rbtn.BackColor = GraphDef.ColorTransparentRed;
					break;
				case "radioButtonModeJudge":
					rbtn.BackColor = GraphDef.ColorTransparentAqua;
					break;
				case "radioButtonModeClose":
					rbtn.BackColor = GraphDef.ColorTransparentOrange;
					break;
				case "DataDifference_radioButton_ALine":
					rbtn.BackColor = GraphDef.ColorTransparentBlue;
					break;
				case "DataDifference_radioButton_BLine":
					rbtn.BackColor = GraphDef.ColorTransparentRed;
					break;
				default:
					rbtn.BackColor = GraphDef.ColorCheckBoxChecked;
					break;
			}
			// Text is black in every selected state, including the A and B line buttons.
			rbtn.ForeColor = Color.Black;
		}

		private void DataDifference_radioButton_ALine_Paint(object sender, PaintEventArgs e)
		{

		}
		#endregion

		#region スケールボタンの色変更
		/// <summary>
		/// スケール決定ボタンの強調処理
		/// </summary>
		/// <param name="SetFocus">強調後にフォーカスする場合はtrue, しない場合はfalse</param>
		private void ScaleButtonBackColorPaint(bool SetFocus)
		{
			// Coined records whether any preset matched; if none did, all three buttons are
			// returned to the default colour.
			bool Coined = false;
			List<ScaleData> xsdList = grpBasePrty.XBottom.SDList;
			// Without the force flag the X axis is ignored; with it, X slot 0 must equal the
			// maximum-seconds preset before any Y preset is checked.
			if (!GraphDef.DetailNewStandardForce2TimeAll || (GraphDef.DetailNewStandardForce2TimeAll && xsdList[0].CompareExceptList(xsdList[(int)XBottomScaleDef.MaxSecond], 0)))
			{
				List<ScaleData> ysdList = grpBasePrty.YLeft.SDList;
				// Presets are tested in a fixed order, MaxPreesure, then 5, then 4, and only the
				// first match is highlighted.
				if (ysdList[0].CompareExceptList(ysdList[(int)YLeftScaleDef.MaxPreesure], unitPressureMinorityDigits))
				{
					// With SetFocus false the Enter handler is called directly to recolour; with
					// true the button is focused instead.
					if (!SetFocus)
					{
						GraphScale_button_XY_Axis_All_Enter(null, null);
					}
					else
					{
						GraphScale_button_XY_Axis_All.Focus();
					}
					Coined = true;
				}
				else if (ysdList[0].CompareExceptList(ysdList[5], unitPressureMinorityDigits))
				{
					if (!SetFocus)
					{
						GraphScale_button_Y_Axis_NewStandard_Enter(null, null);
					}
					else
					{
						GraphScale_button_Y_Axis_NewStandard.Focus();
					}
					Coined = true;
				}
				else if (ysdList[0].CompareExceptList(ysdList[4], unitPressureMinorityDigits))
				{
					if (!SetFocus)
					{
						GraphScale_button_Y_Axis_Detail_Enter(null, null);
					}
					else
					{
						GraphScale_button_Y_Axis_Detail.Focus();
					}
					Coined = true;
				}
			}

			// Reached when the current scale matches none of the presets, for example after a
			// manual zoom.
			if (!Coined)
			{
				if (GraphScale_button_Y_Axis_Detail.BackColor != SystemColors.Control)
				{
					GraphScale_button_Y_Axis_Detail.BackColor = SystemColors.Control;
				}
				if (GraphScale_button_Y_Axis_NewStandard.BackColor != SystemColors.Control)
				{
					GraphScale_button_Y_Axis_NewStandard.BackColor = SystemColors.Control;
				}
				if (GraphScale_button_XY_Axis_All.BackColor != SystemColors.Control)
				{
					GraphScale_button_XY_Axis_All.BackColor = SystemColors.Control;
				}
			}
		}

		/// <summary>
		/// Y軸：詳細見直しスケールボタンがフォーカスを得た際の処理
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベントデータ</param>
		private void GraphScale_button_Y_Axis_Detail_Enter(object sender, EventArgs e)
		{
			// Highlights this button with ColorSortColumn1 and resets the other two to the default
			// colour, so at most one scale button is highlighted.
			if (GraphScale_button_Y_Axis_Detail.BackColor != MainWindowDef.ColorSortColumn1)
			{
				GraphScale_button_Y_Axis_Detail.BackColor = MainWindowDef.ColorSortColumn1;
			}
			if (GraphScale_button_Y_Axis_NewStandard.BackColor != SystemColors.Control)
			{
				GraphScale_button_Y_Axis_NewStandard.BackColor = SystemColors.Control;
			}
			if (GraphScale_button_XY_Axis_All.BackColor != SystemColors.Control)
			{
				GraphScale_button_XY_Axis_All.BackColor = SystemColors.Control;
			}
		}
		/// <summary>
		/// Y軸：新基準見直しスケールボタンがフォーカスを得た際の処理
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベントデータ</param>
		private void GraphScale_button_Y_Axis_NewStandard_Enter(object sender, EventArgs e)
		{
			if (GraphScale_button_Y_Axis_Detail.BackColor != SystemColors.Control)
			{
				GraphScale_button_Y_Axis_Detail.BackColor = SystemColors.Control;
			}
			if (GraphScale_button_Y_Axis_NewStandard.BackColor != MainWindowDef.ColorSortColumn1)
			{
				GraphScale_button_Y_Axis_NewStandard.BackColor = MainWindowDef.ColorSortColumn1;
			}
			if (GraphScale_button_XY_Axis_All.BackColor != SystemColors.Control)
			{
				GraphScale_button_XY_Axis_All.BackColor = SystemColors.Control;
			}
		}

		/// <summary>
		/// XY軸：全見直しスケールボタンがフォーカスを得た際の処理
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベントデータ</param>
		private void GraphScale_button_XY_Axis_All_Enter(object sender, EventArgs e)
		{
			if (GraphScale_button_Y_Axis_Detail.BackColor != SystemColors.Control)
			{
				GraphScale_button_Y_Axis_Detail.BackColor = SystemColors.Control;
			}
			if (GraphScale_button_Y_Axis_NewStandard.BackColor != SystemColors.Control)
			{
				GraphScale_button_Y_Axis_NewStandard.BackColor = SystemColors.Control;
			}
			if (GraphScale_button_XY_Axis_All.BackColor != MainWindowDef.ColorSortColumn1)
			{
				GraphScale_button_XY_Axis_All.BackColor = MainWindowDef.ColorSortColumn1;
			}
		}
		#endregion

		#region グラフ表示形式のコンボボックス表示
		/// <summary>
		/// グラフ画面上にグラフ表示形式のコンボボックスの部品を生成する。
		/// </summary>
		private void MakeWidgetSheetGraph()
		{
			// Bit 0 of DrawType decides whether the format controls appear at all; the header
			// chain is also checked so that hc below is not null.
			if (grpBasePrty != null && ((grpBasePrty.DrawType & 1) != 0))
			{
				if (grpBasePrty.Hjm != null && grpBasePrty.Hjm.Header != null && grpBasePrty.Hjm.Header.Content != null)
				{
					var hc = grpBasePrty.Hjm.Header.Content;
					// Index 1 is the title slot whose position and height line up the label, combo
					// box and buttons.
					GraphTitle gt = grpBasePrty.GraphTitle[1];	//1種類用(DataGridViewの「グラフ表示形式」列)

					// 参照ラベル
					lblShtGrp.Font = new Font(MainWindowDef.FontFamilyMain, Math.Max(gt.Font.Size - 1F, 6F), FontStyle.Bold);
					SizeF sfRefLabel = grpBasePrty.Graphics.MeasureString(lblShtGrp.Text, lblShtGrp.Font);
					// Width is the measured text rounded up plus margin and padding, so the label
					// never clips its text.
					int lblShtGrpWidth = (int)Math.Ceiling(sfRefLabel.Width) + lblShtGrp.Margin.Horizontal + lblShtGrp.Padding.Horizontal;
					lblShtGrp.Size = new Size(lblShtGrpWidth, (int)Math.Ceiling(gt.Height));
					// Vertically centres the label on the title. With gt.Height 20.4 the label is
					// 21 high, and (20 − 21) >> 1 is −1, so it sits one pixel above the title's
					// top.
					lblShtGrp.Location = new Point(0, gt.Position.Y + (((int)Math.Floor(gt.Height) - lblShtGrp.Size.Height) >> 1));
					lblShtGrp.Visible = true;
					lblShtGrp.BringToFront();
					lblShtGrp.Refresh();

					// The returned dictionary maps format keys to display strings; its value order
					// is the order of the combo box items.
					DictPartShtGrp = MainWindow.GetDataSourceSheetGraph(grpBasePrty.Hjm, DictPartShtGrp);
					List<string> cmbBoxDS = new List<string>(DictPartShtGrp.Values);
					// Converts the stored GraphType key into its position among the dictionary
					// entries, which is the combo index to select.
					int cmbBoxOrder = Utils.GetCountFromKey(DictPartShtGrp, hc.InputData.GraphType);
					// Reserves room for the drop-down: with a 17-pixel scroll bar and a frame
					// border width of 4, this is 17 + (4 >> 1) × 3 = 23 pixels.
					int vsbWidth = SystemInformation.VerticalScrollBarWidth + (SystemInformation.FrameBorderSize.Width >> 1) * 3;
					cmbBoxShtGrp.Font = new Font(cmbBoxShtGrp.Font.Name, cmbBoxShtGrp.Font.Size, FontStyle.Bold);
					int units = Utils.GetLongWidthAtListString(grpBasePrty.Graphics, cmbBoxShtGrp.Font, cmbBoxDS);
					//vb6で他インスタンス(validShtGrpDS)を参照し連動しているのを面倒なのでDataSourceを一度開放する(直接DictPartShtGrpを参照するのは中途半端なので)
					if (cmbBoxShtGrp.DataSource != null)
					{
						// Selecting index 0 before rebinding keeps the old SelectedIndex from
						// pointing past the end of a shorter new list.
						cmbBoxShtGrp.SelectedIndex = 0;
					}
					cmbBoxShtGrp.DisplayMember = "";
					cmbBoxShtGrp.ValueMember = "";
					cmbBoxShtGrp.DataSource = cmbBoxDS;
					// Selection is set only after DataSource, because assigning DataSource resets
					// the selection.
					cmbBoxShtGrp.SelectedIndex = cmbBoxOrder;
					cmbBoxShtGrp.BackColor = MainWindow.GetBackColorSheetGraph(grpBasePrty.Hjm.IsBT);
					// The width fits the longest entry plus the drop-down allowance, and the
					// height matches the title.
					cmbBoxShtGrp.Size = new Size(units + vsbWidth, (int)Math.Ceiling(gt.Height));
					cmbBoxShtGrp.Location = new Point(lblShtGrp.Width, gt.Position.Y);
					cmbBoxShtGrp.SelectionChangeCommitted += CmbBoxSheetGraph_SelectionChangeCommitted;
					cmbBoxShtGrp.Visible = true;
					cmbBoxShtGrp.BringToFront();
					cmbBoxShtGrp.Refresh();

					#region 「ユーザ定義解除」ボタン

					// ユーザ定義解除ボタン
					btShtGrpUnapplyUserDef.Font = new Font(MainWindowDef.FontFamilyMain, Math.Max(gt.Font.Size - 2, 6F), FontStyle.Bold);
					SizeF lenUserDefUnap = grpBasePrty.Graphics.MeasureString(btShtGrpUnapplyUserDef.Text, btShtGrpUnapplyUserDef.Font);
					// Width is the text plus two frame borders; the height is one pixel short of
					// the title to fit its row.
					btShtGrpUnapplyUserDef.Size = new Size((int)Math.Ceiling(lenUserDefUnap.Width) + SystemInformation.FrameBorderSize.Width + SystemInformation.FrameBorderSize.Width, (int)Math.Ceiling(gt.Height) - 1);
					// Right-aligned one pixel inside the PictureBox's right edge.
					btShtGrpUnapplyUserDef.Location = new Point(grpBasePrty.PictureBox.Width - btShtGrpUnapplyUserDef.Width - 1, gt.Position.Y - 1);
					btShtGrpUnapplyUserDef.Click += BtShtGrpUnapplyUserDef_Click;
					btShtGrpUnapplyUserDef.Visible = true;
					btShtGrpUnapplyUserDef.BringToFront();
					btShtGrpUnapplyUserDef.Refresh();

					#endregion End 「ユーザ定義解除」ボタン

					#region 「ユーザ定義」ボタン

					// ユーザ定義ボタン
					btShtGrpUserDef.Font = new Font(MainWindowDef.FontFamilyMain, Math.Max(gt.Font.Size - 2, 6F), FontStyle.Bold);
					SizeF lenUserDef = grpBasePrty.Graphics.MeasureString(btShtGrpUserDef.Text, btShtGrpUserDef.Font);
					btShtGrpUserDef.Size = new Size((int)Math.Ceiling(lenUserDef.Width) + SystemInformation.FrameBorderSize.Width + SystemInformation.FrameBorderSize.Width, (int)Math.Ceiling(gt.Height) - 1);
					// Placed directly to the left of the unapply button, so that button must be
					// sized first.
					btShtGrpUserDef.Location = new Point(grpBasePrty.PictureBox.Width - btShtGrpUnapplyUserDef.Width - btShtGrpUserDef.Width - 2, gt.Position.Y - 1);
					btShtGrpUserDef.Click += BtShtGrpUserDef_Click;
					btShtGrpUserDef.Visible = true;
					btShtGrpUserDef.BringToFront();
					btShtGrpUserDef.Refresh();

					#endregion End 「ユーザ定義」ボタン
				}
			}
		}

		/// <summary>
		/// グラフ表示形式のコンボボックスの選択変更確定後のイベント処理。
		/// </summary>
		/// <param name="sender">ComboBox</param>
		/// <param name="e">EventArgs</param>
		private void CmbBoxSheetGraph_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// Runs only after the user commits a choice, not when the code sets SelectedIndex, so
			// rebinding the combo does not re-enter here.
			if (grpBasePrty != null && grpBasePrty.Hjm != null)
			{
				if (grpBasePrty.Hjm.Header != null && grpBasePrty.Hjm.Header.Content != null)
				{
					var hc = grpBasePrty.Hjm.Header.Content;

					int prevShtGrp = hc.InputData.GraphType;

					ComboBox cmbBox = (ComboBox)sender;
					// Maps the combo position back to the dictionary key, the reverse of
					// GetCountFromKey.
					int newShtGrp = Utils.GetKeyFromOrder(DictPartShtGrp, cmbBox.SelectedIndex);

					if (newShtGrp != prevShtGrp)	//コンボボックスの選択が変更
					{
						// A non-user-defined choice is remembered under SheetGraphExcUD, so
						// removing a user definition later can return to it.
						if (newShtGrp != (int)HajimeDef.GraphTypeInspection.UserDefinition)
						{
							Utils.BindingWrite("SheetGraphExcUD", (byte)newShtGrp, Utils.BindingType.Byte, hc.Binding);
						}
						// false because the combo box already shows the new choice; only the grid
						// and file need updating.
						ReflectChangeSheetGraph(newShtGrp, false);
					}
				}
			}
		}

		/// <summary>
		/// 「ユーザ定義解除」ボタン押下時の処理。
		/// </summary>
		/// <param name="sender">Button</param>
		/// <param name="e">EventArgs</param>
		private void BtShtGrpUnapplyUserDef_Click(object sender, EventArgs e)
		{
			// Only applies when XBtmScaleCountUD is non-zero, which is the marker
			// BtShtGrpUserDef_Click leaves by storing the scale count.
			byte[] befBind = grpBasePrty.Hjm.Header.Content.Binding;
			if ((int)Utils.BindingRead("XBtmScaleCountUD", Utils.BindingType.Int32, befBind) != 0)	//bkユーザ定義領域にスケールカウントが設定してある場合
			{
				int newShtGrp;
				// Reads back the last non-user-defined format saved by the combo handler or the
				// user-definition button.
				newShtGrp = (byte)Utils.BindingRead("SheetGraphExcUD", Utils.BindingType.Byte, befBind);
				// Zeroing the count clears the marker, so a second click does nothing until a new
				// user definition is saved.
				Utils.BindingWrite("XBtmScaleCountUD", 0, Utils.BindingType.Int32, befBind);
				// Setting the cached dictionary to null means ReflectChangeSheetGraph passes null
				// to GetDataSourceSheetGraph.
				DictPartShtGrp = null;
				ReflectChangeSheetGraph(newShtGrp, true);
			}
		}

		/// <summary>
		/// 「ユーザ定義」ボタン押下時の処理。
		/// </summary>
		/// <param name="sender">Button</param>
		/// <param name="e">EventArgs</param>
		private void BtShtGrpUserDef_Click(object sender, EventArgs e)
		{
			var hc = grpBasePrty.Hjm.Header.Content;
			byte[] newBind = hc.Binding;

			// Saves the current format first, unless it is already user-defined, so the unapply
			// button has a format to go back to.
			if (hc.InputData.GraphType != (int)HajimeDef.GraphTypeInspection.UserDefinition)
			{
				Utils.BindingWrite("SheetGraphExcUD", (byte)hc.InputData.GraphType, Utils.BindingType.Byte, newBind);
			}
			#region ユーザ定義

			// Slot 0 holds the scale currently shown; its max, min, step and count are written
			// into the binding as the user definition.
			var ss = grpBasePrty.XBottom.SDList[0];
			Utils.BindingWrite("XBtmScaleMaxUD", ss.ScaleMax, Utils.BindingType.Double, newBind);
			Utils.BindingWrite("XBtmScaleMinUD", ss.ScaleMin, Utils.BindingType.Double, newBind);
			// The step stored is the candidate value at CandidateNumber, not an index.
			Utils.BindingWrite("XBtmScaleValueUD", ss.CandidateList[ss.CandidateNumber], Utils.BindingType.Double, newBind);
			Utils.BindingWrite("XBtmScaleCountUD", ss.ScaleCount, Utils.BindingType.Int32, newBind);

			var ys = grpBasePrty.YLeft.SDList[0];
			Utils.BindingWrite("YLfScaleMaxUD", ys.ScaleMax, Utils.BindingType.Double, newBind);
			Utils.BindingWrite("YLfScaleMinUD", ys.ScaleMin, Utils.BindingType.Double, newBind);
			Utils.BindingWrite("YLfScaleValueUD", ys.CandidateList[ys.CandidateNumber], Utils.BindingType.Double, newBind);
			Utils.BindingWrite("YLfScaleCountUD", ys.ScaleCount, Utils.BindingType.Int32, newBind);
			#endregion
			// Switches to the user-defined format and rebinds the combo box, since the change did
			// not come from it.
			ReflectChangeSheetGraph((int)HajimeDef.GraphTypeInspection.UserDefinition, true);
		}

		/// <summary>
		/// グラフ表示形式の変更反映.
		/// </summary>
		/// <param name="NewShtGrp">変更後のグラフ表示形式</param>
		/// <param name="DoGraphWindowComboBox">グラフ画面のグラフ表示形式変更コンボボックスの選択状態反映</param>
		private void ReflectChangeSheetGraph(int NewShtGrp, bool DoGraphWindowComboBox)
		{
			// Commits a format choice everywhere it is shown: the header's InputData, the graph
			// window's combo box if asked, the owner's grid row, and finally the data file.
			var hc = grpBasePrty.Hjm.Header.Content;
			// The value may be replaced when it is not valid for this BT flag and device
			// operation, so later steps use the checked value.
			NewShtGrp = MainWindow.CheckValueSheetGraph(NewShtGrp, grpBasePrty.Hjm.IsBT, hc.DeviceOperation);		//ユーザ定義で指定した値がリストの中にあるか確認
			hc.InputData.GraphType = NewShtGrp;

			// その他の各種情報を再収集
			DictPartShtGrp = MainWindow.GetDataSourceSheetGraph(grpBasePrty.Hjm, DictPartShtGrp);
			List<string> cmbBoxDS = new List<string>(DictPartShtGrp.Values);

			//リストの中にある場合はグラフ画面のグラフ表示形式変更コンボボックスの値変更
			if (DoGraphWindowComboBox)
			{
				// Position of the new key among the rebuilt entries, used after rebinding below.
				int cmbBoxOrder = Utils.GetCountFromKey(DictPartShtGrp, NewShtGrp);
				int vsbWidth = SystemInformation.VerticalScrollBarWidth + (SystemInformation.FrameBorderSize.Width >> 1) * 3;

				if (cmbBoxShtGrp != null)
				{
					int units = Utils.GetLongWidthAtListString(grpBasePrty.Graphics, cmbBoxShtGrp.Font, cmbBoxDS);
					cmbBoxShtGrp.BackColor = MainWindow.GetBackColorSheetGraph(grpBasePrty.Hjm.IsBT);
					// Height and Y position are kept; only width and X position follow the new
					// list and label.
					cmbBoxShtGrp.Size = new Size(units + vsbWidth, cmbBoxShtGrp.Height);
					cmbBoxShtGrp.Location = new Point(lblShtGrp.Width, cmbBoxShtGrp.Location.Y);

					//vb6で他インスタンス(validShtGrpDS)を参照し連動しているのを面倒なのでDataSourceを一度開放する(直接DictPartShtGrpを参照するのは中途半端なので)
					if (cmbBoxShtGrp.DataSource != null)
					{
						cmbBoxShtGrp.SelectedIndex = 0;
					}
					cmbBoxShtGrp.DisplayMember = "";
					cmbBoxShtGrp.ValueMember = "";
					cmbBoxShtGrp.DataSource = cmbBoxDS;
					cmbBoxShtGrp.SelectedIndex = cmbBoxOrder;
					cmbBoxShtGrp.Refresh();
				}
			}

			#region データグリッドビューのコンボボックスの選択状態反映
			// Owner must be the MainWindow; the grid row at listNum is the one for this window's
			// data.
			var dg = ((MainWindow)Owner).Get_DataGridView();
			if (dg != null)
			{
				var temp_dt = (DataTable)dg.DataSource;
				if (temp_dt != null)
				{
					// Adjusts the column index for button columns counted by
					// DataGridViewCountButtonColumn before ColumnSheetGraph.
					int dgColOffset = MainWindow.DataGridViewCountButtonColumn(dg, 0, MainWindow.ColumnSheetGraph);
					try
					{
						// Any failure in this block, such as a missing key or a cell of another
						// type, is caught and the grid is left as it was.
						var sheetGrap = ((DataGridViewComboBoxCell)dg.Rows[listNum].Cells[MainWindow.ColumnSheetGraph - dgColOffset]);
						if (sheetGrap != null)
						{
							//内容反映
							sheetGrap.Value = DictPartShtGrp[NewShtGrp];
							temp_dt.Rows[listNum][MainWindow.ColumnSheetGraph - dgColOffset] = DictPartShtGrp[NewShtGrp];
							temp_dt.Rows[listNum].EndEdit();
							dg.EndEdit();
							dg.CommitEdit(DataGridViewDataErrorContexts.Commit);
						}
					}
					catch (Exception)
					{
						//Do Nothing　変更できずとも困る要素が少ないので握りつぶしてOK
					}
				}
			}
			#endregion

			// Writes the changed input data for this entry to its file; on failure a retry message
			// is shown.
			if (!Hajime.HJM.ReflectInputData2File(Hajime.List[listNum]))
			{
				MainWindow.ShowMessageDialog(this, Program.RsMgr.GetString("ErrorRetry"));
				// Resets DialogResult to None so a failed save does not close the window through a
				// dialog result.
				DialogResult = DialogResult.None;
				return;
			}
		}
		#endregion
	}
}
