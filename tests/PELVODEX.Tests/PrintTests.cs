using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace PELVODEX.Tests
{
	/// <summary>
	/// List, sheet and graph print through Print's and GraphWindow's own page handlers, the pages drawn into
	/// bitmaps by a PreviewPrintController. Needs the printer stand-in (stubs/printer.sh) running.
	/// </summary>
	public class PrintTests
	{
		public PrintTests()
		{
			TestProgram.Start();
		}

		[Fact]
		public void ListOf30RecordsPrintsTwoPages()
		{
			List<Bitmap> pages = PrintPages(Records(30), false, 1);
			Assert.Equal(2, pages.Count);
			// The second page holds the last 2 records under the same empty grid, so it has less ink.
			Assert.True(Ink(pages[0]) > Ink(pages[1]));
		}

		[Fact]
		public void SheetPrintOf5RecordsPrintsTwoPagesWithTheirGraphs()
		{
			List<Hajime.Data> records = Records(5);
			List<Bitmap> pages = PrintPages(records, true, 1);
			Assert.Equal(2, pages.Count);
			Assert.True(Ink(pages[0]) > Ink(pages[1]));
			Assert.All(records, r => Assert.NotNull(r.Header.Content.InternalData.PrintGraphData));
		}

		[Fact]
		public void PrintingPage2OnlyStartsAtRecord29()
		{
			List<Hajime.Data> records = Records(30);
			List<Bitmap> range = PrintPages(records, false, 2);
			Assert.Single(range);
			Assert.Equal(Pixels(PrintPages(records, false, 1)[1]), Pixels(range[0]));
		}

		[Fact]
		public void PrintWithNoRecordCheckedSaysSo()
		{
			var message = TestProgram.AnswerNextDialog(DialogResult.OK);
			TestProgram.Invoke(() =>
			{
				foreach (DataRow row in ((DataTable)TestProgram.Window.Get_DataGridView().DataSource).Rows) row["Enable"] = false;
				typeof(MainWindow).GetMethod("SheetPrint_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(TestProgram.Window, new object[] { null, EventArgs.Empty });
			});
			Assert.Equal(Program.RsMgr.GetString("NoDataCheckedEnable"), message.Result);
		}

		[Fact]
		public void A4PaperOfThePrinterIsChosen()
		{
			var document = new PrintDocument();
			document.DefaultPageSettings.PaperSize = new PaperSize("Letter", 850, 1100);
			Assert.True(Print.GetA4PaperSize(ref document));
			Assert.Equal(PaperKind.A4, document.DefaultPageSettings.PaperSize.Kind);
		}

		[Fact]
		public void GraphPrintDrawsTheCapturedWindowIntoThePageMargins()
		{
			var preview = new PreviewPrintController();
			Rectangle margins = Rectangle.Empty;
			// Answers the print dialog with OK, the pages going to the preview instead of the printer.
			Task<bool> answer = Task.Run(() =>
			{
				for (int i = 0; i < 600; i++)
				{
					Thread.Sleep(50);
					Form form = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
					var dialog = (PrintDialog)form?.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
					if (dialog != null)
					{
						dialog.Document.PrintController = preview;
						dialog.Document.PrintPage += (sender, e) => margins = e.MarginBounds;
						var ok = (Button)typeof(PrintDialog).GetField("accept_button", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
						form.Invoke(new MethodInvoker(ok.PerformClick));
						return true;
					}
				}
				return false;
			});
			TestProgram.Invoke(() =>
			{
				using (var window = new GraphWindow(0))
				{
					// Print is pressed once the window has been drawn on the screen.
					var timer = new System.Windows.Forms.Timer() { Interval = 1000 };
					timer.Tick += (sender, e) =>
					{
						timer.Stop();
						window.Controls.Find("Print_button", true).OfType<Button>().First().PerformClick();
						window.Close();
					};
					window.Shown += (sender, e) => timer.Start();
					window.ShowDialog(TestProgram.Window);
				}
			});
			Assert.True(answer.Result);
			PreviewPageInfo page = Assert.Single(preview.GetPreviewPageInfo());
			// The window fills the landscape page's margins (Mono's preview page stays portrait and cuts it at the right).
			Assert.True(margins.Width > margins.Height);
			var bitmap = (Bitmap)page.Image;
			Assert.Equal(Rectangle.Intersect(margins, new Rectangle(Point.Empty, bitmap.Size)), InkBounds(bitmap));
		}

		/// <summary>Leakage inspections numbered 30-0001.. read from DAT files by the import steps.</summary>
		private static List<Hajime.Data> Records(int count)
		{
			string dir = Path.Combine(TestProgram.Root, "print");
			Directory.CreateDirectory(dir);
			var records = new List<Hajime.Data>();
			for (int i = 1; i <= count; i++)
			{
				Assert.Equal(1, TestData.ReadDat(TestData.WriteDat(dir, "30-" + i.ToString("D4"), 30), out Hajime.Data d));
				d.SetAdjustReadData();
				d.SetInternalDataEtc(true, true);
				d.SetAdjustDataTotal(false);
				records.Add(d);
			}
			return records;
		}

		/// <summary>Prints from fromPage to the last page as MainWindow does, each page into a bitmap.</summary>
		private static List<Bitmap> PrintPages(List<Hajime.Data> records, bool sheet, int fromPage)
		{
			return TestProgram.Invoke(() =>
			{
				var print = new Print();
				var data = new Print.Data() { List = records };
				var dialog = new PrintDialog();
				if (sheet) print.sheetPrint(ref data, ref dialog);
				else print.listPrint(ref data, ref dialog);
				dialog.PrinterSettings.FromPage = fromPage;
				print.Page = fromPage - 1;
				var preview = new PreviewPrintController();
				dialog.Document.PrintController = preview;
				dialog.Document.Print();
				return preview.GetPreviewPageInfo().Select(p => (Bitmap)p.Image).ToList();
			});
		}

		private static int[] Pixels(Bitmap bitmap)
		{
			BitmapData bits = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
			var pixels = new int[bitmap.Width * bitmap.Height];
			Marshal.Copy(bits.Scan0, pixels, 0, pixels.Length);
			bitmap.UnlockBits(bits);
			return pixels;
		}

		/// <summary>Pixels that are not white.</summary>
		private static int Ink(Bitmap bitmap)
		{
			return Pixels(bitmap).Count(p => p != -1);
		}

		/// <summary>The smallest rectangle holding every pixel that is not white.</summary>
		private static Rectangle InkBounds(Bitmap bitmap)
		{
			int[] pixels = Pixels(bitmap);
			int left = bitmap.Width, top = bitmap.Height, right = 0, bottom = 0;
			for (int i = 0; i < pixels.Length; i++)
			{
				if (pixels[i] == -1) continue;
				int x = i % bitmap.Width, y = i / bitmap.Width;
				left = Math.Min(left, x);
				top = Math.Min(top, y);
				right = Math.Max(right, x + 1);
				bottom = Math.Max(bottom, y + 1);
			}
			return Rectangle.FromLTRB(left, top, right, bottom);
		}
	}
}
