/*
 * Declares the shared parts of the graph engine: the Procedure instance, the slot names for scale
 * lists, the per-axis scale record, the title row record, the tick alignment helper, and the axis
 * that holds its list of scale steps. Property and Procedure build and read these.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace PELVODEX
{
	/// <summary>
	/// グラフ描画エンジン(スケールデータ・軸・プロパティ・描画手続き)
	/// </summary>
	internal static partial class Graph
	{
		/// <summary>
		/// 描画手続き(最初のグラフ画面または印刷が生成する)
		/// </summary>
		internal static Procedure Prcdr;

		/// <summary>
		/// SDListの添え字: Unit = 描画中のスケール, Header = 制限用の参照スケール
		/// </summary>
		internal enum PartsList
		{
			Unit = 0,
			Header = 1
		}

		/// <summary>
		/// 1軸分のスケール(最大・最小、目盛間隔候補とその番号、目盛線の本数)
		/// </summary>
		internal class ScaleData
		{
			internal double ScaleMax;
			internal double ScaleMin;
			internal List<double> CandidateList;
			internal int CandidateNumber;
			internal int ScaleCount;

			internal void ShallowCopy(ScaleData src)
			{
				ScaleMax        = src.ScaleMax;
				ScaleMin        = src.ScaleMin;
				CandidateList   = src.CandidateList;
				CandidateNumber = src.CandidateNumber;
				ScaleCount      = src.ScaleCount;
			}

			/// <summary>
			/// 候補リストの内容を除いて比較する(最大・最小はdigits桁で丸めて比較)
			/// </summary>
			internal bool CompareExceptList(ScaleData other, int digits)
			{
				// Max and min are rounded to digits before comparing, so values that differ only
				// by float noise compare equal. Only the candidate index is compared, not the list
				// itself.
				return (Math.Round(ScaleMax, digits) == Math.Round(other.ScaleMax, digits)) &&
					   (Math.Round(ScaleMin, digits) == Math.Round(other.ScaleMin, digits)) &&
					   (CandidateNumber == other.CandidateNumber) && (ScaleCount == other.ScaleCount);
			}

			internal double Tick
			{
				// Tick is looked up on each read, so it is valid only while CandidateNumber is an
				// index into CandidateList.
				get { return CandidateList[CandidateNumber]; }
			}
		}

		/// <summary>
		/// 表題行: [0]単位の行 [1]シートグラフ選択の行(画面のみ)
		/// </summary>
		internal class GraphTitle
		{
			internal Font Font;
			internal float Height;
			internal Point Position;
		}

		/// <summary>
		/// 目盛間隔に揃えた最小・最大(目盛線の両端の値)
		/// </summary>
		internal static (double min, double max) AlignMinMax(double tick, double max, double min)
		{
			// Rounding the quotient to 9 places first stops float noise from pushing an exact
			// multiple to the next tick. For example, with tick 0.1 and min 0.3, 0.3/0.1 is
			// 2.9999999999999996, which rounds to 3, so min stays at about 0.3 instead of dropping
			// to 0.2.
			return (Math.Floor(Math.Round(min / tick, 9)) * tick, Math.Ceiling(Math.Round(max / tick, 9)) * tick);
		}

		/// <summary>
		/// 軸: [0]描画中 [1]参照範囲 [2][3]予備 [4]詳細 [5]新基準 [6]全体 [7..]順に狭くなる拡大段階
		/// </summary>
		internal class Axis
		{
			internal List<ScaleData> SDList = new List<ScaleData>();

			internal void ScaleDataCopy(List<ScaleData> src)
			{
				// Each entry is a new ScaleData, so edits to the copy don't reach the source,
				// though the candidate lists are still shared.
				SDList = src.ConvertAll(s => { ScaleData d = new ScaleData(); d.ShallowCopy(s); return d; });
			}
		}
	}
}
