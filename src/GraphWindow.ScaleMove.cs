/*
 * Handles zooming and panning of the graph window's axes, plus the A/B cursor lines that compare
 * two samples. Expand and shrink pick a candidate scale from the bottom axis list. The arrow
 * buttons shift the left Y or bottom X view by the current tick interval, and a shared repeat
 * timer calls those handlers again while a button is held, enlarging the step over time. Each
 * change edits the Unit entry of an axis list, uses the Header entry as the outer bound, then
 * redraws and may reset the right Y axis. Mouse clicks turn a pixel into a sample index, draw the
 * A and B lines over the plot, and fill the value and difference text boxes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PELVODEX
{
	public partial class GraphWindow : Form
	{
		//ボタン押下時のタイマー初期間隔[ms]
		private const int RedrawTimerInterval = 200;
		//押し続けている間、変更倍率を上げるまでのカウント数
		private const int ChangeSpeedRedrawTimerCounter = 5;
		//スケールの変更倍率
		private const double GraphRedrawTimerRate = 10d;
		//スケール候補リストの開始番号
		private const int ScaleCandidateStartNumber = 6;
		//BluetoothデータのData2番号
		private const int BluetoothStartData2Index = 2;

		////////////////////////////////////////////////////////////////
		//グラフスケール変更時に使用する処理群
		////////////////////////////////////////////////////////////////
		// 下位軸拡大縮小処理
		private void XBottomExpandShrink(GraphWindowDef.ScaleSize ScaleSize, EventArgs e)
		{
			// Steps or jumps xBtmExtShkCnt through the candidate entries of the bottom axis list,
			// which run from index ScaleCandidateStartNumber (6) to the last index, then applies
			// the chosen candidate to the Unit entry. A non-null e moves one step per call, as
			// from a click or the repeat timer; a null e jumps straight to the last or the first
			// candidate.
			var XBtmSDList = grpBasePrty.XBottom.SDList;
			int max = XBtmSDList.Count - 1;
			// The counter is already at the end in the requested direction, so nothing changes and
			// no redraw happens.
			if ((xBtmExtShkCnt == max) && (ScaleSize == GraphWindowDef.ScaleSize.expand)) return;			//最大まで拡大している時に拡大ボタンを押したら抜ける
			if ((xBtmExtShkCnt == ScaleCandidateStartNumber) && (ScaleSize == GraphWindowDef.ScaleSize.shrink)) return;	//最小まで縮小している時に縮小ボタンを押したら抜ける

			// キー入力時は１つずらして次のカウンタ値に設定する
			if (e != null)
			{
				if (ScaleSize == GraphWindowDef.ScaleSize.expand)
					xBtmExtShkCnt++;
				else if (ScaleSize == GraphWindowDef.ScaleSize.shrink)
					xBtmExtShkCnt--;
			}
			else
			{
				if (ScaleSize == GraphWindowDef.ScaleSize.expand)
					xBtmExtShkCnt = max;
				else if (ScaleSize == GraphWindowDef.ScaleSize.shrink)
					xBtmExtShkCnt = ScaleCandidateStartNumber;
			}

			// Clamps the counter back into 6..max, so a count of 12 on a list of 10 becomes 9 and
			// a count of 4 becomes 6.
			if (XBtmSDList.Count <= xBtmExtShkCnt)
				xBtmExtShkCnt = max;
			else if (xBtmExtShkCnt < ScaleCandidateStartNumber)
				xBtmExtShkCnt = ScaleCandidateStartNumber;

			if ((ScaleCandidateStartNumber <= xBtmExtShkCnt) && (xBtmExtShkCnt < XBtmSDList.Count))
			{
				// Unit is the view that is shown and edited, Header holds the full extent that
				// bounds it, and the counter entry is the candidate being applied.
				Graph.ScaleData DstSD = grpBasePrty.XBottom.SDList[(int)Graph.PartsList.Unit];		// 倍率変更する下位軸
				Graph.ScaleData OrgSD = grpBasePrty.XBottom.SDList[(int)Graph.PartsList.Header];	// 下位軸の参照SD
				Graph.ScaleData SrcSD = grpBasePrty.XBottom.SDList[xBtmExtShkCnt];					// 選択した下位軸の単位

				///////////////////////////////////////////////////////
				//  グラフ表示範囲変更
				///////////////////////////////////////////////////////

				// 選択SDの表示範囲
				double range = Math.Abs(SrcSD.ScaleMax - SrcSD.ScaleMin);
				// A candidate spanning less than 2 is refused. The counter is stepped back so the
				// next press starts from the same place, and the method returns without redrawing.
				if (range < 2)
				{
					if (ScaleSize == GraphWindowDef.ScaleSize.expand)
					{
						xBtmExtShkCnt--;			//拡大処理の場合;カウンタをデクリメントする
						return;
					}
					else if (ScaleSize == GraphWindowDef.ScaleSize.shrink)
					{
						xBtmExtShkCnt++;			//縮小処理の場合;カウンタをインクリメントする
					}
					return;
				}

				// The left edge and the new span are saved before ShallowCopy and written back
				// after it, so the view keeps its start while taking the candidate's width; e.g. a
				// view starting at 30 with a candidate span of 20 becomes 30..50.
				double min = DstSD.ScaleMin;
				double max2 = min + range;

				DstSD.ShallowCopy(SrcSD);

				DstSD.ScaleMin = min;
				DstSD.ScaleMax = max2;

				// Shifts the window back inside the Header extent without changing its width: with
				// Header 0..100 and view 90..110, the view becomes 80..100. If the span is wider
				// than the extent itself, the second check then pins the left edge.
				if (OrgSD.ScaleMax < DstSD.ScaleMax)
				{
					DstSD.ScaleMax = OrgSD.ScaleMax;
					DstSD.ScaleMin = OrgSD.ScaleMax - range;
				}
				if (DstSD.ScaleMin < OrgSD.ScaleMin)
				{
					DstSD.ScaleMax = OrgSD.ScaleMin + range;
					DstSD.ScaleMin = OrgSD.ScaleMin;
				}

				// The flag is cleared before the redraw. If DrawAllGraphProperty sets it again,
				// the first right Y axis entry is put back to its GraphDef range afterwards.
				GraphDef.GraphScaleFirstDraw = false;
				DrawAllGraphProperty(false, true);
				if ((0 < grpBasePrty.YRight.SDList.Count) && GraphDef.GraphScaleFirstDraw)
				{
					grpBasePrty.YRight.SDList[0].ScaleMax = GraphDef.YRightScaleMax;
					grpBasePrty.YRight.SDList[0].ScaleMin = GraphDef.YRightScaleMin;
				}
			}
		}

		////////////////////////////////////////////////////////////////
		//グラフエリアボタンクリック時に使用する処理群
		////////////////////////////////////////////////////////////////

		private void GraphArea_button_ArrowUp_Click(object sender, EventArgs e)
		{
			// A single click moves the left Y view up by one tick, since BaseNumber and
			// Coefficient are both 1.
			GraphYScaleMove(GraphWindowDef.ScaleMove.plus, ref grpBasePrty, 1d, 1d, e);
		}

		/// <summary>
		/// Pressing starts the repeat timer keyed on this button's name. Windows Forms raises Click
		/// after MouseUp, so the release adds one more single move.
		/// </summary>
		private void GraphArea_button_ArrowUp_MouseDown(object sender, MouseEventArgs e)
		{
			GraphRedraw_timer_Initial(sender);
		}

		private void GraphArea_button_ArrowUp_MouseUp(object sender, MouseEventArgs e)
		{
			// Clearing the name makes the next timer tick stop the timer and reset its counters,
			// instead of stopping it here.
			GraphRedraw_timer_widgetName = "";
			ScaleButtonBackColorPaint(false);
		}

		private void GraphArea_button_ArrowDown_Click(object sender, EventArgs e)
		{
			// Moves the left Y view down by one tick.
			GraphYScaleMove(GraphWindowDef.ScaleMove.minus, ref grpBasePrty, 1d, 1d, e);
		}

		private void GraphArea_button_ArrowDown_MouseDown(object sender, MouseEventArgs e)
		{
			GraphRedraw_timer_Initial(sender);
		}

		private void GraphArea_button_ArrowDown_MouseUp(object sender, MouseEventArgs e)
		{
			// Same release handling as the up arrow.
			GraphRedraw_timer_widgetName = "";
			ScaleButtonBackColorPaint(false);
		}

		private void GraphArea_button_ArrowLeft_Click(object sender, EventArgs e)
		{
			// The left arrow pans the bottom axis toward smaller values, the minus direction.
			GraphXScaleMove(GraphWindowDef.ScaleMove.minus, ref grpBasePrty, 1d, e);
		}

		private void GraphArea_button_ArrowLeft_MouseDown(object sender, MouseEventArgs e)
		{
			GraphRedraw_timer_Initial(sender);
		}

		private void GraphArea_button_ArrowLeft_MouseUp(object sender, MouseEventArgs e)
		{
			GraphRedraw_timer_widgetName = "";
			ScaleButtonBackColorPaint(false);
		}

		private void GraphArea_button_ArrowRight_Click(object sender, EventArgs e)
		{
			// The right arrow pans toward larger values.
			GraphXScaleMove(GraphWindowDef.ScaleMove.plus, ref grpBasePrty, 1d, e);
		}

		private void GraphArea_button_ArrowRight_MouseDown(object sender, MouseEventArgs e)
		{
			GraphRedraw_timer_Initial(sender);
		}
		private void GraphArea_button_ArrowRight_MouseUp(object sender, MouseEventArgs e)
		{
			GraphRedraw_timer_widgetName = "";
			ScaleButtonBackColorPaint(false);
		}

		//Y軸±スケール変更
		private void GraphYScaleMove(GraphWindowDef.ScaleMove scaleMove, ref Graph.Property Prty, double BaseNumber, double Coefficient, EventArgs e)
		{
			// Pans the left Y view of Prty by whole ticks. With a non-null e it is bounded by the
			// pressure limits of the current data set rather than by the Header entry. A move that
			// reaches a limit snaps the view to it and records a tick-aligned return point, which
			// the next move in the opposite direction restores.
			Graph.ScaleData DstSD = Prty.YLeft.SDList[(int)Graph.PartsList.Unit];							// 倍率変更するSD
			Graph.ScaleData OrgSD = Prty.YLeft.SDList[(int)Graph.PartsList.Header];							// SDの参照SD
			double IntervalMove;
			bool unchanged = false;

			//現在選択されている目盛間隔
			double tick = DstSD.CandidateList[DstSD.CandidateNumber];
			Hajime.InternalData InternalPrs = Hajime.List[listNum].Header.Content.InternalData;
			double PressMax = InternalPrs.MaxPressure;
			double PressMin = InternalPrs.MinPressure;
			// One unit below the displayed precision, used as a tolerance at the limits; with
			// unitPressureMinorityDigits = 2 it is 1/10^3 = 0.001.
			double MinoritySmallestUnit = 1d / Math.Pow(10, unitPressureMinorityDigits + 1);
			// If the view's top already sits at or within 0.4 of a tick above the data maximum,
			// the limit is widened by a full tick; e.g. maximum 5, tick 1 and view top 5.2 give a
			// limit of 6.
			if ((InternalPrs.MaxPressure <= DstSD.ScaleMax) && (DstSD.ScaleMax <= InternalPrs.MaxPressure + tick * 0.4))
			{
				// 1目盛分表示範囲を広げる
				PressMax = InternalPrs.MaxPressure + tick;
			}
			// 左Yに初めに表示されたスケールに戻る
			if (yLfExtShkCnt == ScaleCandidateStartNumber)
			{
				// When yLfExtShkCnt is at the first candidate, the upper limit becomes
				// GraphDef.YLeftScaleMax, overriding the widening above.
				PressMax = GraphDef.YLeftScaleMax;
			}
			if ((InternalPrs.MinPressure - tick * 0.4 <= DstSD.ScaleMin) && (DstSD.ScaleMin <= InternalPrs.MinPressure))
			{
				// 1目盛分表示範囲を広げる
				PressMin = InternalPrs.MinPressure - tick;
			}

			// グラフスケールの変更
			switch (scaleMove)
			{
				// Moving up is allowed only while the top is below the limit. YLfMvPlusSclMax is
				// cleared first so an old return point is not reused.
				case GraphWindowDef.ScaleMove.plus:
					if (DstSD.ScaleMax < PressMax)
					{
						Prty.YLfMvPlusSclMax = 0;	//上限値を押したときそのまま持たないように対策
						if (e != null)
						{
							// The step is the tick divided by BaseNumber times Coefficient; from
							// the repeat timer with rate 20 and tick 0.5, this moves 10.
							IntervalMove = DstSD.CandidateList[DstSD.CandidateNumber] / BaseNumber * Coefficient;
							double tmpScaleMax = DstSD.ScaleMax + IntervalMove;
							// When the view was snapped to the lower limit, moving up returns to
							// the tick-aligned spot saved then, using the saved span.
							if ((DstSD.ScaleMin == PressMin) && (0 != Prty.YLfMvMinusSclMin))
							{
								DstSD.ScaleMax = Prty.YLfMvMinusSclMin + Prty.YLfSclRange;
								DstSD.ScaleMin = Prty.YLfMvMinusSclMin;
							}
							else if (tmpScaleMax < PressMax - MinoritySmallestUnit)
							{
								// The step fits below the limit minus the tolerance, so both edges
								// shift by the step.
								DstSD.ScaleMax = tmpScaleMax;
								DstSD.ScaleMin += IntervalMove;

							}
							else if (PressMax - MinoritySmallestUnit < tmpScaleMax)
							{
								// The step would overshoot. The return point starts at the current
								// top and climbs in whole ticks until it reaches the limit; e.g.
								// top 4.3, tick 1 and limit 6 give 6.3.
								Prty.YLfMvPlusSclMax = DstSD.ScaleMax;
								while (Prty.YLfMvPlusSclMax < PressMax)
								{
									Prty.YLfMvPlusSclMax += tick;
								}
								var RetCorrectValAxisMinMax = Graph.Prcdr.CorrectAxisMinMax(Prty, tick, DstSD.ScaleMax, DstSD.ScaleMin);
								// If the corrected axis top returned by CorrectAxisMinMax equals
								// GraphDef.YLeftScaleMax and the climbed value missed the limit,
								// the limit is raised by one more tick.
								if ((GraphDef.YLeftScaleMax == RetCorrectValAxisMinMax.max) && (Prty.YLfMvPlusSclMax != PressMax))
								{
									PressMax += tick;
								}
								// When yLfExtShkCnt is at the first candidate, the view top goes
								// to the climbed value itself.
								if (yLfExtShkCnt == ScaleCandidateStartNumber)		//初期値の時
								{
									PressMax = Prty.YLfMvPlusSclMax;
								}
								// The saved return point is stepped back one tick below the snap.
								// The current span is kept so the view slides to the limit
								// unchanged in height; e.g. span 3 and limit 6 give 3..6.
								Prty.YLfMvPlusSclMax -= tick;
								Prty.YLfSclRange = Math.Abs(DstSD.ScaleMax - DstSD.ScaleMin);
								DstSD.ScaleMax = PressMax;
								DstSD.ScaleMin = PressMax - Prty.YLfSclRange;
							}
							else
							{
								// Reached only when the shifted top equals the limit minus the
								// tolerance exactly.
								unchanged = true;
							}
						}
						else
						{
							// With a null e, the view jumps so its top meets the Header top,
							// keeping its span.
							if (DstSD.ScaleMax != OrgSD.ScaleMax)
							{
								DstSD.ScaleMin = OrgSD.ScaleMax - Math.Abs(DstSD.ScaleMax - DstSD.ScaleMin);
								DstSD.ScaleMax = OrgSD.ScaleMax;
							}
							else
							{
								unchanged = true;
							}
						}
					}
					else
					{
						unchanged = true;
					}
					break;
				case GraphWindowDef.ScaleMove.minus:
					// Mirror of the upward case: moving down is allowed while the bottom is above
					// the lower limit, and YLfMvMinusSclMin is cleared first.
					if (PressMin < DstSD.ScaleMin)
					{
						Prty.YLfMvMinusSclMin = 0;	//下限値を押したときそのまま持たないように対策
						if (e != null)
						{
							IntervalMove = DstSD.CandidateList[DstSD.CandidateNumber] / BaseNumber * Coefficient;
							double tmpScaleMin = DstSD.ScaleMin - IntervalMove;
							// Coming off a snap at the upper limit, the view returns to the saved
							// upper return point with the saved span.
							if ((DstSD.ScaleMax == PressMax) && (0 != Prty.YLfMvPlusSclMax))
							{
								DstSD.ScaleMax = Prty.YLfMvPlusSclMax;
								DstSD.ScaleMin = Prty.YLfMvPlusSclMax - Prty.YLfSclRange;
							}
							else if (PressMin - MinoritySmallestUnit < tmpScaleMin)
							{
								DstSD.ScaleMax -= IntervalMove;
								DstSD.ScaleMin = tmpScaleMin;
							}
							else if (tmpScaleMin < PressMin - MinoritySmallestUnit)
							{
								// Descends from the current bottom in whole ticks until at or
								// below the limit; e.g. bottom 1.7, tick 1 and limit 0 give -0.3.
								Prty.YLfMvMinusSclMin = DstSD.ScaleMin;
								while (PressMin < Prty.YLfMvMinusSclMin)
								{
									Prty.YLfMvMinusSclMin -= tick;
								}
								var RetCorrectValAxisMinMax = Graph.Prcdr.CorrectAxisMinMax(Prty, tick, DstSD.ScaleMax, DstSD.ScaleMin);
								if ((GraphDef.YLeftScaleMin == RetCorrectValAxisMinMax.min) && (Prty.YLfMvMinusSclMin != PressMin))
								{
									PressMin -= tick;
								}
								if (yLfExtShkCnt == ScaleCandidateStartNumber)		//初期値の時
								{
									PressMin = Prty.YLfMvMinusSclMin;
								}
								// The return point is stepped back up one tick before it is saved,
								// and the view is laid with its bottom on the limit.
								Prty.YLfMvMinusSclMin += tick;
								Prty.YLfSclRange = Math.Abs(DstSD.ScaleMax - DstSD.ScaleMin);
								DstSD.ScaleMax = PressMin + Prty.YLfSclRange;
								DstSD.ScaleMin = PressMin;
							}
							else
							{
								unchanged = true;
							}
						}
						else
						{
							if (DstSD.ScaleMin != OrgSD.ScaleMin)
							{
								// With a null e, the bottom is pinned to the Header bottom with
								// the same span.
								DstSD.ScaleMax = OrgSD.ScaleMin + Math.Abs(DstSD.ScaleMax - DstSD.ScaleMin);
								DstSD.ScaleMin = OrgSD.ScaleMin;
							}
							else
							{
								unchanged = true;
							}
						}
					}
					else
					{
						unchanged = true;
					}
					break;
			}
			// Redraws only when an edge changed, so pressing at a limit does no drawing.
			if (!unchanged)
			{
				DrawAllGraphProperty(false, true);
				if ((0 < grpBasePrty.YRight.SDList.Count) && GraphDef.GraphScaleFirstDraw)
				{
					grpBasePrty.YRight.SDList[0].ScaleMax = GraphDef.YRightScaleMax;
					grpBasePrty.YRight.SDList[0].ScaleMin = GraphDef.YRightScaleMin;
				}
			}
		}

		private void GraphXScaleMove(GraphWindowDef.ScaleMove scaleMove, ref Graph.Property Prty, double Coefficient, EventArgs e)
		{
			// Pans the bottom X view of Prty, bounded by the Header entry's range. The step is the
			// current tick candidate divided by the sampling rate and multiplied by Coefficient;
			// e.g. candidate 10, rate 0.5 and Coefficient 1 give 20.
			double SmplngRte = Prty.Hjm.Header.Content.SamplingRate;
			Graph.ScaleData DstSD = Prty.XBottom.SDList[(int)Graph.PartsList.Unit];
			Graph.ScaleData OrgSD = Prty.XBottom.SDList[(int)Graph.PartsList.Header];
			double IntervalMove;
			bool unchanged = false;

			// グラフスケールの変更
			switch (scaleMove)
			{
				case GraphWindowDef.ScaleMove.plus:
					if (DstSD.ScaleMax < OrgSD.ScaleMax)
					{
						if (e != null)
						{
							IntervalMove = DstSD.CandidateList[DstSD.CandidateNumber] / SmplngRte * Coefficient;
							double tmpScaleMax = DstSD.ScaleMax + IntervalMove;
							// A step that stays within the Header top shifts both edges. A step
							// that would pass it pins the top to the Header top with the same
							// span.
							if (tmpScaleMax <= OrgSD.ScaleMax)
							{
								DstSD.ScaleMax = tmpScaleMax;
								DstSD.ScaleMin += IntervalMove;
							}
							else if (OrgSD.ScaleMax < tmpScaleMax)
							{
								IntervalMove = Math.Abs(DstSD.ScaleMax - DstSD.ScaleMin);
								DstSD.ScaleMax = OrgSD.ScaleMax;
								DstSD.ScaleMin = OrgSD.ScaleMax - IntervalMove;
							}
							else
							{
								unchanged = true;
							}
						}
						else
						{
							// A null e jumps straight to the far end.
							if (DstSD.ScaleMax != OrgSD.ScaleMax)
							{
								IntervalMove = Math.Abs(DstSD.ScaleMax - DstSD.ScaleMin);
								DstSD.ScaleMax = OrgSD.ScaleMax;
								DstSD.ScaleMin = OrgSD.ScaleMax - IntervalMove;
							}
							else
							{
								unchanged = true;
							}
						}
					}
					else
					{
						unchanged = true;
					}
					break;
				case GraphWindowDef.ScaleMove.minus:
					// Mirror for moving toward smaller values, bounded by the Header bottom.
					if (OrgSD.ScaleMin < DstSD.ScaleMin)
					{
						if (e != null)
						{
							IntervalMove = DstSD.CandidateList[DstSD.CandidateNumber] / SmplngRte * Coefficient;
							double tmpScaleMin = DstSD.ScaleMin - IntervalMove;
							if (OrgSD.ScaleMin <= tmpScaleMin)
							{
								DstSD.ScaleMax -= IntervalMove;
								DstSD.ScaleMin = tmpScaleMin;
							}
							else if (tmpScaleMin < OrgSD.ScaleMin)
							{
								IntervalMove = Math.Abs(DstSD.ScaleMax - DstSD.ScaleMin);
								DstSD.ScaleMax = OrgSD.ScaleMin + IntervalMove;
								DstSD.ScaleMin = OrgSD.ScaleMin;
							}
							else
							{
								unchanged = true;
							}
						}
						else
						{
							if (DstSD.ScaleMin != OrgSD.ScaleMin)
							{
								IntervalMove = Math.Abs(DstSD.ScaleMax - DstSD.ScaleMin);
								DstSD.ScaleMax = OrgSD.ScaleMin + IntervalMove;
								DstSD.ScaleMin = OrgSD.ScaleMin;
							}
							else
							{
								unchanged = true;
							}
						}
					}
					else
					{
						unchanged = true;
					}
					break;
			}
			if (!unchanged)
			{
				DrawAllGraphProperty(false, true);
				if ((0 < grpBasePrty.YRight.SDList.Count) && GraphDef.GraphScaleFirstDraw)
				{
					grpBasePrty.YRight.SDList[0].ScaleMax = GraphDef.YRightScaleMax;
					grpBasePrty.YRight.SDList[0].ScaleMin = GraphDef.YRightScaleMin;
				}
			}
		}

		private void GraphRedraw_timer_Initial(object sender)
		{
			// The sender must be a Button, because its Name is what the tick handler dispatches
			// on.
			GraphRedraw_timer_widgetName = ((Button)sender).Name;
			GraphRedraw_timer_counter = 0;
			GraphRedraw_timer_speedMaxCounter = 0;
			// Each press restarts from 200 ms with a step multiplier of 1.
			GraphRedraw_timer.Interval = RedrawTimerInterval;
			GraphRedraw_timer.Start();
		}

		private void GraphRedraw_timer_Tick(object sender, EventArgs e)
		{
			//ボタンが押されていなかったら、実行しない
			if (0 >= GraphRedraw_timer_widgetName.Length)
			{
				// The button was released or never pressed, so the timer stops and resets and the
				// next press starts slow.
				GraphRedraw_timer.Stop();
				GraphRedraw_timer_counter = 0;
				GraphRedraw_timer_speedMaxCounter = 0;
				return;
			}
			#region レート計算
			//次の実行が早くなるようInterval変更
			//最短間隔に達した後は、押し続けている時間に応じて変更倍率を上げる
			int graphRedraw_timer_rate = 1;
			Graph.Property GrpPrty = grpBasePrty;
			// The interval shrinks by the square of the tick count, giving 200, 199, 195, 186,
			// 170, 145, 109 and 60 ms on the first eight ticks. On the ninth tick 60 - 64 is at
			// most 50, so the interval becomes 5 ms and stays there.
			int intervalDecrease = GraphRedraw_timer_counter * GraphRedraw_timer_counter;
			int tmpInterval = GraphRedraw_timer.Interval - intervalDecrease;
			if (tmpInterval <= 50)
			{
				tmpInterval = 5;
				// In fast mode the multiplier grows with held time: 10 for the first four fast
				// ticks, then 20, 30 and 40, each for five ticks. From 50 on, the extra term adds
				// another 50, so 50 becomes 100 and 60 becomes 110.
				GraphRedraw_timer_speedMaxCounter++;
				graphRedraw_timer_rate = (GraphRedraw_timer_speedMaxCounter / ChangeSpeedRedrawTimerCounter + 1) * (int)GraphRedrawTimerRate;
				graphRedraw_timer_rate += graphRedraw_timer_rate / 50 * 50;
			}
			GraphRedraw_timer.Interval = tmpInterval;
			#endregion

			// Dispatches on the pressed button's name. Arrow moves pass the multiplier as
			// Coefficient, while the scale buttons reuse their Click handlers unchanged; an
			// unknown name stops the timer.
			switch (GraphRedraw_timer_widgetName)
			{
				case "GraphScale_button_Y_Axis_Expand":
					GraphScale_button_Y_Axis_Expand_Click(sender, e);
					break;
				case "GraphScale_button_Y_Axis_Shrink":
					GraphScale_button_Y_Axis_Shrink_Click(sender, e);
					break;
				case "GraphScale_button_X_Axis_Expand":
					GraphScale_button_X_Axis_Expand_Click(sender, e);
					break;
				case "GraphScale_button_X_Axis_Shrink":
					GraphScale_button_X_Axis_Shrink_Click(sender, e);
					break;
				case "GraphArea_button_ArrowUp":
					GraphYScaleMove(GraphWindowDef.ScaleMove.plus, ref GrpPrty, 1d, 1d * (graphRedraw_timer_rate), e);
					break;
				case "GraphArea_button_ArrowDown":
					GraphYScaleMove(GraphWindowDef.ScaleMove.minus, ref GrpPrty, 1d, 1d * (graphRedraw_timer_rate), e);
					break;
				case "GraphArea_button_ArrowLeft":
					GraphXScaleMove(GraphWindowDef.ScaleMove.minus, ref GrpPrty, 1d * (graphRedraw_timer_rate), e);
					break;
				case "GraphArea_button_ArrowRight":
					GraphXScaleMove(GraphWindowDef.ScaleMove.plus, ref GrpPrty, 1d * (graphRedraw_timer_rate), e);
					break;
				default:
					GraphRedraw_timer_widgetName = "";
					GraphRedraw_timer.Stop();
					break;
			}
			// The counter is incremented after the action, so the first tick uses a decrease of 0.
			GraphRedraw_timer_counter++;
		}
		private void ABLineDraw(Graph.Property GrpPrty)
		{
			// Draws nothing unless the A/B view option is on. An index counts as set only when it
			// is inside the Data1 list, so -1 and past-the-end values disable that line.
			if (!DataDifference_radioButton_ABView.Checked || null == GrpPrty) return;

			bool ALine2Enable = false;
			bool BLine2Enable = false;
			if (0 <= ALineData1ListNum && ALineData1ListNum < GrpPrty.Hjm.Content.Data1.Count)
			{
				ALine2Enable = true;
			}
			if (0 <= BLineData1ListNum && BLineData1ListNum < GrpPrty.Hjm.Content.Data1.Count)
			{
				BLine2Enable = true;
			}
			if (ALine2Enable | BLine2Enable)
			{
				// The overlay is cleared once before both lines are drawn, so a moved line leaves
				// no trace and the other line is drawn again.
				GrpPrty.Graphics.Clear(Color.Transparent);
				if (ALine2Enable)
				{
					// For Bluetooth data, the index is raised to the start count of Data2 entry 2
					// so a line never sits before it. The corrected value is written back to the
					// field.
					if (GrpPrty.Hjm.IsBT && ALineData1ListNum < GrpPrty.Hjm.Header.Content.Data2[BluetoothStartData2Index].StartCountOnWhole)
					{
						ALineData1ListNum = GrpPrty.Hjm.Header.Content.Data2[BluetoothStartData2Index].StartCountOnWhole;
					}
					// The pen is disposed after drawing; its colour also tells
					// ABLineDrawPictureBox which text boxes to fill.
					using (Pen pen = new Pen(GraphWindowDef.ColorALine, GraphWindowDef.LineWidthALine))
					{
						ABLineDrawPictureBox(GrpPrty, ALineData1ListNum, pen);
					}
				}
				if (BLine2Enable)
				{
					if (GrpPrty.Hjm.IsBT && BLineData1ListNum < GrpPrty.Hjm.Header.Content.Data2[BluetoothStartData2Index].StartCountOnWhole)
					{
						BLineData1ListNum = GrpPrty.Hjm.Header.Content.Data2[BluetoothStartData2Index].StartCountOnWhole;
					}
					using (Pen pen = new Pen(GraphWindowDef.ColorBLine, GraphWindowDef.LineWidthBLine))
					{
						ABLineDrawPictureBox(GrpPrty, BLineData1ListNum, pen);
					}
				}
				GrpPrty.PictureBox.Refresh();
			}
		}

		private void ABLineClear()
		{
			// Turns A/B mode off, disables and unchecks both line selectors, and disables all
			// twelve value and difference boxes. The stored line indices are left as they are.
			DataDifference_radioButton_ABView.Checked = false;
			SetBackColorRadioButton(DataDifference_radioButton_ABView);

			DataDifference_radioButton_ALine.Enabled = false;
			DataDifference_radioButton_ALine.Checked = false;
			SetBackColorRadioButton(DataDifference_radioButton_ALine);

			DataDifference_radioButton_BLine.Enabled = false;
			DataDifference_radioButton_BLine.Checked = false;
			SetBackColorRadioButton(DataDifference_radioButton_BLine);

			this.changeTextboxEnable(DataDifference_textBox_DifferenceTime, false);
			this.changeTextboxEnable(DataDifference_textBox_DifferencePressure, false);
			this.changeTextboxEnable(DataDifference_textBox_DifferencePipeTemp, false);
			this.changeTextboxEnable(DataDifference_textBox_DifferenceOutTemp, false);
			this.changeTextboxEnable(DataDifference_textBox_ALineTime, false);
			this.changeTextboxEnable(DataDifference_textBox_ALinePressure, false);
			this.changeTextboxEnable(DataDifference_textBox_ALinePipeTemp, false);
			this.changeTextboxEnable(DataDifference_textBox_ALineOutTemp, false);
			this.changeTextboxEnable(DataDifference_textBox_BLineTime, false);
			this.changeTextboxEnable(DataDifference_textBox_BLinePressure, false);
			this.changeTextboxEnable(DataDifference_textBox_BLinePipeTemp, false);
			this.changeTextboxEnable(DataDifference_textBox_BLineOutTemp, false);
		}

		//マウスイベントからクリックした位置のデータリストナンバーを特定する
		private int IdentifyLineData(Graph.Property GrpPrty, double lineXCord)
		{
			// Inverse of the mapping in ABLineDrawPictureBox. The pixel offset is scaled across
			// the visible range, with each edge multiplied by the sampling rate, then divided by
			// the rate and rounded to the nearest sample.
			Graph.ScaleData XBtmSDUnit = GrpPrty.XBottom.SDList[(int)Graph.PartsList.Unit];
			//グラフ始点
			double XbtmOrgMin = (XBtmSDUnit.ScaleMin * GrpPrty.Hjm.Header.Content.SamplingRate);
			//グラフ始点～終点
			double XbtmOrgSmplCntWdth = (XBtmSDUnit.ScaleMax * GrpPrty.Hjm.Header.Content.SamplingRate - XbtmOrgMin);
			int retList = -1;
			//物理座標の距離をデータリストカウントの距離に直す
			double actualListPos = lineXCord / GrpPrty.GraphWidth * XbtmOrgSmplCntWdth + XbtmOrgMin;
			int smpCnt = (int)(actualListPos / GrpPrty.Hjm.Header.Content.SamplingRate);
			double remainder = actualListPos % GrpPrty.Hjm.Header.Content.SamplingRate;
			//常に最寄りのデータリストの位置にスナップする
			retList = smpCnt;
			double xCordSec = smpCnt * GrpPrty.Hjm.Header.Content.SamplingRate;
			double halfSmpSec = GrpPrty.Hjm.Header.Content.SamplingRate / 2;
			// The cast truncates toward zero, so only negative positions land below xCordSec and
			// step back one. Exact hits keep the truncated index.
			if (0 != remainder)
			{
				if ((xCordSec < actualListPos) && (halfSmpSec < (actualListPos - xCordSec)))
					retList += 1;
				else if ((actualListPos < xCordSec) && ((xCordSec - actualListPos) <= halfSmpSec))
					retList -= 1;
			}
			// Clamped to a valid index; an empty list still yields 0.
			retList = Math.Min(retList, GrpPrty.Hjm.Content.Data1.Count - 1);
			retList = Math.Max(retList, 0);
			return retList;
		}

		private void PictureBox_MouseClick(object sender, MouseEventArgs e)
		{
			if (!DataDifference_radioButton_ABView.Checked) return;
			// The position comes from Cursor.Position and is converted into the A/B picture box.
			// It is then made relative to the plot origin and clamped to 0..GraphWidth, so clicks
			// on the margins pick the first or last visible sample.
			Point cursorPos = Cursor.Position;
			Point pointCtrl = grpABLinePrty.PictureBox.PointToClient(cursorPos);
			pointCtrl.X -= grpABLinePrty.PhyCordOrgPos.X;
			pointCtrl.Y -= grpABLinePrty.PhyCordOrgPos.Y;
			pointCtrl.X = Math.Max(0, pointCtrl.X);
			pointCtrl.X = Math.Min(grpABLinePrty.GraphWidth, pointCtrl.X);
			// Each checked selector takes the clicked sample; the redraw then updates the lines
			// and text boxes.
			if (DataDifference_radioButton_ALine.Checked)
			{
				ALineData1ListNum = IdentifyLineData(grpABLinePrty, pointCtrl.X);
			}
			if (DataDifference_radioButton_BLine.Checked)
			{
				BLineData1ListNum = IdentifyLineData(grpABLinePrty, pointCtrl.X);
			}
			ABLineDraw(grpABLinePrty);
		}

		private void ABLineDrawPictureBox(Graph.Property GrpPrty, int Data1ListNum, Pen Pen)
		{
			// Places a vertical line for a sample index, fills the matching A or B value boxes,
			// then refreshes the difference boxes.
			Graph.ScaleData XBtmSDUnit = GrpPrty.XBottom.SDList[(int)Graph.PartsList.Unit];
			Graph.ScaleData XBtmSDHeader = GrpPrty.XBottom.SDList[(int)Graph.PartsList.Header];

			double SmpTm = GrpPrty.Hjm.Header.Content.SamplingRate;
			double SDOrgMin = (XBtmSDUnit.ScaleMin * SmpTm);
			double SDOrgMax = (XBtmSDUnit.ScaleMax * SmpTm);
			double l1TmpX = Data1ListNum * SmpTm;
			bool isOutOfView = false;
			int l1x = 0;

			//選択データ位置の物理座標を計算する
			if ((SDOrgMin < l1TmpX) && (l1TmpX < SDOrgMax))
			{
				// Linear map inside the view: with range 5..10, position 7.5, width 500 and origin
				// X 40, the line lands at 40 + 250 = 290.
				l1x = (GrpPrty.PhyCordOrgPos.X + (int)Math.Round(GrpPrty.GraphWidth * ((l1TmpX - SDOrgMin) / (SDOrgMax - SDOrgMin))));
			}
			else if (l1TmpX == SDOrgMin)
			{
				l1x = GrpPrty.PhyCordOrgPos.X;
			}
			else if ((l1TmpX == SDOrgMax) || ((SDOrgMax < l1TmpX) && (XBtmSDUnit.ScaleMax == XBtmSDHeader.ScaleMax)))
			{
				// The right edge also takes any sample past the view when the view already ends at
				// the Header end, so the final samples still show.
				l1x = (GrpPrty.PhyCordOrgPos.X + GrpPrty.GraphWidth);
			}
			else
			{
				//表示されていないデータ選択時
				isOutOfView = true;
			}
			// Out-of-view samples draw no line but still fill the text boxes below. The line is
			// inset by half the frame width at top and bottom.
			if (!isOutOfView) GrpPrty.Graphics.DrawLine(Pen, (float)l1x, GrpPrty.PhyCordOrgPos.Y + GraphWindowDef.GraphFrameWidth / 2f, (float)l1x, GrpPrty.PhyCordOrgPos.Y - GraphWindowDef.GraphFrameWidth / 2f + GrpPrty.GraphHeight);

			// Values come from Hajime.List[listNum], so the index must also be valid for that
			// list.
			Hajime.DataSection1 data1 = Hajime.List[listNum].Content.Data1[Data1ListNum];
			DateTime dt0 = new DateTime(0);
			// The sample's elapsed time (index times sampling rate, in seconds) is held as ticks
			// from DateTime(0) so it can be formatted; span holds the same duration.
			DateTime dt = new DateTime((long)(Data1ListNum * SmpTm * TimeSpan.TicksPerSecond));
			TimeSpan span = dt - dt0;

			// The pen colour's name selects the A boxes or the B boxes, with A tested first. Each
			// reading is shown only when its range check passes; otherwise its box is disabled.
			if (Pen.Color.Name.Equals(GraphWindowDef.ColorALine.Name))
			{
				changeTextboxEnable(DataDifference_textBox_ALineTime, true);
				DataDifference_textBox_ALineTime.Text = getValueTimeSpan2String(SmpTm, dt, span);
				Font2SmallSubSecond(DataDifference_textBox_ALineTime);
				if (IsInRangePressure(data1.Pressure, Hajime.List[listNum].Header.Content.InternalData))
				{
					this.changeTextboxEnable(DataDifference_textBox_ALinePressure, true);
					DataDifference_textBox_ALinePressure.Text = Utils.ToRoundDown(data1.Pressure, unitPressureMinorityDigits).ToString(PressureFormat);
				}
				else
				{
					this.changeTextboxEnable(DataDifference_textBox_ALinePressure, false);
				}
				if (IsInRangeTemperature(data1.PipeTemp, Hajime.List[listNum].Header.Content.InternalData))
				{
					this.changeTextboxEnable(DataDifference_textBox_ALinePipeTemp, true);
					DataDifference_textBox_ALinePipeTemp.Text = Utils.ToRoundDown(data1.PipeTemp, unitTempMinorityDigits).ToString(TempFormat);
				}
				else
				{
					this.changeTextboxEnable(DataDifference_textBox_ALinePipeTemp, false);
				}
				if (IsInRangeTemperature(data1.OutTemp, Hajime.List[listNum].Header.Content.InternalData))
				{
					this.changeTextboxEnable(DataDifference_textBox_ALineOutTemp, true);
					DataDifference_textBox_ALineOutTemp.Text = Utils.ToRoundDown(data1.OutTemp, unitTempMinorityDigits).ToString(TempFormat);
				}
				else
				{
					this.changeTextboxEnable(DataDifference_textBox_ALineOutTemp, false);
				}
			}
			else if (Pen.Color.Name.Equals(GraphWindowDef.ColorBLine.Name))
			{
				changeTextboxEnable(DataDifference_textBox_BLineTime, true);
				DataDifference_textBox_BLineTime.Text = getValueTimeSpan2String(SmpTm, dt, span);
				Font2SmallSubSecond(DataDifference_textBox_BLineTime);
				if (IsInRangePressure(data1.Pressure, Hajime.List[listNum].Header.Content.InternalData))
				{
					this.changeTextboxEnable(DataDifference_textBox_BLinePressure, true);
					DataDifference_textBox_BLinePressure.Text = Utils.ToRoundDown(data1.Pressure, unitPressureMinorityDigits).ToString(PressureFormat);
				}
				else
				{
					this.changeTextboxEnable(DataDifference_textBox_BLinePressure, false);
				}
				if (IsInRangeTemperature(data1.PipeTemp, Hajime.List[listNum].Header.Content.InternalData))
				{
					this.changeTextboxEnable(DataDifference_textBox_BLinePipeTemp, true);
					DataDifference_textBox_BLinePipeTemp.Text = Utils.ToRoundDown(data1.PipeTemp, unitTempMinorityDigits).ToString(TempFormat);
				}
				else
				{
					this.changeTextboxEnable(DataDifference_textBox_BLinePipeTemp, false);
				}
				if (IsInRangeTemperature(data1.OutTemp, Hajime.List[listNum].Header.Content.InternalData))
				{
					this.changeTextboxEnable(DataDifference_textBox_BLineOutTemp, true);
					DataDifference_textBox_BLineOutTemp.Text = Utils.ToRoundDown(data1.OutTemp, unitTempMinorityDigits).ToString(TempFormat);
				}
				else
				{
					this.changeTextboxEnable(DataDifference_textBox_BLineOutTemp, false);
				}
			}
			SetDataDifference_textBox(GrpPrty.Hjm);
		}

		//Data Difference
		private void SetDataDifference_textBox(Hajime.Data hjm)
		{
			Hajime.HeaderContent hjmHdrCont = hjm.Header.Content;
			// The differences are filled only when both indices are inside Data1; otherwise the
			// boxes keep their previous state.
			if (0 <= ALineData1ListNum && ALineData1ListNum < hjm.Content.Data1.Count
				&& 0 <= BLineData1ListNum && BLineData1ListNum < hjm.Content.Data1.Count)
			{
				Hajime.DataSection1 data1A = hjm.Content.Data1[ALineData1ListNum];
				Hajime.DataSection1 data1B = hjm.Content.Data1[BLineData1ListNum];

				DateTime dt = new DateTime((long)(ALineData1ListNum * hjmHdrCont.SamplingRate * TimeSpan.TicksPerSecond));
				DateTime dt2 = new DateTime((long)(BLineData1ListNum * hjmHdrCont.SamplingRate * TimeSpan.TicksPerSecond));
				TimeSpan span;
				DateTime dtFin;
				string plusMinus = "";
				// The time difference is shown as a magnitude, with a leading minus when A lies
				// after B. For example, A at 30 and B at 10 with rate 0.5 give 10 s, shown as
				// -00:00:10.0 because the rate is fractional.
				if (ALineData1ListNum <= BLineData1ListNum)
				{
					span = (dt2 - dt);
					dtFin = new DateTime((dt2 - dt).Ticks);
				}
				else
				{
					span = (dt - dt2);
					dtFin = new DateTime((dt - dt2).Ticks);
					plusMinus = "-";
				}
				plusMinus += getValueTimeSpan2String(hjmHdrCont.SamplingRate, dtFin, span);
				changeTextboxEnable(DataDifference_textBox_DifferenceTime, true);
				DataDifference_textBox_DifferenceTime.Text = plusMinus;
				Font2SmallSubSecond(DataDifference_textBox_DifferenceTime);
				// Each difference is B minus A, with each side first passed through
				// Utils.ToRoundDown using the unit's digit count. It is shown only when both
				// readings pass the range check.
				if (IsInRangePressure(data1B.Pressure, hjm.Header.Content.InternalData) && IsInRangePressure(data1A.Pressure, hjm.Header.Content.InternalData))
				{
					this.changeTextboxEnable(DataDifference_textBox_DifferencePressure, true);
					DataDifference_textBox_DifferencePressure.Text = (Utils.ToRoundDown(data1B.Pressure, unitPressureMinorityDigits) - Utils.ToRoundDown(data1A.Pressure, unitPressureMinorityDigits)).ToString(PressureFormat);
				}
				else
				{
					this.changeTextboxEnable(DataDifference_textBox_DifferencePressure, false);
				}
				if (IsInRangeTemperature(data1B.PipeTemp, hjm.Header.Content.InternalData) && IsInRangeTemperature(data1A.PipeTemp, hjm.Header.Content.InternalData))
				{
					this.changeTextboxEnable(DataDifference_textBox_DifferencePipeTemp, true);
					DataDifference_textBox_DifferencePipeTemp.Text = (Utils.ToRoundDown(data1B.PipeTemp, unitTempMinorityDigits) - Utils.ToRoundDown(data1A.PipeTemp, unitTempMinorityDigits)).ToString(TempFormat);
				}
				else
				{
					this.changeTextboxEnable(DataDifference_textBox_DifferencePipeTemp, false);
				}
				if (IsInRangeTemperature(data1B.OutTemp, hjm.Header.Content.InternalData) && IsInRangeTemperature(data1A.OutTemp, hjm.Header.Content.InternalData))
				{
					this.changeTextboxEnable(DataDifference_textBox_DifferenceOutTemp, true);
					DataDifference_textBox_DifferenceOutTemp.Text = (Utils.ToRoundDown(data1B.OutTemp, unitTempMinorityDigits) - Utils.ToRoundDown(data1A.OutTemp, unitTempMinorityDigits)).ToString(TempFormat);
				}
				else
				{
					this.changeTextboxEnable(DataDifference_textBox_DifferenceOutTemp, false);
				}
			}
		}

		private string getValueTimeSpan2String(double samplingRate, DateTime dt, TimeSpan span)
		{
			string ret = "";
			// Below 24 hours a DateTime format is enough. Beyond that, HH would wrap, so whole
			// hours come from span and only minutes and seconds from dt; e.g. 26 h 5 min 3 s gives
			// 26:05:03.
			if (span.TotalMilliseconds < (24.0 * 60 * 60 * 1000))
			{
				// A fractional sampling rate adds tenths of a second; e.g. rate 0.5 shows
				// 00:00:07.5, while rate 1 shows 00:00:07.
				if (0 != (samplingRate % 1))
				{
					ret = dt.ToString("HH:mm:ss.f");
				}
				else
				{
					ret = dt.ToString("HH:mm:ss");
				}
			}
			else
			{
				ret = ((int)Math.Floor(span.TotalHours)).ToString() + ":";
				if (0 != (samplingRate % 1))
				{
					ret += dt.ToString("mm:ss.f");
				}
				else
				{
					ret += dt.ToString("mm:ss");
				}
			}
			return ret;
		}
	}
}
