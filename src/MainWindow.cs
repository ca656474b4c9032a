/*
 * Main form: builds a command bar and a grid bound to a DataTable, then loads every HJM and BHJM
 * file of the data folder into Hajime.List while a progress dialog runs on its own thread, and
 * adds one row per record. Edits to text columns are byte-checked and written back to the record's
 * file before the cell commits. Imports append new records and rows. The buttons open graph,
 * print, setting and folder dialogs by row index, which must match the list index.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace PELVODEX
{
	/// <summary>
	/// メイン画面。データフォルダのHJMファイルを一覧表示し、各処理を呼び出す。
	/// Grid row i, DataTable row i and Hajime.List[i] are always the same record (GraphWindow relies on it).
	/// </summary>
	public partial class MainWindow : Form
	{
		#region 他の画面から参照される値
		/// <summary>作業領域の幅と高さ(どの画面よりも先に設定する)</summary>
		internal static int WorkingAreaWidth;
		/// <summary>
		/// Set in the constructor from the primary screen's working area.
		/// </summary>
		internal static int WorkingAreaHeight;
		/// <summary>作業領域の幅に対するメイン画面の幅(%)</summary>
		internal static int WidthPercent = 90;
		/// <summary>シート印刷のグラフの色(HajimeDef.DictSheetPrintGraphColorのキー)</summary>
		internal static int SheetPrintGraphColor;
		/// <summary>「グラフ表示形式」列の位置</summary>
		internal static int ColumnSheetGraph = int.Parse(HajimeDef.DictDataGridView["SheetGraph"][HajimeDef.DataGridViewColumnNumber]) - 1;
		#endregion

		/// <summary>
		/// 読み込み状態(NewProgressDialogが写しを持つ)
		/// </summary>
		public class ImportState
		{
			internal ImportState(ImportState other)
			{
			}
		}

		#region user32
		internal delegate bool EnumThreadWndProc(IntPtr hWnd, IntPtr lParam);
		[DllImport("user32.dll")]
		internal static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);
		[DllImport("user32.dll")]
		internal static extern bool EnumThreadWindows(uint dwThreadId, EnumThreadWndProc lpfn, IntPtr lParam);
		[DllImport("user32.dll")]
		internal static extern bool GetWindowRect(IntPtr hWnd, out Rectangle lpRect);
		[DllImport("user32.dll")]
		internal static extern bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
		[DllImport("user32.dll")]
		internal static extern IntPtr GetWindow(IntPtr hWnd, uint uCmd);
		internal const uint SWP_SHOWWINDOW = 0x0040;
		internal const uint GW_OWNER = 4;
		#endregion

		private DataGridView dataGridView;
		private DataTable dataTable;
		private FlowLayoutPanel panelCommand;

		public MainWindow()
		{
			Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
			WorkingAreaWidth = workingArea.Width;
			WorkingAreaHeight = workingArea.Height;

			// シート印刷のグラフの色(無い、または辞書に無い値は既定値)
			int color;
			if (!int.TryParse(Hajime.Ini["SettingPrint", "SheetPrintGraphColor"], out color) || !HajimeDef.DictSheetPrintGraphColor.ContainsKey(color))
			{
				color = HajimeDef.SheetPrintGraphColorDefault;
			}
			SheetPrintGraphColor = color;

			Text = HajimeDef.ID.AppliName + " " + HajimeDef.ID.AppliVersion;
			Font = new Font(MainWindowDef.FontFamilyMain, 9);
			StartPosition = FormStartPosition.CenterScreen;
			// The window takes WidthPercent of the working area in both directions: a 1920x1040
			// area gives 1728x936.
			Size = new Size(WorkingAreaWidth * WidthPercent / 100, WorkingAreaHeight * WidthPercent / 100);

			panelCommand = new FlowLayoutPanel() { Dock = DockStyle.Top, AutoSize = true };
			AddCommand("Import", Import_Click);
			AddCommand("Graph", Graph_Click);
			AddCommand("ListPrint", ListPrint_Click);
			AddCommand("SheetPrint", SheetPrint_Click);
			AddCommand("SelectFolder", DataFolder_Click);
			AddCommand("Setting", Setting_Click);

			MakeDataGridView();
			// The panel is added last, so docking places it at the top first and the grid fills
			// the space below.
			Controls.Add(dataGridView);
			Controls.Add(panelCommand);

			SetDataFolder();
			// The list is loaded only once the form is shown, so the window exists when the
			// progress dialog is created with it as owner.
			Shown += (sender, e) => LoadDataFolder();
		}

		private void AddCommand(string resourceName, EventHandler handler)
		{
			Button button = new Button() { Text = Program.RsMgr.GetString(resourceName), AutoSize = true };
			button.Click += handler;
			panelCommand.Controls.Add(button);
		}

		#region データフォルダ
		/// <summary>
		/// INIのデータフォルダ(無ければ既定のフォルダ)をHajime.FolderPathにし、無ければ作る。
		/// </summary>
		private void SetDataFolder()
		{
			string folder = Hajime.Ini[MainWindowDef.IniSectionHajimeData, MainWindowDef.IniKeyDataFolder];
			// An empty INI value means no folder was saved, so the default drive and folder name
			// are joined.
			if (folder.Length <= 0)
			{
				folder = HajimeDef.DefaultHajimeDataFolderDrive + Path.DirectorySeparatorChar + HajimeDef.DefaultHajimeDataFolderName;
			}
			try
			{
				// CreateDirectory does nothing if the folder exists; if it fails, the message is
				// shown and the path is still used, and LoadDataFolder then finds no files when
				// the folder is missing.
				Directory.CreateDirectory(folder);
			}
			catch (Exception)
			{
				ShowMessageDialog(null, Program.RsMgr.GetString("NotHaveWritePermissionDefaultFolder") + "\n" + folder);
			}
			Hajime.FolderPath = folder;
		}

		/// <summary>
		/// 一覧を空にし、データフォルダのHJM/BHJMファイルを全て読み込む。読めないファイルは報告し、残りは読み込む。
		/// </summary>
		internal void LoadDataFolder()
		{
			// Both lists are cleared together so the row index and the list index start aligned
			// again.
			Hajime.List.Clear();
			dataTable.Rows.Clear();
			List<string> files = new List<string>();
			if (Directory.Exists(Hajime.FolderPath))
			{
				foreach (string pattern in MainWindowDef.DataFilePatterns)
				{
					files.AddRange(Directory.GetFiles(Hajime.FolderPath, pattern));
				}
			}
			// Files from both patterns are merged and sorted ordinally, so load order, and thus
			// each record's index, follows the file names and not the culture.
			files.Sort(StringComparer.Ordinal);

			// 進捗ダイアログは別スレッドで作成・表示する
			NewProgressDialog pd = new NewProgressDialog();
			pd.TitleText = Text;
			pd.DescriptionText = Program.RsMgr.GetString("Loading");
			pd.ControlPart = 3;
			// Create, ShowDlg and Dispose all run on the new thread, which owns the dialog's
			// window.
			Thread dialogThread = new Thread(() => { pd.Create(this); pd.ShowDlg(true); pd.Dispose(); });
			// Windows Forms windows need a single-threaded apartment.
			dialogThread.SetApartmentState(ApartmentState.STA);
			dialogThread.Start();
			// Polls every 10 ms until the dialog has a handle, or its thread has ended, before any
			// text update is sent to it.
			while (!pd.HandleCreated && dialogThread.IsAlive)
			{
				Thread.Sleep(10);
			}
			List<string> notRead = new List<string>();
			// Cancelling stops at the next file; records already read stay in the list.
			for (int i = 0; i < files.Count && !pd.Canceled; i++)
			{
				// For the third of ten files the text reads the loading label followed by " 3/10".
				pd.DescriptionTextUpdate(Program.RsMgr.GetString("Loading") + " " + (i + 1) + "/" + files.Count);
				if (!LoadDataFile(files[i]))
				{
					notRead.Add(files[i]);
				}
			}
			pd.DescriptionTextUpdate(Program.RsMgr.GetString("LoadingComplete") + "\n" + Program.RsMgr.GetString("TotalLoadingCount") + Hajime.List.Count);
			pd.Close();
			// Join waits for the dialog thread to finish disposing before rows are added.
			dialogThread.Join();

			// Rows are added only after loading, on this thread, one per record in list order.
			for (int i = 0; i < Hajime.List.Count; i++)
			{
				AddRow(i);
			}
			if (0 < notRead.Count)
			{
				// Unreadable files are reported by full path, one per line.
				ShowMessageDialog(this, Program.RsMgr.GetString("FileCanNotRead") + "\n" + string.Join("\n", notRead));
			}
		}

		/// <summary>
		/// 1ファイルを読み込み、内部データを算出してHajime.Listに加える。
		/// </summary>
		private bool LoadDataFile(string path)
		{
			// The new record's index is the current count, which equals its position once added; a
			// failed file adds nothing, so the next file reuses the index.
			int index = Hajime.List.Count;
			Hajime.Data hjm = new Hajime.Data();
			hjm.SetSyncData(index, path);
			try
			{
				// A result of zero or less counts as a failed read.
				if (Hajime.HJM.FileReadSerializePlain(ref hjm, index) <= 0)
				{
					return false;
				}
				hjm.SetInternalDataEtc(false, false);
				hjm.SetAdjustDataTotal(false);
			}
			catch (Exception)
			{
				// Any exception while reading or computing also counts as a failure.
				return false;
			}
			// Number is set only for records that are kept.
			hjm.Number = index;
			Hajime.List.Add(hjm);
			return true;
		}
		#endregion

		#region 一覧
		/// <summary>
		/// HajimeDef.DictDataGridViewの定義で列を作る。ボタン以外の列はDataTableの列に結び付ける。
		/// </summary>
		private void MakeDataGridView()
		{
			// AutoGenerateColumns is off so only the defined columns appear, even though the grid
			// is bound to a table.
			dataGridView = new DataGridView()
			{
				Dock = DockStyle.Fill,
				AutoGenerateColumns = false,
				AllowUserToAddRows = false,
				AllowUserToDeleteRows = false,
				RowHeadersVisible = false,
				SelectionMode = DataGridViewSelectionMode.CellSelect,
				AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells
			};
			dataTable = new DataTable();
			// One grid column is made per definition entry, in the order the dictionary
			// enumerates; the entry key names both the grid column and its table column.
			foreach (KeyValuePair<string, List<string>> item in HajimeDef.DictDataGridView)
			{
				List<string> def = item.Value;
				DataGridViewColumn column;
				switch (def[HajimeDef.DataGridViewWidgetType])
				{
					case "Button":
						// A button column has no table column, so table column indexes lag grid
						// indexes by the buttons before them (see DataGridViewCountButtonColumn).
						column = new DataGridViewButtonColumn()
						{
							Text = Program.RsMgr.GetString(def[HajimeDef.DataGridViewWidgetData]),
							UseColumnTextForButtonValue = true
						};
						break;
					case "CheckBox":
						column = new DataGridViewCheckBoxColumn();
						dataTable.Columns.Add(item.Key, typeof(bool));
						break;
					case "ComboBox":
						DataGridViewComboBoxColumn combo = new DataGridViewComboBoxColumn() { DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing };
						// Every choice is listed at column level so any stored value is valid;
						// AddRow narrows each row's choices.
						combo.Items.AddRange(new List<string>(HajimeDef.DictSheetGraphListAll.Values).ToArray());
						column = combo;
						dataTable.Columns.Add(item.Key, typeof(string));
						break;
					default:
						column = new DataGridViewTextBoxColumn();
						// ListNumber is an int holding the record's list index; the other text
						// columns are strings.
						dataTable.Columns.Add(item.Key, item.Key == "ListNumber" ? typeof(int) : typeof(string));
						break;
				}
				if (!(column is DataGridViewButtonColumn))
				{
					column.DataPropertyName = item.Key;
				}
				column.Name = item.Key;
				column.HeaderText = def[HajimeDef.DataGridViewHeaderName];
				// Only the exact string "True" hides a column.
				column.Visible = !def[HajimeDef.DataGridViewInvisible].Equals("True");
				// Sorting by header is off so grid rows keep the list order that row indexes rely
				// on.
				column.SortMode = DataGridViewColumnSortMode.NotSortable;
				string backColor = def[HajimeDef.DataGridViewBackColor];
				if (0 < backColor.Length)
				{
					// SystemControl selects the system control color; any other text is taken as a
					// color name.
					column.DefaultCellStyle.BackColor = backColor.Equals("SystemControl") ? SystemColors.Control : Color.FromName(backColor);
				}
				// Only Enable and the EditableField columns accept input.
				column.ReadOnly = !EditableColumn(item.Key);
				dataGridView.Columns.Add(column);
			}
			// Bound after all columns exist, so each column's DataPropertyName finds its table
			// column.
			dataGridView.DataSource = dataTable;
			dataGridView.CellDoubleClick += DataGridView_CellDoubleClick;
			dataGridView.CellContentClick += DataGridView_CellContentClick;
			dataGridView.CellValidating += DataGridView_CellValidating;
		}

		/// <summary>
		/// Hajime.List[listNum]の行を一覧に加える。
		/// </summary>
		private void AddRow(int listNum)
		{
			Hajime.Data hjm = Hajime.List[listNum];
			Hajime.HeaderContent hc = hjm.Header.Content;
			Hajime.InputData input = hc.InputData;
			// The choices depend on the device operation and on whether a user definition is
			// stored.
			Dictionary<int, string> sheetGraph = GetDataSourceSheetGraph(hjm, null);
			DataRow row = dataTable.NewRow();
			row["ListNumber"] = listNum;
			// New rows start unchecked, so nothing is printed until the user checks it.
			row["Enable"] = false;
			row["ImportSource"] = Program.RsMgr.GetString(hjm.IsBT ? "ImportSourceBluetooth" : "ImportSourceUSB");
			row["PipeType"] = hc.PipeType;
			row["DeviceDetailOperation"] = HajimeDef.GetDictStr(HajimeDef.DictDeviceDetailOperation, GetDeviceDetailOperation(hc), 0);
			// A graph type not among this record's choices shows as an empty cell.
			row["SheetGraph"] = sheetGraph.ContainsKey(input.GraphType) ? sheetGraph[input.GraphType] : "";
			row["InsNum"] = hc.InspectionNumber;
			row["InsDateTime"] = hc.InspectionDateTime.ToString("yyyy/MM/dd HH:mm:ss");
			string judgment = HajimeDef.IsMultiDictHasKey(HajimeDef.DictJudgment, hc.Judgment.ToString(), HajimeDef.JudgmentReportDefault);
			row["Judgment"] = HajimeDef.DictJudgment[judgment][HajimeDef.JudgmentListWindowResult];
			row["PhotoPath"] = HajimeDef.GetDictStr(HajimeDef.DictPhotoType, GetPhotoType(input.PhotoPath), HajimeDef.PhotoTypeWithout);
			foreach (KeyValuePair<string, string> field in EditableField)
			{
				// Each editable column copies the InputData property named in EditableField, read
				// by reflection.
				row[field.Key] = typeof(Hajime.InputData).GetProperty(field.Value).GetValue(input, null);
			}
			// Because the grid is bound, adding the table row adds grid row listNum, whose combo
			// cell then gets this record's own choices.
			dataTable.Rows.Add(row);
			// 行ごとの選択肢(機器の動作とユーザ定義の有無で変わる)
			((DataGridViewComboBoxCell)dataGridView.Rows[listNum].Cells[ColumnSheetGraph]).DataSource = new List<string>(sheetGraph.Values);
		}

		/// <summary>機器の動作と検査区分から「動作詳細」のキーを得る</summary>
		private static int GetDeviceDetailOperation(Hajime.HeaderContent hc)
		{
			switch (hc.DeviceOperation)
			{
				// Keys run in blocks: leakage inspection division 1 gives 0, pressure inspection
				// division 1 gives 3.
				case (int)HajimeDef.DeviceOperation.LeakageInspection: return hc.InspectionDivision - 1;
				case (int)HajimeDef.DeviceOperation.PressureInspection: return hc.InspectionDivision + 2;
				case (int)HajimeDef.DeviceOperation.PressureRecord: return (int)HajimeDef.DeviceDetailOperation.PressureRecord;
				default: return (int)HajimeDef.DeviceDetailOperation.HighSpeedRecord;
			}
		}

		/// <summary>写真のパスから写真の種類(DictPhotoTypeのキー)を得る</summary>
		private static int GetPhotoType(string photoPath)
		{
			if (string.IsNullOrEmpty(photoPath))
			{
				return HajimeDef.PhotoTypeWithout;
			}
			// Only a path equal to the UsePhotoOfBHJM resource text gives PhotoTypeWith; any other
			// non-empty path gives PhotoTypeWithFile.
			return photoPath.Equals(Program.RsMgr.GetString("UsePhotoOfBHJM")) ? HajimeDef.PhotoTypeWith : HajimeDef.PhotoTypeWithFile;
		}

		internal DataGridView Get_DataGridView()
		{
			return dataGridView;
		}

		/// <summary>
		/// 列位置from以上to未満にあるボタン列の数(ボタン列はDataTableに列を持たない)
		/// </summary>
		internal static int DataGridViewCountButtonColumn(DataGridView dg, int from, int to)
		{
			int count = 0;
			// The range stops at the column count, so to may exceed it; with columns text, button,
			// text, button, from 0 to 3 counts 1.
			for (int i = from; i < to && i < dg.Columns.Count; i++)
			{
				if (dg.Columns[i] is DataGridViewButtonColumn)
				{
					count++;
				}
			}
			return count;
		}
		#endregion

		#region グラフ表示形式
		/// <summary>
		/// 機器の動作に合うグラフ表示形式の一覧。ユーザ定義が保存されていなければユーザ定義を除く。
		/// </summary>
		internal static Dictionary<int, string> GetDataSourceSheetGraph(Hajime.Data hjm, Dictionary<int, string> current)
		{
			Hajime.HeaderContent hc = hjm.Header.Content;
			// A nonzero XBtmScaleCountUD in the header binding is taken as a stored user
			// definition.
			bool hasUserDefinition = (int)Utils.BindingRead("XBtmScaleCountUD", Utils.BindingType.Int32, hc.Binding) != 0;
			return GetSheetGraphList(hc.DeviceOperation, hasUserDefinition);
		}

		/// <summary>
		/// 機器の動作ごとのグラフ表示形式の一覧(withUserDefinitionがfalseならユーザ定義を除いた一覧)
		/// </summary>
		private static Dictionary<int, string> GetSheetGraphList(int deviceOperation, bool withUserDefinition)
		{
			switch (deviceOperation)
			{
				case (int)HajimeDef.DeviceOperation.PressureRecord:
					// Pressure records and water hammer each have their own list; every other
					// operation gets the full list.
					return withUserDefinition ? HajimeDef.DictSheetGraphTimeAll : HajimeDef.DictSheetGraphTimeAllRemoveUD;
				case (int)HajimeDef.DeviceOperation.WaterHammer:
					return withUserDefinition ? HajimeDef.DictSheetGraphOnlyA_Standard : HajimeDef.DictSheetGraphOnlyA_StandardRemoveUD;
				default:
					return withUserDefinition ? HajimeDef.DictSheetGraphListAll : HajimeDef.DictSheetGraphListAllRemoveUD;
			}
		}

		/// <summary>
		/// グラフ表示形式の選択欄の背景色(Bluetoothのデータは色を変える)
		/// </summary>
		internal static Color GetBackColorSheetGraph(bool isBT)
		{
			return isBT ? Color.LightSkyBlue : Color.White;
		}

		/// <summary>
		/// 機器の動作で選べる値ならそのまま、選べなければ既定値(無ければ一覧の先頭)を返す。
		/// </summary>
		internal static int CheckValueSheetGraph(int sheetGraph, bool isBT, int deviceOperation)
		{
			// The value is checked against the list that includes user definitions.
			Dictionary<int, string> list = GetSheetGraphList(deviceOperation, true);
			if (list.ContainsKey(sheetGraph))
			{
				return sheetGraph;
			}
			// Fallback order: the value itself, then the default if allowed, then the first key;
			// an empty list returns the default anyway.
			int sheetGraphDefault = int.Parse(HajimeDef.SheetGraphDefault);
			if (list.ContainsKey(sheetGraphDefault))
			{
				return sheetGraphDefault;
			}
			foreach (int key in list.Keys)
			{
				// Returns on the first key the enumeration yields.
				return key;
			}
			return sheetGraphDefault;
		}
		#endregion

		#region 入力情報の編集
		/// <summary>
		/// 編集できる文字列の列と、そのInputDataの項目名(HajimeDef.DictElementDataのキーと同じ)
		/// </summary>
		private static readonly Dictionary<string, string> EditableField = new Dictionary<string, string>
		{
			{ "ConstName", "ConstructionName" },
			{ "ConstCompany", "ConstructionCompany" },
			{ "ConstOfficer", "ConstructionOfficer" },
			{ "InsCompany", "InspectionCompany" },
			{ "InsOfficer", "InspectionOfficer" },
			{ "InsArea", "InspectionArea" },
			{ "Line", "Line" },
			{ "PipeUses", "PipeUses" },
			{ "JoinType", "JoinType" },
			{ "PipeMaterial", "PipeMaterial" },
			{ "Worker", "Worker" },
			{ "Memo", "Memo" }
		};

		private static bool EditableColumn(string key)
		{
			// Enable is editable as a check box even though it is not a text field.
			return key.Equals("Enable") || EditableField.ContainsKey(key);
		}

		/// <summary>
		/// 編集した文字列を確定する前に、バイト数を確認してファイルに反映する。
		/// 超過または保存できない場合は確定せず、元の値に戻す。
		/// </summary>
		private void DataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			string key = dataGridView.Columns[e.ColumnIndex].Name;
			// Validation also fires when a cell is just left, so only an active edit of a text
			// column is checked and saved.
			if (!dataGridView.IsCurrentCellInEditMode || !EditableField.ContainsKey(key))
			{
				return;
			}
			string newText = Convert.ToString(e.FormattedValue);
			// On failure the edit is cancelled, which restores the old text, and edit mode is
			// ended.
			if (!CommitInputData(e.RowIndex, key, newText))
			{
				e.Cancel = true;
				dataGridView.CancelEdit();
				dataGridView.EndEdit();
			}
		}

		/// <summary>
		/// 一覧の列keyの新しい文字列をHajime.List[listNum]の入力情報に設定し、ファイルに反映する。
		/// </summary>
		internal bool CommitInputData(int listNum, string key, string newText)
		{
			Hajime.Data hjm = Hajime.List[listNum];
			string elementName = EditableField[key];
			System.Reflection.PropertyInfo property = typeof(Hajime.InputData).GetProperty(elementName);
			string oldText = (string)property.GetValue(hjm.Header.Content.InputData, null);
			// Unchanged text is accepted without writing the file.
			if (newText.Equals(oldText))
			{
				return true;
			}
			string message = "";
			// The byte count is checked in the file's encoding; the column header names the field
			// in any message.
			Utils.CheckByteNumber(ref message, HajimeDef.EncodingType, newText, elementName, dataGridView.Columns[key].HeaderText);
			if (0 < message.Length)
			{
				ShowMessageDialog(this, message);
				return false;
			}
			// The property is set before writing because ReflectInputData2File takes the whole
			// record; if the write fails, the old text is put back so memory matches the file.
			property.SetValue(hjm.Header.Content.InputData, newText, null);
			if (!Hajime.HJM.ReflectInputData2File(hjm))
			{
				property.SetValue(hjm.Header.Content.InputData, oldText, null);
				ShowMessageDialog(this, Program.RsMgr.GetString("ErrorRetry"));
				return false;
			}
			return true;
		}

		/// <summary>
		/// 「工事情報」「作業情報」ボタンは、その後ろの色の付いた列の最初の入力欄の編集を始める。
		/// </summary>
		private void DataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// Header clicks (row -1) and non-button columns are ignored.
			if (e.RowIndex < 0 || !(dataGridView.Columns[e.ColumnIndex] is DataGridViewButtonColumn))
			{
				return;
			}
			// Searches right of the button for the first editable text column.
			for (int i = e.ColumnIndex + 1; i < dataGridView.Columns.Count; i++)
			{
				if (EditableField.ContainsKey(dataGridView.Columns[i].Name))
				{
					dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[i];
					// BeginEdit(true) selects the cell's whole text.
					dataGridView.BeginEdit(true);
					return;
				}
			}
		}
		#endregion

		#region 各処理
		private void Graph_Click(object sender, EventArgs e)
		{
			// CurrentCell is null when there is no current cell, as with an empty list.
			if (dataGridView.CurrentCell != null)
			{
				ShowGraphWindow(dataGridView.CurrentCell.RowIndex);
			}
		}

		private void DataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// Only read-only columns open the graph, so double-clicking an editable cell still
			// edits it.
			if (0 <= e.RowIndex && dataGridView.Columns[e.ColumnIndex].ReadOnly)
			{
				ShowGraphWindow(e.RowIndex);
			}
		}

		private void ShowGraphWindow(int listNum)
		{
			// The grid row index is passed as the list index, which holds because rows are added
			// in list order and never sorted.
			using (GraphWindow graphWindow = new GraphWindow(listNum))
			{
				graphWindow.ShowDialog(this);
			}
		}

		private void Setting_Click(object sender, EventArgs e)
		{
			using (SettingDialog settingDialog = new SettingDialog())
			{
				settingDialog.ShowDialog(this);
			}
		}

		/// <summary>
		/// DAT/BDATファイルの取り込み。追加されたデータを一覧に加え、結果を表示する。
		/// </summary>
		private void Import_Click(object sender, EventArgs e)
		{
			// Records the dialog adds are appended to Hajime.List after this count, so only those
			// get new rows.
			int listCount = Hajime.List.Count;
			using (ImportDAT_Dialog importDialog = new ImportDAT_Dialog())
			{
				// A negative import count is treated like cancelling.
				if (importDialog.ShowDialog(this) != DialogResult.OK || importDialog.GetImportCnt() < 0)
				{
					return;
				}
				for (int i = listCount; i < Hajime.List.Count; i++)
				{
					AddRow(i);
				}
				// A non-negative add start number marks a DAT import, the only case that saves the
				// drive name and moves the source files.
				bool isDAT = 0 <= importDialog.GetAddStartNum();
				if (isDAT)
				{
					Hajime.Ini[MainWindowDef.IniSectionHajimeData, MainWindowDef.IniKeyLastImportDriveName] = importDialog.GetImportDriveName();
					if (!HajimeDef.SkipImportDAT_MoveDAT)
					{
						MoveImportedDAT(importDialog.GetImportDAT_FilesPath(), importDialog.GetNotImportNumber());
					}
				}
				string message = Program.RsMgr.GetString("ImportComplete") + importDialog.GetImportCnt();
				List<int> notImport = importDialog.GetNotImportNumber();
				if (0 < notImport.Count)
				{
					message += "\n" + Program.RsMgr.GetString("CouldNotImport");
					List<string> paths = importDialog.GetImportDAT_FilesPath();
					List<int> errorCodes = importDialog.GetListErrorCode();
					for (int i = 0; i < notImport.Count; i++)
					{
						// Uses the file name when the index has a path, otherwise the index
						// itself; errorCodes is read at the same position as notImport.
						string name = (paths != null && notImport[i] < paths.Count) ? Path.GetFileName(paths[notImport[i]]) : notImport[i].ToString();
						message += "\n" + name + " (" + errorCodes[i] + ")";
					}
				}
				ShowMessageDialog(this, message);
			}
		}

		/// <summary>
		/// 取り込んだDATファイル(取り込めなかったファイルを除く)をデータフォルダのDATフォルダへ移す。
		/// </summary>
		private void MoveImportedDAT(List<string> datFiles, List<int> notImport)
		{
			string backupFolder = Hajime.FolderPath + Path.DirectorySeparatorChar + HajimeDef.DefaultHajimeDAT_BackupFolderName;
			try
			{
				Directory.CreateDirectory(backupFolder);
				for (int i = 0; i < datFiles.Count; i++)
				{
					string datFile = datFiles[i];
					// Files that were not imported stay where they are.
					if (notImport.Contains(i))
					{
						continue;
					}
					string destination = backupFolder + Path.DirectorySeparatorChar + Path.GetFileName(datFile);
					// An existing file of the same name in the backup folder is never overwritten;
					// the source is then left in place.
					if (File.Exists(datFile) && !File.Exists(destination))
					{
						File.Move(datFile, destination);
					}
				}
			}
			catch (Exception)
			{
				// Any failure stops the remaining moves and reports the backup folder.
				ShowMessageDialog(this, Program.RsMgr.GetString("NotHaveWritePermissionDrive") + "\n" + backupFolder);
			}
		}
		#endregion

		/// <summary>
		/// メッセージを表示し、閉じられるまで待つ。
		/// </summary>
		internal static void ShowMessageDialog(IWin32Window owner, string message)
		{
			// Without an owner the box is shown unowned, as SetDataFolder does before the form is
			// shown.
			if (owner == null)
			{
				MessageBox.Show(message);
			}
			else
			{
				MessageBox.Show(owner, message);
			}
		}
	}
}
