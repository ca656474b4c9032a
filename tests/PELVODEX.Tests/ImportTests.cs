using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace PELVODEX.Tests
{
	/// <summary>
	/// Imports small DAT and BDAT files in the device formats through the steps ImportDAT_Dialog runs
	/// for each file (TestData.Store): read, adjust, duplicate check, write, read back, compare.
	/// </summary>
	public class ImportTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "ImportTests" + Guid.NewGuid().ToString("N"));
		// The running test program's list and folder are put back afterwards.
		private readonly List<Hajime.Data> savedList;
		private readonly string savedFolder;

		public ImportTests()
		{
			TestProgram.Start();
			savedList = Hajime.List;
			savedFolder = Hajime.FolderPath;
			Directory.CreateDirectory(dir);
			Hajime.FolderPath = dir;
			Hajime.List = new List<Hajime.Data>();
			Hajime.HJM = Hajime.HJM ?? new Hajime();
			BDAT.Check();
		}

		public void Dispose()
		{
			Hajime.List = savedList;
			Hajime.FolderPath = savedFolder;
			Directory.Delete(dir, true);
		}

		// Bluetooth file: every text byte as 2 hex chars; version, then length and FNV-1 hash of
		// the rest, the content fields ('*'-padded, laid out by BDAT_Def), the row count and rows.
		private string WriteBdat(uint hashDelta, int serial1 = 40, string interval = "1")
		{
			var f = new Dictionary<string, string> {
				{ "graphDrawDataInterval", interval }, { "msgVer", "1.0.0" }, { "inspectionDate", "24/06/15" },
				{ "inspectionNumber", "B-0001" }, { "operationMode", "1" }, { "pressureSensorNumber", "1" },
				{ "inspectionPipe", "1" }, { "inspectionVolume", "1" }, { "inspectionPressure", "1" },
				{ "pressureUnit", "1" }, { "temperatureUnit", "1" }, { "errorContent", "30" },
				{ "modeOpenTime", "10:00:00" }, { "modeStandbyTime", "10:00:10" }, { "modeScanTime", "10:00:20" },
				{ "modeJudgeTime", "10:00:30" }, { "modeCloseTime", "10:00:40" }, { "modeClosePressure", "95.5" } };
			Func<string, int, string> pad = (s, n) => s.PadRight(n, '*');
			Func<string, string> hex = s => string.Concat(Encoding.ASCII.GetBytes(s).Select(b => b.ToString("X2")));
			var info = BDAT_Def.SumInfo.Concat(BDAT_Def.InsDtInfo);
			string content = string.Concat(info.Select(k => pad(f.ContainsKey(k.Key) ? f[k.Key] : "0", int.Parse(k.Value[1]))));
			string rows = string.Concat(new[] { 0, serial1, serial1 + 2 }.Select(s => "1" + pad("100.0", 14) + pad("20.0", 10) + pad("20.0", 10) + pad(s.ToString(), 10)));
			byte[] body = Encoding.ASCII.GetBytes(hex(content) + hex(pad("3", 10)) + hex(rows));
			uint hash = 2166136261;
			foreach (byte b in body) hash = (hash * 16777619) ^ b;
			string head = hex(pad("1.0.0.b.t", 10)) + hex(pad(body.Length.ToString(), 10) + pad((hash + hashDelta).ToString(), 10));
			string path = Path.Combine(dir, "B.BDAT");
			File.WriteAllBytes(path, Encoding.ASCII.GetBytes(head).Concat(body).ToArray());
			return path;
		}

		// A DAT file of TestData.WriteDat with its text changed by edit, read and adjusted as the dialog does.
		private Hajime.Data ReadDat(string number, Func<string, string> edit)
		{
			string path = TestData.WriteDat(dir, number, 30);
			File.WriteAllText(path, edit(File.ReadAllText(path)));
			Assert.Equal(1, TestData.ReadDat(path, out Hajime.Data d));
			d.SetAdjustReadData();
			d.SetInternalDataEtc(true, true);
			d.SetAdjustDataTotal(false);
			return d;
		}

		private static int ReadBdat(string path, out Hajime.Data d)
		{
			string version = BDAT.Prcdr.ReadVersion(path);
			d = new Hajime.Data(version);
			d.SetSyncData(0, "");
			int errLine = 0;
			int code = BDAT.Prcdr.ReadAfterVersion(version, path, ref d, ref errLine, false);
			BDAT.Prcdr.fileStreamClose();
			return code;
		}

		[Fact]
		public void DatImportsOnceAndRejectsDuplicate()
		{
			string dat = TestData.WriteDat(dir, "12-0001", 30);
			Hajime.Data back = TestData.Import(dat);
			Assert.True(File.Exists(Path.Combine(dir, "12-0001_20240615.hjm")));
			Assert.Equal("12-0001", back.Header.Content.InspectionNumber);
			Assert.Equal(10, back.Content.Data1.Count);
			Assert.Equal(0.5, back.Content.Data1[0].Pressure, 6);
			Assert.Equal(24.0, back.Content.Data1[0].PipeTemp, 6);
			Assert.Equal(30, back.Header.Content.Judgment);

			Assert.Equal(1, TestData.ReadDat(dat, out Hajime.Data d));
			Assert.Null(TestData.Store(d));
			Assert.Single(Hajime.List);
		}

		[Fact]
		public void BdatImportsWithBhjm()
		{
			Assert.Equal(1, ReadBdat(WriteBdat(0), out Hajime.Data d));
			Hajime.Data back = TestData.Store(d);
			Assert.True(back.IsBT);
			Assert.True(File.Exists(Path.Combine(dir, "B-0001_20240615.bhjm")));
			Assert.Equal("B-0001", back.Header.Content.InspectionNumber);
			Assert.Equal(95.5, back.Header.Content.Data2[4].Pressure, 6);
			Assert.Equal(100.0, back.Content.Data1[3].Pressure, 6);
		}

		[Fact]
		public void BadFilesAreRefusedWithTheirCodes()
		{
			Assert.Equal(-13, ReadBdat(WriteBdat(1), out _));   // hash does not match
			Assert.Equal(-102, TestData.ReadDat(TestData.WriteDat(dir, "12-0009", 30, "nd"), out _)); // Data1 never closed by "end"
		}

		[Fact]
		public void PressureStatisticsAndScales()
		{
			// A mode 0 row is left out of the mean: the other nine are all 0.5 kPa.
			Hajime.Data d = ReadDat("12-0002", t => t.Replace("1 03E8 0960 0898 0001", "0 03E8 0960 0898 0001"));
			Assert.Equal(0.0, d.Header.Content.InternalData.StandardDeviationPressure, 9);
			// A pressure record alternating 1.0 and 0.5 kPa needs a seventh scale line, and its detail scale follows it.
			d = ReadDat("12-0003", t => Regex.Replace(t.Replace("h0301", "h0302"), "03E8(?= 0960 0898 000[13579])", "07D0"));
			var ii = d.Header.Content.InternalData;
			Assert.Equal(7, ii.TotalGraphScaleCount);
			Assert.Equal(ii.TotalGraphScaleCount, ii.DetailPressureScaleCount);
		}

		[Fact]
		public void PaddedModesStartLater()
		{
			// Standby and scan set to 1 minute at 0.5 s: 118 empty samples go before each of the later modes.
			Hajime.Data d = ReadDat("12-0004", t => t.Replace("h0301", "h02010101" + new string('-', 31) + "\nh0301"));
			Hajime.HJM.FillGraphData(ref d);
			var d2 = d.Header.Content.Data2;
			var id2 = d.Header.Content.InternalData.Data2;
			Assert.Equal(d2[2].Time.AddSeconds(59), id2[2].Time);
			Assert.Equal(d2[4].Time.AddSeconds(118), id2[4].Time);
		}

		[Fact]
		public void BdatSecondSerial20HasNoNaN()
		{
			Assert.Equal(1, ReadBdat(WriteBdat(0, 20, "3"), out Hajime.Data d));
			Assert.DoesNotContain(d.Content.Data1, r => double.IsNaN(r.Pressure) || double.IsNaN(r.PipeTemp) || double.IsNaN(r.OutTemp));
		}
	}
}
