/*
 * Copies the screen pixels under one open form into a new Bitmap that the caller owns, or the
 * whole primary screen if no form is open.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PELVODEX
{
	/// <summary>
	/// 画面の取り込み
	/// </summary>
	internal static class CaptureWindow
	{
		/// <summary>
		/// 開いているグラフ画面(最後に開いたもの、なければ最前面のフォーム)の画面上の表示をBitmapにする
		/// </summary>
		internal static Bitmap CaptureActiveWindow()
		{
			Form form = null;
			foreach (Form f in Application.OpenForms)
			{
				// The first form is kept as a fallback, but each GraphWindow found replaces it, so
				// the last GraphWindow listed wins.
				if ((f is GraphWindow) || (form == null))
				{
					form = f;
				}
			}
			Rectangle r = (form != null) ? form.Bounds : Screen.PrimaryScreen.Bounds;
			Bitmap bmp = new Bitmap(r.Width, r.Height);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.CopyFromScreen(r.Location, Point.Empty, r.Size);
			}
			return bmp;
		}
	}
}
