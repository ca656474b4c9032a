/*
 * Reads a BDAT record file into a Hajime.Data record in two stages that share one FileStream held
 * in a field. ReadVersion opens the file and returns either the leading version text or a negative
 * error code as text. ReadAfterVersion must then be called on the same instance: it continues from
 * the stream position ReadVersion left, and it returns 0 when no stream is open. It checks the
 * declared length and hash of the remaining bytes, parses fixed-position fields into the record's
 * header and binding byte buffer, reads five mode snapshots and a counted run of graph samples,
 * and realigns the samples to the mode times for open/close inspections. Trailing length-prefixed
 * payload blocks are read last, and the method returns 1 on success or a negative code naming the
 * failed step.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System;

namespace PELVODEX
{
    /// <summary>
    /// Holds the open stream and read counters between the two read calls, so one instance serves
    /// one file at a time. The static Prcdr instance is created by Check.
    /// </summary>
    class BDAT
    {
#region	singleton
        /// <summary>
        /// Shared instance. It stays null until Check runs, and it is never replaced afterwards.
        /// </summary>
        static internal BDAT Prcdr;

        /// <summary>
        /// Creates the shared instance on the first call. Later calls find it non-null and keep the
        /// same object, so state such as the open stream carries over between users of Prcdr.
        /// </summary>
        static internal void Check()
        {
            if (Prcdr == null)
            {
                Prcdr = new BDAT();
            }
        }
#endregion
        /// <summary>
        /// Static, so it holds the path most recently given to ReadVersion by any instance, not
        /// only this one.
        /// </summary>
        static internal string bdatFilePath = "";
        /// <summary>
        /// Starts at 0 and is set to 1 each time ReadAfterVersion passes its argument checks.
        /// </summary>
        internal int modeWaterHammer = 0;
        /// <summary>
        /// The stream opened by ReadVersion and read further by ReadAfterVersion. fileStreamClose
        /// and the failure paths of ReadVersion close it and set it back to null.
        /// </summary>
        FileStream sr = null;

        /// <summary>
        /// Number of bytes the version read got. It is reset to 0 at the start of each ReadVersion
        /// call.
        /// </summary>
        int readCnt = 0;

        #region ReadVersion
        /// <summary>
        /// BDATファイルの解析(BDAT_Def.Versionで始まっているか)
        /// </summary>
        /// <param name="BDATFilePath">読み込みファイルパス</param>
        /// <returns>バージョン文字列 ※エラーは戻り値< 0の文字列</returns>
        internal string ReadVersion(string BDATFilePath)
        {
            // エラー番号 1～99は警告扱い、-1～-99はエラー扱い
            int ErrorCode = 0;

            // The path is stored before any check, so it is recorded even when the call then
            // fails.
            bdatFilePath = BDATFilePath;

            // Each call starts with no stream and a zero count. This way a failure below leaves sr
            // null, and ReadAfterVersion will then return 0.
            sr = null;
            readCnt = 0;

            // Hajime.List must already exist; without it the result is -1. The file is still
            // opened after a -1 or -2, but the catch below keeps the earlier code.
            if (Hajime.List == null)
            {
                ErrorCode = -1;
            }
            else if (!File.Exists(BDATFilePath))
            {
                ErrorCode = -2;
            }
            // Any exception from File.OpenRead is swallowed here and shows up only as -3, and only
            // when no earlier code was set.
            try
            {
                sr = File.OpenRead(BDATFilePath);
            }
            catch
            {
                // A code already set (-1, -2) is kept.
                if (ErrorCode == 0)
                {
                    ErrorCode = -3;
                }
            }

            // On any negative code the stream is closed and cleared, and the code itself, for
            // example "-2", is returned in place of a version.
            if (ErrorCode < 0)
            {
                if (sr != null)
                {
                    sr.Close();
                }
                sr = null;

                // エラー内容をバージョン文字列として返す
                return ErrorCode.ToString();
            }

            // ファイルバージョン情報 開始

            byte[] Bytes20 = new byte[20];
            // The read buffer is twice the length of the decoded field: 20 bytes are read and
            // passed through Utils.StringToBytes to give the version bytes.
            byte[] Bytes10 = new byte[10];

            string RetStr = "";

            try
            {
                // Exactly 20 bytes must come back. A file shorter than that gives -4, and an
                // exception while reading gives -5.
                readCnt = sr.Read(Bytes20, 0, Bytes20.Length);
                if (readCnt != Bytes20.Length)
                {
                    ErrorCode = -4;
                }
                else
                {
                    // The 20 bytes are taken as ASCII text, converted by Utils.StringToBytes, then
                    // read again as ASCII and passed through Utils.GetDeleteLastAsterisk to form
                    // the version string.
                    Bytes10 = Utils.StringToBytes(System.Text.Encoding.ASCII.GetString(Bytes20));
                    RetStr = Utils.GetDeleteLastAsterisk(System.Text.Encoding.ASCII.GetString(Bytes10));
                }
            }
            catch (System.Exception e)
            {
                ErrorCode = -5;
            }
            // A read that succeeds but yields an empty version string also counts as a failure,
            // with -6.
            if (ErrorCode == 0 && RetStr.Length <= 0)
            {
                ErrorCode = -6;
            }
            // On failure the code text replaces RetStr and the stream is released. On success the
            // stream stays open at offset 20 for ReadAfterVersion.
            if (ErrorCode < 0)
            {
                // エラー内容をバージョン文字列として返す
                RetStr = ErrorCode.ToString();

                if (sr != null)
                {
                    sr.Close();
                }
                sr = null;
            }
            // ファイルバージョン情報 終了

            return RetStr;
        }
#endregion ReadVersion

#region ReadAfterVersion

        /// <summary>
        /// Closes and clears the shared stream. When sr is already null nothing is closed, so
        /// repeated calls leave the same state.
        /// </summary>
        internal void fileStreamClose()
        {
            if (sr != null)
            {
                sr.Close();
            }
            sr = null;
        }
        /// <summary>
        /// BDATファイルの解析(ReadVersionの直続き)
        /// </summary>
        /// <param name="Version">BDATファイルバージョン</param>
        /// <param name="hjmAdd">追加対象の管水圧試験記録BHJMファイル操作インスタンス</param>
        internal int ReadAfterVersion(string Version, string DataFilePath, ref Hajime.Data hjmAdd, ref int ErrorLineCount, bool GetOnlyHash)
        {
            // Without a stream from a successful ReadVersion there is nothing to continue from, so
            // 0 is returned and the record is not touched.
            if (sr == null)
            {
                return 0;
            }

            // 検査記録情報セット部
            Hajime.HeaderContent Header = hjmAdd.Header.Content;
            // These are the lists and buffer inside hjmAdd that parsing fills in. Each must be
            // non-null, and the null checks below return -1 to -4 in this order: header, Data1,
            // Data2, binding buffer.
            List<Hajime.DataSection1> Data1List = hjmAdd.Content.Data1;
            List<Hajime.DataSection2> Data2List = hjmAdd.Header.Content.Data2;
            byte[] Buffer = hjmAdd.Header.Content.Binding;

            if (Header == null)
                { return -1; }
            if (Data1List == null)
                { return -2; }
            if (Data2List == null)
                { return -3; }
            if (Buffer == null)
                { return -4; }

            // The three record sizes are worked out on demand: if any of them is zero or negative,
            // all three are recomputed before use.
            if ((BDAT_Def.HeaderSize <= 0) || (BDAT_Def.ContentBodySize <= 0) || (BDAT_Def.GraphOneSize <= 0))
            {
                BDAT_Def.GetHeaderSizeSubIndex();
                BDAT_Def.GetContentBodySizeSubIndex();
                BDAT_Def.GetGraphOneSizeSubIndex();
            }

            modeWaterHammer = 1;
            int BDATVersionLength = Version.Length;

            // As with the version field, the header is read at twice its decoded size. The decoded
            // text is then cut into fields at HeaderSubIndex/HeaderItemSize positions.
            byte[] Bytes400 = new byte[BDAT_Def.HeaderSize * 2];
            byte[] Bytes200 = new byte[BDAT_Def.HeaderSize];

            try
            {
                if (sr.Read(Bytes400, 0, Bytes400.Length) != Bytes400.Length)
                {
                    return -10; // 現状はこのエラーは出てこない
                }
                Bytes200 = Utils.StringToBytes(System.Text.Encoding.ASCII.GetString(Bytes400));

                string HeaderLine = System.Text.Encoding.ASCII.GetString(Bytes200);

                int Item = 0;
                // Header item 0 is the byte length expected after the header, and item 1 is the
                // stored hash. uint.Parse accepts only decimal digits from 0 to 4294967295, and
                // anything else throws and ends as -99.
                int FileLength = int.Parse(Utils.GetDeleteLastAsterisk(HeaderLine.Substring(BDAT_Def.HeaderSubIndex[Item], BDAT_Def.HeaderItemSize[Item])));
                Item += 1;
                UInt32 FileHashValue = uint.Parse(Utils.GetDeleteLastAsterisk(HeaderLine.Substring(BDAT_Def.HeaderSubIndex[Item], BDAT_Def.HeaderItemSize[Item])));

                // The length must match the bytes actually left after the header exactly. For
                // example, a 5420-byte file whose header ends at offset 420 must declare 5000, or
                // the result is -11.
                long BackUpCurPos_0 = sr.Position;
                int ReadBytesRemaining = (int)(sr.Length - sr.Position);
                if (FileLength != ReadBytesRemaining)
                {
                    return -11;
                }

                byte[] TotalByteData = new byte[FileLength];
                if (sr.Read(TotalByteData, 0, TotalByteData.Length) != TotalByteData.Length)
                {
                    return -12; // 現状はこのエラーはたぶん出てこない
                }
                
                // The whole remainder is hashed by Utils.GetHashFNV1 and compared with the stored
                // value. A mismatch returns -13 before any field of the record is changed.
                UInt32 CalculateHashValue = Utils.GetHashFNV1(TotalByteData);

                if (FileHashValue != CalculateHashValue)
                {
                    return -13;
                }

                // Hashing read up to the end of the file, so the position is moved back to just
                // after the header; parsing then continues from there.
                sr.Position = BackUpCurPos_0;

                // The content block is also read at double size and decoded. Its fields are
                // located through ContentSubIndex/ContentItemSize, indexed by Item.
                Bytes400 = new byte[BDAT_Def.ContentBodySize * 2];
                Bytes200 = new byte[BDAT_Def.ContentBodySize];
                if (sr.Read(Bytes400, 0, Bytes400.Length) != Bytes400.Length)
                {
                    return -14;
                }
                Bytes200 = Utils.StringToBytes(System.Text.Encoding.ASCII.GetString(Bytes400));

                // DataContent解析部
                string DataContentLine = System.Text.Encoding.ASCII.GetString(Bytes200);

                // Item walks the content tables in file order. Every field below advances it
                // exactly once, and skipped fields advance it too, so each later Substring lands
                // on its own field.
                Item = 0;
                // BDATはINTでサンプリング周期を管理
                double SamplingRate =
                        int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                Header.SamplingRate = SamplingRate;
                Item += 1;

                int DataNumberNow =
                        int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                // The index of each binding byte is found by parsing
                // HajimeDef.BindingMap[name][BindingMapIndexBegin]. The (byte) cast keeps only the
                // low 8 bits, so a value of 300 would be stored as 44.
                Buffer[int.Parse(HajimeDef.BindingMap["BT_DataNumberNow"][HajimeDef.BindingMapIndexBegin])] = (byte)DataNumberNow;
                Item += 1;

                int DataNumberMax =
                        int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                Buffer[int.Parse(HajimeDef.BindingMap["BT_DataNumberMax"][HajimeDef.BindingMapIndexBegin])] = (byte)DataNumberMax;
                Item += 1;

                // 機能 3.0
                Item += 1;

                // A version like "1.2.3" is split on dots into three bytes. With fewer than three
                // parts nothing is written, and a part above 255 makes byte.Parse throw, which
                // ends as -99.
                string[] VerMajorMinorMaintenance = Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])).Split(new char[] { '.' });
                if (3 <= VerMajorMinorMaintenance.Length)
                {
                    Buffer[int.Parse(HajimeDef.BindingMap["BT_MsgVerMajor"][HajimeDef.BindingMapIndexBegin])] = byte.Parse(VerMajorMinorMaintenance[0]);
                    Buffer[int.Parse(HajimeDef.BindingMap["BT_MsgVerMinor"][HajimeDef.BindingMapIndexBegin])] = byte.Parse(VerMajorMinorMaintenance[1]);
                    Buffer[int.Parse(HajimeDef.BindingMap["BT_MsgVerMaintenance"][HajimeDef.BindingMapIndexBegin])] = byte.Parse(VerMajorMinorMaintenance[2]);
                }
                Item += 1;

                // Data2[]は後設定

                string SYY_MM_DD =
                        Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item]));
                int InspectionDateTimeY = 1;
                int InspectionDateTimeM = 1;
                int InspectionDateTimeD = 1;
                int ParseInt = -1;
                // Utils.GetRoundString is called with starts 0, 3 and 6 and length 2 for year,
                // month and day. The year is offset by 2000, so "24" gives 2024.
                string SaveStr = Utils.GetRoundString(HajimeDef.EncodingType, SYY_MM_DD, 0, 2);
                // Each part keeps its default of 1 when the piece is empty or not a number, and a
                // result of zero or less is raised to 1. A month such as 13 still makes the
                // DateTime constructor throw, which becomes -99.
                if ((0 < SaveStr.Length) && int.TryParse(SaveStr, out ParseInt))
                {
                    InspectionDateTimeY = ParseInt + 2000;
                    if (InspectionDateTimeY <= 0)
                    {
                        InspectionDateTimeY = 1;
                    }
                }
                SaveStr = Utils.GetRoundString(HajimeDef.EncodingType, SYY_MM_DD, 3, 2);
                if ((0 < SaveStr.Length) && int.TryParse(SaveStr, out ParseInt))
                {
                    InspectionDateTimeM = ParseInt;
                    if (InspectionDateTimeM <= 0)
                    {
                        InspectionDateTimeM = 1;
                    }
                }
                SaveStr = Utils.GetRoundString(HajimeDef.EncodingType, SYY_MM_DD, 6, 2);
                if ((0 < SaveStr.Length) && int.TryParse(SaveStr, out ParseInt))
                {
                    InspectionDateTimeD = ParseInt;
                    if (InspectionDateTimeD <= 0)
                    {
                        InspectionDateTimeD = 1;
                    }
                }
                // This date also becomes the date of all five mode times parsed further down,
                // through T00.
                Header.InspectionDateTime = new DateTime(InspectionDateTimeY, InspectionDateTimeM, InspectionDateTimeD);
                Item += 1;

                string InspectionNumber =
                        Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item]));
                Header.InspectionNumber = InspectionNumber;
                Item += 1;

                string Worker =
                        Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item]));
                // Worker is set here from the content block. Payload block 11 read at the end
                // overwrites it when present.
                Header.InputData.Worker = Worker;
                Item += 1;

                // 機能 2.2
                int DeviceOperation =
                        int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                Header.DeviceOperation = DeviceOperation;
                Item += 1;

                int modeOpen = 0;
                int modeStandby = 0;
                int modeScan = 0;
                int modeJudge = 0;
                int modeClose = 0;
                bool bOpenCloseInspection = false;

                // Hajime.GetModes fills the five mode indices for this operation. They are later
                // used as indices into Data2List, and plus one as the Mode numbers stored in Data1
                // samples.
                Hajime.GetModes(Header.DeviceOperation, ref modeOpen, ref modeStandby, ref modeScan, ref modeJudge, ref modeClose);

                // Leakage and pressure inspection take the open/close path. That path realigns
                // samples to mode times and fixes the leave time to 0 below.
                if ((Header.DeviceOperation == (int)HajimeDef.DeviceOperation.LeakageInspection) || (Header.DeviceOperation == (int)HajimeDef.DeviceOperation.PressureInspection))
                {
                    bOpenCloseInspection = true;
                }

                int InspectionDivision =
                        int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                Header.InspectionDivision = InspectionDivision;
                Item += 1;

                int PipeType =
                        int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                // The numeric code is looked up with PipeTypeDefault as the fallback argument, and
                // the key returned selects the short name stored in the header. Volume and
                // pressure below follow the same pattern with their own tables and defaults.
                string PipeTypeVal = HajimeDef.IsMultiDictHasKey(BDAT_Def.DictPipeType, PipeType.ToString(), BDAT_Def.PipeTypeDefault);
                Header.PipeType = BDAT_Def.DictPipeType[PipeTypeVal][BDAT_Def.PipeTypeNameShort];
                Item += 1;

                int Volume =
                        int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                string VolumeVal = HajimeDef.IsMultiDictHasKey(BDAT_Def.DictPipeVolume, Volume.ToString(), BDAT_Def.PipeVolumeDefault);
                Header.Volume = BDAT_Def.DictPipeVolume[VolumeVal][BDAT_Def.PipeVolumeNameFull];
                Item += 1;

                int Pressure =
                        int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                string PressureVal = HajimeDef.IsMultiDictHasKey(BDAT_Def.DictInspectionPressure, Pressure.ToString(), BDAT_Def.InspectionPressureDefault);
                Header.Pressure = BDAT_Def.DictInspectionPressure[PressureVal][BDAT_Def.InspectionPressureNameFull];
                Item += 1;

                int SettingTimeStandby =
                        int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                Header.SettingTimeStandby = SettingTimeStandby;
                Item += 1;

                int SettingTimeScan =
                        int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                Header.SettingTimeScan = SettingTimeScan;
                Item += 1;

                int GrayAreaTime =
                        int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                Buffer[int.Parse(HajimeDef.BindingMap["BT_GrayAreaTime"][HajimeDef.BindingMapIndexBegin])] = (byte)GrayAreaTime;
                Item += 1;

                string Recorded =
                        Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item]));
                Item += 1;

                int PressureRecordHour =
                        int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                Header.PressureRecordHour = PressureRecordHour;
                Item += 1;

                int PressureRecordMinute =
                        int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                Header.PressureRecordMinute = PressureRecordMinute;
                Item += 1;

                int PressureRecordSecond =
                        int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                Header.PressureRecordSecond = PressureRecordSecond;
                Item += 1;

                // The raw leave time is turned into a count: open/close inspections always use 0,
                // and others use raw/0.5 - 1. For example, raw 2 gives 3.
                double PressureRecordLeaveTimeOriginal =
                        double.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));

                if (bOpenCloseInspection)
                {
                    PressureRecordLeaveTimeOriginal = 0;
                }
                else
                {
                    PressureRecordLeaveTimeOriginal = (PressureRecordLeaveTimeOriginal / 0.5) - 1;
                }
                
                // 待止距離計算用（開閉水圧記録以外はOpen判断を複写して設定する)
                double PressureRecordLeaveTimeOriginal2 = (PressureRecordLeaveTimeOriginal + 1) * 0.5;

                // 機能2.0はサンプリング周期は修正
                if (Header.DeviceOperation == (int)HajimeDef.DeviceOperation.PressureRecord)
                {
                    // For pressure records the sampling period is replaced by the leave time times
                    // 120. For example, a raw 0.5 gives 60. The pipe type, volume and pressure
                    // names are cleared for this operation.
                    SamplingRate = PressureRecordLeaveTimeOriginal2 * 120; // 2/120 => 1/60 = 1/60フレーム(1/60秒)[sec]
                    Header.SamplingRate = SamplingRate;

                    Header.PipeType = "";
                    Header.Volume = "";
                    Header.Pressure = "";
                }

                // 1バイトなので強制でint型にキャストして計算する。ポインタ/配列の長さは生成/参照するだけしか使わないからいい…はず！
                byte[] samplingRateBytes = BitConverter.GetBytes((int)PressureRecordLeaveTimeOriginal);

                int ConvBufferStartIndex = int.Parse(HajimeDef.BindingMap["BT_SamplingRate"][HajimeDef.BindingMapIndexBegin]);
                int ConvBufferSize = int.Parse(HajimeDef.BindingMap["BT_SamplingRate"][HajimeDef.BindingMapUsedBytes]);
                int bufferIndex = ConvBufferStartIndex;
                int bufferEnd = ConvBufferStartIndex + ConvBufferSize;
                int byteIndex = 0;
                for (; bufferIndex < bufferEnd; bufferIndex++)
                {
                    Buffer[bufferIndex] = samplingRateBytes[byteIndex];
                    byteIndex++;
                }
                Item += 1;

                // 機能2.0終了

                string Criteria1 =
                        Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item]));
                Header.Criteria1 = Criteria1;
                Item += 1;

                string Criteria2 =
                        Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item]));
                Header.Criteria2 = Criteria2;
                Item += 1;

                int CorrectionValue =
                        int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                Item += 1;

                int DeviceID =
                        int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                Buffer[int.Parse(HajimeDef.BindingMap["BT_DeviceID"][HajimeDef.BindingMapIndexBegin])] = (byte)DeviceID;
                Item += 1;

                int ChangeCoefficient =
                        int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                // The sensor number picks which of the seven coefficients below becomes
                // SensorNumberCoefficient. Numbers outside 1 to 7 leave it at 0. For example,
                // sensor 3 takes the third value read.
                Header.PressureSensorNumber = ChangeCoefficient;
                Header.SensorNumberCoefficient = 0f;
                Item += 1;

                Buffer[int.Parse(HajimeDef.BindingMap["BT_TemperatureSensorNumber"][HajimeDef.BindingMapIndexBegin])] =
                        (byte)int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                Item += 1;

                double Sensor1Coefficient =
                        double.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                if (Header.PressureSensorNumber == 1)
                {
                    Header.SensorNumberCoefficient = Sensor1Coefficient;
                }
                Item += 1;

                double Sensor2Coefficient =
                        double.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                if (Header.PressureSensorNumber == 2)
                {
                    Header.SensorNumberCoefficient = Sensor2Coefficient;
                }
                Item += 1;

                double Sensor3Coefficient =
                        double.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                if (Header.PressureSensorNumber == 3)
                {
                    Header.SensorNumberCoefficient = Sensor3Coefficient;
                }
                Item += 1;

                double Sensor4Coefficient =
                        double.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                if (Header.PressureSensorNumber == 4)
                {
                    Header.SensorNumberCoefficient = Sensor4Coefficient;
                }
                Item += 1;

                double Sensor5Coefficient =
                        double.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                if (Header.PressureSensorNumber == 5)
                {
                    Header.SensorNumberCoefficient = Sensor5Coefficient;
                }
                Item += 1;

                double Sensor6Coefficient =
                        double.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                if (Header.PressureSensorNumber == 6)
                {
                    Header.SensorNumberCoefficient = Sensor6Coefficient;
                }
                Item += 1;

                double Sensor7Coefficient =
                        double.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                if (Header.PressureSensorNumber == 7)
                {
                    Header.SensorNumberCoefficient = Sensor7Coefficient;
                }
                Item += 1;

                int UnitPressure =
                        int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                Header.UnitPressure = UnitPressure;
                Item += 1;

                int UnitTemperature =
                        int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                Header.UnitTemperature = UnitTemperature;
                Item += 1;

                int PipeTemperatureEnable =
                        int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                Buffer[int.Parse(HajimeDef.BindingMap["BT_PipeTemperatureSensorEnable"][HajimeDef.BindingMapIndexBegin])] = (byte)PipeTemperatureEnable;
                // The enable flag is read back from the buffer after the byte cast, so a value
                // such as 256 becomes 0 and counts as disabled.
                bool bPipeTemperatureSensorEnable = (Buffer[int.Parse(HajimeDef.BindingMap["BT_PipeTemperatureSensorEnable"][HajimeDef.BindingMapIndexBegin])] != 0);
                Item += 1;

                int OutTemperatureEnable =
                        int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                Buffer[int.Parse(HajimeDef.BindingMap["BT_OutTemperatureSensorEnable"][HajimeDef.BindingMapIndexBegin])] = (byte)OutTemperatureEnable;
                Item += 1;

                int TempCompensation =
                        int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                // Any nonzero compensation code is stored as 1, so 5 becomes 1 and 0 stays 0.
                if (TempCompensation != 0)
                {
                    TempCompensation = 1;
                }
                Header.TempCorrection = TempCompensation;
                Item += 1;

                int Result =
                        int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                Buffer[int.Parse(HajimeDef.BindingMap["BT_Result"][HajimeDef.BindingMapIndexBegin])] = (byte)Result;
                Item += 1;

                int Judgment =
                        int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                Header.Judgment = Judgment;
                // The judgment code is stored as is, and its text is looked up with
                // ErrorContentDefault as the fallback argument.
                string Judgment1 = HajimeDef.IsMultiDictHasKey(BDAT_Def.DictErrorContent, Judgment.ToString(), BDAT_Def.ErrorContentDefault);
                Header.ErrorContent = BDAT_Def.DictErrorContent[Judgment1][BDAT_Def.ErrorContentNameFull];
                Item += 1;

                int SerialNumber =
                        int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                Header.SerialNumber = SerialNumber.ToString();
                Item += 1;

                // yy/mm/dd のハズ
                string ShippingDate =
                        Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item]));
                string ShippingDateYear = "00";
                string ShippingDateMonth = "00";
                string ShippingDateDay = "00";
                string ShippingDateHour = "00";
                // A date like "23/04/15" is split on slashes into year, month and day bytes. With
                // fewer than three parts all stay "00" and become 0. The hour byte is always 0,
                // and a four-digit year makes byte.Parse throw.
                string[] shippingDateParts = ShippingDate.Split(new char[] { '/' });
                if (3 <= shippingDateParts.Length)
                {
                    ShippingDateYear = shippingDateParts[0];
                    ShippingDateMonth = shippingDateParts[1];
                    ShippingDateDay = shippingDateParts[2];
                }
                Buffer[int.Parse(HajimeDef.BindingMap["BT_ShippingDateYear"][HajimeDef.BindingMapIndexBegin])] = byte.Parse(ShippingDateYear);
                Buffer[int.Parse(HajimeDef.BindingMap["BT_ShippingDateMonth"][HajimeDef.BindingMapIndexBegin])] = byte.Parse(ShippingDateMonth);
                Buffer[int.Parse(HajimeDef.BindingMap["BT_ShippingDateDay"][HajimeDef.BindingMapIndexBegin])] = byte.Parse(ShippingDateDay);
                Buffer[int.Parse(HajimeDef.BindingMap["BT_ShippingDateHour"][HajimeDef.BindingMapIndexBegin])] = byte.Parse(ShippingDateHour);
                Item += 1;

                // yyyy/mm/dd のハズ
                string CalibrationDate =
                        Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item]));
                Header.CalibrationDate = CalibrationDate;
                Item += 1;

                string CalibrationFactor =
                        Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item]));
                Item += 1;

                int ProhibitDataSet1_1 =
                        int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                Buffer[int.Parse(HajimeDef.BindingMap["BT_Set1_1"][HajimeDef.BindingMapIndexBegin])] = (byte)ProhibitDataSet1_1;
                Item += 1;

                int ProhibitDataSet1_2 =
                        int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                Buffer[int.Parse(HajimeDef.BindingMap["BT_Set1_2"][HajimeDef.BindingMapIndexBegin])] = (byte)ProhibitDataSet1_2;
                Item += 1;

                int ProhibitDataSet1_3 =
                        int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                Buffer[int.Parse(HajimeDef.BindingMap["BT_Set1_3"][HajimeDef.BindingMapIndexBegin])] = (byte)ProhibitDataSet1_3;
                Item += 1;

                int ProhibitDataSet1_4 =
                        int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                Buffer[int.Parse(HajimeDef.BindingMap["BT_Set1_4"][HajimeDef.BindingMapIndexBegin])] = (byte)ProhibitDataSet1_4;
                Item += 1;

                int ProhibitDataSet1_5 =
                        int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                Buffer[int.Parse(HajimeDef.BindingMap["BT_Set1_5"][HajimeDef.BindingMapIndexBegin])] = (byte)ProhibitDataSet1_5;

                // Only a raw value of 2 becomes stop action 1. Every other value, including 1,
                // becomes 0.
                Header.StopAction = ProhibitDataSet1_5; // 一応
                if (Header.StopAction == 2) // 計測後停止のとき
                {
                    Header.StopAction = 1; // 0:通常 1:計測後停止
                }
                else
                {
                    Header.StopAction = 0; // 0:通常 1:計測後停止
                }
                Item += 1;

                int ProhibitDataSet2_1 =
                        int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                Buffer[int.Parse(HajimeDef.BindingMap["BT_Set2_1"][HajimeDef.BindingMapIndexBegin])] = (byte)ProhibitDataSet2_1;
                Item += 1;

                int ProhibitDataSet2_5 =
                        int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                Buffer[int.Parse(HajimeDef.BindingMap["BT_Set2_5"][HajimeDef.BindingMapIndexBegin])] = (byte)ProhibitDataSet2_5;
                Item += 1;

                int ProhibitDataSet3_1 =
                        int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                Buffer[int.Parse(HajimeDef.BindingMap["BT_Set3_1"][HajimeDef.BindingMapIndexBegin])] = (byte)ProhibitDataSet3_1;
                Item += 1;

                int ProhibitDataSet3_5 =
                        int.Parse(Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])));
                Buffer[int.Parse(HajimeDef.BindingMap["BT_Set3_5"][HajimeDef.BindingMapIndexBegin])] = (byte)ProhibitDataSet3_5;
                Item += 1;

                // DataContent解析部 終了

                // 機能3.0

                // Graph Data解析部 開始
                Hajime.DataSection2 DataSlice2;

                // The five mode snapshots that follow take their time of day from the file and
                // their date from the inspection date parsed above.
                System.DateTime T00 = hjmAdd.Header.Content.InspectionDateTime;

                // Each snapshot is appended in file order and is made of four fields: a time,
                // pressure, pipe temperature and outside temperature. The numbers pass through
                // Utils.GetDeleteTailNotNumeric before double.Parse.
                DataSlice2 = new Hajime.DataSection2();
                string Time_0 = Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item]));
                DataSlice2.Time = GetDateTimeSepColonHHMMSS(T00.Year, T00.Month, T00.Day, Time_0);
                Item += 1;

                string Pressure_0 = Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item]));
                DataSlice2.Pressure = double.Parse(Utils.GetDeleteTailNotNumeric(Pressure_0));
                Item += 1;

                string PipeTemp_0 = Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item]));
                DataSlice2.PipeTemp = double.Parse(Utils.GetDeleteTailNotNumeric(PipeTemp_0));
                Item += 1;

                string OutTemp_0 = Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item]));
                DataSlice2.OutTemp = double.Parse(Utils.GetDeleteTailNotNumeric(OutTemp_0));
                Item += 1;

                Data2List.Add(DataSlice2);


                DataSlice2 = new Hajime.DataSection2();
                string Time_1 = Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item]));
                DataSlice2.Time = GetDateTimeSepColonHHMMSS(T00.Year, T00.Month, T00.Day, Time_1);
                Item += 1;

                string Pressure_1 = Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item]));
                DataSlice2.Pressure = double.Parse(Utils.GetDeleteTailNotNumeric(Pressure_1));
                Item += 1;

                string PipeTemp_1 = Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item]));
                DataSlice2.PipeTemp = double.Parse(Utils.GetDeleteTailNotNumeric(PipeTemp_1));
                Item += 1;

                string OutTemp_1 = Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item]));
                DataSlice2.OutTemp = double.Parse(Utils.GetDeleteTailNotNumeric(OutTemp_1));
                Item += 1;

                Data2List.Add(DataSlice2);


                DataSlice2 = new Hajime.DataSection2();
                string Time_2 = Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item]));
                DataSlice2.Time = GetDateTimeSepColonHHMMSS(T00.Year, T00.Month, T00.Day, Time_2);
                Item += 1;

                string Pressure_2 = Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item]));
                DataSlice2.Pressure = double.Parse(Utils.GetDeleteTailNotNumeric(Pressure_2));
                Item += 1;

                string PipeTemp_2 = Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item]));
                DataSlice2.PipeTemp = double.Parse(Utils.GetDeleteTailNotNumeric(PipeTemp_2));
                Item += 1;

                string OutTemp_2 = Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item]));
                DataSlice2.OutTemp = double.Parse(Utils.GetDeleteTailNotNumeric(OutTemp_2));
                Item += 1;

                Data2List.Add(DataSlice2);


                DataSlice2 = new Hajime.DataSection2();
                string Time_3 = Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item]));
                DataSlice2.Time = GetDateTimeSepColonHHMMSS(T00.Year, T00.Month, T00.Day, Time_3);
                Item += 1;

                string Pressure_3 = Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item]));
                DataSlice2.Pressure = double.Parse(Utils.GetDeleteTailNotNumeric(Pressure_3));
                Item += 1;

                string PipeTemp_3 = Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item]));
                DataSlice2.PipeTemp = double.Parse(Utils.GetDeleteTailNotNumeric(PipeTemp_3));
                Item += 1;

                string OutTemp_3 = Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item]));
                DataSlice2.OutTemp = double.Parse(Utils.GetDeleteTailNotNumeric(OutTemp_3));
                Item += 1;

                Data2List.Add(DataSlice2);


                DataSlice2 = new Hajime.DataSection2();
                string Time_4 = Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item]));
                DataSlice2.Time = GetDateTimeSepColonHHMMSS(T00.Year, T00.Month, T00.Day, Time_4);
                Item += 1;

                string Pressure_4 = Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item]));
                DataSlice2.Pressure = double.Parse(Utils.GetDeleteTailNotNumeric(Pressure_4));
                Item += 1;

                string PipeTemp_4 = Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item]));
                DataSlice2.PipeTemp = double.Parse(Utils.GetDeleteTailNotNumeric(PipeTemp_4));
                Item += 1;

                string OutTemp_4 = Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item]));
                DataSlice2.OutTemp = double.Parse(Utils.GetDeleteTailNotNumeric(OutTemp_4));
                Item += 1;

                Data2List.Add(DataSlice2);

                // The parsed double is written as 8 bytes in the machine's byte order.
                // BindingMapUsedBytes for this slot must not exceed 8. The next three values are
                // stored the same way in their own slots.
                byte[] deltaPressureBytes = BitConverter.GetBytes(
                        double.Parse(
                                Utils.GetDeleteTailNotNumeric(
                                        Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item]))
        )));

                ConvBufferStartIndex = int.Parse(HajimeDef.BindingMap["BT_DeltaPressure"][HajimeDef.BindingMapIndexBegin]);
                ConvBufferSize = int.Parse(HajimeDef.BindingMap["BT_DeltaPressure"][HajimeDef.BindingMapUsedBytes]); // 8固定？
                bufferIndex = ConvBufferStartIndex;
                bufferEnd = ConvBufferStartIndex + ConvBufferSize;
                byteIndex = 0;
                for (; bufferIndex < bufferEnd; bufferIndex++)
                {
                    Buffer[bufferIndex] = deltaPressureBytes[byteIndex];
                    byteIndex++;
                }
                Item += 1;

                byte[] deltaTemperatureClose2ScanBytes = BitConverter.GetBytes(
                        double.Parse(
                                Utils.GetDeleteTailNotNumeric(
                                        Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item]))
        )));

                ConvBufferStartIndex = int.Parse(HajimeDef.BindingMap["BT_DeltaTemperatureClose2Scan"][HajimeDef.BindingMapIndexBegin]);
                ConvBufferSize = int.Parse(HajimeDef.BindingMap["BT_DeltaTemperatureClose2Scan"][HajimeDef.BindingMapUsedBytes]); // 8固定？
                bufferIndex = ConvBufferStartIndex;
                bufferEnd = ConvBufferStartIndex + ConvBufferSize;
                byteIndex = 0;
                for (; bufferIndex < bufferEnd; bufferIndex++)
                {
                    Buffer[bufferIndex] = deltaTemperatureClose2ScanBytes[byteIndex];
                    byteIndex++;
                }
                Item += 1;
                
                byte[] changedTemperatureMax2MinBytes = BitConverter.GetBytes(
                        double.Parse(
                                Utils.GetDeleteTailNotNumeric(
                                        Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item]))
        )));

                ConvBufferStartIndex = int.Parse(HajimeDef.BindingMap["BT_ChangedTemperatureMax2Min"][HajimeDef.BindingMapIndexBegin]);
                ConvBufferSize = int.Parse(HajimeDef.BindingMap["BT_ChangedTemperatureMax2Min"][HajimeDef.BindingMapUsedBytes]); // 8固定？
                bufferIndex = ConvBufferStartIndex;
                bufferEnd = ConvBufferStartIndex + ConvBufferSize;
                byteIndex = 0;
                for (; bufferIndex < bufferEnd; bufferIndex++)
                {
                    Buffer[bufferIndex] = changedTemperatureMax2MinBytes[byteIndex];
                    byteIndex++;
                }
                Item += 1;

                byte[] maxPressureBytes = BitConverter.GetBytes(
                        double.Parse(
                                Utils.GetDeleteTailNotNumeric(
                                        Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item]))
        )));

                ConvBufferStartIndex = int.Parse(HajimeDef.BindingMap["BT_MaxPressure"][HajimeDef.BindingMapIndexBegin]);
                ConvBufferSize = int.Parse(HajimeDef.BindingMap["BT_MaxPressure"][HajimeDef.BindingMapUsedBytes]); // 8固定？
                bufferIndex = ConvBufferStartIndex;
                bufferEnd = ConvBufferStartIndex + ConvBufferSize;
                byteIndex = 0;
                for (; bufferIndex < bufferEnd; bufferIndex++)
                {
                    Buffer[bufferIndex] = maxPressureBytes[byteIndex];
                    byteIndex++;
                }
                Item += 1;
                
                // An "hh:mm" field becomes hour and minute bytes. Text without a colon leaves both
                // untouched.
                string[] HourMin = Utils.GetDeleteLastAsterisk(DataContentLine.Substring(BDAT_Def.ContentSubIndex[Item], BDAT_Def.ContentItemSize[Item])).Split(new char[] { ':' });
                if (2 <= HourMin.Length)
                {
                    Buffer[int.Parse(HajimeDef.BindingMap["BT_JugementTimeHour"][HajimeDef.BindingMapIndexBegin])] = byte.Parse(HourMin[0]);
                    Buffer[int.Parse(HajimeDef.BindingMap["BT_JugementTimeMinute"][HajimeDef.BindingMapIndexBegin])] = byte.Parse(HourMin[1]);
                }
                Item += 1;

                // Graph Data解析部 終了

                // カウント数行を解析
                Bytes400 = new byte[20];
                Bytes200 = new byte[10];
                if (sr.Read(Bytes400, 0, Bytes400.Length) != Bytes400.Length)
                {
                    return -15;
                }
                Bytes200 = Utils.StringToBytes(System.Text.Encoding.ASCII.GetString(Bytes400));
                int GraphLineCounter = int.Parse(Utils.GetDeleteLastAsterisk(System.Text.Encoding.ASCII.GetString(Bytes200)));

                // カウント数行の次のグラフデータを解析
                Bytes400 = new byte[BDAT_Def.GraphOneSize * GraphLineCounter * 2];
                Bytes200 = new byte[BDAT_Def.GraphOneSize * GraphLineCounter];

                if (sr.Read(Bytes400, 0, Bytes400.Length) != Bytes400.Length)
                {
                    return -16;
                }
                Bytes200 = Utils.StringToBytes(System.Text.Encoding.ASCII.GetString(Bytes400));

                string GraphContentLine = System.Text.Encoding.ASCII.GetString(Bytes200);

                Hajime.DataSection1 DataSlice1;
                int recordOffset = 0;
                for (Item = 0; Item < GraphLineCounter; Item++)
                {
                    string DataContentLineX = GraphContentLine.Substring(recordOffset, BDAT_Def.GraphOneSize);

                    string DrawMode =
                            Utils.GetDeleteLastAsterisk(DataContentLineX.Substring(BDAT_Def.GraphOneSubIndex[(int)BDAT_Def.GraphOneData.Mode], BDAT_Def.GraphOneItemSize[(int)BDAT_Def.GraphOneData.Mode]));
                    string GraphPressure =
                            Utils.GetDeleteLastAsterisk(DataContentLineX.Substring(BDAT_Def.GraphOneSubIndex[(int)BDAT_Def.GraphOneData.Pressure], BDAT_Def.GraphOneItemSize[(int)BDAT_Def.GraphOneData.Pressure]));
                    string PipeTemp =
                            Utils.GetDeleteLastAsterisk(DataContentLineX.Substring(BDAT_Def.GraphOneSubIndex[(int)BDAT_Def.GraphOneData.PipeTemperature], BDAT_Def.GraphOneItemSize[(int)BDAT_Def.GraphOneData.PipeTemperature]));
                    string OutTemp =
                            Utils.GetDeleteLastAsterisk(DataContentLineX.Substring(BDAT_Def.GraphOneSubIndex[(int)BDAT_Def.GraphOneData.OutTemperature], BDAT_Def.GraphOneItemSize[(int)BDAT_Def.GraphOneData.OutTemperature]));
                    string TimeSerialCounter =
                            Utils.GetDeleteLastAsterisk(DataContentLineX.Substring(BDAT_Def.GraphOneSubIndex[(int)BDAT_Def.GraphOneData.TimeSerialNumber], BDAT_Def.GraphOneItemSize[(int)BDAT_Def.GraphOneData.TimeSerialNumber]));

                    DataSlice1 = new Hajime.DataSection1();
                    DataSlice1.Mode = int.Parse(DrawMode);
                    DataSlice1.Pressure = double.Parse(GraphPressure);
                    DataSlice1.PipeTemp = double.Parse(PipeTemp);
                    DataSlice1.OutTemp = double.Parse(OutTemp);
                    DataSlice1.TimeSerialNumber = int.Parse(TimeSerialCounter);

                    Data1List.Add(DataSlice1);
                    recordOffset += BDAT_Def.GraphOneSize;
                }

                // [2.0] 全体
                if (Header.DeviceOperation == (int)HajimeDef.DeviceOperation.PressureRecord)
                {
                    if (0 < Data1List.Count)
                    {
                        // リストデータ内の開始（開放試験モードリストのほう）が開始データ（リストデータの先頭）と被るので、無条件で上書
                        Data1List[0].Mode = Data2List[modeOpen].Mode;
                        Data1List[0].Pressure = Data2List[modeOpen].Pressure;
                        Data1List[0].PipeTemp = Data2List[modeOpen].PipeTemp;
                        Data1List[0].OutTemp = Data2List[modeOpen].OutTemp;
                        Data1List[0].TimeSerialNumber = Data2List[modeOpen].TimeSerialNumber;
                    }
                }
                // Later steps index the last two samples and Data1List[1], so fewer than two
                // samples ends here with -17.
                if (Data1List.Count < 2)
                {
                    return -17; // そんなことはないだろうけど
                }

                // [4.0] 開閉
                if (bOpenCloseInspection)
                {
                    bool bModeCommand = false;
                    // Times are not corrected for a normal stop whose judgment is not OK, for a
                    // stop-after-measure with judgment 41, or when no scan time is set.
                    if ((Header.StopAction == 0) && (!Hajime.IsJudgmentOK(Header)))
                    {
                        // 通常停止で判定がOKでない場合は、時刻を修正しない
                        bModeCommand = true;
                    }
                    else if ((Header.StopAction == 1) && (Header.Judgment == 41))
                    {
                        // 計測後停止で判定中断の場合は、時刻を修正しない
                        bModeCommand = true;
                    }
                    if (Header.SettingTimeScan <= 0)
                    {
                        // スキャニング時間が設定されていない場合は、時刻を修正しない
                        bModeCommand = true;
                    }
                    if (!bModeCommand)
                    {
                        // The expected end is the scan time plus the scanning setting in
                        // minutes. If the recorded close time differs, it is moved to that end.
                        // The judge time is also moved, but only when the close time was not after
                        // it.
                        System.DateTime JudgeTime = Data2List[modeScan].Time.AddSeconds(Header.SettingTimeScan * 60);
                        System.DateTime PressureRecordLeaveTime = Data2List[modeClose].Time;
                        if (Data2List[modeClose].Time < Data2List[modeScan].Time)
                        {
                            // The recorded end is moved to the next day when it is earlier than
                            // the scan time, so that the comparison works across midnight.
                            PressureRecordLeaveTime = PressureRecordLeaveTime.AddSeconds(24 * 60 * 60);
                        }
                        if (JudgeTime != PressureRecordLeaveTime)
                        {
                            if (Data2List[modeClose].Time <= Data2List[modeJudge].Time)
                            {
                                Data2List[modeJudge].Time = JudgeTime;
                            }
                            Data2List[modeClose].Time = JudgeTime;
                        }
                    }
                }
                else if (Header.DeviceOperation == (int)HajimeDef.DeviceOperation.PressureRecord)
                {
                    // The last sample's serial is set to the second-last one plus 120.
                    int PressureRecordLeaveTime2Originaltimes60 = 120; // 元：24/60 変更:24/120

                    Data1List[Data1List.Count - 1].TimeSerialNumber = Data1List[Data1List.Count - 2].TimeSerialNumber + PressureRecordLeaveTime2Originaltimes60;

                    bool
                        Data_4and5RegisterTimeValueMakingCorrection
                        = false;

                        // 終了時刻のチェック（生地補正の前にチェックする）
                        Data_4and5RegisterTimeValueMakingCorrection =
                        Hajime.HJM.CorrectDataSection2CloseTimePressureRecordBHJM(
                                ref hjmAdd, DataFilePath, modeOpen, modeClose);

                        // Every sample's mode is cleared to 0 before
                        // AdjustOverallPressureRecordBHJM and the later pressure-record helpers
                        // run.
                        for (int elementofData1List = 0; elementofData1List < Data1List.Count; elementofData1List++)
                        {
                            Data1List[elementofData1List].Mode = 0;     // ※処理の分け方が・・・ とりあえず0で
                        }

                        Hajime.HJM.AdjustOverallPressureRecordBHJM(ref hjmAdd, DataFilePath, modeOpen, modeStandby, modeScan, modeJudge, modeClose);

                        // 生地補正
                        if (!Data_4and5RegisterTimeValueMakingCorrection)
                        {
                            Hajime.HJM.CorrectDataSection1ModeOverShortBHJM(
                                    ref hjmAdd, DataFilePath, modeOpen, modeStandby, modeScan, modeJudge, modeClose);
                        }
                        //<GetData開始>開閉水圧試験記録BHJMのData1のタイムシリアルナンバーを指定のオフセット分だけ移動（削除）する
                        Hajime.HJM.Data1Data2ResetPressureRecord(
                            ref hjmAdd, DataFilePath, modeJudge, modeClose, true, true, true);
                        //<GetData終了>開閉水圧試験記録BHJMのData1のタイムシリアルナンバーを移動（削除）する

                    //<GetData開始>開閉水圧試験記録BHJMのData1,2のモード開始位置や時刻を算出する
                        Hajime.HJM.InputTimeDataSection2PressureRecordBHJM(
                            ref hjmAdd, modeOpen, modeStandby, modeScan, modeJudge, modeClose);
                    //<GetData終了>開閉水圧試験記録BHJMのData1,2のモード開始位置や時刻を算出する
                }

#region セットオープン補間              
                // When only the hash is wanted, points are removed and padded in a copy of the
                // list, so the record's own list is left as read.
                if (GetOnlyHash)
                {
                    Data1List = new List<Hajime.DataSection1>(Data1List);
                }
                // 補間処理フラグ。trueで補間した。
                bool insertData1 = false;
                // 開閉[4.0]の場合は測定時間に合わせてデータ数を増減する
                if (bOpenCloseInspection)
                {
                    TimeSpan threshold;
                    if (Data2List[modeScan].Time < Data2List[modeClose].Time)
                    {
                        threshold = Data2List[modeClose].Time - Data2List[modeScan].Time;
                    }
                    else
                    {
                        // If the close time is earlier than the scan time, the test
                        // crossed midnight, so one day is added before subtracting.
                        threshold = Data2List[modeClose].Time.AddDays(1) - Data2List[modeScan].Time;
                    }

                    // 着目点の個数
                    int pointslength = (int)(threshold.TotalSeconds / SamplingRate) + 1;
                    if (pointslength != Data1List.Count)
                    {
                        insertData1 = true;

                        if (pointslength < Data1List.Count)
                        {
                            int surplus = Data1List.Count - pointslength;
                            // The surplus is removed from just before the final element, so the
                            // last sample, which marks the close point, is kept.
                            Data1List.RemoveRange(Data1List.Count - 1 - surplus, surplus);
                        }
                        else
                        {
                            // Missing samples are filled by linear steps between the second-last
                            // and last samples. With 8 samples and a target of 11, insert is 3 and
                            // the gap is split into 4, so the new points sit at 1/4, 2/4 and 3/4
                            // of it.
                            int insert = pointslength - Data1List.Count;
                            double insertsplit = insert + 1;

                            int lastIndex = Data1List.Count - 1;
                            int secondLastIndex = Data1List.Count - 2;

                            double PressureStepPerSplit = (Data1List[lastIndex].Pressure - Data1List[secondLastIndex].Pressure) / insertsplit;
                            double pipeTempStepPerSplit = (Data1List[lastIndex].PipeTemp - Data1List[secondLastIndex].PipeTemp) / insertsplit;
                            double OutTempStepPerSplit = (Data1List[lastIndex].OutTemp - Data1List[secondLastIndex].OutTemp) / insertsplit;

                            Hajime.DataSection1 copys = new Hajime.DataSection1(Data1List[secondLastIndex]);
                            for (int i = 1; i <= insert; i++)
                            {
                                Hajime.DataSection1 insertedSample = new Hajime.DataSection1();
                                insertedSample.Mode = modeScan + 1;
                                insertedSample.Pressure = copys.Pressure + (PressureStepPerSplit * i);
                                insertedSample.PipeTemp = copys.PipeTemp + (pipeTempStepPerSplit * i);
                                insertedSample.OutTemp = copys.OutTemp + (OutTempStepPerSplit * i);
                                // Serials step by the period divided by 0.5. A period of 30 adds
                                // 60 per inserted point.
                                insertedSample.TimeSerialNumber = copys.TimeSerialNumber + ((int)(SamplingRate / 0.5) * i);

                                // Each point goes in just before the last sample, so the points
                                // keep ascending order and the last sample stays last.
                                Data1List.Insert(Data1List.Count - 1, insertedSample);
                            }
                        }
                    }

                    // All samples except the last two are marked as scan. The final sample
                    // is set to close below.
                    for (int i = 0; i < Data1List.Count - 2; i++)
                    {
                        Data1List[i].Mode = modeScan + 1;
                    }
                }
                // This runs for every operation, so the final sample always carries the close mode
                // number.
                Data1List[Data1List.Count - 1].Mode = modeClose + 1;

                // Openゲージの開始を一定間隔時刻前から開始させる
                if (bOpenCloseInspection)
                {
                    // 3.0時刻
                    int StartTimeSerialOriginal = 20;

                    // The second sample's serial must be at least 20 to prepend points. Otherwise
                    // the result is -20, and Data2List StartCountOnWhole values and counts stay
                    // unset.
                    if ((Data1List[1].TimeSerialNumber - StartTimeSerialOriginal) >= 0)
                    {
                        // The first serial becomes 20 before the second, and the last becomes 20
                        // after the second-last.
                        Data1List[0].TimeSerialNumber = Data1List[1].TimeSerialNumber - StartTimeSerialOriginal;
                        Data1List[Data1List.Count - 1].TimeSerialNumber = Data1List[Data1List.Count - 2].TimeSerialNumber + StartTimeSerialOriginal;

                        Hajime.DataSection1 prependedSample;
                        int i1 = Data1List[0].TimeSerialNumber;
                        int Data1List0TimeSerialNumber2 = Data1List[0].TimeSerialNumber;

                        // A first serial of 0 prepends one point at offset 0, which needs no slope;
                        // the divisor is kept at 1 or more so that point does not become NaN.
                        double splitPressure = (Data1List[0].Pressure - Data2List[modeOpen].Pressure) / Math.Max(1, Data1List[0].TimeSerialNumber);
                        double splitpipeTemperature = (Data1List[0].PipeTemp - Data2List[modeOpen].PipeTemp) / Math.Max(1, Data1List[0].TimeSerialNumber);
                        double splitOutTemperature = (Data1List[0].OutTemp - Data2List[modeOpen].OutTemp) / Math.Max(1, Data1List[0].TimeSerialNumber);

                        int insertDataNumber = 0;
                        // Points are prepended every 20 serials from the first serial S down to 0,
                        // giving S/20 + 1 points. For example, S=60 adds serials 40, 20, 0 and
                        // -20, which end up in ascending order ahead of the sample at 60.
                        while (Data1List0TimeSerialNumber2 >= 0)
                        {
                            prependedSample = new Hajime.DataSection1();
                            prependedSample.Mode = 0;
                            // Values start from the scan snapshot and fall by one slope step per
                            // serial. With first pressure 1.0, open 0.7 and S=60, the slope is
                            // 0.005, so the prepended pressures are scan minus 0, 0.1, 0.2 and
                            // 0.3.
                            prependedSample.Pressure = Data2List[modeScan].Pressure - (splitPressure * (i1 - Data1List0TimeSerialNumber2));
                            prependedSample.PipeTemp = Data2List[modeScan].PipeTemp - (splitpipeTemperature * (i1 - Data1List0TimeSerialNumber2));
                            prependedSample.OutTemp = Data2List[modeScan].OutTemp - (splitOutTemperature * (i1 - Data1List0TimeSerialNumber2));
                            prependedSample.TimeSerialNumber = Data1List0TimeSerialNumber2 - StartTimeSerialOriginal;
                            Data1List.Insert(0, prependedSample);

                            Data1List0TimeSerialNumber2 = Data1List0TimeSerialNumber2 - StartTimeSerialOriginal;
                            insertDataNumber++;
                        }
                        if (insertDataNumber > 0)
                        {
                            insertData1 = true;
                        }

                        // The number of prepended points is the position of the scan mode
                        // in the whole list. The other mode positions are measured from it, so it
                        // must be set before the two helper calls that follow.
                        Data2List[modeScan].StartCountOnWhole = insertDataNumber;
                        setOpenStandbyStartCountOnWhile(
                            modeOpen, modeScan, SamplingRate, ref Data1List, ref Data2List);
                        setOpenStandbyStartCountOnWhile(
                            modeStandby, modeScan, SamplingRate, ref Data1List, ref Data2List);
                        setJudgeCloseStartCountOnWhile(
                            modeJudge, modeScan, SamplingRate, ref Data1List, ref Data2List);
                        // Close always starts at the final sample, whose values are then
                        // overwritten with the close snapshot.
                        Data2List[modeClose].StartCountOnWhole = Data1List.Count - 1;

                        int StartCountClose = Data2List[modeClose].StartCountOnWhole;
                        Data1List[StartCountClose].Mode = modeClose + 1;
                        Data1List[StartCountClose].Pressure = Data2List[modeClose].Pressure;
                        Data1List[StartCountClose].PipeTemp = Data2List[modeClose].PipeTemp;
                        Data1List[StartCountClose].OutTemp = Data2List[modeClose].OutTemp;
                        if (Data2List[modeJudge].Time == Data2List[modeClose].Time)
                        {
                            // When judge and close share a timestamp, judge
                            // takes on the close values, so both entries agree.
                            Data2List[modeJudge].Pressure = Data2List[modeClose].Pressure;
                            Data2List[modeJudge].PipeTemp = Data2List[modeClose].PipeTemp;
                            Data2List[modeJudge].OutTemp = Data2List[modeClose].OutTemp;
                            Data2List[modeJudge].TimeSerialNumber = Data2List[modeClose].TimeSerialNumber;
                        }

                        int Data2ListCount = Data2List.Count - 1;
                        // For example, starts of 0, 2, 4, 15 and 20 in list order give counts 2,
                        // 2, 11, 5, and then 1 for close.
                        for (int i = 0; i < Data2ListCount; i++)
                        {
                            // A mode's sample count is the distance to the next mode's start. A
                            // zero or negative distance, where modes share a start, is raised to
                            // 1. The close mode is last and always counts as 1.
                            Data2List[i].Count = Data2List[i + 1].StartCountOnWhole - Data2List[i].StartCountOnWhole;
                            if (Data2List[i].Count <= 0)
                            {
                                Data2List[i].Count = 1;
                            }
                        }
                        Data2List[modeClose].Count = 1;

                        int Data1ListCount = Data1List.Count;
                        int modeOpenRecord = modeOpen + 1;
                        // Walks the list and assigns each sample the 1-based number of the mode
                        // whose start it has reached. It stops once it passes the close mode,
                        // and the final sample is then forced to the close mode.
                        for (int i = 0; i < Data1ListCount; i++)
                        {
                            // Data2List[modeOpenRecord] is the next mode's snapshot while
                            // modeOpenRecord is the current mode's number. With the starts above
                            // and open at index 0, samples 0-1 get 1, 2-3 get 2, 4-14 get 3, and
                            // 15-19 get 4; the loop stops at 20.
                            if (Data2List[modeOpenRecord].StartCountOnWhole <= i)
                            {
                                modeOpenRecord++;
                                // The number advances by at most one per sample, so when two modes
                                // share a start index the later mode begins one sample late.
                                if (modeClose < modeOpenRecord)
                                {
                                    break;
                                }
                            }
                            Data1List[i].Mode = modeOpenRecord;
                        }
                        Data1List[Data1List.Count - 1].Mode = modeClose + 1;

                        Hajime.HJM.InputTimeDataSection2BHJM(
                            ref hjmAdd, modeOpen, modeStandby, modeScan, modeJudge, modeClose);
                    }
                    else
                    {
                        return -20;
                    }
                }
#endregion セットオープン補間

                if (!GetOnlyHash)
                {
                    // 番兵である挿入したデータセットをハッシュ取得のだけの時はContenを更新しないように修正
                    if (insertData1)
                    {
                        hjmAdd.Content = new Hajime.Content(Data1List, false);
                    }

                    // 解析部 管水圧試験記録 取得 試験情報
                    for (; sr.Position < sr.Length; )
                    {
                        // ヘッダサイズ取得
                        Bytes400 = new byte[20];
                        Bytes200 = new byte[10];
                        if (sr.Read(Bytes400, 0, Bytes400.Length) != Bytes400.Length)
                        {
                            return -18;
                        }
                        Bytes200 = Utils.StringToBytes(System.Text.Encoding.ASCII.GetString(Bytes400));

                        // ヘッダサイズ
                        int blockSize = int.Parse(Utils.GetDeleteLastAsterisk(System.Text.Encoding.ASCII.GetString(Bytes200)));

                        byte[] blockBytes = null;

                        // 有字列の場合
                        if (-1 < blockSize)
                        {
                            blockBytes = new byte[blockSize];
                            if (sr.Read(blockBytes, 0, blockSize) != blockBytes.Length)
                            {
                                return -19;
                            }
                            hjmAdd.Payload.BytesList.Add(blockBytes);
                        }
                    }

                    // 最後のパレットのデータチェック
                    if (hjmAdd.Payload.BytesList != null)
                    {
                        int jDataCount = hjmAdd.Payload.BytesList.Count;
                        bool bNeedPayloadOfTopReset = false;

                        // 1オリジンでfor文を組んでいるのは記録時に付けた番号から1始まりで追加されているから
                        for (int payloadIndex = 1; payloadIndex < jDataCount; payloadIndex++)
                        {
                            byte[] DataSerialWordDump = hjmAdd.Payload.BytesList[payloadIndex];

                            // Encoding.Unicode reads two bytes per character, so an odd length is
                            // cut by one byte. For example, 25 bytes become 24, which decode to 12
                            // characters.
                            if ((1 <= payloadIndex) && ((DataSerialWordDump.Length & 1) != 0))
                            {
                                byte[] trimmedBytes = new byte[DataSerialWordDump.Length - 1];

                                if (trimmedBytes.Length != 0)
                                {
                                    Array.Copy(DataSerialWordDump, 0, trimmedBytes, 0, trimmedBytes.Length);
                                }

                                hjmAdd.Payload.BytesList[payloadIndex] = trimmedBytes;
                                bNeedPayloadOfTopReset = true; // 置き換えたら初めからのParyloadのstringを更新する
                            }

                            string DataSerialWord = System.Text.Encoding.Unicode.GetString(hjmAdd.Payload.BytesList[payloadIndex]);

                            int DataSerialSize;
                            switch (payloadIndex)
                            {
                                case 1:
                                    DataSerialSize = int.Parse(HajimeDef.DictElementData["ConstructionName"][HajimeDef.ElementAllocateByteNumber]);
                                    // The allocated size for each field comes from
                                    // HajimeDef.DictElementData, and it is passed to
                                    // Utils.CutDownStringHalf together with the decoded text.
                                    Header.InputData.ConstructionName = Utils.CutDownStringHalf(DataSerialWord, DataSerialSize);
                                    break;

                                case 2:
                                    DataSerialSize = int.Parse(HajimeDef.DictElementData["ConstructionCompany"][HajimeDef.ElementAllocateByteNumber]);
                                    Header.InputData.ConstructionCompany = Utils.CutDownStringHalf(DataSerialWord, DataSerialSize);
                                    break;

                                case 3:
                                    DataSerialSize = int.Parse(HajimeDef.DictElementData["ConstructionOfficer"][HajimeDef.ElementAllocateByteNumber]);
                                    Header.InputData.ConstructionOfficer = Utils.CutDownStringHalf(DataSerialWord, DataSerialSize);
                                    break;

                                case 4:
                                    DataSerialSize = int.Parse(HajimeDef.DictElementData["InspectionCompany"][HajimeDef.ElementAllocateByteNumber]);
                                    Header.InputData.InspectionCompany = Utils.CutDownStringHalf(DataSerialWord, DataSerialSize);
                                    break;

                                case 5:
                                    DataSerialSize = int.Parse(HajimeDef.DictElementData["InspectionOfficer"][HajimeDef.ElementAllocateByteNumber]);
                                    Header.InputData.InspectionOfficer = Utils.CutDownStringHalf(DataSerialWord, DataSerialSize);
                                    break;

                                case 6:
                                    DataSerialSize = int.Parse(HajimeDef.DictElementData["InspectionArea"][HajimeDef.ElementAllocateByteNumber]);
                                    Header.InputData.InspectionArea = Utils.CutDownStringHalf(DataSerialWord, DataSerialSize);
                                    break;

                                case 7:
                                    DataSerialSize = int.Parse(HajimeDef.DictElementData["Line"][HajimeDef.ElementAllocateByteNumber]);
                                    Header.InputData.Line = Utils.CutDownStringHalf(DataSerialWord, DataSerialSize);
                                    break;

                                case 8:
                                    DataSerialSize = int.Parse(HajimeDef.DictElementData["PipeUses"][HajimeDef.ElementAllocateByteNumber]);
                                    Header.InputData.PipeUses = Utils.CutDownStringHalf(DataSerialWord, DataSerialSize);
                                    break;

                                case 9:
                                    DataSerialSize = int.Parse(HajimeDef.DictElementData["JoinType"][HajimeDef.ElementAllocateByteNumber]);
                                    Header.InputData.JoinType = Utils.CutDownStringHalf(DataSerialWord, DataSerialSize);
                                    break;

                                case 10:
                                    DataSerialSize = int.Parse(HajimeDef.DictElementData["PipeMaterial"][HajimeDef.ElementAllocateByteNumber]);
                                    Header.InputData.PipeMaterial = Utils.CutDownStringHalf(DataSerialWord, DataSerialSize);
                                    break;

                                case 11:
                                    DataSerialSize = int.Parse(HajimeDef.DictElementData["Worker"][HajimeDef.ElementAllocateByteNumber]);
                                    Header.InputData.Worker = Utils.CutDownStringHalf(DataSerialWord, DataSerialSize);
                                    break;

                                case 12:
                                    DataSerialSize = int.Parse(HajimeDef.DictElementData["Memo"][HajimeDef.ElementAllocateByteNumber]);
                                    Header.InputData.Memo = Utils.CutDownStringHalf(DataSerialWord, DataSerialSize);
                                    break;

                                default:
                                    break;
                            }
                        }

                        // When any entry was cut, the Payload object is rebuilt from the edited
                        // list.
                        if (bNeedPayloadOfTopReset)
                        {
                            // Payloadを更新する
                            hjmAdd.Payload = new Hajime.Payload(hjmAdd.Payload.BytesList, false);
                        }
                    }
                }
                // 各試験ファイルのPayload部の解析部 終了
            }
            catch (System.Exception e)
            {
                // Any exception in parsing, such as a failed Parse, an out-of-range index or a bad
                // date, ends here. The stream is left open for fileStreamClose.
                return -99;
            }

            // Only the success path closes the stream here. sr still refers to the closed stream
            // until fileStreamClose or the next ReadVersion resets it.
            if (sr != null)
            {
                sr.Close();
            }

            ErrorLineCount = -1;

            return 1;
        }

        /// <summary>
        /// 時刻文字列を日付へ変換
        /// </summary>
        /// <param name="Year">BDATファイル内の年[西暦]</param>
        /// <param name="Month">BDATファイル内の月</param>
        /// <param name="Day">BDATファイル内の日</param>
        /// <param name="InputStr">時刻文字列hh:mm:ss</param>
        /// <returns>日付 シリアル</returns>
        private DateTime GetDateTimeSepColonHHMMSS(int Year, int Month, int Day, string InputStr)
        {
            DateTime JustRetVar;

            // Only the first three colon-separated parts are used: "10:05:30" gives 10:05:30 on
            // the given date, while "10:05" has too few parts and gives midnight. An hour over 23
            // or non-numeric text throws.
            string[] HHMMSS = InputStr.Split(new char[] { ':' });
            if (3 <= HHMMSS.Length)
            {
                JustRetVar = new DateTime(Year, Month, Day, int.Parse(HHMMSS[0]), int.Parse(HHMMSS[1]), int.Parse(HHMMSS[2]));
            }
            else
            {
                JustRetVar = new DateTime(Year, Month, Day, 0, 0, 0);
            }
            return JustRetVar;
        }

        /// <summary>
        /// Places an earlier mode before the base mode: its start index is the base start minus the
        /// whole periods between them, rounded up and clamped at 0. For example, 09:58:00 before a
        /// 10:00:00 base with period 30 gives base minus 4.
        /// </summary>
        private void setOpenStandbyStartCountOnWhile(
                int TargetMode, int BaseMode, double GraphDrawDataInterval,
                ref List<Hajime.DataSection1> Data1,
                ref List<Hajime.DataSection2> Data2)
        {
            TimeSpan TimeDistance;
            // A target not strictly earlier is taken as being on the previous day, so equal times
            // count as a full 86400 seconds, which at period 30 is 2880 steps and clamps to 0.
            if (Data2[TargetMode].Time < Data2[BaseMode].Time)
            {
                TimeDistance = Data2[BaseMode].Time - Data2[TargetMode].Time;
            }
            else
            {
                TimeDistance = Data2[BaseMode].Time.AddSeconds(86400) - Data2[TargetMode].Time;
            }
            Data2[TargetMode].StartCountOnWhole =
                Data2[BaseMode].StartCountOnWhole -
                (int)Math.Ceiling(TimeDistance.TotalSeconds / GraphDrawDataInterval);
            if (Data2[TargetMode].StartCountOnWhole < 0)
            {
                Data2[TargetMode].StartCountOnWhole = 0;
            }
            // Only when the distance is an exact multiple of the period does the sample at that
            // index take the mode's number and values. For example, 100 seconds at period 30
            // rounds up to 4 and leaves the sample unchanged.
            if ((TimeDistance.TotalSeconds % GraphDrawDataInterval) == 0) // 切り上げ時には行わない
            {
                int startIndex = Data2[TargetMode].StartCountOnWhole;
                Data1[startIndex].Mode = TargetMode + 1;
                Data1[startIndex].Pressure = Data2[TargetMode].Pressure;
                Data1[startIndex].PipeTemp = Data2[TargetMode].PipeTemp;
                Data1[startIndex].OutTemp = Data2[TargetMode].OutTemp;
            }
        }

        /// <summary>
        /// Mirrors the helper above for a mode after the base. The start is the base start plus the
        /// periods rounded up, with no clamp. An exact-multiple index past the list end throws,
        /// which the caller turns into -99.
        /// </summary>
        private void setJudgeCloseStartCountOnWhile(
                int TargetMode, int BaseMode, double GraphDrawDataInterval,
                ref List<Hajime.DataSection1> Data1,
                ref List<Hajime.DataSection2> Data2)
        {
            TimeSpan TimeDistance;
            // A target not strictly later is taken as the next day, so equal times are counted as
            // a full 86400 seconds after the base.
            if (Data2[BaseMode].Time < Data2[TargetMode].Time)
            {
                TimeDistance = Data2[TargetMode].Time - Data2[BaseMode].Time;
            }
            else
            {
                TimeDistance = Data2[TargetMode].Time.AddSeconds(86400) - Data2[BaseMode].Time;
            }
            Data2[TargetMode].StartCountOnWhole =
                Data2[BaseMode].StartCountOnWhole +
                (int)Math.Ceiling(TimeDistance.TotalSeconds / GraphDrawDataInterval);
            if ((TimeDistance.TotalSeconds % GraphDrawDataInterval) == 0) // 切り上げ時には行わない
            {
                int startIndex = Data2[TargetMode].StartCountOnWhole;
                Data1[startIndex].Mode = TargetMode + 1;
                Data1[startIndex].Pressure = Data2[TargetMode].Pressure;
                Data1[startIndex].PipeTemp = Data2[TargetMode].PipeTemp;
                Data1[startIndex].OutTemp = Data2[TargetMode].OutTemp;
            }
        }
#endregion ReadAfterVersion
    }
}
