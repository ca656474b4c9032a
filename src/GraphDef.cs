using System.Collections.Generic;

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
	}

	/// <summary>
	/// 左Y軸 SDListの添え字: 全体表示の段階(これより後ろは順に狭い拡大段階)
	/// </summary>
	internal enum YLeftScaleDef
	{
		MaxPreesure = 6
	}

	/// <summary>
	/// 下X軸 SDListの添え字: 全体表示の段階
	/// </summary>
	internal enum XBottomScaleDef
	{
		MaxSecond = 6
	}
}
