/*
 * Holds the graph constants and shared static state: tick candidates for each axis, grid line
 * limits, curve pens and brushes, mode colors, and the first full-range scales that the base
 * Property records for the screen. The enums name SDList slots and the scale size and move
 * directions. The global alias lets HistoryDataModeDef stand for HajimeDef.ModeLeakageInspection
 * in every file.
 */
global using HistoryDataModeDef = PELVODEX.HajimeDef.ModeLeakageInspection;

using System.Collections.Generic;
using System.Drawing;

namespace PELVODEX
{
	/// <summary>
	/// グラフ描画の定義
	/// </summary>
	internal static class GraphDef
	{
		/// <summary>
		/// 圧力(左Y軸)の目盛間隔候補[kPa]: 1-2-5系列、昇順。最小値が最も細かい拡大段階の目盛間隔
		/// </summary>
		internal static readonly List<double> YLeftCandidateList = new List<double>
		{
			0.01, 0.02, 0.05, 0.1, 0.2, 0.5, 1, 2, 5, 10, 20, 50, 100, 200, 500, 1000, 2000, 5000, 10000
		};

		/// <summary>
		/// 時間(下X軸)の目盛間隔候補[秒]: 昇順
		/// </summary>
		internal static readonly List<double> XBottomCandidateList = new List<double>
		{
			0.01, 0.02, 0.05, 0.1, 0.2, 0.5, 1, 2, 5, 10, 20, 30, 60, 120, 300, 600, 1200, 1800, 3600, 7200, 10800, 21600, 43200, 86400
		};

		/// <summary>
		/// 下X軸の目盛線の最大本数
		/// </summary>
		internal const int XBottomScaleCount = 11;

		/// <summary>
		/// 右Y軸(温度)の目盛線の最大本数
		/// </summary>
		internal const int YRightScaleCount = 11;

		/// <summary>
		/// 曲線の色(凡例のチェックボックスも同じ色)
		/// </summary>
		internal static readonly Pen PenPressure = new Pen(Color.Black, 2f);
		/// <summary>
		/// These pens are shared statics. Procedure reads their color and width and never disposes
		/// them; black and white uses its own temporary pens instead.
		/// </summary>
		internal static readonly Pen PenPipeTemp = new Pen(Color.DeepPink, 1.5f);
		internal static readonly Pen PenOutTemp = new Pen(Color.ForestGreen, 1.5f);
		internal static readonly Brush BrushPressure = new SolidBrush(Color.Black);
		internal static readonly Brush BrushPipeTemp = new SolidBrush(Color.DeepPink);
		internal static readonly Brush BrushOutTemp = new SolidBrush(Color.ForestGreen);

		/// <summary>
		/// 目盛線の色
		/// </summary>
		internal static readonly Color ColorGrid = Color.LightGray;

		/// <summary>
		/// モードの色(開放・待機・検査・判定・閉止の順、縦線と帯・ラジオボタンの背景)
		/// </summary>
		internal static readonly Color ColorTransparentBlue = Color.FromArgb(64, Color.Blue);
		/// <summary>
		/// Procedure picks among the five mode colors, from blue through orange, by mode number
		/// modulo five. The alpha makes the screen bands translucent, and the start lines redraw
		/// the same color opaque.
		/// </summary>
		internal static readonly Color ColorTransparentGreen = Color.FromArgb(64, Color.Green);
		internal static readonly Color ColorTransparentRed = Color.FromArgb(64, Color.Red);
		internal static readonly Color ColorTransparentAqua = Color.FromArgb(96, Color.DarkTurquoise);
		internal static readonly Color ColorTransparentOrange = Color.FromArgb(96, Color.Orange);
		internal static readonly Color ColorCheckBoxChecked = Color.FromArgb(96, Color.Gold);

		/// <summary>
		/// 描画で初期スケールを設定し直した時にtrue(画面側は再描画前にfalseにする)
		/// </summary>
		internal static bool GraphScaleFirstDraw = false;

		/// <summary>
		/// 初めに表示された左Y軸(目盛に揃えた全体表示)と右Y軸のスケール
		/// </summary>
		internal static double YLeftScaleMax;
		/// <summary>
		/// Set by the base Property constructor for the screen; the left values are aligned outward
		/// to the full-range tick.
		/// </summary>
		internal static double YLeftScaleMin;
		internal static double YRightScaleMax;
		internal static double YRightScaleMin;

		/// <summary>
		/// 詳細・新基準ボタンでもX軸を全体表示に戻す
		/// </summary>
		internal static bool DetailNewStandardForce2TimeAll = true;
	}

	/// <summary>
	/// グラフ画面の定義
	/// </summary>
	internal static class GraphWindowDef
	{
		internal enum ScaleSize
		{
			expand,
			shrink
		}

		internal enum ScaleMove
		{
			plus,
			minus
		}

		/// <summary>
		/// 画面を開いた時の左Y軸のスケール(SDListの添え字: 5 = 新基準)
		/// </summary>
		internal const int GraphScaleGraphWindow = 5;

		/// <summary>
		/// A線・B線(色の名前が異なること)
		/// </summary>
		internal static readonly Color ColorALine = Color.Blue;
		internal static readonly Color ColorBLine = Color.Red;
		internal const float LineWidthALine = 2f;
		internal const float LineWidthBLine = 2f;

		/// <summary>
		/// グラフ枠の線幅
		/// </summary>
		internal const float GraphFrameWidth = 2f;
	}

	/// <summary>
	/// 左Y軸 SDListの添え字: 全体表示の段階(これより後ろは順に狭い拡大段階)
	/// </summary>
	internal enum YLeftScaleDef
	{
		/// <summary>
		/// Slot 6 holds the full range and slots 7 onward hold zoom steps. The base Property also
		/// uses this value as the minimum grid line limit for pressure.
		/// </summary>
		MaxPreesure = 6
	}

	/// <summary>
	/// 下X軸 SDListの添え字: 全体表示の段階
	/// </summary>
	internal enum XBottomScaleDef
	{
		/// <summary>
		/// This is the same slot as on the left axis, because MakeAxis fills slots 0 to 6 for every
		/// axis.
		/// </summary>
		MaxSecond = 6
	}
}
