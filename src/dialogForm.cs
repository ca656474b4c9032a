/*
 * FILE : dialogForm.cs
 * PROJECT : WELBELIX-1000
 * DESCRIPTION : NewProgressDialogが別スレッドで表示するダイアログの画面。
 */
using System.Drawing;
using System.Windows.Forms;

namespace PELVODEX
{
	/*
	 * CLASS : dialogForm
	 * DESCRIPTION :
	 * 上段に説明、下段にコントロール欄(5列:余白、状態表示、進捗バー、キャンセルボタン、余白)。
	 * 各列の幅の割合はNewProgressDialogが設定する。
	 */
	internal class dialogForm : Form
	{
		/// <summary>
		/// Two rows in one column: the description on top and the control row below. In the
		/// 120-pixel-high client area, the 60/40 split gives the rows roughly 72 and 48 pixels.
		/// </summary>
		internal TableLayoutPanel tableLayoutPanelMain;
		/// <summary>
		/// Starts with five equal 20% columns that add up to 100%. Only columns 1 to 3 get
		/// controls; columns 0 and 4 stay empty.
		/// </summary>
		internal TableLayoutPanel tableLayoutPanelControl;
		internal Label labelDescription;
		internal Label labelStatus;
		internal ProgressBar dialogProgressBar;
		internal Button buttonCancel;

		public dialogForm()
		{
			labelDescription = new Label() { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
			labelStatus = new Label() { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
			dialogProgressBar = new ProgressBar() { Dock = DockStyle.Fill };
			// The caption comes from the program's resource manager, so it follows the UI
			// language.
			buttonCancel = new Button() { Dock = DockStyle.Fill, Text = Program.RsMgr.GetString("Cancel") };

			tableLayoutPanelControl = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = 5, RowCount = 1 };
			for (int i = 0; i < 5; i++)
			{
				// The five percentages must add up to 100, or the TableLayoutPanel scales them
				// relative to each other.
				tableLayoutPanelControl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20));
			}
			tableLayoutPanelControl.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
			// The status label, progress bar and Cancel button go in columns 1, 2 and 3 of the
			// single row.
			tableLayoutPanelControl.Controls.Add(labelStatus, 1, 0);
			tableLayoutPanelControl.Controls.Add(dialogProgressBar, 2, 0);
			tableLayoutPanelControl.Controls.Add(buttonCancel, 3, 0);

			tableLayoutPanelMain = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 2 };
			tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 60));
			tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 40));
			tableLayoutPanelMain.Controls.Add(labelDescription, 0, 0);
			tableLayoutPanelMain.Controls.Add(tableLayoutPanelControl, 0, 1);

			Controls.Add(tableLayoutPanelMain);
			// Child controls with no font of their own take this 10-point font, including
			// labelStatus until FitFontSizeLabel replaces it.
			Font = new Font(MainWindowDef.FontFamilyMain, 10);
			ClientSize = new Size(360, 120);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			// Pressing Esc clicks the Cancel button.
			CancelButton = buttonCancel;
		}

		/*
		 * FUNCTION : FitFontSizeLabel
		 * DESCRIPTION : 状態表示ラベルのフォントを、その文字列が収まる大きさにする
		 */
		internal void FitFontSizeLabel()
		{
			float fontSize = Utils.GetFitFontSize(labelStatus, MainWindowDef.FontFamilyMain, FontStyle.Regular, 0.9f, 0.9f, 0, 0, 0, 0);
			// A positive size replaces the status label's font; zero or a negative result keeps
			// the current font. Call this again after the label's text changes.
			if (0 < fontSize)
			{
				labelStatus.Font = new Font(MainWindowDef.FontFamilyMain, fontSize);
			}
		}
	}
}
