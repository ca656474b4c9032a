/*
 * Holds one graph layer's state: the data record, three axes with their scale steps, the plot
 * rectangle and title rows, and the PictureBox with the Bitmap and Graphics that Procedure draws
 * into. A base layer builds its scales from the header and data, then lays out fonts and the plot
 * area from its size. Other layers take references to the base's axes and copy its layout values,
 * so scale changes on the base are seen by all layers. The methods here also copy preset, saved or
 * offset scales into SDList[0], the scale being drawn, and turn indexes and values into pixel
 * positions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PELVODEX
{
	internal static partial class Graph
	{
		/// <summary>
		/// グラフ1枚(1レイヤー)分の情報: データ、軸、描画領域、PictureBoxと描画先のBitmap
		/// 画面では Base が軸と描画領域を持ち、他のレイヤーはそれを共有する
		/// </summary>
		internal class Property
		{
			internal string Name;
			internal Hajime.Data Hjm;
			internal int DrawType;
			internal int TotalScaleCount;
			internal Color GraphBackColor;

			internal Axis XBottom = new Axis();
			internal Axis YLeft = new Axis();
			internal Axis YRight = new Axis();
			internal Axis RollBackXBtm = new Axis();
			internal Axis RollBackYLf = new Axis();
			internal Axis RollBackYRt = new Axis();

			internal PictureBox PictureBox;
			internal Bitmap BackupBitmap;
			internal Graphics Graphics;
			internal GraphTitle[] GraphTitle;
			/// <summary>
			/// 描画領域(枠の内側)の左上
			/// </summary>
			internal Point PhyCordOrgPos;
			internal int GraphWidth;
			internal int GraphHeight;

			/// <summary>
			/// 左Y軸の移動で上限・下限に達した時の目盛位置と幅(画面側が使う作業値)
			/// </summary>
			internal double YLfMvPlusSclMax;
			internal double YLfMvMinusSclMin;
			internal double YLfSclRange;

			private Size layerSize;

			/// <summary>
			/// スケールだけを作る(画面部品は作らない。取込中に別スレッドから呼ばれることがある)
			/// </summary>
			internal Property(string name, Hajime.Data hjm, int drawType, int totalScaleCount)
			{
				Name            = name;
				Hjm             = hjm;
				DrawType        = drawType;
				TotalScaleCount = totalScaleCount;
				// Only the scales are built; the layout fields and drawing objects stay unset.
				MakeScaleData();
			}

			/// <summary>
			/// 画面のレイヤー(basePrtyがnullならBase)または印刷用のグラフを作る
			/// pictureBoxがnullの時はPictureBoxを作り、parentPrtyのPictureBoxの子にする(nullなら親なし)
			/// </summary>
			internal Property(string name, Hajime.Data hjm, Property basePrty, Property parentPrty, PictureBox pictureBox,
				Size size, Color backColor, Color graphBackColor, int drawType)
			{
				Name           = name;
				Hjm            = hjm;
				DrawType       = drawType;
				GraphBackColor = graphBackColor;
				layerSize      = size;
				if (basePrty == null)
				{
					// TotalScaleCount becomes the grid line limit for the pressure axis and never
					// falls below the MaxPreesure value.
					TotalScaleCount = Math.Max((int)YLeftScaleDef.MaxPreesure, hjm.Header.Content.InternalData.TotalGraphScaleCount);
					MakeScaleData();
					SetLayout();
					// For the screen, the first full-range scales are saved in GraphDef: left Y
					// aligned outward to its ticks and right Y as computed. GraphScaleFirstDraw is
					// then set.
					if ((DrawType & 1) != 0)
					{
						var first = AlignMinMax(YLeft.SDList[(int)YLeftScaleDef.MaxPreesure].Tick, YLeft.SDList[(int)YLeftScaleDef.MaxPreesure].ScaleMax, YLeft.SDList[(int)YLeftScaleDef.MaxPreesure].ScaleMin);
						GraphDef.YLeftScaleMax     = first.max;
						GraphDef.YLeftScaleMin     = first.min;
						GraphDef.YRightScaleMax    = YRight.SDList[0].ScaleMax;
						GraphDef.YRightScaleMin    = YRight.SDList[0].ScaleMin;
						GraphDef.GraphScaleFirstDraw = true;
					}
				}
				else
				{
					// A non-base layer shares the base's axes and layout, so the base must already
					// be built.
					SetPropertyScale(basePrty, false, drawType);
				}
				// The PictureBox must exist before the bitmap is made, because the bitmap is set
				// as its image.
				SetCase_Null_WindowSizeChange(parentPrty, pictureBox, size, backColor);
				SetCase_Null_WindowSizeChange_GraphScaleChange();
			}

			/// <summary>
			/// 描画するデータ(印刷では補充済みのInternalDataがあればそれ)
			/// </summary>
			internal List<Hajime.DataSection1> Data1
			{
				get
				{
					var ii = Hjm.Header.Content.InternalData;
					// Printing uses InternalData's copy when there is one. Otherwise, and always
					// on screen, the record's own data is used.
					return (((DrawType & 2) != 0) && (ii.Data1 != null)) ? ii.Data1 : Hjm.Content.Data1;
				}
			}

			internal List<Hajime.DataSection2> Data2
			{
				get
				{
					var ii = Hjm.Header.Content.InternalData;
					return (((DrawType & 2) != 0) && (ii.Data2 != null)) ? ii.Data2 : Hjm.Header.Content.Data2;
				}
			}

			internal Rectangle PlotRect
			{
				get { return new Rectangle(PhyCordOrgPos, new Size(GraphWidth, GraphHeight)); }
			}

			/// <summary>
			/// Data1の添え字 → X座標
			/// </summary>
			internal float XPos(double index)
			{
				ScaleData x = XBottom.SDList[0];
				// Maps an index linearly to a pixel, with ScaleMin on the left edge and ScaleMax
				// on the right. For example, with range 0 to 200 over 400 pixels starting at x 50,
				// index 50 maps to 150.
				return (float)(PhyCordOrgPos.X + GraphWidth * (index - x.ScaleMin) / (x.ScaleMax - x.ScaleMin));
			}

			/// <summary>
			/// 値 → Y座標(描画領域から大きく外れる値は上下に寄せる)
			/// </summary>
			internal float YPos(double value, ScaleData y)
			{
				// Y grows downward, so ScaleMax maps to the top edge. The result is clamped to
				// 10000 pixels beyond the plot so that huge values stay drawable, and the drawing
				// clip hides the overshoot.
				double py = PhyCordOrgPos.Y + GraphHeight * (y.ScaleMax - value) / (y.ScaleMax - y.ScaleMin);
				return (float)Math.Max(PhyCordOrgPos.Y - 10000, Math.Min(PhyCordOrgPos.Y + GraphHeight + 10000, py));
			}

			#region レイヤー
			/// <summary>
			/// PictureBoxを付け直す(Baseは渡されたもの、他は親レイヤーの子に新しく作る)
			/// </summary>
			internal void SetCase_Null_WindowSizeChange(Property parentPrty, PictureBox pictureBox, Size size, Color backColor)
			{
				layerSize = size;
				// A PictureBox that is passed in is used as is, with no size or color set. Only
				// new ones are configured and nested in the parent layer at 0,0, so that all
				// layers overlap.
				if (pictureBox != null)
				{
					PictureBox = pictureBox;
					return;
				}
				PictureBox           = new PictureBox();
				PictureBox.Location  = Point.Empty;
				PictureBox.Size      = size;
				PictureBox.Margin    = Padding.Empty;
				PictureBox.BackColor = backColor;
				if (parentPrty != null)
				{
					parentPrty.PictureBox.Controls.Add(PictureBox);
				}
			}

			/// <summary>
			/// 描画先のBitmapを作り直してPictureBoxに表示する
			/// </summary>
			internal void SetCase_Null_WindowSizeChange_GraphScaleChange()
			{
				// The old Graphics is disposed first, and the old Bitmap only after the PictureBox
				// shows the new one. Sizes below 1 are raised to 1.
				Bitmap old = BackupBitmap;
				if (Graphics != null)
				{
					Graphics.Dispose();
				}
				BackupBitmap = new Bitmap(Math.Max(1, layerSize.Width), Math.Max(1, layerSize.Height));
				Graphics = System.Drawing.Graphics.FromImage(BackupBitmap);
				Graphics.SmoothingMode = SmoothingMode.AntiAlias;
				PictureBox.Image = BackupBitmap;
				if (old != null)
				{
					old.Dispose();
				}
			}

			/// <summary>
			/// 大きさの変更: Baseは描画領域と表題行を計算し直し、他はBaseの軸と描画領域を共有する
			/// </summary>
			internal void SetPropertyScale(Property basePrty, bool isBase, int drawType)
			{
				DrawType = drawType;
				// The base only redoes its layout, and its axes stay as they are.
				if (isBase)
				{
					SetLayout();
					return;
				}
				// These are references, not copies, so later edits to the base's scale data show
				// in this layer too. The layout values are copied, so this must run again after
				// the base's layout changes.
				XBottom         = basePrty.XBottom;
				YLeft           = basePrty.YLeft;
				YRight          = basePrty.YRight;
				RollBackXBtm    = basePrty.RollBackXBtm;
				RollBackYLf     = basePrty.RollBackYLf;
				RollBackYRt     = basePrty.RollBackYRt;
				TotalScaleCount = basePrty.TotalScaleCount;
				GraphTitle      = basePrty.GraphTitle;
				PhyCordOrgPos   = basePrty.PhyCordOrgPos;
				GraphWidth      = basePrty.GraphWidth;
				GraphHeight     = basePrty.GraphHeight;
			}

			/// <summary>
			/// 文字の大きさ・表題行・描画領域を大きさから決める
			/// 上: [1]シートグラフ選択の行(DrawType 1のみ)、[0]単位の行 / 左: 圧力の目盛 / 右: 温度の目盛 / 下: 時間の目盛と単位
			/// </summary>
			private void SetLayout()
			{
				// The font size follows the height at 1/45 of it, kept between 7 and 11 points.
				// For example, a height of 360 pixels gives 8.
				float fontSize = Math.Max(7f, Math.Min(11f, layerSize.Height / 45f));
				Font font = new Font(MainWindowDef.FontFamilyMain, fontSize);
				SizeF line, left, right;
				// Sample strings measure a line height and the widest expected pressure and
				// temperature labels, which set the side margins.
				using (Bitmap bmp = new Bitmap(1, 1))
				using (Graphics g = System.Drawing.Graphics.FromImage(bmp))
				{
					line  = g.MeasureString("0", font);
					left  = g.MeasureString("-00000.00", font);
					right = g.MeasureString("-000.0", font);
				}
				// Only the screen layout reserves the sheet graph row, at least 22 pixels high. In
				// print, the unit row starts at the top.
				float sheetRow = ((DrawType & 1) != 0) ? Math.Max(line.Height * 1.6f, 22f) : 0f;
				GraphTitle = new GraphTitle[2];
				GraphTitle[1] = new GraphTitle { Font = new Font(MainWindowDef.FontFamilyMain, fontSize + 1, FontStyle.Bold), Height = sheetRow, Position = Point.Empty };
				GraphTitle[0] = new GraphTitle { Font = font, Height = line.Height, Position = new Point(0, (int)Math.Ceiling(sheetRow)) };

				// The plot starts one and a half lines below the unit row, and the bottom margin
				// holds two lines for the time labels and unit. Width and height never fall below
				// 10.
				int top     = GraphTitle[0].Position.Y + (int)Math.Ceiling(line.Height * 1.5f);
				int leftW   = (int)Math.Ceiling(left.Width) + 8;
				int rightW  = (int)Math.Ceiling(right.Width) + 8;
				int bottomH = (int)Math.Ceiling(line.Height * 2) + 6;
				PhyCordOrgPos = new Point(leftW, top);
				GraphWidth    = Math.Max(10, layerSize.Width - leftW - rightW);
				GraphHeight   = Math.Max(10, layerSize.Height - top - bottomH);
			}
			#endregion

			#region スケール
			/// <summary>
			/// X・左Y・右Y軸のスケール段階を作る
			/// X: 最大最小はData1の添え字、目盛間隔は秒 / 左Y: 圧力 / 右Y: 温度(SDList[0]のみ)
			/// </summary>
			private void MakeScaleData()
			{
				var hc = Hjm.Header.Content;
				var ii = hc.InternalData;

				// The X range runs from index 0 to the last index, at least 1, so an empty or
				// single-point record still has a nonzero width.
				int lastIndex = Math.Max(1, Data1.Count - 1);
				// The X zoom steps stop at ticks no finer than one sampling period.
				XBottom = MakeAxis(GraphDef.XBottomCandidateList, 0, lastIndex, hc.SamplingRate, GraphDef.XBottomScaleCount, hc.SamplingRate);

				double min = hc.MinScalePressure, max = hc.MaxScalePressure;
				// If the header gives no valid pressure range, the sensor table's range is used,
				// with key "1" as the default.
				if (max <= min)
				{
					string key = HajimeDef.IsMultiDictHasKey(HajimeDef.DictPressureSensorScale, hc.PressureSensorNumber.ToString(), "1");
					max = double.Parse(HajimeDef.DictPressureSensorScale[key][HajimeDef.PressureSensorScaleMax]);
					min = double.Parse(HajimeDef.DictPressureSensorScale[key][HajimeDef.PressureSensorScaleMin]);
				}
				// Pressure zoom steps may go down to the finest candidate.
				YLeft = MakeAxis(GraphDef.YLeftCandidateList, min, max, 1, TotalScaleCount, GraphDef.YLeftCandidateList[0]);
				// Slots 4 and 5 are overwritten with the detail and new standard presets.
				SetYLeftPreset(4, ii.DetailPressureOneScale_kPa, ii.DetailPressureScaleCount);
				SetYLeftPreset(5, ii.NewStdPressureOneScale_kPa, ii.NewStdPressureScaleCount);

				YRight = new Axis();
				double tMin = ii.GraphTemperatureMin, tMax = ii.GraphTemperatureMax;
				// An empty or inverted temperature range falls back to the temperature limits.
				if (tMax <= tMin)
				{
					tMin = ii.LimitLowTemperature;
					tMax = ii.LimitHighTemperature;
				}
				// Right Y gets only SDList[0] and uses the pressure candidate list.
				YRight.SDList.Add(MakeAllScale(GraphDef.YLeftCandidateList, tMin, tMax, 1, GraphDef.YRightScaleCount));
			}

			/// <summary>
			/// 全体表示(min～max)のスケール: 目盛線がlineCount本以下になる最小の目盛間隔
			/// unitは範囲1当たりの目盛の単位量(X軸はサンプリング周期[秒]、Y軸は1)
			/// </summary>
			private static ScaleData MakeAllScale(List<double> candidate, double min, double max, double unit, int lineCount)
			{
				// Picks the first candidate whose step count span/tick is at most lineCount - 1,
				// or else the largest candidate. For example, span 37 with 11 lines: tick 2 gives
				// 18.5 steps, too many, while 5 gives 7.4, so 5 is chosen and ScaleCount =
				// floor(7.4) + 1 = 8.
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
				// Seven separate copies of the full-range scale fill slots 0 to 6, so editing one
				// slot doesn't touch another.
				for (int i = 0; i <= (int)YLeftScaleDef.MaxPreesure; i++)
				{
					ScaleData sd = new ScaleData();
					sd.ShallowCopy(all);
					axis.SDList.Add(sd);
				}

				double prevSpan = max - min;
				// Each finer candidate down to minTick then adds a zoom step of lineCount lines
				// starting at 0; a step not strictly narrower than the previous one is skipped.
				// For example, Y from 0 to 37 with 11 lines: after tick 5, tick 2 gives span 20, 1
				// gives 10 and 0.5 gives 5.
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

			/// <summary>
			/// 左Yの詳細[4]・新基準[5]: 1目盛oneScaleで目盛線scaleCount本、中心圧力を中心に参照範囲[1]の中へ
			/// (目盛間隔が候補にない時は全体表示のまま)
			/// </summary>
			private void SetYLeftPreset(int slot, double oneScale, int scaleCount)
			{
				// The tick must match a candidate exactly and at least two lines are needed;
				// otherwise the slot keeps the full range.
				int n = GraphDef.YLeftCandidateList.IndexOf(oneScale);
				if ((n < 0) || (scaleCount < 2))
				{
					return;
				}
				double span = oneScale * (scaleCount - 1);
				ScaleData lim = YLeft.SDList[(int)PartsList.Header];
				// Min is the center minus half the span, rounded down to a tick multiple, then
				// clamped so the window stays inside [1]. If the span is wider than [1], it starts
				// at [1]'s minimum. For example, center 103, tick 1 and 11 lines give span 10 and
				// a range of 98 to 108.
				double min = Math.Floor(Math.Round((GetCenterPressure() - span / 2) / oneScale, 9)) * oneScale;
				min = Math.Max(lim.ScaleMin, Math.Min(min, lim.ScaleMax - span));
				ScaleData sd = YLeft.SDList[slot];
				sd.ScaleMin        = min;
				sd.ScaleMax        = min + span;
				sd.CandidateNumber = n;
				sd.ScaleCount      = scaleCount;
			}

			/// <summary>
			/// スケールの幅。目盛間隔×目盛数との差が丸め誤差だけなら拡大段階と同じ計算の値を返す
			/// (画面側は段階の幅を == で比較する)
			/// </summary>
			private static double SnapSpan(ScaleData sd, double unit)
			{
				double span = sd.ScaleMax - sd.ScaleMin;
				// For example, a saved range of 0 to 10 with tick 1 and 11 lines gives stepSpan 1
				// × 10 = 10, which replaces the subtracted width when the two differ only by
				// rounding.
				double stepSpan = sd.Tick * (sd.ScaleCount - 1) / unit;
				return (Math.Abs(span - stepSpan) <= span * 1e-9) ? stepSpan : span;
			}

			/// <summary>
			/// 中心圧力: 平均に最も近いデータの圧力(無効なら参照範囲の中央)
			/// </summary>
			internal double GetCenterPressure()
			{
				var d1 = Hjm.Content.Data1;
				var ii = Hjm.Header.Content.InternalData;
				int i  = ii.MinimumDeviationIndexPressure;
				// The stored index is used only when it lies inside the data and its pressure is
				// within the limits; otherwise the middle of reference range [1] is used.
				if ((0 <= i) && (i < d1.Count) && (ii.LimitLowPressure <= d1[i].Pressure) && (d1[i].Pressure <= ii.LimitHighPressure))
				{
					return d1[i].Pressure;
				}
				ScaleData h = YLeft.SDList[(int)PartsList.Header];
				return (h.ScaleMax + h.ScaleMin) / 2;
			}

			internal void ResetMoveScaleOffset()
			{
				YLfMvPlusSclMax  = 0;
				YLfMvMinusSclMin = 0;
				YLfSclRange      = 0;
			}

			/// <summary>
			/// 前回閉じた時のスケールをSDList[0]へ(保存なしは0を返す)
			/// </summary>
			internal double SetYLeftScaleDataLastGraphWindow()
			{
				return ReadBindingScale(YLeft.SDList[0], "YLf", "GrpWd", 1);
			}

			internal double SetXBottomScaleDataLastGraphWindow()
			{
				return ReadBindingScale(XBottom.SDList[0], "XBtm", "GrpWd", Hjm.Header.Content.SamplingRate);
			}

			/// <summary>
			/// 記録部のスケール(axis + "Scale{Max,Min,Value,Count}" + suffix)を読む。Countが0なら設定なしで0を返す
			/// </summary>
			private double ReadBindingScale(ScaleData sd, string axis, string suffix, double unit)
			{
				byte[] b   = Hjm.Header.Content.Binding;
				// All four values are read before checking. The scale changes only if count is at
				// least 2, the saved tick is one of the axis candidates and max exceeds min.
				int count  = (int)Utils.BindingRead(axis + "ScaleCount" + suffix, Utils.BindingType.Int32, b);
				double max = (double)Utils.BindingRead(axis + "ScaleMax" + suffix, Utils.BindingType.Double, b);
				double min = (double)Utils.BindingRead(axis + "ScaleMin" + suffix, Utils.BindingType.Double, b);
				int n      = sd.CandidateList.IndexOf((double)Utils.BindingRead(axis + "ScaleValue" + suffix, Utils.BindingType.Double, b));
				if ((count < 2) || (n < 0) || (max <= min))
				{
					return 0;
				}
				sd.ScaleMax        = max;
				sd.ScaleMin        = min;
				sd.CandidateNumber = n;
				sd.ScaleCount      = count;
				// Returns the snapped width in data units, so it can be compared with zoom step
				// widths.
				return SnapSpan(sd, unit);
			}

			/// <summary>
			/// 左YのSDList[sizeStep](4 詳細, 5 新基準, 6 全体)をSDList[0]へ写し、その幅を返す
			/// </summary>
			internal double SetYLeftScaleDataSizeStep(int sizeStep)
			{
				ScaleData sd = YLeft.SDList[0];
				// Slot 0 takes the preset's values but stays its own object.
				sd.ShallowCopy(YLeft.SDList[sizeStep]);
				return SnapSpan(sd, 1);
			}

			/// <summary>
			/// シートグラフのX範囲: Data2[offsetMode]の開始から最後まで。
			/// useOffsetの時は開始位置が幅のoffsetRate%の位置に来るよう左へずらす。offsetModeとoffsetRateが0なら全体
			/// </summary>
			internal void GetOffsetMode(int deviceOperation, int sheetGraph, bool useOffset, int offsetMode, int offsetRate)
			{
				List<Hajime.DataSection2> d2 = Data2;
				double last  = Math.Max(1, Data1.Count - 1);
				double start = 0;
				// Mode 0, an out-of-range mode or one with a negative count leaves start at 0. The
				// start is kept at least one index before the end, so the range is never empty.
				if ((0 < offsetMode) && (offsetMode < d2.Count) && (0 <= d2[offsetMode].Count))
				{
					start = Math.Min(d2[offsetMode].StartCountOnWhole, last - 1);
				}
				double min = start;
				if (useOffset && (0 < offsetRate) && (offsetRate < 100))
				{
					// Shifts min left so the start lands at offsetRate percent of the width. For
					// example, start 200, last 500 and 25% give min = 200 - 300 × 25/75 = 100, and
					// 200 sits at 100/400 of the range.
					min = start - (last - start) * offsetRate / (100.0 - offsetRate);
				}
				// A new full-range scale object replaces slot 0, so the other slots are not
				// affected.
				XBottom.SDList[0] = MakeAllScale(GraphDef.XBottomCandidateList, min, last, Hjm.Header.Content.SamplingRate, GraphDef.XBottomScaleCount);
			}

			/// <summary>
			/// シートグラフの種類(InputData.GraphType)のスケールをSDList[0]へ:
			/// 標準は全体、詳細は[4]、新基準は[5]、ユーザ定義は記録部の値(X・Yとも)
			/// </summary>
			internal void SetSheetGraphScaleData()
			{
				// User definition reads both axes from the saved values with the UD suffix, and an
				// axis whose saved values fail the checks keeps its current slot 0. Any other type
				// takes full-range slot 6.
				switch ((HajimeDef.GraphTypeInspection)Hjm.Header.Content.InputData.GraphType)
				{
					case HajimeDef.GraphTypeInspection.A_Detail:
					case HajimeDef.GraphTypeInspection.B_Detail:
						SetYLeftScaleDataSizeStep(4);
						break;
					case HajimeDef.GraphTypeInspection.A_NewStd:
					case HajimeDef.GraphTypeInspection.B_NewStd:
						SetYLeftScaleDataSizeStep(5);
						break;
					case HajimeDef.GraphTypeInspection.UserDefinition:
						ReadBindingScale(XBottom.SDList[0], "XBtm", "UD", Hjm.Header.Content.SamplingRate);
						ReadBindingScale(YLeft.SDList[0], "YLf", "UD", 1);
						break;
					default:
						SetYLeftScaleDataSizeStep((int)YLeftScaleDef.MaxPreesure);
						break;
				}
			}
			#endregion
		}
	}
}
