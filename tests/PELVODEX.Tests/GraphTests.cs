using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PELVODEX.Tests
{
	/// <summary>
	/// The graph engine's scale steps, and the graph window on a record of the running program.
	/// </summary>
	public class GraphTests
	{
		public GraphTests()
		{
			TestProgram.Start();
		}

		private static T Field<T>(object obj, string name)
		{
			return (T)obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
		}

		/// <summary>Opens the graph window on the first record of Hajime.List as the main window does, once it is drawn.</summary>
		private static GraphWindow OpenGraphWindow()
		{
			GraphWindow gw = null;
			TestProgram.Window.BeginInvoke(new Action(() =>
			{
				gw = new GraphWindow(0);
				gw.ShowDialog(TestProgram.Window);
				gw.Dispose();
			}));
			for (int i = 0; (i < 600) && !TestProgram.Invoke(() => (gw != null) && (Field<Graph.Property>(gw, "grpABLinePrty") != null)); i++)
			{
				Thread.Sleep(50);
			}
			return gw;
		}

		[Fact]
		public void AxisDataStepsNarrowFromTheSensorScaleAndTheNewStandardRangeRaisesTheLineCount()
		{
			Assert.Equal(1, TestData.ReadDat(TestData.WriteDat(TestProgram.Root, "31-0001", 30), out Hajime.Data d));
			d.SetAdjustReadData();
			d.SetInternalDataEtc(true, true);
			// Builds Graph.Property("AxisData") with 6 lines. The leakage range of 25 kPa lands on a 6-line
			// step (5 kPa x 5), so the count is raised; with 7 lines the step of 30 kPa is the narrowest wide enough.
			d.SetAdjustDataTotal(false);
			Assert.Equal(7, d.Header.Content.InternalData.TotalGraphScaleCount);

			var steps = new Graph.Property("AxisData", d, 5, 7).YLeft.SDList.Skip((int)YLeftScaleDef.MaxPreesure).ToList();
			Assert.Equal(1000, steps[0].ScaleMax - steps[0].ScaleMin);   // sensor 1: 0..1000 kPa
			Assert.Contains(steps, s => (s.ScaleMax - s.ScaleMin == 30) && (s.ScaleCount == 7));
			for (int i = 1; i < steps.Count; i++)
			{
				Assert.True(steps[i].ScaleMax - steps[i].ScaleMin < steps[i - 1].ScaleMax - steps[i - 1].ScaleMin);
			}
		}

		[Fact]
		public void GraphWindowDrawsTheRecordAndItsButtonsStepTheScaleWithinTheirLimits()
		{
			Hajime.Data hjm = Hajime.List[0];
			GraphWindow gw = OpenGraphWindow();
			try
			{
				Assert.All(new[] { "lineDrawCntPressure", "lineDrawCntPipeTemp", "lineDrawCntOutTemp" }, n => Assert.True(0 < Field<int>(gw, n)));
				// The fonts fitted at opening are still in use: the AB view button's font measures text.
				Assert.True(0 < TestProgram.Invoke(() =>
				{
					using (var g = gw.CreateGraphics()) return g.MeasureString("Show", Field<RadioButton>(gw, "DataDifference_radioButton_ABView").Font).Width;
				}));
				var y = TestProgram.Invoke(() => Field<Graph.Property>(gw, "grpBasePrty")).YLeft.SDList;
				Func<string, double> press = name => TestProgram.Invoke(() =>
				{
					gw.Controls.Find(name, true).OfType<Button>().First().PerformClick();
					return y[0].ScaleMax - y[0].ScaleMin;
				});
				double opened = y[0].ScaleMax - y[0].ScaleMin;
				Assert.True(press("GraphScale_button_Y_Axis_Expand") < opened);

				// Expand stops at the last (narrowest) step, shrink at "all" (step 6).
				for (int i = 0; i < y.Count; i++)
				{
					press("GraphScale_button_Y_Axis_Expand");
				}
				Assert.Equal(y.Count - 1, GraphWindow.yLfExtShkCnt);
				Assert.Equal(y[y.Count - 1].ScaleMax - y[y.Count - 1].ScaleMin, press("GraphScale_button_Y_Axis_Expand"), 9);
				for (int i = 0; i < y.Count; i++)
				{
					press("GraphScale_button_Y_Axis_Shrink");
				}
				Assert.Equal((int)YLeftScaleDef.MaxPreesure, GraphWindow.yLfExtShkCnt);
				Assert.Equal(1000, press("GraphScale_button_Y_Axis_Shrink"));

				// A sheet graph type chosen in the window is written to the record's file.
				int before = hjm.Header.Content.InputData.GraphType;
				Action<int> choose = index => TestProgram.Invoke(() =>
				{
					ComboBox combo = Field<ComboBox>(gw, "cmbBoxShtGrp");
					combo.SelectedIndex = index;
					gw.GetType().GetMethod("CmbBoxSheetGraph_SelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(gw, new object[] { combo, EventArgs.Empty });
				});
				int selected = TestProgram.Invoke(() => Field<ComboBox>(gw, "cmbBoxShtGrp").SelectedIndex);
				choose(selected == 0 ? 1 : 0);
				Assert.NotEqual(before, hjm.Header.Content.InputData.GraphType);
				Assert.Equal(hjm.Header.Content.InputData.GraphType, TestData.ReadBack(hjm.FullPath).Header.Content.InputData.GraphType);
				choose(selected);
				Assert.Equal(before, TestData.ReadBack(hjm.FullPath).Header.Content.InputData.GraphType);
			}
			finally
			{
				TestProgram.Invoke(() => gw.Close());
			}
		}

		[Fact]
		public void GraphWindowFallsBackToTheWidestStepForAPresetOutsideTheStepsAndAJumpUpKeepsTheSpan()
		{
			// A record scaled 0..20 kPa (header line 9) with pressures 1.8..18 kPa (raw 1000 is 0.5 kPa): the
			// new standard preset (5 kPa x 5 = 25 kPa) is wider than every zoom step.
			string dir = Path.Combine(TestProgram.Root, "graph20");
			Directory.CreateDirectory(dir);
			int row = 0;
			var lines = File.ReadAllLines(TestData.WriteDat(dir, "20-0001", 30)).Select(l => l.Contains(" 03E8 ") ? l.Replace("03E8", (++row * 3600).ToString("X4")) : l).ToList();
			lines.Insert(2, "h09----00000020");
			File.WriteAllLines(Path.Combine(dir, "20-0001.DAT"), lines);
			List<Hajime.Data> savedList = Hajime.List;
			string savedFolder = Hajime.FolderPath;
			Hajime.List = new List<Hajime.Data>();
			Hajime.FolderPath = dir;
			GraphWindow gw = null;
			try
			{
				TestData.Import(Path.Combine(dir, "20-0001.DAT"));
				gw = OpenGraphWindow();
				Graph.Property prty = TestProgram.Invoke(() => Field<Graph.Property>(gw, "grpBasePrty"));
				var y = prty.YLeft.SDList;
				Action<string> press = name => TestProgram.Invoke(() => gw.Controls.Find(name, true).OfType<Button>().First().PerformClick());

				press("GraphScale_button_Y_Axis_Expand");
				press("GraphScale_button_Y_Axis_Expand");
				press("GraphScale_button_Y_Axis_NewStandard");
				Assert.Equal(25, y[0].ScaleMax - y[0].ScaleMin);
				Assert.Equal((int)YLeftScaleDef.MaxPreesure, GraphWindow.yLfExtShkCnt);

				// Upward jump without event args (to the reference maximum) from a view below the data maximum.
				press("GraphScale_button_XY_Axis_All");
				press("GraphScale_button_Y_Axis_Expand");
				double span = y[0].ScaleMax - y[0].ScaleMin;
				Assert.True(y[0].ScaleMax < 18);
				TestProgram.Invoke(() => gw.GetType().GetMethod("GraphYScaleMove", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(gw, new object[] { GraphWindowDef.ScaleMove.plus, prty, 1d, 1d, null }));
				Assert.Equal(y[1].ScaleMax, y[0].ScaleMax);
				Assert.Equal(span, y[0].ScaleMax - y[0].ScaleMin, 9);
			}
			finally
			{
				TestProgram.Invoke(() => gw?.Close());
				Hajime.List = savedList;
				Hajime.FolderPath = savedFolder;
			}
		}
	}
}
