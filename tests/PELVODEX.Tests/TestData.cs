using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Xunit;

namespace PELVODEX.Tests
{
	/// <summary>
	/// Small device files in the formats DAT.cs reads, and the steps ImportDAT_Dialog runs for each file.
	/// </summary>
	internal static class TestData
	{
		/// <summary>
		/// A USB (DAT) leakage inspection: headers, Data1 "mode pressure pipeTemp outTemp serial" (hex) up to
		/// "end", 5 modes x 6 Data2 lines, footers. Pressure 0x03E8 x coefficient 0.5 / 1000 = 0.5 kPa.
		/// </summary>
		internal static string WriteDat(string dir, string inspectionNumber, int judgment, string endLine = "end")
		{
			var l = new List<string> { "h0301", "h08" + inspectionNumber.Replace("-", "") + "WORKER" };
			for (int i = 1; i <= 10; i++) l.Add(string.Format("{0} 03E8 0960 0898 {1:X4}", (i + 1) / 2, i));
			l.Add(endLine);
			foreach (string t in new[] { "10:00:00", "10:00:01", "10:00:02", "10:00:03", "10:00:04" })
				l.AddRange(new[] { "0.5", t, "24.0", "22.0", "3.0", "0.1" });
			l.Add("f01" + new string('-', 31) + "01" + judgment.ToString("D2") + "1--");   // result 01, judgment, sensor 1
			l.Add("f02" + "00240615" + new string('-', 14) + "0101");                      // 2024-06-15, kPa, degC
			l.Add("f1050000");                                                             // coefficient 0.50000
			string path = Path.Combine(dir, inspectionNumber + ".DAT");
			File.WriteAllLines(path, l, Encoding.ASCII);
			return path;
		}

		internal static int ReadDat(string path, out Hajime.Data d)
		{
			DAT.Check();
			d = new Hajime.Data();
			d.SetSyncData(0, "");
			int errLine = 0;
			return DAT.Prcdr.Read(path, ref d, ref errLine, false);
		}

		/// <summary>
		/// Reads a DAT file and stores it as the dialog does: adjust, duplicate check, write into
		/// Hajime.FolderPath, read back, compare, add to Hajime.List. Returns the record read back, or
		/// null for a duplicate.
		/// </summary>
		internal static Hajime.Data Import(string datPath)
		{
			Assert.Equal(1, ReadDat(datPath, out Hajime.Data d));
			return Store(d);
		}

		internal static Hajime.Data Store(Hajime.Data d)
		{
			d.SetAdjustReadData();
			d.SetInternalDataEtc(true, true);
			d.SetAdjustDataTotal(false);
			if (Hajime.checkHashValueDoubleness(ref d)) return null;
			string path = ImportDAT_Dialog.GetHjmFileFullPath(d, false);
			d.SetSyncData(0, path);
			Hajime.HJM.FileWriteSerializePlain(ref d);
			Hajime.Data back = ReadBack(path);
			Assert.True(Utils.CompareBySerialize(d, back));
			d.Number = Hajime.List.Count;
			Hajime.List.Add(d);
			return back;
		}

		internal static Hajime.Data ReadBack(string path)
		{
			var back = new Hajime.Data();
			back.SetSyncData(0, path);
			Assert.Equal(1, Hajime.HJM.FileReadSerializePlain(ref back, 0));
			back.SetInternalDataEtc(false, false);
			back.SetAdjustDataTotal(false);
			return back;
		}
	}
}
