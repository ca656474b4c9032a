using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace PELVODEX.Tests
{
    /// <summary>
    /// Imports small DAT and BDAT files, written here in the device formats, through the steps
    /// ImportDAT_Dialog runs for each file: read, adjust, duplicate check, write, read back, compare.
    /// </summary>
    public class ImportTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ImportTests" + Guid.NewGuid().ToString("N"));

        public ImportTests()
        {
            Directory.CreateDirectory(dir);
            Hajime.FolderPath = dir;
            Hajime.List = new List<Hajime.Data>();
            Hajime.HJM = new Hajime();
            DAT.Check();
            BDAT.Check();
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        // USB file (leakage inspection): headers, Data1 "mode pressure pipeTemp outTemp serial" (hex),
        // "end", 5 modes x 6 Data2 lines, footers. Pressure 0x03E8 x coefficient 0.5 / 1000 = 0.5 kPa.
        private string WriteDat(string endLine)
        {
            var l = new List<string> { "h0301", "h08120001WORKER" };
            for (int i = 1; i <= 10; i++) l.Add(string.Format("{0} 03E8 0960 0898 {1:X4}", (i + 1) / 2, i));
            l.Add(endLine);
            foreach (string t in new[] { "10:00:00", "10:00:01", "10:00:02", "10:00:03", "10:00:04" })
                l.AddRange(new[] { "0.5", t, "24.0", "22.0", "3.0", "0.1" });
            l.Add("f01" + new string('-', 31) + "01301--");                  // result 01, judgment 30, sensor 1
            l.Add("f02" + "00240615" + new string('-', 14) + "0101");         // 2024-06-15, kPa, degC
            l.Add("f1050000");                                                // coefficient 0.50000
            string path = Path.Combine(dir, "A.DAT");
            File.WriteAllLines(path, l, Encoding.ASCII);
            return path;
        }

        // Bluetooth file: every text byte as 2 hex chars; version, then length and FNV-1 hash of
        // the rest, the content fields ('*'-padded, laid out by BDAT_Def), the row count and rows.
        private string WriteBdat(uint hashDelta)
        {
            var f = new Dictionary<string, string> {
                { "graphDrawDataInterval", "1" }, { "msgVer", "1.0.0" }, { "inspectionDate", "24/06/15" },
                { "inspectionNumber", "B-0001" }, { "operationMode", "1" }, { "pressureSensorNumber", "1" },
                { "inspectionPipe", "1" }, { "inspectionVolume", "1" }, { "inspectionPressure", "1" },
                { "pressureUnit", "1" }, { "temperatureUnit", "1" }, { "errorContent", "30" },
                { "modeOpenTime", "10:00:00" }, { "modeStandbyTime", "10:00:10" }, { "modeScanTime", "10:00:20" },
                { "modeJudgeTime", "10:00:30" }, { "modeCloseTime", "10:00:40" }, { "modeClosePressure", "95.5" } };
            Func<string, int, string> pad = (s, n) => s.PadRight(n, '*');
            Func<string, string> hex = s => string.Concat(Encoding.ASCII.GetBytes(s).Select(b => b.ToString("X2")));
            var info = BDAT_Def.SumInfo.Concat(BDAT_Def.InsDtInfo);
            string content = string.Concat(info.Select(k => pad(f.ContainsKey(k.Key) ? f[k.Key] : "0", int.Parse(k.Value[1]))));
            string rows = string.Concat(new[] { 0, 40, 42 }.Select(s => "1" + pad("100.0", 14) + pad("20.0", 10) + pad("20.0", 10) + pad(s.ToString(), 10)));
            byte[] body = Encoding.ASCII.GetBytes(hex(content) + hex(pad("3", 10)) + hex(rows));
            uint hash = 2166136261;
            foreach (byte b in body) hash = (hash * 16777619) ^ b;
            string head = hex(pad("1.0.0.b.t", 10)) + hex(pad(body.Length.ToString(), 10) + pad((hash + hashDelta).ToString(), 10));
            string path = Path.Combine(dir, "B.BDAT");
            File.WriteAllBytes(path, Encoding.ASCII.GetBytes(head).Concat(body).ToArray());
            return path;
        }

        private static int ReadDat(string path, out Hajime.Data d)
        {
            d = new Hajime.Data();
            d.SetSyncData(0, "");
            int errLine = 0;
            return DAT.Prcdr.Read(path, ref d, ref errLine, false);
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

        // The dialog's steps after a good read. Returns the record read back from the written
        // file, or null when the record is a duplicate.
        private static Hajime.Data Store(Hajime.Data d)
        {
            d.SetAdjustReadData();
            d.SetInternalDataEtc(true, true);
            d.SetAdjustDataTotal(false);
            if (Hajime.checkHashValueDoubleness(ref d)) return null;
            string path = ImportDAT_Dialog.GetHjmFileFullPath(d, false);
            d.SetSyncData(0, path);
            Hajime.HJM.FileWriteSerializePlain(ref d);
            Assert.True(File.Exists(path));
            var back = new Hajime.Data(d.Header.Meta.Version);
            back.SetSyncData(0, path);
            Assert.Equal(1, Hajime.HJM.FileReadSerializePlain(ref back, 0));
            back.SetInternalDataEtc(false, false);
            back.SetAdjustDataTotal(false);
            Assert.True(Utils.CompareBySerialize(d, back));
            Hajime.List.Add(d);
            return back;
        }

        [Fact]
        public void DatImportsOnceAndRejectsDuplicate()
        {
            string dat = WriteDat("end");
            Assert.Equal(1, ReadDat(dat, out Hajime.Data d));
            Hajime.Data back = Store(d);
            Assert.True(File.Exists(Path.Combine(dir, "12-0001_20240615.hjm")));
            Assert.Equal("12-0001", back.Header.Content.InspectionNumber);
            Assert.Equal(10, back.Content.Data1.Count);
            Assert.Equal(0.5, back.Content.Data1[0].Pressure, 6);
            Assert.Equal(24.0, back.Content.Data1[0].PipeTemp, 6);
            Assert.Equal(30, back.Header.Content.Judgment);

            Assert.Equal(1, ReadDat(dat, out d));
            Assert.Null(Store(d));
            Assert.Single(Hajime.List);
        }

        [Fact]
        public void BdatImportsWithBhjm()
        {
            Assert.Equal(1, ReadBdat(WriteBdat(0), out Hajime.Data d));
            Hajime.Data back = Store(d);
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
            Assert.Equal(-102, ReadDat(WriteDat("nd"), out _)); // Data1 never closed by "end"
        }
    }
}
