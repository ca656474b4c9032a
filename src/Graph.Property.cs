using System;
using System.Collections.Generic;

namespace PELVODEX
{
	internal static partial class Graph
	{
		/// <summary>
		/// グラフ1枚(1レイヤー)分の情報: データ、軸、描画領域
		/// </summary>
		internal partial class Property
		{
			internal string Name;
			internal Hajime.Data Hjm;
			internal int DrawType;
			internal int TotalScaleCount;

			internal Axis XBottom = new Axis();
			internal Axis YLeft = new Axis();
			internal Axis YRight = new Axis();

			/// <summary>
			/// スケールだけを作る(画面部品は作らない。取込中に別スレッドから呼ばれることがある)
			/// </summary>
			internal Property(string name, Hajime.Data hjm, int drawType, int totalScaleCount)
			{
				Name            = name;
				Hjm             = hjm;
				DrawType        = drawType;
				TotalScaleCount = totalScaleCount;
				MakeScaleData();
			}

			/// <summary>
			/// X・左Y・右Y軸のスケール段階を作る
			/// X: 最大最小はData1の添え字、目盛間隔は秒 / 左Y: 圧力 / 右Y: 温度(SDList[0]のみ)
			/// </summary>
			private void MakeScaleData()
			{
				var hc = Hjm.Header.Content;
				var ii = hc.InternalData;

				int lastIndex = Math.Max(1, Hjm.Content.Data1.Count - 1);
				XBottom = MakeAxis(GraphDef.XBottomCandidateList, 0, lastIndex, hc.SamplingRate, GraphDef.XBottomScaleCount, hc.SamplingRate);

				double min = hc.MinScalePressure, max = hc.MaxScalePressure;
				if (max <= min)
				{
					string key = HajimeDef.IsMultiDictHasKey(HajimeDef.DictPressureSensorScale, hc.PressureSensorNumber.ToString(), "1");
					max = double.Parse(HajimeDef.DictPressureSensorScale[key][0]);
					min = double.Parse(HajimeDef.DictPressureSensorScale[key][1]);
				}
				YLeft = MakeAxis(GraphDef.YLeftCandidateList, min, max, 1, TotalScaleCount, GraphDef.YLeftCandidateList[0]);

				YRight = new Axis();
				double tMin = ii.GraphTemperatureMin, tMax = ii.GraphTemperatureMax;
				if (tMax <= tMin)
				{
					tMin = ii.LimitLowTemperature;
					tMax = ii.LimitHighTemperature;
				}
				YRight.SDList.Add(MakeAllScale(GraphDef.YLeftCandidateList, tMin, tMax, 1, GraphDef.YRightScaleCount));
			}

			/// <summary>
			/// 全体表示(min～max)のスケール: 目盛線がlineCount本以下になる最小の目盛間隔
			/// unitは範囲1当たりの目盛の単位量(X軸はサンプリング周期[秒]、Y軸は1)
			/// </summary>
			private static ScaleData MakeAllScale(List<double> candidate, double min, double max, double unit, int lineCount)
			{
				double span = (max - min) * unit;
				int n = 0;
				while ((n < candidate.Count - 1) && (lineCount - 1 < span / candidate[n]))
				{
					n++;
				}
				ScaleData sd = new ScaleData();
				sd.ScaleMin        = min;
				sd.ScaleMax        = max;
				sd.CandidateList   = candidate;
				sd.CandidateNumber = n;
				sd.ScaleCount      = (int)Math.Floor(span / candidate[n] + 1e-9) + 1;
				return sd;
			}

			/// <summary>
			/// 軸のSDListを作る: [0]～[6]は全体表示、[7]以降は目盛間隔を1つずつ細かくし目盛線lineCount本分の幅
			/// (幅は厳密に狭くなっていく。目盛間隔はminTick以上)
			/// </summary>
			private static Axis MakeAxis(List<double> candidate, double min, double max, double unit, int lineCount, double minTick)
			{
				Axis axis = new Axis();
				ScaleData all = MakeAllScale(candidate, min, max, unit, lineCount);
				for (int i = 0; i <= (int)YLeftScaleDef.MaxPreesure; i++)
				{
					ScaleData sd = new ScaleData();
					sd.ShallowCopy(all);
					axis.SDList.Add(sd);
				}

				double prevSpan = max - min;
				for (int c = all.CandidateNumber - 1; (0 <= c) && (minTick <= candidate[c]); c--)
				{
					double span = candidate[c] * (lineCount - 1) / unit;
					if (prevSpan <= span)
					{
						continue;
					}
					ScaleData sd = new ScaleData();
					sd.ScaleMin        = 0;
					sd.ScaleMax        = span;
					sd.CandidateList   = candidate;
					sd.CandidateNumber = c;
					sd.ScaleCount      = lineCount;
					axis.SDList.Add(sd);
					prevSpan = span;
				}
				return axis;
			}
		}
	}
}
