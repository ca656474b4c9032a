/*
 * Imports inspection records into Hajime.List, either from DAT files in the DAT folder at the root
 * of a chosen ready drive or from BDAT files in a chosen folder. Both import handlers confirm with
 * a CheckDialog and then handle each file the same way: read and adjust it, skip it if the hash
 * check flags it, write it as .hjm or .bhjm, read that file back, and append the object only when
 * both forms compare equal. Results stay in fields that the caller reads through the Get methods
 * after the dialog closes. The constructor fills the drive list and restores the last drive and
 * BDAT folder from Hajime.Ini.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace PELVODEX
{
	public class ImportDAT_Dialog : Form
	{
		// *
		// * DAT ファイルの読込みダイアログクラス
		// *


		/////////////////
		// 変数
		/////////////////

		private int addStartNum;
		/// <summary>
		/// Root name of the drive chosen for the DAT import, such as D:\; stays null until a DAT
		/// import click resolves it from the combo box.
		/// </summary>
		private string importDriveName;
		/// <summary>
		/// Names of ready drives, added in the same loop and order as the combo box items, so a
		/// combo SelectedIndex indexes this list directly.
		/// </summary>
		private List<string> readyDriveName;
		/// <summary>
		/// Files found by the last import click, DAT or BDAT; the loop index i - 1 and every entry
		/// of notImportNumber are positions in this list.
		/// </summary>
		private List<string> importDAT_FilesPath;
		/// <summary>
		/// File names, without folder or extension, of each written file whose round-trip check
		/// passed and whose object went into Hajime.List.
		/// </summary>
		private List<string> hajimeFilesNameWithoutExtention;
		/// <summary>
		/// -1 when the last click ended before its import loop (a validation failure or a declined
		/// confirmation), otherwise the number of files added to Hajime.List.
		/// </summary>
		private int importCnt;

		/// <summary>
		/// notImportNumber, listErrorCode and listErrorLineCount are parallel: each failed read
		/// adds one entry to all three, namely the file index, the read code and the line count
		/// from the reader.
		/// </summary>
		private List<Int32> notImportNumber;
		private List<Int32> listErrorCode;
		private List<Int32> listErrorLineCount;



		/// <summary>
		/// Set once by GetButtonMostLongLength to the import button with the longer text, whose
		/// size decides the font shared by both import buttons.
		/// </summary>
		private Button buttonMostLongLength;

		/////////////////
		// デザイナが使用するコード
		/////////////////
		#region デザイナが使用するコード

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBoxImportDAT;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRow1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRow1_2;
		private System.Windows.Forms.Button buttonImportDAT;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRow1_1;
		private System.Windows.Forms.Label labelDAT_Path;
		private System.Windows.Forms.ComboBox comboBoxDriveLetter;
		private System.Windows.Forms.Label labelDrive;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAll;
		private System.Windows.Forms.GroupBox groupBoxImportBDAT;
		private System.Windows.Forms.GroupBox groupBoxActionButton;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRow3;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRow2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRow2_4;
		private System.Windows.Forms.Button buttonImportBDAT;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRow2_1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRow2_3;
		private System.Windows.Forms.Button buttonPathSelectBDAT;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRow2_2;
		private System.Windows.Forms.TextBox textBoxPathBDAT;

		#endregion

		public ImportDAT_Dialog()
		{
			// The controls must exist before the combo box and the text box are filled below.
			InitializeComponent();

			// 初期値設定
			this.addStartNum = -1;
			this.importDriveName = null;
			this.readyDriveName = new List<string>();
			this.importDAT_FilesPath = new List<string>();
			this.hajimeFilesNameWithoutExtention = new List<string>();
			this.importCnt = 0;

			this.notImportNumber = new List<Int32>();
			this.listErrorCode = new List<Int32>();
			this.listErrorLineCount = new List<Int32>();

			// Read before the drive loop so the previously used drive can be preselected.
			string wkLastDrive = Hajime.Ini["HajimeData", "LastImportDriveName"];

			// 設定ファイル初期化
			Hajime.CheckDataList();
			// DAT.Check runs here and again before each file read in the DAT loop.
			DAT.Check();

			// コンボボックス
			int wkSelectIndex = -1;
			// Only ready drives are listed. Example: a ready drive D:\ with volume label DATA
			// appears as "D:\DAT (DATA)", and one without a label as "D:\DAT".
			foreach (DriveInfo curDrives in DriveInfo.GetDrives())
			{
				if (curDrives.IsReady == false)
				{
					continue;
				}
				this.readyDriveName.Add(curDrives.Name);

				string addLabelStr = curDrives.Name + "DAT";

				if (curDrives.VolumeLabel != null && 0 < curDrives.VolumeLabel.Length)
				{
					addLabelStr += " (" + curDrives.VolumeLabel + ")";
				}

				this.comboBoxDriveLetter.Items.Add(addLabelStr);

				// The first drive whose Name equals the saved name is selected; the wkSelectIndex
				// <= -1 guard ignores later matches.
				if (wkSelectIndex <= -1 && curDrives.Name.Equals(wkLastDrive))
				{
					wkSelectIndex = this.comboBoxDriveLetter.Items.Count - 1;
				}
			}

			// With no saved drive among the ready ones, the first entry is selected.
			if (wkSelectIndex < 0)
			{
				wkSelectIndex = 0;
			}
			this.comboBoxDriveLetter.SelectedIndex = wkSelectIndex;


			//////////
			string wkDataBDAT = Hajime.Ini["HajimeData", "DataBDAT"];

			// The saved BDAT folder is shown only when it is non-empty and readable; otherwise the
			// box starts empty and a BDAT click reports NoFolder.
			if (0 < wkDataBDAT.Length && Utils.DirectoryCanRead(wkDataBDAT))
			{
				this.textBoxPathBDAT.Text = wkDataBDAT;
			}
			else
			{
				this.textBoxPathBDAT.Text = "";
			}
		}



		// フォームロード完了前
		private void ImportDAT_Dialog_Load(object sender, EventArgs e)
		{

		}

		// フォームロード完了時
		private void ImportDAT_Dialog_Shown(object sender, EventArgs e)
		{
			// Runs in Shown rather than in the constructor, once the buttons have been laid out at
			// their displayed size.
			this.FitFontSize();
		}



		
		/// <summary>
		/// DAT読み込みボタンのイベント処理
		/// </summary>
		private void buttonImportDAT_Click(object sender, System.EventArgs e)
		{
			// Marks that no import ran, so every early return below leaves -1 for GetImportCnt.
			this.importCnt = -1;

			// ドライブ選択確認
			try
			{
				// With no selection SelectedIndex is -1 and the indexer throws; that and an empty
				// name both end in the NoDrive message through the catch.
				this.importDriveName = this.readyDriveName[this.comboBoxDriveLetter.SelectedIndex];

				if (this.importDriveName == null || this.importDriveName.Length <= 0)
				{
					throw new FormatException();
				}
			}
			catch (Exception)
			{
				MainWindow.ShowMessageDialog(this, Program.RsMgr.GetString("NoDrive"));
				return;
			}


			// 呼出時のリストにあった分の最後の番号
			this.addStartNum = Hajime.List.Count;


			// 読み込みパス生成
			string wkImportPath = this.importDriveName + "DAT";

			// The import folder is always DAT at the drive root, so D:\ gives D:\DAT; a missing
			// folder stops the click here.
			if (wkImportPath == null || 0 == wkImportPath.Length || !Directory.Exists(wkImportPath))
			{
				MainWindow.ShowMessageDialog(this, Program.RsMgr.GetString("NoFolder") + "\n" + wkImportPath);
				return;
			}

			// ドライブの権限確認
			if (Utils.DirectoryCanRead(wkImportPath) != true)
			{
				MainWindow.ShowMessageDialog(this, Program.RsMgr.GetString("NotHavePermissionReadFolder") + "\n" + wkImportPath);
				return;
			}

			// ファイル取得
			string[] wkImportPath_Files = Directory.GetFiles(wkImportPath,
					"*.DAT", System.IO.SearchOption.TopDirectoryOnly);

			// The list is reused between clicks, so old paths are dropped before the new result is
			// added; only files directly in the folder are taken.
			this.importDAT_FilesPath.Clear();
			if (wkImportPath_Files != null && 0 < wkImportPath_Files.Length)
			{
				this.importDAT_FilesPath.AddRange(wkImportPath_Files);
			}


			if (this.importDAT_FilesPath == null)
			{
				MainWindow.ShowMessageDialog(this, Program.RsMgr.GetString("DriveIsIllegal"));
				return;
			}

			// A folder without DAT files ends the click with importCnt still -1.
			if (this.importDAT_FilesPath.Count <= 0)
			{
				MainWindow.ShowMessageDialog(this, Program.RsMgr.GetString("DAT_FileMissing"));
				return;
			}


			// 確認ダイアログ生成
			string wkMessageStr = Program.RsMgr.GetString("CheckImport");

			// Nothing is read until the user confirms in this modal CheckDialog.
			CheckDialog wkCheckDialog = new CheckDialog(false, null, wkMessageStr, null, null, null);

			// サブダイアログ表示
			wkCheckDialog.ShowDialog(this);

			// 次へボタン押下時、インポート開始
			if (wkCheckDialog.DialogResult == DialogResult.OK)
			{
				// 進捗ダイアログ生成
				ProgressDialog progress = new ProgressDialog();
				progress.Title = Program.RsMgr.GetString("Importing");
				progress.Minimum = 0;
				// Progress runs from 0 to the file count, and the loop sets Value to the 1-based
				// file number, so three files show 1/3, 2/3 and 3/3. The dialog is shown
				// non-modally so this handler keeps running the loop.
				progress.Maximum = this.importDAT_FilesPath.Count;
				progress.Value = 0;

				// 非モーダルで進捗ダイアログを開く
				progress.Show(this);
				progress.hideButtonCancel();


				// 読込
				this.importCnt = 0;
				// Running number given to each added object. It starts at the current list size so
				// numbers continue the list: with 5 existing entries, the new objects get 5, 6 and
				// so on.
				int wkListCount = Hajime.List.Count;
				for (int i = 1; i <= progress.Maximum; i++)
				{
					// 進捗ダイアログ更新
					progress.Value = i;
					progress.Message = Program.RsMgr.GetString("Processing") + i + "/" + progress.Maximum;
					// Checked after the progress update, so a cancel stops before the current file
					// is read; objects already added stay in Hajime.List.
					if (progress.Canceled) break;


					int wkReadDAT_ErrorLineCount = 0;
					int wkReadDAT_ErrorCode = 0;
					Hajime.Data wkReadDAT_HjmData = null;

					// A fresh object for each file, with its sync data reset to an empty path
					// before the reader fills it.
					wkReadDAT_HjmData = new Hajime.Data();
					wkReadDAT_HjmData.SetSyncData(0, "");
					DAT.Check();
					// A positive code means the file was read; zero or a negative code sends the
					// file to the not-imported lists with the line count the reader reported.
					wkReadDAT_ErrorCode = DAT.Prcdr.Read(this.importDAT_FilesPath[i - 1], ref wkReadDAT_HjmData, ref wkReadDAT_ErrorLineCount, false);


					// 読込エラー判定
					if (0 < wkReadDAT_ErrorCode && wkReadDAT_HjmData != null)
					{
						// Read adjustment, internal attributes and total adjustment run in this
						// order before the hash check and the write, so both the written file and
						// the later comparison see adjusted data.
						wkReadDAT_HjmData.SetAdjustReadData();		// 補正はここでやるべきであろう
						wkReadDAT_HjmData.SetInternalDataEtc(true, true);// 内部属性格納が無いと後でNGになる
						wkReadDAT_HjmData.SetAdjustDataTotal(false);// 集計補正も行う

						// Unless HajimeDef.SkipImportDAT_HashCheck is set, a true result from
						// checkHashValueDoubleness skips the file silently: it is neither counted
						// nor added to the error lists.
						if (HajimeDef.SkipImportDAT_HashCheck == false && Hajime.checkHashValueDoubleness(ref wkReadDAT_HjmData))
						{
							continue;//pass
						}

						// HJMのファイル名取得
						string wkWriteHjmFilePath = GetHjmFileFullPath(wkReadDAT_HjmData, false);

						// ハッシュを生成し代入
						wkReadDAT_HjmData.SetSyncData(0, wkWriteHjmFilePath);
						// 書き込み
						Hajime.HJM.FileWriteSerializePlain(ref wkReadDAT_HjmData);
						// The path from GetHjmFileFullPath is stored with SetSyncData before the
						// write, and the same path is given to the read-back object below.
						// HajimeDef.OutputFileWriteAfterHJM turns on the debug dump.
						if (HajimeDef.OutputFileWriteAfterHJM) wkReadDAT_HjmData.ViewVariable(true, "WriteAfterHJM");


						// 読み込み
						Hajime.Data wkReadAfterHJM = new Hajime.Data();
						// The read-back object gets only the path. FileReadSerializePlain loads
						// the file written above into it, and a result of zero or less drops the
						// file without any error entry.
						wkReadAfterHJM.SetSyncData(0, wkWriteHjmFilePath);//読込時にパスが必要
						if (0 < Hajime.HJM.FileReadSerializePlain(ref wkReadAfterHJM, i - 1))//ファイル番号は不要だけど一応形だけ作っておく
						{
							// The read-back copy gets internal attributes and total adjustment
							// with false flags, unlike the (true, true) call on the source, before
							// the two are compared.
							wkReadAfterHJM.SetInternalDataEtc(false, false);
							wkReadAfterHJM.SetAdjustDataTotal(false);
							if (HajimeDef.OutputFileWriteReadHJM) wkReadAfterHJM.ViewVariable(true, "WriteReadHJM");//実処理時はリリースモード

							// データ一致チェック
							if (Utils.CompareBySerialize(wkReadDAT_HjmData, wkReadAfterHJM))
							{
								// リストに追加(型チェックは行われている)
								wkReadDAT_HjmData.Number = wkListCount;
								// Only objects whose source and re-read forms serialize alike are
								// numbered and appended; on a mismatch the object stays out of the
								// list and out of every count.
								Hajime.List.Add(wkReadDAT_HjmData);//HJMに現行の追加をする
								wkListCount++;

								this.importCnt++;

								// Records the final name chosen by GetHjmFileFullPath, which may
								// differ from the base name when a file of that name already
								// existed.
								this.hajimeFilesNameWithoutExtention.Add(System.IO.Path.GetFileNameWithoutExtension(wkWriteHjmFilePath));
							}
							else
							{
								// pass
							}
						}
						else
						{
							// pass
						}
					}
					else
					{
						// An index into importDAT_FilesPath, not into Hajime.List.
						this.notImportNumber.Add(i - 1);
						this.listErrorCode.Add(wkReadDAT_ErrorCode);
						this.listErrorLineCount.Add(wkReadDAT_ErrorLineCount);
					}
				}

				// 進捗ダイアログ終了
				progress.Close();
			}
			else
			{
				// cancel pass
			}

			// サブダイアログ消去
			wkCheckDialog.Dispose();


			return;
		}




		/// <summary>
		/// BDAT一括読み込みボタンのイベント処理
		/// </summary>
		private void buttonImportBDAT_Click(object sender, System.EventArgs e)
		{
			// The same -1 marker as in the DAT click.
			this.importCnt = -1;


			// 読み込みパス確認
			string wkImportPath = this.textBoxPathBDAT.Text;

			// The BDAT folder comes from the text box, so it can be any readable folder, not only
			// a drive root.
			if (wkImportPath == null || 0 == wkImportPath.Length || !Directory.Exists(wkImportPath))
			{
				MainWindow.ShowMessageDialog(this, Program.RsMgr.GetString("NoFolder") + "\n" + wkImportPath);
				return;
			}

			// フォルダの権限確認
			if (Utils.DirectoryCanRead(wkImportPath) != true)
			{
				MainWindow.ShowMessageDialog(this, Program.RsMgr.GetString("NotHavePermissionReadFolder") + "\n" + wkImportPath);
				return;
			}

			// ファイル取得
			string[] wkImportPath_Files = Directory.GetFiles(wkImportPath,
					"*.BDAT", System.IO.SearchOption.TopDirectoryOnly);

			// Only *.BDAT files directly in the folder are collected, and they replace the
			// previous list.
			this.importDAT_FilesPath.Clear();
			if (wkImportPath_Files != null && 0 < wkImportPath_Files.Length)
			{
				this.importDAT_FilesPath.AddRange(wkImportPath_Files);
			}


			if (this.importDAT_FilesPath == null)
			{
				MainWindow.ShowMessageDialog(this, Program.RsMgr.GetString("PathIsIllegal"));
				return;
			}

			if (this.importDAT_FilesPath.Count <= 0)
			{
				MainWindow.ShowMessageDialog(this, Program.RsMgr.GetString("BDAT_FileMissing"));
				return;
			}


			// 確認ダイアログ生成
			string wkMessageStr = Program.RsMgr.GetString("CheckImport");

			CheckDialog wkCheckDialog = new CheckDialog(false, null, wkMessageStr, null, null, null);

			// サブダイアログ表示
			wkCheckDialog.ShowDialog(this);

			// 次へボタン押下時、インポート開始
			if (wkCheckDialog.DialogResult == DialogResult.OK)
			{
				// 進捗ダイアログ生成
				ProgressDialog progress = new ProgressDialog();
				progress.Title = Program.RsMgr.GetString("Importing");
				progress.Minimum = 0;
				progress.Maximum = this.importDAT_FilesPath.Count;
				progress.Value = 0;

				// 非モーダルで進捗ダイアログを開く
				progress.Show(this);
				progress.hideButtonCancel();


				// 読込
				this.importCnt = 0;
				// Numbering continues from the current list size, as in the DAT loop.
				int wkListCount = Hajime.List.Count;
				for (int i = 1; i <= progress.Maximum; i++)
				{
					// 進捗ダイアログ更新
					progress.Value = i;
                    progress.Message = Program.RsMgr.GetString("Processing") + i + "/" + progress.Maximum;
                    if (progress.Canceled) break;


					int wkReadBDAT_ErrorLineCount = 0;
					int wkReadBDAT_AfterErrorCode = 0;
					Hajime.Data wkReadBDAT_HjmData = null;

					// まずはバージョン判定
					BDAT.Check();
					// The result is treated as a version when it has at least three characters,
					// and otherwise as an error code in text form.
					string wkVersion = BDAT.Prcdr.ReadVersion(this.importDAT_FilesPath[i - 1]);

					if(wkVersion != null && 3 <= wkVersion.Length)
					{
						// The data object is built for that version, and ReadAfterVersion reads
						// the rest of the same file into it.
						wkReadBDAT_HjmData = new Hajime.Data(wkVersion);
						wkReadBDAT_HjmData.SetSyncData(0, "");
						wkReadBDAT_AfterErrorCode = BDAT.Prcdr.ReadAfterVersion(
								wkVersion, this.importDAT_FilesPath[i - 1],
								ref wkReadBDAT_HjmData, ref wkReadBDAT_ErrorLineCount, false);

						// Unlike the DAT loop, the adjustments run before the error code is
						// tested, so they also run after a failed read.
						wkReadBDAT_HjmData.SetAdjustReadData();		// 補正はここでやるべきであろう
						wkReadBDAT_HjmData.SetInternalDataEtc(true, true);// 内部属性格納が無いと後でNGになる
						wkReadBDAT_HjmData.SetAdjustDataTotal(false);// 集計補正も行う

						if (wkReadBDAT_AfterErrorCode < 0)
						{
							// Only a negative code closes the reader's stream at this point.
							BDAT.Prcdr.fileStreamClose();//エラー系はハンドル残す必要がないので閉じる
						}
					}
					else
					{
						try
						{
							// A short result is parsed as the error code: "-2" gives -2, while
							// null or text that does not parse gives -9. A positive short value
							// such as "12" still fails the test below because no data object was
							// created.
							wkReadBDAT_AfterErrorCode = int.Parse(wkVersion);//エラーコードの受け渡し
						}
						catch(Exception)
						{
							wkReadBDAT_AfterErrorCode = -9;//約束と違う値
						}
					}


					// 取り込みエラー判定
					if(0 < wkReadBDAT_AfterErrorCode && wkReadBDAT_HjmData != null)
					{
						// Import needs both a positive code and a data object; the hash check then
						// works as in the DAT loop.
						if(HajimeDef.SkipImportDAT_HashCheck == false && Hajime.checkHashValueDoubleness(ref wkReadBDAT_HjmData))
						{
							continue;//pass
						}
						
						// HJMのファイル名取得
						string wkWriteHjmFilePath = GetHjmFileFullPath(wkReadBDAT_HjmData, false);

						// ハッシュを生成し代入
						wkReadBDAT_HjmData.SetSyncData(0, wkWriteHjmFilePath);
						// 書き込み
						Hajime.HJM.FileWriteSerializePlain(ref wkReadBDAT_HjmData);
						if (HajimeDef.OutputFileWriteAfterHJM) wkReadBDAT_HjmData.ViewVariable(true, "WriteAfterHJM");


						// 読み込み
						Hajime.Data wkReadAfterHJM = new Hajime.Data(wkReadBDAT_HjmData.Header.Meta.Version);
						// The read-back object is created for the version taken from the source
						// header before the written file is loaded into it.
						wkReadAfterHJM.SetSyncData(0, wkWriteHjmFilePath);//読込時にパスが必要
						if (0 < Hajime.HJM.FileReadSerializePlain(ref wkReadAfterHJM, i - 1))//ファイル番号は不要だけど一応形だけ作っておく
						{
							wkReadAfterHJM.SetInternalDataEtc(false, false);
							wkReadAfterHJM.SetAdjustDataTotal(false);
							if (HajimeDef.OutputFileWriteReadHJM) wkReadAfterHJM.ViewVariable(true, "WriteReadHJM");//実処理時はリリースモード

							// データ一致チェック
							if (Utils.CompareBySerialize(wkReadBDAT_HjmData, wkReadAfterHJM))
							{
								// リストに追加(型チェックは行われている)
								wkReadBDAT_HjmData.Number = wkListCount;
								// Appended only after the round-trip comparison succeeds, with the
								// next running number.
								Hajime.List.Add(wkReadBDAT_HjmData);//HJMに現行の追加をする
								wkListCount++;

								this.importCnt++;

								this.hajimeFilesNameWithoutExtention.Add(System.IO.Path.GetFileNameWithoutExtension(wkWriteHjmFilePath));
							}
							else
							{
								// pass
							}
						}
						else
						{
							// pass
						}
					}
					else
					{
						// Also reached when no version was found; the line count is then still 0.
						this.notImportNumber.Add(i - 1);
						this.listErrorCode.Add(wkReadBDAT_AfterErrorCode);
						this.listErrorLineCount.Add(wkReadBDAT_ErrorLineCount);
					}
				}

					// The folder is saved to Hajime.Ini only when at least one file was added, so
					// a folder that imported nothing is not remembered.
					if (0 < this.importCnt)
					{
						Hajime.Ini["HajimeData", "DataBDAT"] = this.textBoxPathBDAT.Text;
					}

					// 進捗ダイアログ終了
					progress.Close();
			}
			else
			{
				// cancel pass
			}

			// サブダイアログ消去
			wkCheckDialog.Dispose();


			return;
		}


		/// <summary>
		/// BDATフォルダ指定ボタン押下時のイベント。
		/// </summary>
		private void buttonPathSelectBDAT_Click(object sender, System.EventArgs e)
		{
			// The folder browser starts from the text box path, else from the saved path, and from
			// no path when that one cannot be read.
			FolderBrowserDialog dialog = new FolderBrowserDialog();

			dialog.RootFolder = Environment.SpecialFolder.Desktop;
			dialog.ShowNewFolderButton = true;
			dialog.Description = Program.RsMgr.GetString("SpecifyFolderBHJM");

			// リストボックスのtext状態優先
			dialog.SelectedPath = this.textBoxPathBDAT.Text;
            if (this.textBoxPathBDAT.Text.Length <= 0)
            {
                dialog.SelectedPath = Hajime.Ini["HajimeData", "DataBDAT"];
            }
            // pathの権限チェック
            if (0 < dialog.SelectedPath.Length && !Utils.DirectoryCanRead(dialog.SelectedPath))
			{
				dialog.SelectedPath = "";
			}

			// The chosen folder is checked again; an unreadable choice shows
			// ThisFolderCanNotSelect and clears the text box.
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				if (Utils.DirectoryCanRead(dialog.SelectedPath))
				{
					this.textBoxPathBDAT.Text = dialog.SelectedPath;
					this.textBoxPathBDAT.Focus();
				}
				else
				{
					MainWindow.ShowMessageDialog(this, Program.RsMgr.GetString("ThisFolderCanNotSelect"));
					this.textBoxPathBDAT.Text = "";
					this.textBoxPathBDAT.Focus();
				}
			}
		}





		/// <summary>
		/// Sizes each button font with the same family, bold style and factors, never below 10.
		/// Both import buttons share one font computed from the one with the longer text, so their
		/// labels match.
		/// </summary>
		private void FitFontSize()
		{
			// フォントサイズを自動調整
			this.GetButtonMostLongLength();
			
			// 読込ボタン
			float wkFontSizeBold = Utils.GetFitFontSize(this.buttonMostLongLength,
				MainWindowDef.FontFamilyMain, FontStyle.Bold, 0.74f, 0.74f, 0, 0, 0, 0);
			// Lower bound of 10 points for the computed size.
			wkFontSizeBold = Math.Max(wkFontSizeBold, 10);
			
			FontStyle wkFontStyle = FontStyle.Bold;
			
			Font wkImportFont = new Font(MainWindowDef.FontFamilyMain, wkFontSizeBold, wkFontStyle);
			this.buttonImportDAT.Font = wkImportFont;
			this.buttonImportBDAT.Font = wkImportFont;

			// フォルダ指定ボタン
			wkFontSizeBold = Utils.GetFitFontSize(this.buttonPathSelectBDAT,
				MainWindowDef.FontFamilyMain, FontStyle.Bold, 0.74f, 0.74f, 0, 0, 0, 0);
			wkFontSizeBold = Math.Max(wkFontSizeBold, 10);
			this.buttonPathSelectBDAT.Font = new Font(MainWindowDef.FontFamilyMain, wkFontSizeBold, wkFontStyle);

			// キャンセルボタン
			wkFontSizeBold = Utils.GetFitFontSize(this.buttonCancel,
				MainWindowDef.FontFamilyMain, FontStyle.Bold, 0.74f, 0.74f, 0, 0, 0, 0);
			wkFontSizeBold = Math.Max(wkFontSizeBold, 10);
			this.buttonCancel.Font = new Font(MainWindowDef.FontFamilyMain, wkFontSizeBold, wkFontStyle);

		}
		
		/// <summary>
		/// Returns at once when the cache is already set; on equal text length the DAT button is
		/// kept.
		/// </summary>
		private void GetButtonMostLongLength()
		{
			if (this.buttonMostLongLength != null)
			{
				return;
			}

			this.buttonMostLongLength = this.buttonImportDAT;

			if (this.buttonMostLongLength.Text.Length < this.buttonImportBDAT.Text.Length)
			{
				this.buttonMostLongLength = this.buttonImportBDAT;
			}
		}

		//ダイアログのファイル名決定でも利用するので変更には注意
		internal static string GetHjmFileFullPath(Hajime.Data Hjm, bool OmitExtension)
		{
			// ファイル名リスト
			string wkHjmFilePath = Hajime.FolderPath + Path.DirectorySeparatorChar
					+ Hjm.Header.Content.InspectionNumber + "_"
					+ Hjm.Header.Content.InspectionDateTime.ToString("yyyyMMdd");

			// The path is Hajime.FolderPath, a separator, the inspection number, "_" and the
			// inspection date as yyyyMMdd, so number A1 gives A1_ followed by eight digits. With
			// OmitExtension false, .bhjm is added when IsBT is true and .hjm otherwise.
			if (OmitExtension == false)
			{
				if (Hjm.IsBT == false)
				{
					wkHjmFilePath += ".hjm";
				}
				else
				{
					wkHjmFilePath += ".bhjm";
				}
			}

			// 存在チェックして連続的なファイル名を返す
			Utils.CheckFileNameExist(ref wkHjmFilePath);

			// CheckFileNameExist may change the path through ref, so callers must use this
			// returned value, as both loops do when storing it with SetSyncData.
			return wkHjmFilePath;
		}




		/// <summary>
		/// フォーム初期化時にリスト追加開始ポイントを渡す
		/// </summary>
		public int GetAddStartNum()
		{
			// Hajime.List.Count when the DAT click passed its checks, else -1; the BDAT click
			// never sets it.
			return this.addStartNum;
		}

		public string GetImportDriveName()
		{
			return this.importDriveName;
		}

		public List<string> GetImportDAT_FilesPath()
		{
			// Returns the field itself, not a copy, so the caller sees the paths of the last
			// click.
			return this.importDAT_FilesPath;
		}

		public List<string> GetHajimeFilesNameWithoutExtention()
		{
			return this.hajimeFilesNameWithoutExtention;
		}

		public int GetImportCnt()
		{
			// -1 if the last click ran no import, otherwise the number of objects appended.
			return this.importCnt;
		}


		public List<Int32> GetNotImportNumber()
		{
			// Pairs by position with GetListErrorCode and GetListErrorLineCount.
			return this.notImportNumber;
		}

		public List<Int32> GetListErrorLineCount()
		{
			return this.listErrorLineCount;
		}

		public List<Int32> GetListErrorCode()
		{
			return this.listErrorCode;
		}




		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose (bool disposing)
		{
			// components is disposed only when disposing is true; base.Dispose runs either way.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose (disposing);
		}


		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent ()
		{
			// ApplyResources sets texts, sizes and positions from the form's resources, so most of
			// the layout values are not written in this method.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportDAT_Dialog));
			this.groupBoxImportDAT = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanelRow1 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanelRow1_2 = new System.Windows.Forms.TableLayoutPanel();
			this.buttonImportDAT = new System.Windows.Forms.Button();
			this.tableLayoutPanelRow1_1 = new System.Windows.Forms.TableLayoutPanel();
			this.labelDAT_Path = new System.Windows.Forms.Label();
			this.comboBoxDriveLetter = new System.Windows.Forms.ComboBox();
			this.labelDrive = new System.Windows.Forms.Label();
			this.tableLayoutPanelAll = new System.Windows.Forms.TableLayoutPanel();
			this.groupBoxActionButton = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanelRow3 = new System.Windows.Forms.TableLayoutPanel();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBoxImportBDAT = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanelRow2 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanelRow2_4 = new System.Windows.Forms.TableLayoutPanel();
			this.buttonImportBDAT = new System.Windows.Forms.Button();
			this.tableLayoutPanelRow2_1 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanelRow2_3 = new System.Windows.Forms.TableLayoutPanel();
			this.buttonPathSelectBDAT = new System.Windows.Forms.Button();
			this.tableLayoutPanelRow2_2 = new System.Windows.Forms.TableLayoutPanel();
			this.textBoxPathBDAT = new System.Windows.Forms.TextBox();
			// Layout is suspended on each container while controls are added and resumed at the
			// end of the method.
			this.groupBoxImportDAT.SuspendLayout();
			this.tableLayoutPanelRow1.SuspendLayout();
			this.tableLayoutPanelRow1_2.SuspendLayout();
			this.tableLayoutPanelRow1_1.SuspendLayout();
			this.tableLayoutPanelAll.SuspendLayout();
			this.groupBoxActionButton.SuspendLayout();
			this.tableLayoutPanelRow3.SuspendLayout();
			this.groupBoxImportBDAT.SuspendLayout();
			this.tableLayoutPanelRow2.SuspendLayout();
			this.tableLayoutPanelRow2_4.SuspendLayout();
			this.tableLayoutPanelRow2_1.SuspendLayout();
			this.tableLayoutPanelRow2_3.SuspendLayout();
			this.tableLayoutPanelRow2_2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxImportDAT
			// 
			this.groupBoxImportDAT.Controls.Add(this.tableLayoutPanelRow1);
			resources.ApplyResources(this.groupBoxImportDAT, "groupBoxImportDAT");
			this.groupBoxImportDAT.Name = "groupBoxImportDAT";
			this.groupBoxImportDAT.TabStop = false;
			// 
			// tableLayoutPanelRow1
			// 
			resources.ApplyResources(this.tableLayoutPanelRow1, "tableLayoutPanelRow1");
			this.tableLayoutPanelRow1.Controls.Add(this.tableLayoutPanelRow1_2, 0, 1);
			this.tableLayoutPanelRow1.Controls.Add(this.tableLayoutPanelRow1_1, 0, 0);
			this.tableLayoutPanelRow1.Name = "tableLayoutPanelRow1";
			// 
			// tableLayoutPanelRow1_2
			// 
			resources.ApplyResources(this.tableLayoutPanelRow1_2, "tableLayoutPanelRow1_2");
			this.tableLayoutPanelRow1_2.Controls.Add(this.buttonImportDAT, 1, 1);
			this.tableLayoutPanelRow1_2.Name = "tableLayoutPanelRow1_2";
			// 
			// buttonImportDAT
			// 
			resources.ApplyResources(this.buttonImportDAT, "buttonImportDAT");
			// DialogResult.OK on an import button makes a modally shown dialog close with OK after
			// the click, whether or not anything was imported, so callers rely on GetImportCnt.
			this.buttonImportDAT.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonImportDAT.Name = "buttonImportDAT";
			this.buttonImportDAT.UseVisualStyleBackColor = true;
			this.buttonImportDAT.Click += new System.EventHandler(this.buttonImportDAT_Click);
			// 
			// tableLayoutPanelRow1_1
			// 
			resources.ApplyResources(this.tableLayoutPanelRow1_1, "tableLayoutPanelRow1_1");
			this.tableLayoutPanelRow1_1.Controls.Add(this.labelDAT_Path, 0, 0);
			this.tableLayoutPanelRow1_1.Controls.Add(this.comboBoxDriveLetter, 0, 0);
			this.tableLayoutPanelRow1_1.Controls.Add(this.labelDrive, 0, 0);
			this.tableLayoutPanelRow1_1.Name = "tableLayoutPanelRow1_1";
			// 
			// labelDAT_Path
			// 
			resources.ApplyResources(this.labelDAT_Path, "labelDAT_Path");
			this.labelDAT_Path.Name = "labelDAT_Path";
			// 
			// comboBoxDriveLetter
			// 
			resources.ApplyResources(this.comboBoxDriveLetter, "comboBoxDriveLetter");
			// DropDownList limits the drive choice to the listed items.
			this.comboBoxDriveLetter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDriveLetter.FormattingEnabled = true;
			this.comboBoxDriveLetter.Name = "comboBoxDriveLetter";
			// 
			// labelDrive
			// 
			resources.ApplyResources(this.labelDrive, "labelDrive");
			this.labelDrive.Name = "labelDrive";
			// 
			// tableLayoutPanelAll
			// 
			resources.ApplyResources(this.tableLayoutPanelAll, "tableLayoutPanelAll");
			this.tableLayoutPanelAll.Controls.Add(this.groupBoxActionButton, 0, 2);
			this.tableLayoutPanelAll.Controls.Add(this.groupBoxImportBDAT, 0, 1);
			this.tableLayoutPanelAll.Controls.Add(this.groupBoxImportDAT, 0, 0);
			this.tableLayoutPanelAll.Name = "tableLayoutPanelAll";
			// 
			// groupBoxActionButton
			// 
			this.groupBoxActionButton.Controls.Add(this.tableLayoutPanelRow3);
			resources.ApplyResources(this.groupBoxActionButton, "groupBoxActionButton");
			this.groupBoxActionButton.Name = "groupBoxActionButton";
			this.groupBoxActionButton.TabStop = false;
			// 
			// tableLayoutPanelRow3
			// 
			resources.ApplyResources(this.tableLayoutPanelRow3, "tableLayoutPanelRow3");
			this.tableLayoutPanelRow3.Controls.Add(this.buttonCancel, 1, 0);
			this.tableLayoutPanelRow3.Name = "tableLayoutPanelRow3";
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			// Cancel closes the dialog with DialogResult.Cancel without running any handler in
			// this class.
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// groupBoxImportBDAT
			// 
			this.groupBoxImportBDAT.Controls.Add(this.tableLayoutPanelRow2);
			resources.ApplyResources(this.groupBoxImportBDAT, "groupBoxImportBDAT");
			this.groupBoxImportBDAT.Name = "groupBoxImportBDAT";
			this.groupBoxImportBDAT.TabStop = false;
			// 
			// tableLayoutPanelRow2
			// 
			resources.ApplyResources(this.tableLayoutPanelRow2, "tableLayoutPanelRow2");
			this.tableLayoutPanelRow2.Controls.Add(this.tableLayoutPanelRow2_4, 0, 1);
			this.tableLayoutPanelRow2.Controls.Add(this.tableLayoutPanelRow2_1, 0, 0);
			this.tableLayoutPanelRow2.Name = "tableLayoutPanelRow2";
			// 
			// tableLayoutPanelRow2_4
			// 
			resources.ApplyResources(this.tableLayoutPanelRow2_4, "tableLayoutPanelRow2_4");
			this.tableLayoutPanelRow2_4.Controls.Add(this.buttonImportBDAT, 1, 1);
			this.tableLayoutPanelRow2_4.Name = "tableLayoutPanelRow2_4";
			// 
			// buttonImportBDAT
			// 
			resources.ApplyResources(this.buttonImportBDAT, "buttonImportBDAT");
			this.buttonImportBDAT.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonImportBDAT.Name = "buttonImportBDAT";
			this.buttonImportBDAT.UseVisualStyleBackColor = true;
			this.buttonImportBDAT.Click += new System.EventHandler(this.buttonImportBDAT_Click);
			// 
			// tableLayoutPanelRow2_1
			// 
			resources.ApplyResources(this.tableLayoutPanelRow2_1, "tableLayoutPanelRow2_1");
			this.tableLayoutPanelRow2_1.Controls.Add(this.tableLayoutPanelRow2_3, 0, 0);
			this.tableLayoutPanelRow2_1.Controls.Add(this.tableLayoutPanelRow2_2, 0, 0);
			this.tableLayoutPanelRow2_1.Name = "tableLayoutPanelRow2_1";
			// 
			// tableLayoutPanelRow2_3
			// 
			resources.ApplyResources(this.tableLayoutPanelRow2_3, "tableLayoutPanelRow2_3");
			this.tableLayoutPanelRow2_3.Controls.Add(this.buttonPathSelectBDAT, 0, 1);
			this.tableLayoutPanelRow2_3.Name = "tableLayoutPanelRow2_3";
			// 
			// buttonPathSelectBDAT
			// 
			resources.ApplyResources(this.buttonPathSelectBDAT, "buttonPathSelectBDAT");
			this.buttonPathSelectBDAT.Name = "buttonPathSelectBDAT";
			this.buttonPathSelectBDAT.UseVisualStyleBackColor = true;
			this.buttonPathSelectBDAT.Click += new System.EventHandler(this.buttonPathSelectBDAT_Click);
			// 
			// tableLayoutPanelRow2_2
			// 
			resources.ApplyResources(this.tableLayoutPanelRow2_2, "tableLayoutPanelRow2_2");
			this.tableLayoutPanelRow2_2.Controls.Add(this.textBoxPathBDAT, 0, 0);
			this.tableLayoutPanelRow2_2.Name = "tableLayoutPanelRow2_2";
			// 
			// textBoxPathBDAT
			// 
			resources.ApplyResources(this.textBoxPathBDAT, "textBoxPathBDAT");
			this.textBoxPathBDAT.Name = "textBoxPathBDAT";
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanelAll);
			// A fixed-size dialog with no maximize or minimize box.
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImportDAT_Dialog";
			this.Load += new System.EventHandler(this.ImportDAT_Dialog_Load);
			// Shown is wired here so the font fitting runs after the first display.
			this.Shown += new System.EventHandler(this.ImportDAT_Dialog_Shown);
			this.groupBoxImportDAT.ResumeLayout(false);
			this.tableLayoutPanelRow1.ResumeLayout(false);
			this.tableLayoutPanelRow1_2.ResumeLayout(false);
			this.tableLayoutPanelRow1_1.ResumeLayout(false);
			// Lays out the panels that received several controls before the form resumes.
			this.tableLayoutPanelRow1_1.PerformLayout();
			this.tableLayoutPanelAll.ResumeLayout(false);
			this.groupBoxActionButton.ResumeLayout(false);
			this.tableLayoutPanelRow3.ResumeLayout(false);
			this.groupBoxImportBDAT.ResumeLayout(false);
			this.tableLayoutPanelRow2.ResumeLayout(false);
			this.tableLayoutPanelRow2_4.ResumeLayout(false);
			this.tableLayoutPanelRow2_1.ResumeLayout(false);
			this.tableLayoutPanelRow2_3.ResumeLayout(false);
			this.tableLayoutPanelRow2_2.ResumeLayout(false);
			this.tableLayoutPanelRow2_2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
