/*
 * Collects the rows whose Enable box is checked and hands them to Print, which builds either a
 * list or a sheet document into a PrintDialog. Printing starts only after the user confirms the
 * dialog. On Unix a controller redraws each page in points.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace PELVODEX
{
	public partial class MainWindow
	{
		#region 一覧印刷・シート印刷
		/// <summary>
		/// 一覧印刷ボタン：有効にチェックされたデータを一覧表で印刷する
		/// </summary>
		void ListPrint_Click(object sender, EventArgs e)
		{
			PrintEnableChecked(false);
		}

		/// <summary>
		/// シート印刷ボタン：有効にチェックされたデータを検査記録用紙で印刷する
		/// </summary>
		void SheetPrint_Click(object sender, EventArgs e)
		{
			PrintEnableChecked(true);
		}

		/// <summary>
		/// 有効にチェックされた行をリスト順に集め、印刷ダイアログを表示して印刷する
		/// </summary>
		/// <param name="sheet">true:シート印刷 false:一覧印刷</param>
		private void PrintEnableChecked(bool sheet)
		{
			DataTable dt = (DataTable)Get_DataGridView().DataSource;
			Print.Data data = new Print.Data();
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				// Row i of the table is Hajime.List[i], so the index picks the same record;
				// true.Equals also skips a DBNull cell.
				if (true.Equals(dt.Rows[i]["Enable"])) data.List.Add(Hajime.List[i]);
			}
			if (data.List.Count <= 0)
			{
				ShowMessageDialog(this, Program.RsMgr.GetString("NoDataCheckedEnable"));
				return;
			}

			Print print = new Print();
			PrintDialog dialog = new PrintDialog();
			if (sheet) print.sheetPrint(ref data, ref dialog);
			else print.listPrint(ref data, ref dialog);
			// 印刷できない(A4が無い等)ときDocumentは設定されない
			if (dialog.Document == null || dialog.ShowDialog(this) != DialogResult.OK) return;

			// 印刷範囲指定のときは、印刷処理が開始ページから始まるようにする
			if (dialog.PrinterSettings.PrintRange == PrintRange.SomePages)
			{
				// FromPage is 1-based and Page 0-based: printing pages 3 to 5 sets Page to 2.
				print.Page = dialog.PrinterSettings.FromPage - 1;
			}
			// Mono (Linux) の印刷ページは文字だけ単位変換されず矩形の外へ切り取られるため、ポイント単位で描かせる
			if (Environment.OSVersion.Platform == PlatformID.Unix) dialog.Document.PrintController = new PointPrintController();
			dialog.Document.Print();
		}

		/// <summary>
		/// 1/100インチの座標をポイント単位に換算して描かせる印刷コントローラ（Mono用）
		/// </summary>
		private class PointPrintController : StandardPrintController
		{
			public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
			{
				Graphics graphics = base.OnStartPage(document, e);
				// Dropping any transform already set makes the scale below the only one in effect.
				graphics.ResetTransform();
				graphics.PageUnit = GraphicsUnit.Point;
				// One 1/100 inch unit is 0.72 point, so a 100-unit line is drawn 72 points, one
				// inch, long.
				graphics.ScaleTransform(0.72f, 0.72f);
				return graphics;
			}
		}
		#endregion
	}
}
