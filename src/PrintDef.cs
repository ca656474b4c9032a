using System.Text.RegularExpressions;
using System.Drawing;

using System.Drawing.Printing;
using System.Windows.Forms;

namespace PELVODEX
{
	/// <summary> グラフ印刷用の定義情報を格納するクラス
	/// </summary>
	internal class PrintDef
	{
		/// <summary> フォントファミリ名 明朝体
		/// </summary>
		internal const string FontFamilyMain = "MS Mincho";
		/// <summary> フォントファミリ名 ゴシック体
		/// </summary>
		internal const string FontFamilyTitle = "MS Gothic";

		/// <summary> フォントサイズ 題名大
		/// </summary>
		internal const float FontSizeTitleLarge = 14f;
		/// <summary> フォントサイズ 題名小
		/// </summary>
		internal const float FontSizeTitleSmall = 12f;
		/// <summary> ポイント単位 通常の字サイズ
		/// </summary>
		internal const float FontSizeListPrintNormal = 10.0f;
		/// <summary> ポイント単位 通常の字サイズ
		/// </summary>
		internal const float FontSizeSheetPrintNormal = 8.0f;

		/// <summary> Pageの上余白
		/// mm
		/// </summary>
		internal const float MarginTopPortrait = 17.78f;
		/// <summary> Pageの左余白
		/// mm
		/// </summary>
		internal const float MarginLeftPortrait = 15.0f;

		/// <summary> Pageの右余白
		/// mm
		/// </summary>
		internal const float MarginRightPortrait = 16.8f;

		/// <summary> Pageの下余白
		/// mm
		/// </summary>
		internal const float MarginBottomPortrait = 17.78f;

		/// <summary> 検査記録用紙印刷のグラフで待機開始位置を置く、グラフ幅に対する割合(%)
		/// </summary>
		internal const int   GraphSheetStandbyLineOffsetRate = 20;

		/// <summary>
		/// Parses a value shaped as three two-character groups joined by hyphens; each group is
		/// captured separately and any character is accepted in each position.
		/// </summary>
		internal static System.Text.RegularExpressions.Regex MfgDateReg = new System.Text.RegularExpressions.Regex(@"^(.{2})-(.{2})-(.{2})$");

		/// <summary>
		/// Pixel size of the graph area drawn on the inspection record sheet; the height is about
		/// half the width.
		/// </summary>
		internal static int GraphSheetPrintWidth                = 900;
		internal static int GraphSheetPrintHeight               = 460;

		/// <summary>
		/// Every frame, title, page number, header and content color is black, so a sheet prints
		/// the same on monochrome printers.
		/// </summary>
		internal static Color ColorFrameHeader                  = Color.Black;
		internal static Color ColorFrameContent                 = Color.Black;
		internal static Color ColorTitle                        = Color.Black;
		internal static Color ColorPageNumber                   = Color.Black;
		internal static Color ColorHeader                       = Color.Black;
		internal static Color ColorContent                      = Color.Black;

		/// <summary> 検査記録用紙印刷で使用する装置の動作 (HajimeDef.DeviceOperationと同じ値)
		/// </summary>
		internal enum Operation
		{
			Inspection = (int)HajimeDef.DeviceOperation.LeakageInspection,
			Calib = (int)HajimeDef.DeviceOperation.PressureRecord,
			Adjustment = (int)HajimeDef.DeviceOperation.WaterHammer,
			OffsetAdjustment = (int)HajimeDef.DeviceOperation.PressureInspection
		}

		/// <summary> 検査記録用紙のグラフ種別 (HajimeDef.GraphTypeInspectionと同じ値)
		/// </summary>
		internal enum SheetGraph
		{
			StandBy = (int)HajimeDef.GraphTypeInspection.A_Standard,
			Scan = (int)HajimeDef.GraphTypeInspection.A_Detail,
			ReStandBy = (int)HajimeDef.GraphTypeInspection.B_Standard,
			ReScan = (int)HajimeDef.GraphTypeInspection.B_Detail,
			StandByAndScan = (int)HajimeDef.GraphTypeInspection.A_NewStd,
			ReStandByAndScan = (int)HajimeDef.GraphTypeInspection.B_NewStd
		}

		/// <summary> グラフの縦線・オフセットに使うモード (Data2の番号)、Emptyはオフセット無し
		/// </summary>
		internal enum GraphMode
		{
			Empty = 0,
			Standby = (int)HajimeDef.ModeLeakageInspection.Standby,
			StandbyEnd = (int)HajimeDef.ModeLeakageInspection.Standby,
			ScanStart = (int)HajimeDef.ModeLeakageInspection.Scan,
			ScanEnd = (int)HajimeDef.ModeLeakageInspection.Judge
		}

		/// <summary> 判定基準のグラフ種別 (GraphTypeInspectionに無い番号)
		/// </summary>
		internal enum Criteria
		{
			ISO7483_F = 99
		}
	}
}
