/*
 * Draws each graph layer onto the Bitmap held by a Property: the frame with grid and scale labels,
 * the pressure and two temperature curves, the mode start lines and a temperature-correction
 * label. Every method draws through Property.Graphics and maps data with XPos and YPos against
 * each axis's SDList[0]. Each one ends by invalidating the PictureBox so that the new bitmap
 * shows. On screen the curve and mode layers first clear to transparent, so the stacked child
 * PictureBoxes show through. For printing (DrawType bit 2) everything piles onto one surface, and
 * bit 8 swaps colors for black with dash styles.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PELVODEX
{
	internal static partial class Graph
	{
		/// <summary>
		/// グラフの描画手続き
		/// 画面(DrawType 1)ではレイヤーごとに透明で描き直す。印刷(DrawType 2)では1枚に重ねて描く(8は白黒)
		/// </summary>
		internal class Procedure
		{
			/// <summary>
			/// 背景・目盛線・目盛の値・単位・枠を描く
			/// </summary>
			internal void DrawFrameGridScale(Property p)
			{
				Graphics g  = p.Graphics;
				Rectangle r = p.PlotRect;
				Font font   = p.GraphTitle[0].Font;
				var hc      = p.Hjm.Header.Content;
				// Clears the whole bitmap, which erases anything drawn on it earlier.
				g.Clear(p.GraphBackColor);

				using (Pen grid = new Pen(GraphDef.ColorGrid))
				using (StringFormat right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
				using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center })
				using (StringFormat left = new StringFormat { LineAlignment = StringAlignment.Center })
				{
					// 左Y: 圧力
					ScaleData y = p.YLeft.SDList[0];
					// Looks up the pressure-unit entry, falling back to a default key. Its digit
					// count and the tick's own decimals together decide the label format.
					string key = HajimeDef.IsMultiDictHasKey(HajimeDef.DictUnitPressure, hc.UnitPressure.ToString(), HajimeDef.UnitPressureDefault);
					string fmt = LabelFormat(y.Tick, int.Parse(HajimeDef.DictUnitPressure[key][HajimeDef.UnitPressureGraphMinorityDigits]));
					// Each multiple of the tick inside the visible range gets a grey grid line and
					// a right-aligned value just left of the frame.
					foreach (double v in Ticks(y.ScaleMin, y.ScaleMax, y.Tick))
					{
						float py = p.YPos(v, y);
						g.DrawLine(grid, r.Left, py, r.Right, py);
						g.DrawString(v.ToString(fmt), font, Brushes.Black, r.Left - 4, py, right);
					}
					// The unit name sits left of the plot on the unit title row, centered
					// vertically in that row.
					g.DrawString(GraphWindow.UnitPressure, font, Brushes.Black, r.Left - 4, p.GraphTitle[0].Position.Y + p.GraphTitle[0].Height / 2, right);

					// 下X: 時間[秒] (範囲はData1の添え字。シートグラフの負の時間には目盛なし)
					ScaleData x = p.XBottom.SDList[0];
					// The X scale limits are Data1 indexes. Multiplying by SamplingRate turns them
					// into seconds so ticks fall on whole second steps, and dividing back gives
					// the index for XPos. For example, with a rate of 0.5 and indexes 0 to 100,
					// the ticks cover 0 to 50 seconds.
					double rate = hc.SamplingRate;
					fmt = LabelFormat(x.Tick, 0);
					// Clamping the start at 0 leaves negative times unlabelled; these appear when
					// a sheet graph is shifted left by an offset.
					foreach (double t in Ticks(Math.Max(0, x.ScaleMin * rate), x.ScaleMax * rate, x.Tick))
					{
						float px = p.XPos(t / rate);
						g.DrawLine(grid, px, r.Top, px, r.Bottom);
						g.DrawString(t.ToString(fmt), font, Brushes.Black, px, r.Bottom + 3, center);
					}
					// Printing takes the time unit from a resource string, while the screen uses
					// the GraphWindow one.
					string unitTime = ((p.DrawType & 2) != 0) ? Program.RsMgr.GetString("SheetPrintXBottomScaleUnit") : GraphWindow.UnitTime;
					g.DrawString(unitTime, font, Brushes.Black, r.Right, r.Bottom + 3 + font.GetHeight(g), center);

					// 右Y: 温度(衝撃は温度なし)
					if (!hc.IsWaterHammer())
					{
						// Temperature ticks get only a short black mark outside the right edge,
						// with no grid line across the plot.
						ScaleData t = p.YRight.SDList[0];
						key = HajimeDef.IsMultiDictHasKey(HajimeDef.DictUnitTemperature, hc.UnitTemperature.ToString(), HajimeDef.UnitTempDefault);
						fmt = LabelFormat(t.Tick, int.Parse(HajimeDef.DictUnitTemperature[key][HajimeDef.UnitTempGraphMinorityDigits]));
						foreach (double v in Ticks(t.ScaleMin, t.ScaleMax, t.Tick))
						{
							float py = p.YPos(v, t);
							g.DrawLine(Pens.Black, r.Right, py, r.Right + 4, py);
							g.DrawString(v.ToString(fmt), font, Brushes.Black, r.Right + 5, py, left);
						}
						g.DrawString(GraphWindow.UnitTemp, font, Brushes.Black, r.Right + 5, p.GraphTitle[0].Position.Y + p.GraphTitle[0].Height / 2, left);
					}
				}
				// The frame is drawn last, so it covers the ends of the grid lines at the border.
				using (Pen frame = new Pen(Color.Black, GraphWindowDef.GraphFrameWidth))
				{
					g.DrawRectangle(frame, r);
				}
				// Passing true also invalidates child controls, which are the stacked layer
				// PictureBoxes.
				p.PictureBox.Invalidate(true);
			}

			/// <summary>
			/// Draws pressure against the left axis, limited to the recorded pressure limits, as a
			/// solid line in black and white.
			/// </summary>
			internal int DrawPressureGraph(Property p, bool b)
			{
				var ii = p.Hjm.Header.Content.InternalData;
				return DrawCurve(p, true, d => d.Pressure, p.YLeft.SDList[0], ii.LimitLowPressure, ii.LimitHighPressure, GraphDef.PenPressure, DashStyle.Solid);
			}

			/// <summary>
			/// Draws pipe temperature on the right axis; this is skipped for water hammer data, and
			/// the line is dashed in black and white.
			/// </summary>
			internal int DrawPipeTempGraph(Property p, bool b)
			{
				var ii = p.Hjm.Header.Content.InternalData;
				return DrawCurve(p, !p.Hjm.Header.Content.IsWaterHammer(), d => d.PipeTemp, p.YRight.SDList[0], ii.LimitLowTemperature, ii.LimitHighTemperature, GraphDef.PenPipeTemp, DashStyle.Dash);
			}

			/// <summary>
			/// Draws outside temperature the same way as pipe temperature, but dotted in black and
			/// white.
			/// </summary>
			internal int DrawOutTempGraph(Property p, bool b)
			{
				var ii = p.Hjm.Header.Content.InternalData;
				return DrawCurve(p, !p.Hjm.Header.Content.IsWaterHammer(), d => d.OutTemp, p.YRight.SDList[0], ii.LimitLowTemperature, ii.LimitHighTemperature, GraphDef.PenOutTemp, DashStyle.Dot);
			}

			/// <summary>
			/// 表示範囲のData1を折れ線で描き、描いた線分の数を返す。
			/// モードが0以下(BTの開放・待機、補充した空データ)と範囲外の値は描かず、そこで線を切る。衝撃の温度は描かない
			/// </summary>
			private int DrawCurve(Property p, bool draw, Func<Hajime.DataSection1, double> value, ScaleData y, double low, double high, Pen colorPen, DashStyle monoDash)
			{
				Graphics g = p.Graphics;
				// A screen layer starts out transparent so that lower layers show through, while a
				// print surface keeps what was already drawn on it.
				if ((p.DrawType & 2) == 0)
				{
					g.Clear(Color.Transparent);
				}
				int count = 0;
				// When the curve is skipped, the layer is still cleared and repainted, so any
				// earlier curve disappears, and 0 is returned.
				if (!draw)
				{
					p.PictureBox.Invalidate(true);
					return count;
				}
				Pen pen = colorPen;
				// Black and white uses a temporary black pen with the same width and the given
				// dash style. This pen is disposed at the end; the shared colored pens are not.
				if ((p.DrawType & 8) != 0)
				{
					pen = new Pen(Color.Black, colorPen.Width) { DashStyle = monoDash };
				}
				List<Hajime.DataSection1> data = p.Data1;
				ScaleData x = p.XBottom.SDList[0];
				// Only the indexes that cover the visible X range are drawn, widened outward to
				// whole indexes and clamped to the data. For example, ScaleMin 10.4 and ScaleMax
				// 20.2 with 100 points give indexes 10 to 21.
				int from = Math.Max(0, (int)Math.Floor(x.ScaleMin));
				int to   = Math.Min(data.Count - 1, (int)Math.Ceiling(x.ScaleMax));
				List<PointF> run = new List<PointF>();
				GraphicsState state = g.Save();
				// Clipping to the plot area keeps segments that reach outside from drawing over
				// the labels. The state is saved so the clip is undone afterwards.
				g.SetClip(p.PlotRect);
				// The extra pass at to + 1 counts as invalid, which flushes the last run.
				for (int i = from; i <= to + 1; i++)
				{
					bool valid = false;
					if (i <= to)
					{
						Hajime.DataSection1 d = data[i];
						double v = value(d);
						// A point is valid only if its mode is above 0 and its value lies within
						// [low, high]. Any invalid point ends the current run and leaves a gap.
						valid = (0 < d.Mode) && (low <= v) && (v <= high);
						if (valid)
						{
							run.Add(new PointF(p.XPos(i), p.YPos(v, y)));
						}
					}
					if (!valid && (0 < run.Count))
					{
						// A run of two or more points becomes a polyline and adds points minus one
						// to the count. A lone point becomes a dot twice the pen width across and
						// adds nothing.
						if (1 < run.Count)
						{
							g.DrawLines(pen, run.ToArray());
							count += run.Count - 1;
						}
						else
						{
							using (Brush dot = new SolidBrush(pen.Color))
							{
								g.FillEllipse(dot, run[0].X - pen.Width, run[0].Y - pen.Width, pen.Width * 2, pen.Width * 2);
							}
						}
						run.Clear();
					}
				}
				g.Restore(state);
				if (pen != colorPen)
				{
					pen.Dispose();
				}
				p.PictureBox.Invalidate(true);
				return count;
			}

			/// <summary>
			/// チェックされたモードの開始位置に縦線(画面では期間の帯も)を描く。modeDisplayOrderの順に重ね、
			/// その中にないチェック済みモードは先に描く。modeCheckedがnull(印刷)ならmodeDisplayOrderのモードをすべて描く
			/// </summary>
			internal void RadioButton_CheckedChanged_DrawVertivalLine(Property p, List<bool> modeChecked, List<int> modeDisplayOrder, List<int> modeCheckedRestore)
			{
				Graphics g = p.Graphics;
				bool print = (p.DrawType & 2) != 0;
				if (!print)
				{
					g.Clear(Color.Transparent);
				}
				List<int> modes = new List<int>();
				// When printing, every mode in the display order is drawn.
				if (modeChecked == null)
				{
					modes.AddRange(modeDisplayOrder);
				}
				else
				{
					// Checked modes that are missing from the display order go first, then the
					// checked ones in display order, so later entries paint over earlier ones. For
					// example, checked {0, 2, 3} with order [3, 0] gives 2, 3, 0.
					for (int m = 0; m < modeChecked.Count; m++)
					{
						if (modeChecked[m] && !modeDisplayOrder.Contains(m))
						{
							modes.Add(m);
						}
					}
					modes.AddRange(modeDisplayOrder.FindAll(m => (m < modeChecked.Count) && modeChecked[m]));
				}

				Color[] colors = { GraphDef.ColorTransparentBlue, GraphDef.ColorTransparentGreen, GraphDef.ColorTransparentRed, GraphDef.ColorTransparentAqua, GraphDef.ColorTransparentOrange };
				List<Hajime.DataSection2> d2 = p.Data2;
				Rectangle r = p.PlotRect;
				GraphicsState state = g.Save();
				g.SetClip(r);
				foreach (int m in modes)
				{
					// Mode numbers outside Data2, or modes with a negative Count, are skipped.
					if ((m < 0) || (d2.Count <= m) || (d2[m].Count < 0))
					{
						continue;
					}
					// Colors repeat every five modes.
					Color c = colors[m % colors.Length];
					float x0 = p.XPos(d2[m].StartCountOnWhole);
					if (!print)
					{
						// On screen, a translucent band spans from the mode's first sample to its
						// last. It is clamped to the plot edges, and its width is never negative.
						float x1 = p.XPos(d2[m].StartCountOnWhole + Math.Max(0, d2[m].Count - 1));
						using (Brush band = new SolidBrush(c))
						{
							g.FillRectangle(band, Math.Max(r.Left, x0), r.Top, Math.Max(0, Math.Min(r.Right, x1) - Math.Max(r.Left, x0)), r.Height);
						}
					}
					// The start line uses the mode color at full opacity, or black in black and
					// white, and is dashed when printed.
					using (Pen pen = new Pen(((p.DrawType & 8) != 0) ? Color.Black : Color.FromArgb(255, c), 2f))
					{
						if (print)
						{
							pen.DashStyle = DashStyle.Dash;
						}
						g.DrawLine(pen, x0, r.Top, x0, r.Bottom);
					}
				}
				g.Restore(state);
				p.PictureBox.Invalidate(true);
			}

			/// <summary>
			/// 温度補正の表示(描画領域の右上)
			/// </summary>
			internal void DrawTempCorrection(Property p, string text)
			{
				Graphics g  = p.Graphics;
				Rectangle r = p.PlotRect;
				Font font   = p.GraphTitle[0].Font;
				SizeF size  = g.MeasureString(text, font);
				// The text box sits 6 pixels inside the right edge and 4 below the top, on a white
				// fill so that grid lines and curves don't show through it.
				RectangleF box = new RectangleF(r.Right - size.Width - 6, r.Top + 4, size.Width, size.Height);
				g.FillRectangle(Brushes.White, box);
				g.DrawString(text, font, Brushes.Black, box.Location);
				p.PictureBox.Invalidate(true);
			}

			/// <summary>
			/// 目盛間隔に揃えた軸の両端(目盛線の最小・最大)
			/// </summary>
			internal (double min, double max) CorrectAxisMinMax(Property p, double tick, double scaleMax, double scaleMin)
			{
				// Gives the same result as AlignMinMax; note that max is passed before min.
				return AlignMinMax(tick, scaleMax, scaleMin);
			}

			/// <summary>
			/// min～maxの中のtickの倍数
			/// </summary>
			private static IEnumerable<double> Ticks(double min, double max, double tick)
			{
				// Aligns both ends outward to multiples of the tick, then steps up from the first
				// multiple that is not below min.
				var ends = AlignMinMax(tick, max, min);
				long first = (long)Math.Round(ends.min / tick);
				// When min is not a multiple of the tick, the aligned min falls below it, so the
				// first tick moves up by one. For example, with min 0.3 and tick 0.5, the aligned
				// min is 0, so ticks start at index 1: 0.5, 1.0, and so on.
				if (ends.min < min)
				{
					first++;
				}
				// The small tolerance lets a last tick equal to max survive rounding. At most 1000
				// ticks are produced.
				for (long k = first; (k * tick <= max + tick * 1e-9) && (k - first < 1000); k++)
				{
					yield return k * tick;
				}
			}

			/// <summary>
			/// 目盛の値の書式: 目盛間隔を表せる桁数(少なくともdigits桁)
			/// </summary>
			private static string LabelFormat(double tick, int digits)
			{
				// Ticks under 1 need enough decimals to show them. For example, 0.05 gives
				// ceil(1.30) = 2, so "F2" unless digits asks for more; ticks of 1 or more need no
				// decimals.
				int tickDigits = (tick < 1) ? (int)Math.Ceiling(-Math.Log10(tick) - 1e-9) : 0;
				return "F" + Math.Max(digits, tickDigits);
			}
		}
	}
}
