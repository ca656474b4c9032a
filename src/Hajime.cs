/*
 * Loads, saves and repairs measurement records held as nested Data objects: a header of settings,
 * marker entries (Data2) and derived values, a body of samples (Data1), and raw payload chunks.
 * FileWriteSerializePlain and FileReadSerializePlain share one binary layout field for field. The
 * header is zero-padded to a size taken from HajimeDef, so the body always begins at a fixed
 * offset. The static List holds loaded records for duplicate detection by hash, so Check or
 * CheckDataList has to run before existHashValue. The correction methods rewrite Data2 times,
 * Count and StartCountOnWhole against Data1 indices; SetAdjustReadData, SetInternalDataEtc and
 * SetAdjustDataTotal then scale samples, find extremes and derive graph scales, with later ones
 * reading values earlier ones store.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Collections.Generic;



namespace PELVODEX
{
    /// <summary>
    /// はじめ用
    /// </summary>
    class Hajime
    {
        /// <summary>
        /// DAT保存フォルダのフルパス
        /// </summary>
        internal static string FolderPath;

        /// <summary>
        /// INIファイル
        /// </summary>
        internal static INI Ini;

        /// <summary>
        /// Datリストリスト
        /// </summary>
        internal static List<Data> List;

        /// <summary>
        /// ユーティリティファイル
        /// </summary>
        internal static Hajime HJM;




        /// <summary>
        /// チェック
        /// </summary>
        /// <param name="HajimeIniPath">はじめ用INIファイル位置</param>
        internal static void Check(string HajimeIniPath)
        {
            // Prepares the static state in one go: INI settings from the given path, an empty
            // record list and the shared instance.
            Ini = new INI(HajimeIniPath);
            // CheckAndMakeINI_File returns the path that is stored back here, so whatever path it
            // settles on replaces the one given to the constructor.
            Ini.FilePath = Ini.CheckAndMakeINI_File(Ini.FilePath);

            // Unlike CheckDataList, this always installs a new empty list, so records collected
            // before a second call are dropped and duplicate checks start fresh.
            List = new List<Data>();


            // HJM gets a fresh instance; Hajime declares only static fields, so every instance
            // method behaves the same whichever instance runs it.
            HJM = new Hajime();
        }


        /// <summary>
        /// Datファイル群の格納リストをNULLチェックして生成
        /// </summary>
        internal static void CheckDataList()
        {
            // Only creates the list when it is missing; an existing list and its records are kept,
            // so repeated calls have no further effect.
            if (List == null)
            {
                List = new List<Data>();
            }
        }


        //
        //Datファイル群の読み込み格納/保存処理
        //

        /// <summary>
        /// Write plain data of the class(byte-plain serialize)
        /// </summary>
        internal int FileWriteSerializePlain(ref Data hjm)
        {
            // Writes the record in the exact order FileReadSerializePlain reads it: version
            // string, fixed header fields, Data2 entries, the twelve stored extremes, input
            // strings, Binding bytes, zero padding to the header size, Data1 samples, then payload
            // chunks. The old file is deleted first because File.OpenWrite does not truncate; a
            // shorter new record would otherwise leave old bytes at the end, which the reader's
            // payload loop would take as extra chunks.
            File.Delete(hjm.FullPath);

            using Stream s = File.OpenWrite(hjm.FullPath);
            // BinaryWriter hands its bytes straight to the stream, so closing s at the end is what
            // completes the file. If a write throws, the using on s closes the file, and the
            // exception reaches the caller because this method has no catch.
            BinaryWriter w = new BinaryWriter(s);



            //---meta
            Header header = hjm.Header;
            // BinaryWriter writes strings with a length prefix, the form BinaryReader.ReadString
            // expects on the other side.
            w.Write(header.Meta.Version);

            // Writing also refreshes the record's own version properties from the header version.
            // PropertyUlong and IsBT come from Utils.GetVersionString2Ulong and PropertyVersion is
            // cleared, the same steps the reader and the Data(string) constructor take.
            Utils.RetVersionString tmp = Utils.GetVersionString2Ulong(header.Meta.Version);
            hjm.PropertyVersion = "";
            hjm.PropertyUlong   = tmp.Str2Ulong;
            hjm.IsBT            = tmp.IsBT;


            HeaderContent hc = header.Content;
            // From here each type must match its read one for one: Int32 for settings and codes,
            // Double for SamplingRate and SensorNumberCoefficient, length-prefixed strings for
            // text. Changing the type or place of a single field on one side only shifts every
            // later field when the file is read.
            w.Write(hc.SettingTimeOpen);
            w.Write(hc.SettingTimeStandby);
            w.Write(hc.SettingTimeScan);
            w.Write(hc.PipeTempSensor);
            w.Write(hc.TempCorrection);
            w.Write(hc.SamplingRate);
            w.Write(hc.DeviceOperation);
            w.Write(hc.InspectionDivision);
            w.Write(hc.PipeType);
            w.Write(hc.Volume);
            w.Write(hc.Pressure);
            w.Write(hc.InspectionNumber);
            w.Write(hc.MinScalePressure);
            w.Write(hc.MaxScalePressure);
            w.Write(hc.StopAction);
            w.Write(hc.InspectionResult);
            w.Write(hc.Judgment);
            w.Write(hc.PressureSensorNumber);
            // DateTime values are stored as the Int64 from ToBinary, which keeps the Kind, and
            // come back through DateTime.FromBinary.
            w.Write(hc.InspectionDateTime.ToBinary());
            w.Write(hc.UnitPressure);
            w.Write(hc.UnitTemperature);
            w.Write(hc.SerialNumber);
            w.Write(hc.CalibrationDate);
            w.Write(hc.SensorNumberCoefficient);
            w.Write(hc.ErrorContent);
            w.Write(hc.Criteria1);
            w.Write(hc.Criteria2);


            // Data2 is written as an Int32 count followed by nine values per entry. It is left out
            // when Data2 is null, and the reader makes the same choice from its own fresh object
            // rather than from the file, so both sides rely on the HeaderContent constructor
            // always creating Data2, InternalData and InputData.
            if (null != hc.Data2)
            {
                // The count lets the reader loop a known number of times; an empty list writes
                // only this 0.
                w.Write(hc.Data2.Count);                                  //(Data2の数)

                foreach (DataSection2 ps in hc.Data2)
                {
                    w.Write(ps.Mode);
                    w.Write(ps.Pressure);
                    w.Write(ps.PipeTemp);
                    w.Write(ps.OutTemp);
                    w.Write(ps.Count);
                    w.Write(ps.StartCountOnWhole);
                    // Nine values per entry in this order: Mode, Pressure, PipeTemp, OutTemp,
                    // Count, StartCountOnWhole, Time, Voltage, Ampere. The TimeSerialNumber
                    // inherited from DataSection1 is not part of the entry.
                    w.Write(ps.Time.ToBinary());
                    w.Write(ps.Voltage);
                    w.Write(ps.Ampere);
                }
            }

            // Only the six extremes and their six sample indices are stored; the limits, graph
            // values, scale settings and the list copies inside InternalData are not written and
            // have to be recomputed after a read.
            if (null != hc.InternalData)
            {
                InternalData id = hc.InternalData;

                //---圧力
                w.Write(id.MaxPressure);
                w.Write(id.MinPressure);
                w.Write(id.MaxPipeTemp);
                w.Write(id.MinPipeTemp);
                w.Write(id.MaxOutTemp);
                w.Write(id.MinOutTemp);
                w.Write(id.CountMaxPressure);
                w.Write(id.CountMinPressure);
                w.Write(id.CountMaxPipeTemp);
                w.Write(id.CountMinPipeTemp);
                w.Write(id.CountMaxOutTemp);
                w.Write(id.CountMinOutTemp);
            }

            // The input strings go through the helper so the same code records InputDataStart and
            // InputDataEnd on hjm while writing.
            if (null != hc.InputData)
            {
                StreamWriteInputSerializePlain(s, w, hjm, hc);
            }


            // Binding is written as an Int32 length and then its bytes. Before that, the three
            // pressure-record values are stored into it at offsets from HajimeDef.BindingMap,
            // which is the only way they reach the file. The cast to byte keeps the low eight
            // bits, so 300 would be stored as 44.
            if (null != hc.Binding)
            {
                w.Write(hc.Binding.Length);

                // int.Parse throws on a non-numeric map entry and an offset past the end of
                // Binding throws as well; nothing here catches, so the caller receives the
                // exception.
                int i = int.Parse(HajimeDef.BindingMap["PressureRecordHour"][HajimeDef.BindingMapIndexBegin]);
                int j = int.Parse(HajimeDef.BindingMap["PressureRecordMinute"][HajimeDef.BindingMapIndexBegin]);
                int k = int.Parse(HajimeDef.BindingMap["PressureRecordSecond"][HajimeDef.BindingMapIndexBegin]);
                hc.Binding[i] = (byte)hc.PressureRecordHour;
                hc.Binding[j] = (byte)hc.PressureRecordMinute;
                hc.Binding[k] = (byte)hc.PressureRecordSecond;

                // Each byte is written singly; the output equals writing the array at once, so the
                // reader takes it back with one ReadBytes call.
                foreach (byte b in hc.Binding)
                {
                    w.Write(b);
                }
            }

            {
                // Zero bytes fill the stream up to the header size that DictVersionData gives for
                // CreateHajimeVersion, whatever version this record carries, so the body starts at
                // that offset and the reader can seek straight to it. For instance, a size of 2048
                // with the stream at 1500 writes 548 zeros; if the header already reaches past the
                // size, the count is negative and the loop writes nothing.
                long lengthToWrite = long.Parse(HajimeDef.DictVersionData[HajimeDef.ID.CreateHajimeVersion][HajimeDef.HeaderSize]) - s.Position;
                for (long l = 0; l < lengthToWrite; l++)
                {
                    w.Write((byte)0);
                }
            }



            //---body
            Content content = hjm.Content;
            // Data1 follows as an Int32 count and five values per sample; TimeSerialNumber is an
            // Int32 like Mode.
            if (null != content.Data1)
            {
                w.Write(content.Data1.Count);//(Data1の数)

                foreach (DataSection1 ps in content.Data1)
                {
                    w.Write(ps.Mode);
                    w.Write(ps.Pressure);
                    w.Write(ps.PipeTemp);
                    w.Write(ps.OutTemp);
                    w.Write(ps.TimeSerialNumber);
                }
            }



            //---payload
            if (null != hjm.Payload)
            {
                // Each chunk carries its own Int32 length but no total count is written, so the
                // reader takes chunks until the end of the file; anything written after the
                // payload would be read as more chunks.
                foreach (byte[] bytes in hjm.Payload.BytesList)
                {
                    w.Write(bytes.Length);
                    w.Write(bytes);
                }
            }


            // The close here completes the file before returning; 0 is the only return value and
            // failures come back as exceptions.
            s.Close();
            return 0;
        }


        internal void StreamWriteInputSerializePlain(Stream stream, BinaryWriter writer, Data hjm, HeaderContent hdct)
        {
            #region ---Error inspection
            // Either argument may be null: a writer is then created over the given stream and the
            // header content is taken from hjm, so the method also works when given only a stream
            // and a record.
            if (writer == null)
            {
                writer = new BinaryWriter(stream);
            }
            if (hdct == null)
            {
                hdct = hjm.Header.Content;
            }
            #endregion

            // The stream positions before and after the strings are kept on the record, marking
            // where the input data sits in the file; FileReadSerializePlain records the same pair
            // while reading.
            hjm.InputDataStart = stream.Position;

            // Fourteen values in a fixed order, thirteen strings with GraphType as an Int32 in
            // seventh place; FileReadSerializePlain reads them back in the same order and with the
            // same types.
            writer.Write(hdct.InputData.ConstructionName);
            writer.Write(hdct.InputData.ConstructionCompany);
            writer.Write(hdct.InputData.ConstructionOfficer);
            writer.Write(hdct.InputData.InspectionCompany);
            writer.Write(hdct.InputData.InspectionOfficer);
            writer.Write(hdct.InputData.InspectionArea);
            writer.Write(hdct.InputData.GraphType);
            writer.Write(hdct.InputData.PhotoPath);
            writer.Write(hdct.InputData.Line);
            writer.Write(hdct.InputData.PipeUses);
            writer.Write(hdct.InputData.JoinType);
            writer.Write(hdct.InputData.PipeMaterial);
            writer.Write(hdct.InputData.Worker);
            writer.Write(hdct.InputData.Memo);

            hjm.InputDataEnd = stream.Position;
        }


        /// <summary>
        /// Read plain data to create the class(byte-plain serialize)
        /// return 1=success -1=error
        /// </summary>
        internal int FileReadSerializePlain(ref Data hjm, int index)
        {
            // Returns 1 once every section has been read and -1 if anything throws. Fields are
            // assigned as they are read, so after a failure the record can be partly filled; rtn
            // starts at 0 but both paths overwrite it.
            int rtn = 0;
            Stream r = null;
            try
            {
                // The record must come with FullPath set and with empty lists: Data2, Data1 and
                // payload entries are appended, so reading into an object that already holds data
                // duplicates them.
                r = File.OpenRead(hjm.FullPath);
                BinaryReader br = new BinaryReader(r);



                //---meta
                Header header = hjm.Header;
                // The version string comes first, and the version properties are then set exactly
                // as the writer sets them.
                header.Meta.Version = br.ReadString();

                Utils.RetVersionString tmp = Utils.GetVersionString2Ulong(header.Meta.Version);
                hjm.PropertyVersion = "";
                hjm.PropertyUlong   = tmp.Str2Ulong;
                hjm.IsBT            = tmp.IsBT;

                HeaderContent hc = header.Content;
                // Each read mirrors a write in FileWriteSerializePlain in order and type; check
                // the field list there before changing either side.
                hc.SettingTimeOpen         = br.ReadInt32();
                hc.SettingTimeStandby      = br.ReadInt32();
                hc.SettingTimeScan         = br.ReadInt32();
                hc.PipeTempSensor          = br.ReadInt32();
                hc.TempCorrection          = br.ReadInt32();
                hc.SamplingRate            = br.ReadDouble();
                hc.DeviceOperation         = br.ReadInt32();
                hc.InspectionDivision      = br.ReadInt32();
                hc.PipeType                = br.ReadString();
                hc.Volume                  = br.ReadString();
                hc.Pressure                = br.ReadString();
                hc.InspectionNumber        = br.ReadString();
                hc.MinScalePressure        = br.ReadInt32();
                hc.MaxScalePressure        = br.ReadInt32();
                hc.StopAction              = br.ReadInt32();
                hc.InspectionResult        = br.ReadInt32();
                hc.Judgment                = br.ReadInt32();
                hc.PressureSensorNumber    = br.ReadInt32();
                hc.InspectionDateTime      = DateTime.FromBinary(br.ReadInt64());
                hc.UnitPressure            = br.ReadInt32();
                hc.UnitTemperature         = br.ReadInt32();
                hc.SerialNumber            = br.ReadString();
                hc.CalibrationDate         = br.ReadString();
                hc.SensorNumberCoefficient = br.ReadDouble();
                hc.ErrorContent            = br.ReadString();
                hc.Criteria1               = br.ReadString();
                hc.Criteria2               = br.ReadString();


                // When CheckDictValue is on, four header strings read from the file are replaced
                // by names from BDAT_Def tables. The key is the index argument as text (0 gives
                // "0"), passed through IsMultiDictHasKey with a default key, and the name column
                // differs per table: the short name for PipeType, full names for the other three.
                if (true == HajimeDef.CheckDictValue)
                {
                    string indexStr = index.ToString();
                    string keyPipeType      = HajimeDef.IsMultiDictHasKey(BDAT_Def.DictPipeType, indexStr, BDAT_Def.PipeTypeDefault);
                    string keyVolume        = HajimeDef.IsMultiDictHasKey(BDAT_Def.DictPipeVolume, indexStr, BDAT_Def.PipeVolumeDefault);
                    string keyPressure      = HajimeDef.IsMultiDictHasKey(BDAT_Def.DictInspectionPressure, indexStr, BDAT_Def.InspectionPressureDefault);
                    string keyErrorContent  = HajimeDef.IsMultiDictHasKey(BDAT_Def.DictErrorContent, indexStr, BDAT_Def.ErrorContentDefault);
                    hc.PipeType      = BDAT_Def.DictPipeType[keyPipeType][BDAT_Def.PipeTypeNameShort];
                    hc.Volume        = BDAT_Def.DictPipeVolume[keyVolume][BDAT_Def.PipeVolumeNameFull];
                    hc.Pressure      = BDAT_Def.DictInspectionPressure[keyPressure][BDAT_Def.InspectionPressureNameFull];
                    hc.ErrorContent  = BDAT_Def.DictErrorContent[keyErrorContent][BDAT_Def.ErrorContentNameFull];
                }



                // The Data2 count is read only when this object's Data2 exists, matching the
                // writer's test; entries are built one at a time and appended.
                if (null != hc.Data2)
                {
                    int dataSection2Length = br.ReadInt32();

                    for (int i = 0; i < dataSection2Length; i++)
                    {
                        DataSection2 ps = new DataSection2();
                        ps.Mode              = br.ReadInt32();
                        ps.Pressure          = br.ReadDouble();
                        ps.PipeTemp          = br.ReadDouble();
                        ps.OutTemp           = br.ReadDouble();
                        ps.Count             = br.ReadInt32();
                        ps.StartCountOnWhole = br.ReadInt32();
                        ps.Time              = DateTime.FromBinary(br.ReadInt64());
                        ps.Voltage           = br.ReadDouble();
                        ps.Ampere            = br.ReadDouble();

                        hc.Data2.Add(ps);
                    }
                }

                // The twelve extremes are read in the writer's order, six doubles then six Int32
                // indices.
                if (null != hc.InternalData)
                {
                    InternalData id = hc.InternalData;
                    id.MaxPressure         = br.ReadDouble();
                    id.MinPressure         = br.ReadDouble();
                    id.MaxPipeTemp         = br.ReadDouble();
                    id.MinPipeTemp         = br.ReadDouble();
                    id.MaxOutTemp          = br.ReadDouble();
                    id.MinOutTemp          = br.ReadDouble();
                    id.CountMaxPressure    = br.ReadInt32();
                    id.CountMinPressure    = br.ReadInt32();
                    id.CountMaxPipeTemp    = br.ReadInt32();
                    id.CountMinPipeTemp    = br.ReadInt32();
                    id.CountMaxOutTemp     = br.ReadInt32();
                    id.CountMinOutTemp     = br.ReadInt32();
                }



                // The byte positions around the input strings are stored as the writer stores
                // them, so after a read InputDataStart and InputDataEnd describe this file.
                if (null != hc.InputData)
                {
                    hjm.InputDataStart             = r.Position;
                    hc.InputData.ConstructionName    = br.ReadString();
                    hc.InputData.ConstructionCompany = br.ReadString();
                    hc.InputData.ConstructionOfficer = br.ReadString();
                    hc.InputData.InspectionCompany   = br.ReadString();
                    hc.InputData.InspectionOfficer   = br.ReadString();
                    hc.InputData.InspectionArea      = br.ReadString();
                    hc.InputData.GraphType           = br.ReadInt32();
                    hc.InputData.PhotoPath           = br.ReadString();
                    hc.InputData.Line                = br.ReadString();
                    hc.InputData.PipeUses            = br.ReadString();
                    hc.InputData.JoinType            = br.ReadString();
                    hc.InputData.PipeMaterial        = br.ReadString();
                    hc.InputData.Worker              = br.ReadString();
                    hc.InputData.Memo                = br.ReadString();
                    hjm.InputDataEnd               = r.Position;
                }

                // With CheckDictValue on, the first four input fields are overwritten by the
                // header names looked up above, so their values in the file are not kept; this
                // runs after the input strings are read, so the lookup wins.
                if (true == HajimeDef.CheckDictValue)
                {
                    hc.InputData.ConstructionName     = hc.PipeType;
                    hc.InputData.ConstructionCompany  = hc.Volume;
                    hc.InputData.ConstructionOfficer  = hc.Pressure;
                    hc.InputData.InspectionCompany    = hc.ErrorContent;
                }


                // The Binding length is taken from the file, so the array that replaces the
                // constructor's one can have another size. The three pressure-record values are
                // then read back from the map offsets, each within 0..255 because they come from
                // bytes.
                if (null != hc.Binding)
                {
                    int lengthBinding = br.ReadInt32();
                    hc.Binding = br.ReadBytes(lengthBinding);

                    int i = int.Parse(HajimeDef.BindingMap["PressureRecordHour"][HajimeDef.BindingMapIndexBegin]);
                    int j = int.Parse(HajimeDef.BindingMap["PressureRecordMinute"][HajimeDef.BindingMapIndexBegin]);
                    int k = int.Parse(HajimeDef.BindingMap["PressureRecordSecond"][HajimeDef.BindingMapIndexBegin]);

                    hc.PressureRecordHour       = hc.Binding[i];
                    hc.PressureRecordMinute     = hc.Binding[j];
                    hc.PressureRecordSecond     = hc.Binding[k];
                }



                // The body is read from the fixed offset the writer padded to, using the same
                // table entry, so the padding and any header bytes not read above are skipped.
                r.Position = int.Parse(HajimeDef.DictVersionData[HajimeDef.ID.CreateHajimeVersion][HajimeDef.HeaderSize]);
                Content content = hjm.Content;

                //---body data1
                if (null != content.Data1)
                {
                    // Data1 samples are read as an Int32 count and five values each and appended
                    // in file order.
                    int dataSection1Length = br.ReadInt32();//(Data1の数)

                    for (int i = 0; i < dataSection1Length; i++)
                    {
                        DataSection1 ps = new DataSection1();
                        ps.Mode           = br.ReadInt32();
                        ps.Pressure       = br.ReadDouble();
                        ps.PipeTemp       = br.ReadDouble();
                        ps.OutTemp        = br.ReadDouble();
                        ps.TimeSerialNumber = br.ReadInt32();

                        content.Data1.Add(ps);
                    }
                }



                //---payload
                if (null != hjm.Payload)
                {
                    // Payload chunks are read until the end of the stream. A zero length gives an
                    // empty array, and a negative length adds nothing but still consumes its four
                    // bytes. ReadBytes returns fewer bytes when the file ends early, and a
                    // trailing fragment of under four bytes makes ReadInt32 throw, which turns the
                    // whole read into -1.
                    while (r.Position < r.Length)
                    {
                        int lengthBytes = br.ReadInt32();
                        if (0 <= lengthBytes)
                        {
                            byte[] bytes;
                            if (0 < lengthBytes)
                            {
                                bytes = br.ReadBytes(lengthBytes);
                            }
                            else
                            {
                                bytes = new byte[0];
                            }
                            hjm.Payload.BytesList.Add(bytes);
                        }
                    }
                }


                #region ---DAT_CompareHash
                // Unless SkipImportDAT_HashCheck is set, HashVal is computed from the freshly read
                // content; this is the value existHashValue compares against the records in List.
                if (false == HajimeDef.SkipImportDAT_HashCheck)
                {
                    getHashValue(ref hjm);
                }
                #endregion


                rtn = 1;
            }
            catch (Exception)
            {
                rtn = -1;
            }

            #region ---Error inspection
            // The stream is closed on both the success and failure paths; the reader object only
            // wraps r.
            if (null != r)
            {
                r.Close();
            }
            #endregion

            return rtn;
        }




        /// <summary>
        /// この端末でDATの入力情報の編集を簡易.hjmに反映する処理
        ///
        /// 参考メソッド FileWriteSerializePlain
        /// 参考メソッド FileReadSerializePlain
        /// </summary>
        internal bool ReflectInputData2File(Data hjm)
        {
            // Commits an edited record to its file in three steps: write it to a side file named
            // FullPath plus ".new" (a.hjm gives a.hjm.new), read that side file back into a new
            // Data, and compare the input data of both through Utils.CompareBySerialize. Only when
            // they match is the original deleted and the side file moved into its place; a
            // mismatch deletes the side file and keeps the original. The result tells whether the
            // replacement happened.
            string h = hjm.FullPath;
            string n = hjm.FullPath + ".new";
            // FullPath is pointed at the side file because FileWriteSerializePlain always writes
            // to hjm.FullPath; the original path is kept in h to be put back.
            hjm.FullPath = n;

            bool rtn = false;
            try
            {
                // The return value of the write is not looked at; a failing write throws and lands
                // in the catch below.
                FileWriteSerializePlain(ref hjm);


                // The fresh Data starts with empty lists from its constructor, so the reader
                // appends into nothing; Number and the side-file path are all it needs. Index 0 is
                // what the optional dictionary lookup in the reader then uses.
                Data tmp = new Data();
                tmp.SetSyncData(hjm.Number, hjm.FullPath);
                // If the reread fails, FullPath is restored, the side file is removed and the
                // method returns false.
                if (0 < FileReadSerializePlain(ref tmp, 0) )
                {
                    // Only InputData is compared, so a difference elsewhere in the reread file
                    // does not stop the replacement.
                    rtn = Utils.CompareBySerialize(hjm.Header.Content.InputData, tmp.Header.Content.InputData );

                    hjm.FullPath = h;
                    // The original is deleted before the move because File.Move does not overwrite
                    // an existing file.
                    if (true == rtn)
                    {
                        File.Delete(h);
                        File.Move(n, h);
                    }
                    else
                    {
                        File.Delete(n);
                    }
                }
                else
                {
                    hjm.FullPath = h;
                    File.Delete(n);
                }
            }
            catch (Exception)
            {
                // Any exception gives false and puts FullPath back; a side file already written by
                // then is not deleted in this path.
                rtn = false;
                hjm.FullPath = h;
            }

            return rtn;
        }



        //
        //.NET Serializeによるシリアライズ処理
        //

        /// <summary>
        /// Write C#.Net serialize(write bin-formatter serialize)
        /// Need [Serializable] before the class that need to serialize
        ///
        /// return fullpath
        /// </summary>
        internal string FileWriteSerializeDoDotNet(Data hjm)
        {
            // The name is the current local date and time to the second, in a fixed folder, with
            // ".hjm" or ".bhjm" chosen by IsBT. FileMode.CreateNew throws if that file already
            // exists, so a second call within the same second throws.
            string fullpath = DateTime.Now.ToString("yyyyMMdd_HHmmss");
            fullpath = @"C:\share\"+fullpath;
            if (false == hjm.IsBT)
            {
                fullpath = fullpath + ".hjm";
            }
            else
            {
                fullpath = fullpath + ".bhjm";
            }

            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter biFmt =
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

            Stream stream = new FileStream(fullpath, FileMode.CreateNew, FileAccess.Write, FileShare.ReadWrite);

            // Three objects go into one stream back to back: the meta, the header content and the
            // body, in that order. A reader has to call Deserialize three times in the same order,
            // and the payload is not saved. BinaryFormatter needs [Serializable] on every type it
            // reaches, which each nested class here carries.
            biFmt.Serialize(stream, hjm.Header.Meta);
            biFmt.Serialize(stream, hjm.Header.Content);
            biFmt.Serialize(stream, hjm.Content);
            stream.Close();

            return fullpath;
        }



        //
        //オブジェクトのディープコピー
        //

        /// <summary>
        /// バイナライズしたアクセスを介したオブジェクトのディープコピー処理
        /// </summary>
        internal void DeepCopyBySerialize(Data o1, ref Data o2)
        {
            // Copies by a BinaryFormatter round trip through memory: every object reachable from
            // o1 is serialized and rebuilt, so o2 receives a new graph that shares no object with
            // o1, including lists, samples and the Binding array. Every type reached has to be
            // [Serializable].
            System.Runtime.Serialization.IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            MemoryStream stream = new MemoryStream();

            formatter.Serialize(stream, o1);
            // The stream is rewound because Deserialize reads from the current position, which
            // after Serialize is the end.
            stream.Position = 0;

            // The caller's o2 is replaced, not filled, so the object it pointed at before is left
            // unchanged.
            o2 = (Data)formatter.Deserialize(stream);

            stream.Close();
        }




        //
        // 日時の変更
        //
        internal void InputTimeDataSection2BHJM(ref Data HJM, int Open, int Standby, int Scan, int Judge, int Close)
        {
            // Makes the Data2 times from Standby to Close non-decreasing, starting from the Open
            // entry's time. An entry earlier than the last accepted time is moved forward a whole
            // day at a time until it is not, and then becomes the new reference; with Open at
            // 23:50, a Standby stamped 00:10 on the same date moves to 00:10 of the next day. The
            // inspection date and time is then set to Open's time.
            HeaderContent hc = HJM.Header.Content;
            List<DataSection2> d2  = hc.Data2;
            // Close has to be a valid index; with too few entries nothing at all is changed.
            if (Close < d2.Count)
            {
                DateTime dt = d2[Open].Time;
                for (int i = Standby; i <= Close; i++)
                {
                    // Entries with a negative Count are skipped and do not move the reference
                    // time.
                    if (0 <= d2[i].Count)
                    {
                        // A while rather than an if, so an entry several days behind is advanced
                        // by as many days as needed.
                        while (d2[i].Time < dt)
                        {
                            d2[i].Time = d2[i].Time.AddSeconds(60*60*24);
                        }
                        dt = d2[i].Time;
                    }
                }
                // Only the Open entry's time goes into InspectionDateTime; Open itself is never
                // shifted here.
                hc.InspectionDateTime = d2[Open].Time;
            }
        }


        //
        // CSVファイル生成
        //
        internal static void Create_CSV_File(Data Hjm,bool Output2File,string FileSuffix)
        {
            // Prints each Data2 entry as a marker line followed by the Data1 samples of its mode,
            // either to the console or to a CSV file named from
            // ImportDAT_Dialog.GetHjmFileFullPath plus "_" and the suffix. Sample times are
            // derived from the entry's Time and the sampling rate rather than stored per sample.
            List<DataSection1> Data1    = Hjm.Content.Data1;
            List<DataSection2> Data2    = Hjm.Header.Content.Data2;
            double SamplingRate         = Hjm.Header.Content.SamplingRate;
            int DeviceOperation         = Hjm.Header.Content.DeviceOperation;

            // cnt is taken once, so the sample list must not change while the loops run.
            int cnt = Data1.Count;
            // SOW is where the search for the next entry's samples begins; it moves forward by one
            // for every sample printed, so each entry continues after the samples already used by
            // earlier entries.
            int SOW = 0;

            StreamWriter sw = null;
            Encoding enc    = HajimeDef.EncodingType;

            if (Output2File)
            {
                // The file is overwritten, not appended to, and uses HajimeDef.EncodingType.
                sw = new StreamWriter(ImportDAT_Dialog.GetHjmFileFullPath(Hjm,true) + "_" + FileSuffix + ".csv", false, enc);
            }
            // Closes the file also when a mode lookup below throws.
            using StreamWriter swScope = sw;

            // Decimal digits and number format for pressure come from DictUnitPressure for the
            // record's unit code, with the default key passed through IsMultiDictHasKey; int.Parse
            // throws if the digits entry is not a number.
            var ukpkey =HajimeDef.IsMultiDictHasKey(HajimeDef.DictUnitPressure, Hjm.Header.Content.UnitPressure.ToString(), HajimeDef.UnitPressureDefault);
            int DecP   = int.Parse( HajimeDef.DictUnitPressure[ukpkey][HajimeDef.UnitPressureMinorityDigits]);
            string formatP = HajimeDef.DictUnitPressure[ukpkey][HajimeDef.UnitPressureStringFormat];

            // The same lookup for temperature, used for both pipe and outside temperature.
            var uktkey =HajimeDef.IsMultiDictHasKey(HajimeDef.DictUnitTemperature, Hjm.Header.Content.UnitTemperature.ToString(), HajimeDef.UnitTempDefault);
            int DecT   = int.Parse( HajimeDef.DictUnitTemperature[uktkey][HajimeDef.UnitTempMinorityDigits]);
            string formatT = HajimeDef.DictUnitTemperature[uktkey][HajimeDef.UnitTempStringFormat];

            foreach (DataSection2 data2 in Data2)
            {
                string str = "";

                // A marker is printed only for a Mode of 1 or more with a non-negative Count. It
                // spans two lines: a caption with the mode name from getModeStr, then date, time,
                // mode, pressure, both temperatures and StartCountOnWhole + 1, which turns the
                // zero-based index into a one-based one.
                if (data2.Mode >= 1 && data2.Count >= 0)
                {
                    str = "Data部2のモード番号が" + data2.Mode.ToString() + "(" + getModeStr(DeviceOperation, data2.Mode) + ") 次行がそのデータ" + "\n" +
                        data2.Time.ToString("yy/MM/dd,HH:mm:ss.f,")
                        + data2.Mode.ToString() + ","
                        + data2.Pressure.ToString(formatP) + ","
                        + data2.PipeTemp.ToString(formatT) + ","
                        + data2.OutTemp.ToString(formatT) + ","
                        + (data2.StartCountOnWhole + 1).ToString();
                    if (false == Output2File) { Console.WriteLine(str); }
                    else { sw.Write(str + "\n"); }
                }

                // bFirst records that a run of matching samples has begun. Non-matching samples
                // before the run are passed over without moving SOW, and the first non-matching
                // sample after the run ends the search for this entry.
                bool bFirst = false;
                int nCnt = 0;
                for (int ii = SOW; ii < cnt; ii++)
                {
                    if (data2.Mode == Data1[ii].Mode)
                    {
                        // A sample's time is the entry's Time plus SamplingRate seconds per sample
                        // already printed for it; with Time 10:00:00 and a rate of 0.5, the third
                        // matching sample (nCnt 2) is stamped 10:00:01.0, and the ".f" format
                        // keeps tenths of a second.
                        DateTime ld = data2.Time.AddSeconds(SamplingRate * nCnt);
                        bFirst = true;
                        // Values go through Utils.ToRoundDown with the unit's digit count before
                        // formatting, while the marker line above formats Data2 values without it.
                        str = ld.ToString("yy/MM/dd,HH:mm:ss.f,")
                            + Data1[ii].Mode.ToString() + ","
                            + Utils.ToRoundDown(Data1[ii].Pressure, DecP).ToString(formatP) + ","
                            + Utils.ToRoundDown(Data1[ii].PipeTemp, DecT).ToString(formatT) + ","
                            + Utils.ToRoundDown(Data1[ii].OutTemp, DecT).ToString(formatT) + ","
                            + Data1[ii].TimeSerialNumber.ToString();
                        if (false == Output2File) { Console.WriteLine(str); }
                        else { sw.Write(str + "\n"); }
                        nCnt++;
                        // SOW only moves when a sample is printed, so an entry that matches
                        // nothing leaves the start point for the next entry unchanged.
                        SOW = SOW + 1;
                    }
                    else
                    {
                        if (bFirst) { break; }
                    }
                }
            }

            // Closing here and again through swScope at the end of the method has no further
            // effect, since disposing a closed StreamWriter does nothing.
            if (Output2File) { sw.Close(); }
        }
        internal static string getModeStr(int deviceOperation, int mode)
        {
            // The mode table is chosen by device operation: PressureRecord and WaterHammer share
            // one table, and any other operation code falls back to the leakage inspection table.
            string str = "";
            switch (deviceOperation)
            {
                case (int)HajimeDef.DeviceOperation.LeakageInspection: str = HajimeDef.DictModeLeakageInspection[mode]; break;
                case (int)HajimeDef.DeviceOperation.PressureRecord:    str = HajimeDef.DictModePressureRecord[mode]; break;
                case (int)HajimeDef.DeviceOperation.WaterHammer:       str = HajimeDef.DictModePressureRecord[mode]; break;
                case (int)HajimeDef.DeviceOperation.PressureInspection: str = HajimeDef.DictModePressureInspection[mode]; break;
                default: str = HajimeDef.DictModeLeakageInspection[mode]; break;
            }
            return str;
        }



        //
        // グラフ全体値のデータ補充
        //
        internal void FillGraphData(ref Data hjm)
        {
            // Builds the whole-graph copies of Data1 and Data2 in InternalData. Unless both
            // already exist, both are rebuilt from the record's lists; for non-BT records blank
            // samples are then inserted where a phase ran shorter than its set time, and the later
            // Data2 entries are shifted later by the same number of samples.
            List<DataSection1> id1 = hjm.Header.Content.InternalData.Data1;
            List<DataSection2> id2 = hjm.Header.Content.InternalData.Data2;
            // The early return needs both copies present; with only one of them set, both are
            // rebuilt and the existing one is replaced.
            if ( (null != id1) && (null != id2) )
            {
                return;
            }

            List<DataSection1> d1 = hjm.Content.Data1;
            List<DataSection2> d2 = hjm.Header.Content.Data2;
            id1 = new List<DataSection1>();
            // Samples and entries are copied one by one through the copy constructors, so the
            // inserting and shifting below change only the copies, not Content.Data1 or
            // Header.Content.Data2.
            foreach (DataSection1 ds1 in d1)
            {
                id1.Add(new DataSection1(ds1));
            }
            id2 = new List<DataSection2>();
            foreach (DataSection2 ds2 in d2)
            {
                id2.Add(new DataSection2(ds2));
            }

            var hdct = hjm.Header.Content;
            int Open;
            int Standby;
            int Scan;
            // All three branches choose the same indices 1, 2 and 4 into Data2.
            if (hdct.DeviceOperation == (int)HajimeDef.DeviceOperation.LeakageInspection)
            {
                Open = 1;
                Standby = 2;
                Scan = 4;
            }
            else if (hdct.DeviceOperation == (int)HajimeDef.DeviceOperation.PressureInspection)
            {
                Open = 1;
                Standby = 2;
                Scan = 4;
            }
            else
            {
                Open = 1;
                Standby = 2;
                Scan = 4;
            }
            // Padding applies only to non-BT records; BT records keep their copies as recorded.
            if (false == hjm.IsBT)
            {
                //---次のモードの開始位置を予測30分→60分・待機・検査
                double d = hjm.Header.Content.SettingTimeStandby * 60;
                // Blank samples go in just after the Standby entry's start, clamped to the list
                // size because List.Insert accepts an index equal to Count but not beyond it.
                int i = Math.Min(id2[Standby].StartCountOnWhole + 1, id1.Count);
                // k is the number of samples by which the Open entry's Count falls short of
                // SettingTimeStandby minutes, rounded up. Example: SettingTimeStandby 30 gives
                // 1800 s; at a rate of 1 s that is 1800 samples, so an Open Count of 1500 gives k
                // = 300. A zero or negative k leaves everything as it is.
                int k = (int)Math.Ceiling(d / hjm.Header.Content.SamplingRate - id2[Open].Count);
                if (0 < k)
                {
                    for (int j = 0; j < k; j++)
                    {
                        DataSection1 ds1 = new DataSection1();
                        // Each blank is a default DataSection1 with Mode 0 and all values 0;
                        // inserting at the same index k times puts all k blanks together there.
                        id1.Insert(i, ds1);
                    }
                    // Open's Count grows by the inserted blanks, so with the example it becomes
                    // 1800.
                    id2[Open].Count += k;

                    //---次以降のモードを開始位置をずれた「無」の分ずらす(別モードが直後になってもよい)
                    for (int j = Standby; j <= Scan; j++)
                    {
                        // Entries from Standby to Scan move later by k samples, in start index and
                        // in time; with k = 300 and a rate of 1 s each start index rises by 300
                        // and each time by 300 s.
                        id2[j].StartCountOnWhole += k;
                        id2[j].Time = id2[j].Time.AddSeconds(k * hjm.Header.Content.SamplingRate);
                    }
                }

                //---次のモードの開始位置を予測30分→60分・待機・検査
                d = hjm.Header.Content.SettingTimeScan * 60;
                // Second pass with the same pattern: the target is SettingTimeScan minutes,
                // measured against the Standby entry's Count, with blanks inserted after Scan's
                // start.
                i = Math.Min(id2[Scan].StartCountOnWhole + 1, id1.Count);
                // The shortfall uses the Standby Count as it stands after the first pass.
                k = (int)Math.Ceiling(d / hjm.Header.Content.SamplingRate - id2[Standby].Count);
                if (0 < k)
                {
                    for (int j = 0; j < k; j++)
                    {
                        DataSection1 ds1 = new DataSection1();
                        id1.Insert(i, ds1);
                    }
                    id2[Standby].Count += k;

                    //---次以降のモードを開始位置をずれた「無」の分ずらす(別モードが直後になってもよい)
                    for (int j = Scan; j <= Scan; j++)
                    {
                        // Only the Scan entry is shifted in this pass, since the loop runs from
                        // Scan to Scan.
                        id2[j].StartCountOnWhole += k;
                        id2[j].Time = id2[j].Time.AddSeconds(k * hjm.Header.Content.SamplingRate);
                    }
                }
            }

            // Only the InternalData lists are replaced; the record's own Data1 and Data2 keep
            // their original lengths and values.
            hjm.Header.Content.InternalData.Data1 = id1;
            hjm.Header.Content.InternalData.Data2 = id2;
        }


        internal static int GetModeOpen(int DeviceOperation)
        {
            // Every device operation, including unknown codes, gives 0.
            int Open;
            switch (DeviceOperation)
            {
                case (int)HajimeDef.DeviceOperation.LeakageInspection:  Open = 0; break;
                case (int)HajimeDef.DeviceOperation.PressureRecord:     Open = 0; break;
                case (int)HajimeDef.DeviceOperation.WaterHammer:        Open = 0; break;
                case (int)HajimeDef.DeviceOperation.PressureInspection: Open = 0; break;
                default:                                                Open = 0; break;
            }
            return Open;
        }
        internal static void GetModes(int DeviceOperation, ref int Open, ref int Standby, ref int Scan, ref int Judge, ref int Close)
        {
            // Every case, default included, gives Open 0, Standby 1, Scan 2, Judge 3 and Close 4
            // as Data2 indices; SetAdjustReadData uses these to find the Standby phase.
            switch (DeviceOperation)
            {
                case (int)HajimeDef.DeviceOperation.LeakageInspection:
                    Open = 0;
                    Standby = 1;
                    Scan = 2;
                    Judge = 3;
                    Close = 4;
                    break;
                case (int)HajimeDef.DeviceOperation.PressureRecord:
                    Open = 0;
                    Standby = 1;
                    Scan = 2;
                    Judge = 3;
                    Close = 4;
                    break;
                case (int)HajimeDef.DeviceOperation.WaterHammer:
                    Open = 0;
                    Standby = 1;
                    Scan = 2;
                    Judge = 3;
                    Close = 4;
                    break;
                case (int)HajimeDef.DeviceOperation.PressureInspection:
                    Open = 0;
                    Standby = 1;
                    Scan = 2;
                    Judge = 3;
                    Close = 4;
                    break;
                default:
                    Open = 0;
                    Standby = 1;
                    Scan = 2;
                    Judge = 3;
                    Close = 4;
                    break;
            }
        }
        internal static bool checkHashValueDoubleness(ref Data Hjm)
        {
            // Recomputes and stores the record's hash first, then reports whether any record in
            // the static List carries the same value; List has to exist, so Check or CheckDataList
            // must have run.
            getHashValue(ref Hjm);
            return existHashValue(Hjm);
        }
        internal static void getHashValue(ref Data Hjm)
        {
            // The hash input is one string: the inspection number, the time of day of every Data2
            // entry except the last in " HH:mm:ss " form, then the text of the first Data1
            // pressures, up to DataCountForHash of them. Dates are not part of it, so two records
            // that differ only in date hash alike.
            string allStr = Hjm.Header.Content.InspectionNumber.ToString();

            // Count - 1 leaves out the last entry; with an empty Data2 this is -1 and the loop
            // does not run.
            int cnt = Hjm.Header.Content.Data2.Count - 1;

            for (int i = 0; i < cnt; i++)
            {
                // Each time is surrounded by spaces from the format, which keeps adjacent times
                // apart in the string.
                allStr += Hjm.Header.Content.Data2[i].Time.ToString(" HH:mm:ss ");
            }
            if (null != Hjm.Content.Data1)
            {
                List<DataSection1> data1 = Hjm.Content.Data1;
                // The sample count is capped at the list size, so a shorter Data1 contributes all
                // its pressures.
                cnt = Math.Min(HajimeDef.DataCountForHash, data1.Count);

                for (int i = 0; i < cnt; i++)
                {
                    // Pressure.ToString uses the current culture, so the same record can give a
                    // different string and hash under a culture with another decimal separator.
                    allStr += data1[i].Pressure.ToString();
                }
            }

            // Encoding.ASCII turns any non-ASCII character, such as Japanese text in the
            // inspection number, into '?' before the bytes go to Utils.GetHashFNV1.
            Hjm.HashVal = Utils.GetHashFNV1(Encoding.ASCII.GetBytes(allStr), 0, -1);
        }
        internal static bool existHashValue(Data Hjm)
        {
            // A linear scan of List that stops at the first record with an equal HashVal; equal
            // 32-bit values do not by themselves prove the records are the same.
            int nCnt = List.Count;
            bool flag = false;
            for (int i = 0; i < nCnt; i++)
            {
                if (List[i].HashVal == Hjm.HashVal)
                {
                    flag = true;
                    break;
                }
            }
            return flag;
        }



        //
        // Data部(2)のClose値に含まれる日時を現実的な日時に補正
        //
        internal bool CorrectDataSection2CloseTimePressureRecordBHJM(ref Data HJM, string DatPath, int Open, int Close)
        {
            // Sets the Close entry's time for a pressure record and reports a flag. When a
            // recorded duration is used, Close becomes Open plus that duration; otherwise Close is
            // moved forward whole days until the Data1 samples cover enough of the Open-to-Close
            // span. Returns true when the judgment is outside the IsJudgmentOK list and the minute
            // or second is nonzero, or when the day search stops at PressureRecordMaxSeconds;
            // otherwise false.
            bool FF = false;
            HeaderContent HC = HJM.Header.Content;
            List<DataSection1> Data1 = HJM.Content.Data1;
            List<DataSection2> Data2 = HC.Data2;

            // FF starts as true for any judgment outside the IsJudgmentOK list and gates the hour
            // term below.
            if ( false == IsJudgmentOK(HC) )
            {
                FF = true;
            }


            double wkTimeSpan = 0;
            double wkTimeSpan_d1Count = Data1.Count * HC.SamplingRate;
            // && binds tighter than ||, so FF only guards the hour: a nonzero minute or second
            // enters this branch whatever the judgment is.
            if (((false == FF) && (0 < HC.PressureRecordHour)) || 0 < HC.PressureRecordMinute || 0 < HC.PressureRecordSecond)
            {
                // Duration in seconds from the three stored fields; 1 hour, 30 minutes and 0
                // seconds give 5400, so Open at 09:00:00 puts Close at 10:30:00.
                wkTimeSpan = HC.PressureRecordHour * 60 * 60 + HC.PressureRecordMinute * 60 + HC.PressureRecordSecond;

                DateTime dt = Data2[Open].Time.AddSeconds(wkTimeSpan);
                if (dt != Data2[Close].Time)
                {
                    Data2[Close].Time = dt;
                }
            }
            else
            {
                // The flag is cleared here and set again only if the day search runs out.
                FF = false;

                // A Close earlier than Open is first moved forward one day; Open at 22:00 and
                // Close at 01:00 on the same date give a span of 3 hours after the shift.
                TimeSpan ts = Data2[Close].Time - Data2[Open].Time;
                if (ts.TotalSeconds < 0)
                {
                    Data2[Close].Time = Data2[Close].Time.AddSeconds(86400);
                    ts = Data2[Close].Time - Data2[Open].Time;
                }
                DateTime dt = Data2[Close].Time;
                // The loop compares the seconds covered by samples (Data1.Count times
                // SamplingRate) with the span. Example: 10,000 samples at 1 s against a 3 hour
                // span of 10,800 s gives about 0.93; while the ratio is below the threshold,
                // another day is tried. A zero span gives an infinite or undefined ratio, which is
                // never below the threshold, so the loop does not run.
                while ((wkTimeSpan_d1Count / ts.TotalSeconds) < HajimeDef.PercentThresholdLikePushSaveFinish)
                {
                    DateTime dte = dt.AddSeconds(60 * 60 * 24);
                    // A candidate more than PressureRecordMaxSeconds after Open is rejected; the
                    // flag is set and Close keeps the last accepted time.
                    if( HajimeDef.PressureRecordMaxSeconds < (dte - Data2[Open].Time).TotalSeconds)
                    {
                        FF = true;
                        break;
                    }
                    dt = dte;
                    ts = dt - Data2[Open].Time;
                }
                // Close is written even when no day was added, which keeps the one-day shift from
                // the negative-span case.
                Data2[Close].Time = dt;
            }

            return FF;
        }
        internal static bool IsJudgmentOK(HeaderContent HC)
        {
            // True only for the Judgment codes listed (0, 10, 11, 28 to 33 and 51); every other
            // value gives false.
            bool FF = false;
            switch (HC.Judgment)
            {
                case 0:
                case 10:
                case 11:
                case 28:
                case 29:
                case 30:
                case 31:
                case 32:
                case 33:
                case 51:
                    FF = true; break;
            }
            return FF;
        }



        // Data部(2)の水圧減衰、試験圧力停止待機、試験圧力停止、待機、検査部を標準時間に
        internal void AdjustOverallPressureRecordBHJM(ref Data HJM, string DatPath, int Open, int LAP1, int LAP2, int LAP3, int Close)
        {
            // Rebuilds the Data2 entries from Open to Close for a pressure record. Each entry is
            // reset, Open is placed at sample 0 and Close at the last sample, and each lap entry
            // from LAP1 to LAP3 gets a start index from its time offset from Open, writing its
            // values into that Data1 sample. Counts then become the gaps between consecutive start
            // indices, and Data1 samples get mode numbers by the stretch they fall in.
            List<DataSection1> Data1 = HJM.Content.Data1;
            List<DataSection2> Data2 = HJM.Header.Content.Data2;

            // Close has to be a valid index; with too few entries nothing changes.
            if (Data2.Count <= Close)
            {
                return;
            }


            for (int i = Open; i <= Close; i++)
            {
                // DAT.IsData2ElementEmpty decides use: an empty entry gets Count -1 (not in use),
                // any other gets 0, and every start index becomes -1 until set below.
                if (true == DAT.IsData2ElementEmpty(Data2[i]))
                {
                    Data2[i].Count = -1;
                }
                else
                {
                    Data2[i].Count = 0;
                }
                Data2[i].StartCountOnWhole = -1;
            }

            double SamplingRate = HJM.Header.Content.SamplingRate;
            int i1cnt;
            if (0 < Data1.Count)
            {
                // With no samples the rest is skipped, leaving every start index at -1.
                Data2[Open].StartCountOnWhole = 0;
                Data2[Close].StartCountOnWhole = Data1.Count - 1;
                Data2[Close].Count = 1;

                // preCnt stays at Open, so each lap's time is compared with the Open entry's time.
                int preCnt = Open;
                for (int i = LAP1; i <= LAP3; i++)
                {
                    if (0 <= Data2[i].Count)
                    {
                        DateTime dte;
                        // A lap stamped earlier than Open is taken to fall on the next day and is
                        // moved one day forward before the checks.
                        if (Data2[preCnt].Time <= Data2[i].Time)
                        {
                            dte = Data2[i].Time;
                        }
                        else
                        {
                            dte = Data2[i].Time.AddSeconds(60 * 60 * 24);
                        }
                        // A lap is accepted only when it lies between Open and Close and Close is
                        // no later than the lap time plus TimeThresholdEnableLAP.
                        DateTime dt3 = dte.AddSeconds(HajimeDef.TimeThresholdEnableLAP);
                        if ((Data2[Open].Time <= dte) && (dte <= Data2[Close].Time) && (Data2[Close].Time <= dt3) )
                        {
                            Data2[i].Time = dte;
                            // Seconds from Open to the lap, divided by the rate, give the sample
                            // index. Example: Open 10:00:00, a lap at 10:05:00 and a rate of 0.5
                            // give 300 s and index 600.
                            double interval = (Data2[i].Time - Data2[Open].Time).TotalMilliseconds / 1000;
                            int intervalInt = (int)(interval / SamplingRate);
                            // The lap's pressure and temperatures overwrite the sample only when
                            // the offset is an exact multiple of the rate in floating point and
                            // the index exists; the start index is set in both cases.
                            if ((interval % SamplingRate == 0 ) && (intervalInt < Data1.Count))
                            {
                                Data1[intervalInt].Pressure = Data2[i].Pressure;
                                Data1[intervalInt].PipeTemp = Data2[i].PipeTemp;
                                Data1[intervalInt].OutTemp = Data2[i].OutTemp;
                            }
                            Data2[i].StartCountOnWhole = intervalInt;
                        }
                        else
                        {
                            // The first rejected lap and every lap after it up to LAP3 are marked
                            // unused, and the loop stops.
                            for (int j = i; j <= LAP3; j++)
                            {
                                Data2[j].Count = -1;
                                Data2[j].StartCountOnWhole = -1;
                            }
                            break;
                        }
                    }
                }

                // modeNum starts at the value of LAP1 and rises by one for each entry holding a
                // start index, so the samples of each stretch are numbered in the order of the
                // used entries.
                int preNum = Open;
                int modeNum = LAP1;
                for (int i = LAP1; i <= Close; i++)
                {
                    if (0 <= Data2[i].StartCountOnWhole)
                    {
                        // The previous used entry's Count is the gap to this start. Example: Open
                        // at 0, LAP1 at 600 and Close at 1199 give Open a Count of 600 and samples
                        // 0 to 599 the LAP1 value as mode; LAP1 then gets 599 and samples 600 to
                        // 1198 the next number.
                        Data2[preNum].Count = Data2[i].StartCountOnWhole - Data2[preNum].StartCountOnWhole;
                        // The bound is capped at the last index, so the final sample, where Close
                        // starts, keeps its mode.
                        i1cnt = Math.Min(Data2[i].StartCountOnWhole, Data1.Count - 1);
                        for (int j = Data2[preNum].StartCountOnWhole; j < i1cnt; j++)
                        {
                            Data1[j].Mode = modeNum;
                        }
                        preNum = i;
                        modeNum++;
                    }
                }
            }
        }



        // Data部(2)の水圧減衰、試験圧力停止待機、試験圧力停止、待機、検査部を標準時間に
        internal void CorrectDataSection1ModeOverShortBHJM(ref Data HJM, string DatPath, int Open, int Standby, int Scan, int Judge, int Close)
        {
            // Makes the number of Data1 samples match the time between Open and Close. The
            // expected count comes from the span and the rate; missing samples are interpolated
            // just before Close's start, surplus samples are removed walking backward from there,
            // and Close's start index moves by the net change. For pressure records, Data2 values
            // from Standby to Judge are then written into the samples at their time offsets.
            List<DataSection1> Data1 = HJM.Content.Data1;
            List<DataSection2> Data2 = HJM.Header.Content.Data2;
            // Nothing happens without samples or when Close is not a valid Data2 index.
            if ( (Data1.Count <= 0) || (Data2.Count <= Close) )
            {
                return;
            }

            double SamplingRate = HJM.Header.Content.SamplingRate;

            // Each inserted sample's TimeSerialNumber is the source sample's number plus 120 per
            // step.
            int i3extend        = 60 * 2;
            int i3cntOpen       = Open;
            int i3cntClose      = Close;
            TimeSpan ts;
            // A Close earlier than Open is taken to fall on the next day.
            if (Data2[i3cntOpen].Time <= Data2[i3cntClose].Time)
            {
                ts = Data2[i3cntClose].Time - Data2[i3cntOpen].Time;
            }
            else
            {
                ts = Data2[i3cntClose].Time.AddSeconds(60 * 60 * 24) - Data2[i3cntOpen].Time;
            }
            double interval = (ts).TotalMilliseconds / 1000;
            // The expected count is one more than the whole number of intervals, plus one more
            // when the span is not an exact multiple. Example: 600 s at 1 s gives 601; 600 s at 7
            // s gives 85 + 1 = 86, and the remainder of 5 makes it 87.
            int intervalInt = (int)(interval / SamplingRate) + 1;
            if (0 != (interval % SamplingRate))
            {
                intervalInt++;
            }
            // Positive means samples are missing, negative means too many; with 601 expected, 590
            // samples give 11 to add and 605 give 4 to remove.
            int i3num = intervalInt - Data1.Count;
            if (0 < i3num)//付加する
            {
                // Interpolation runs between the sample before Close's start (i3target) and the
                // one at it (i3after) in i3num + 1 equal steps, so the inserted values stop short
                // of the after sample.
                double i3cutting = i3num + 1;
                int i3target = Data2[i3cntClose].StartCountOnWhole - 1;
                int i3after = Data2[i3cntClose].StartCountOnWhole;
                if (i3target < Data1.Count)
                {
                    double i3add1;
                    double i3add2;
                    double i3add3;
                    // Example: pressure 100 before and 90 after with 4 to insert gives a step of
                    // 2, so the inserted pressures are 98, 96, 94 and 92.
                    i3add1 = (Data1[i3target].Pressure - Data1[i3after].Pressure) / i3cutting;
                    i3add2 = (Data1[i3target].PipeTemp - Data1[i3after].PipeTemp) / i3cutting;
                    i3add3 = (Data1[i3target].OutTemp - Data1[i3after].OutTemp) / i3cutting;

                    DataSection1 ds1 = new DataSection1(Data1[i3target]);

                    // Inserted samples start with the mode of the sample before the gap; nextSOW
                    // and nextClose are the Data1 indices from GetNextSOW where that mode's
                    // following entry and Close begin.
                    int modeNum = ds1.Mode;
                    int nextSOW = GetNextSOW(Data1, Data2, modeNum, SamplingRate, Open, Close);
                    int nextClose = GetNextSOW(Data1, Data2, Close, SamplingRate, Open, Close);
                    for (int i = 1; i <= i3num; i++)
                    {
                        DataSection1 d1 = new DataSection1();

                        d1.Mode = modeNum;
                        d1.Pressure = ds1.Pressure - i3add1 * i;
                        d1.PipeTemp = ds1.PipeTemp - i3add2 * i;
                        d1.OutTemp = ds1.OutTemp - i3add3 * i;
                        // Inserting at target + i puts the new samples in order right after the
                        // source sample and pushes the rest of the list back.
                        d1.TimeSerialNumber = ds1.TimeSerialNumber + i * i3extend;

                        Data1.Insert(i3target + i, d1);

                        // Once the insertion point reaches the next entry's start, and that start
                        // lies before Close's, the following samples take the next mode, capped at
                        // Close, and the next boundary is looked up.
                        if ( (nextSOW <= i3target+i+1) && (nextSOW < nextClose) )
                        {
                            modeNum = Math.Min(modeNum + 1, Close);
                            nextSOW = GetNextSOW(Data1, Data2, modeNum, SamplingRate, Open, Close);
                        }
                    }
                }
            }
            else if (i3num < 0)//削除する
            {
                // Removal walks backward from the sample before Close's start and only runs when
                // there are at least as many samples as the surplus.
                i3num *= -1;
                int i3counted = 0;
                if ( i3num <= Data1.Count)
                {
                    // i3itr moves back after each removal, so the samples go one after another
                    // toward the front; it stops at index 0.
                    int i3itr = Data2[i3cntClose].StartCountOnWhole - 1;
                    for (int i = 0; i < i3num; i++)
                    {
                        if (0 <= i3itr)
                        {
                            if ((i3cntOpen == Data1[i3itr].Mode - 1) || (i3cntClose == Close))
                            {
                                Data1.RemoveAt(i3itr);
                                i3itr--;
                                i3counted++;
                            }
                        }
                    }
                }
                // i3counted holds the samples actually removed, which can be fewer than asked for,
                // and its negative shifts Close's start.
                i3num = i3counted * -1;
            }
            // Close's start index follows the insertions or removals made just before it, all of
            // which lie before that start.
            Data2[i3cntClose].StartCountOnWhole += i3num;



            // For pressure records, entries from Standby to Judge that are in use copy their
            // pressure and temperatures into the sample at their time offset from Open, when the
            // offset is an exact multiple of the rate and the index exists.
            if ((int)HajimeDef.DeviceOperation.PressureRecord == HJM.Header.Content.DeviceOperation)
            {
                for (int i3 = Standby; i3 <= Judge; i3++)
                {
                    if (0 <= Data2[i3].Count)
                    {
                        ts = Data2[i3].Time - Data2[i3cntOpen].Time;
                        interval = (ts).TotalMilliseconds / 1000;
                        intervalInt = (int)(interval / SamplingRate);
                        if ((interval % SamplingRate == 0) && (intervalInt < Data1.Count))
                        {
                            Data1[intervalInt].Pressure = Data2[i3].Pressure;
                            Data1[intervalInt].PipeTemp = Data2[i3].PipeTemp;
                            Data1[intervalInt].OutTemp = Data2[i3].OutTemp;
                        }
                    }
                }
            }
        }
        internal int GetNextSOW(List<DataSection1> Data1, List<DataSection2> Data2, int Mode, double SamplingRate, int Open, int Close)
        {
            // Returns the Data1 index where the first used entry from Mode (capped at Close)
            // through Close begins, computed from its time offset from Open and rounded up when
            // not an exact multiple. Example: an offset of 301 s at a rate of 2 gives 150 with a
            // remainder, so 151. When nothing is found, or the index is 0 or less, the last Data1
            // index is returned instead.
            int NextSOW = -1;
            // Used means a start index of 0 or more; the first such entry ends the search.
            for (int i = Math.Min(Mode, Close); i <= Close; i++)
            {
                if (0 <= Data2[i].StartCountOnWhole)
                {
                    TimeSpan ts = Data2[i].Time - Data2[Open].Time;
                    double interval = (ts).TotalMilliseconds / 1000;
                    NextSOW = (int)(interval / SamplingRate);
                    if ((interval % SamplingRate) == 0)
                    {
                        break;
                    }
                    else
                    {
                        NextSOW++;
                        break;
                    }
                }
            }
            // The fallback also covers the Open entry itself, whose offset gives 0.
            if (NextSOW <= 0)
            {
                NextSOW = Data1.Count - 1;
            }
            return NextSOW;
        }



        //
        // Data部(1)とData部(2)の日時とモード遷移の整合性改善
        //
        internal void Data1Data2ResetPressureRecord(ref Data HJM, string DatFilePath, int LAP3, int Close, bool ResetData1TimeSerialNumber, bool ResetData2, bool RebuildData1)
        {
            // Rebuilds index data from the modes stored in Data1. With ResetData1TimeSerialNumber
            // the samples are numbered 1 to n; with ResetData2 each change to mode m sets the
            // start index of Data2 entry m - 1 and the Count of the entry before it. RebuildData1
            // then wraps the sample list in a new Content.
            List<DataSection1> d1 = HJM.Content.Data1;
            List<DataSection2> d2 = HJM.Header.Content.Data2;

            // Nothing is reset without samples or without either reset flag.
            if (((true == ResetData1TimeSerialNumber) || (true == ResetData2)) && (0 < d1.Count))
            {
                int d1cnt = d1.Count;
                int d2cnt = d2.Count;
                // Mode m belongs to Data2 entry m - 1; tracking starts at mode 1, so entry 0
                // starts at sample 0.
                int prevMode = 1;
                int modeStartCount = -1;

                d2[prevMode - 1].StartCountOnWhole = 0;

                for (int i = 0; i < d1cnt; i++)
                {
                    if (true == ResetData1TimeSerialNumber)
                    {
                        // Serial numbers are one-based: sample 0 gets 1.
                        d1[i].TimeSerialNumber = i + 1;
                    }
                    // Only a change of mode triggers work. Example with every entry holding a
                    // start index and a non-negative Count: modes 1,1,1,2,2,3 set entry 1 to start
                    // at 3 and entry 0's Count to 3 at sample 3, then entry 2 to start at 5 and
                    // entry 1's Count to 2 at sample 5.
                    if ((true == ResetData2) && (prevMode != d1[i].Mode))
                    {
                        prevMode = d1[i].Mode;
                        if (prevMode <= 0)
                        {
                            // A mode of 0 or less is replaced by the nearest earlier positive
                            // mode, so following samples of that mode are not seen as a change.
                            prevMode = CheckData1Mode(prevMode, d1, i);
                        }
                        else if (prevMode <= d2cnt)
                        {
                            // A mode whose entry has no start index is not placed; the sample
                            // where it begins is remembered in modeStartCount instead.
                            if (d2[prevMode - 1].StartCountOnWhole < 0)
                            {
                                modeStartCount = i;
                            }
                            else
                            {
                                // With nothing remembered, the entry starts at the current sample.
                                if (modeStartCount < 0)
                                {
                                    d2[prevMode - 1].StartCountOnWhole = i;
                                    modeStartCount = -1;
                                }
                                else
                                {
                                    // With a remembered start, a later used entry takes it, unless
                                    // that entry is Close, which starts at the current sample.
                                    if (prevMode - 1 != Close)
                                    {
                                        d2[prevMode - 1].StartCountOnWhole = modeStartCount;
                                    }
                                    else
                                    {
                                        d2[prevMode - 1].StartCountOnWhole = i;
                                    }
                                }
                                // The Count of the entry before (entry m - 2, or entry 0 for mode
                                // 1) becomes the distance from its start, unless that entry is
                                // marked unused by a negative Count.
                                int modeCt = (prevMode - 2);
                                if (prevMode - 2 < 0) { modeCt = 0; }
                                if (0 <= d2[modeCt].Count)
                                {
                                    d2[modeCt].Count = i - d2[modeCt].StartCountOnWhole;
                                }
                            }
                        }
                    }
                }


                // When Close and LAP3 share a time, LAP3 takes Close's Count and start index.
                if (d2[Close].Time == d2[LAP3].Time)
                {
                    d2[LAP3].Count = d2[Close].Count;
                    d2[LAP3].StartCountOnWhole = d2[Close].StartCountOnWhole;
                }
            }


            if(true == RebuildData1)
            {
                // The new Content holds a new list with the same sample objects, since the false
                // flag adds each element by reference.
                HJM.Content = new Content(d1, false);
            }
        }
        private int CheckData1Mode(int mode, List<DataSection1> data1, int i)
        {
            // Returns the nearest positive mode before index i, searching backward; 1 when i is 0,
            // out of range, or no earlier positive mode exists.
            int rt = 1;
            int j = (i - 1);
            if ( (0 <= j) && (j < data1.Count))
            {
                for (; 0 <= j; j--)
                {
                    int A = data1[j].Mode;
                    if (0 < A)
                    {
                        rt = A;
                        break;
                    }
                }
            }
            return rt;
        }



        internal void InputTimeDataSection2PressureRecordBHJM(ref Data HJM, int Open, int LAP1, int LAP2, int LAP3, int Close)
        {
            // Same day-rollover pass as InputTimeDataSection2BHJM, run from LAP1 to Close: each
            // used entry earlier than the last accepted time moves forward whole days, and the
            // inspection date and time becomes Open's time.
            HeaderContent hc = HJM.Header.Content;
            List<DataSection2> d2 = hc.Data2;
            // Without a valid Close index nothing changes.
            if (Close < d2.Count)
            {
                DateTime dt = d2[Open].Time;
                for (int i = LAP1; i <= Close; i++)
                {
                    if (0 <= d2[i].Count)
                    {
                        while (d2[i].Time < dt)
                        {
                            d2[i].Time = d2[i].Time.AddSeconds(60 * 60 * 24);
                        }
                        dt = d2[i].Time;
                    }
                }
                hc.InspectionDateTime = d2[Open].Time;
            }
        }



        /// <summary>
        /// One record: its hash, list number and file path, the byte range of its input strings,
        /// version data, and the Header, Content and Payload sections. [Serializable] lets
        /// DeepCopyBySerialize pass the whole record through BinaryFormatter, and
        /// FileWriteSerializeDoDotNet serializes its parts.
        /// </summary>
        [Serializable]
        internal class Data
        {
            /// <summary>
            /// ハッシュ値
            /// </summary>
            private uint hashVal;

            /// <summary>
            /// 一覧群の連番
            /// </summary>
            private int number;

            /// <summary>
            /// BDAT保存フォルダのフルパス
            /// </summary>
            private string fullPath;



            /// <summary>
            /// インポートDAT入力データ開始位置
            /// </summary>
            private long inputDataStart;

            /// <summary>
            /// インポートDAT入力データ終了位置
            /// </summary>
            private long inputDataEnd;

            /// <summary>
            /// インポート元のDATにおいてのバージョン名取得文字列
            /// </summary>
            private string propertyVersion;

            /// <summary>
            /// インポート元のDATにおいてのバージョン名取得UInt格納
            /// </summary>
            private ulong propertyUlong;

            /// <summary>
            /// インポートDAT_BT判定
            /// </summary>
            private bool isBT;



            /// <summary>
            /// 先頭メタ部
            /// </summary>
            private Header header;

            /// <summary>
            /// データ部
            /// </summary>
            private Content content;

            /// <summary>
            /// 得体のしれない配列
            /// </summary>
            private Payload payload;



            const int most_shrink = 6;

            /// <summary>
            /// The default constructor builds the sections for CreateHajimeVersion and sets isBT to
            /// false whatever that version string yields, while Data(string) takes IsBT from the
            /// parsed version.
            /// </summary>
            public Data()
            {
                this.hashVal = 0;
                this.header = new Header(HajimeDef.ID.CreateHajimeVersion);

                Utils.RetVersionString tmp = Utils.GetVersionString2Ulong(HajimeDef.ID.CreateHajimeVersion);
                this.propertyVersion = "";
                this.propertyUlong   = tmp.Str2Ulong;
                this.isBT            = false;

                this.content = new Content();
                this.payload = new Payload();
            }


            /// <summary>
            /// Header, Binding size and version properties follow the given version; content and
            /// payload start empty.
            /// </summary>
            public Data(string version)
            {
                this.hashVal = 0;
                this.header = new Header(version);

                Utils.RetVersionString tmp = Utils.GetVersionString2Ulong(version);
                this.propertyVersion = "";
                this.propertyUlong   = tmp.Str2Ulong;
                this.isBT            = tmp.IsBT;

                this.content = new Content();
                this.payload = new Payload();
            }




            /// <summary>
            /// Zero until getHashValue stores a value.
            /// </summary>
            public uint HashVal
            {
                get { return hashVal; }
                set { hashVal = value; }
            }

            //
            // Hajime用
            //
            public void SetSyncData(int Number, string FullPath)
            {
                // Number and FullPath are what FileReadSerializePlain needs set before reading.
                this.number     = Number;
                this.fullPath   = FullPath;
            }
            public int Number
            {
                get { return number; }
                set { number = value; }
            }
            public string FullPath
            {
                get { return fullPath; }
                set { fullPath = value; }
            }



            //
            //プロパティ
            //
            public long InputDataStart
            {
                get { return inputDataStart; }
                set { inputDataStart = value; }
            }
            public long InputDataEnd
            {
                get { return inputDataEnd; }
                set { inputDataEnd = value; }
            }
            public string PropertyVersion
            {
                get { return propertyVersion; }
                set { propertyVersion = value; }
            }
            public ulong PropertyUlong
            {
                get { return propertyUlong; }
                set { propertyUlong = value; }
            }
            public bool IsBT
            {
                get { return isBT; }
                set { isBT = value; }
            }
            
            


            /// <summary>
            /// 先頭メタ部
            /// </summary>
            public Header Header
            {
                get
                {
                    return header;
                }
                set
                {
                    header = value;
                }
            }

            /// <summary>
            /// データ部
            /// </summary>
            public Content Content
            {
                get
                {
                    return content;
                }
                set
                {
                    content = value;
                }
            }

            /// <summary>
            /// 得体のしれない配列
            /// </summary>
            public Payload Payload
            {
                get
                {
                    return payload;
                }
                set
                {
                    payload = value;
                }
            }


            //
            //Hajime用
            //
            internal void SetAdjustReadData()
            {
                // Converts freshly read values and sets display defaults. For non-BT records,
                // Data1 values are scaled by unit divisors and the sensor coefficient, WaterHammer
                // takes its scale maximum from the sensor table, and GraphType is chosen by
                // operation. For BT records, early-phase sample modes are negated for inspection
                // operations, GraphType is chosen, and PhotoPath is set from the payload. Values
                // change in place, so this must run once per read; a second call divides again.
                var hdct = this.Header.Content;

                if (false == IsBT)
                {
                    string keyPressureUnit     = HajimeDef.IsMultiDictHasKey(HajimeDef.DictUnitPressure, hdct.UnitPressure.ToString(), HajimeDef.UnitPressureDefault);
                    string keyTemperatureUnit  = HajimeDef.IsMultiDictHasKey(HajimeDef.DictUnitTemperature, hdct.UnitTemperature.ToString(), HajimeDef.UnitTempDefault);
                    // Divisors come from the unit tables for the record's codes, with default
                    // keys; double.Parse throws on a non-numeric entry.
                    double Up = double.Parse( HajimeDef.DictUnitPressure[keyPressureUnit][HajimeDef.UnitPressureDivide] );
                    double Ut = double.Parse( HajimeDef.DictUnitTemperature[keyTemperatureUnit][HajimeDef.UnitTempDivide] );
                    double Sn = hdct.SensorNumberCoefficient;



                    // For WaterHammer the pressures stay as read, and MaxScalePressure is replaced
                    // by the sensor scale maximum.
                    bool isWaterHammer = false;
                    if (hdct.DeviceOperation == (int)HajimeDef.DeviceOperation.WaterHammer)
                    {
                        isWaterHammer = true;
                        string keyMaxScalePressure = HajimeDef.IsMultiDictHasKey(HajimeDef.DictPressureSensorScale, hdct.PressureSensorNumber.ToString(), HajimeDef.PressureSensorDefault.ToString());
                        hdct.MaxScalePressure   = int.Parse( HajimeDef.DictPressureSensorScale[keyMaxScalePressure][HajimeDef.PressureSensorScaleMax] );
                    }


                    List<DataSection1> data1 = this.content.Data1;
                    if (null != data1)
                    {
                        int size = data1.Count;
                        for (int i = 0; i < size; i++)
                        {
                            // Pressure is multiplied by the sensor coefficient and divided by the
                            // unit divisor; a raw 1234 with coefficient 1.0 and divisor 10 becomes
                            // 123.4. Temperatures are only divided.
                            if (false == isWaterHammer)
                            {
                                data1[i].Pressure = (data1[i].Pressure * Sn)/ Up;
                            }
                            data1[i].PipeTemp = data1[i].PipeTemp / Ut;
                            data1[i].OutTemp  = data1[i].OutTemp / Ut;
                        }
                    }



                    // Leakage and pressure inspection are treated alike here.
                    bool LeakageInspection = false;
                    if ((hdct.DeviceOperation == (int)HajimeDef.DeviceOperation.LeakageInspection) || (hdct.DeviceOperation == (int)HajimeDef.DeviceOperation.PressureInspection))
                    {
                        LeakageInspection = true;
                    }

                    if (LeakageInspection)
                    {
                        hdct.InputData.GraphType      = (int)HajimeDef.GraphTypeInspection.A_NewStd;
                    }
                    else if (hdct.DeviceOperation == (int)HajimeDef.DeviceOperation.PressureRecord)
                    {
                        hdct.InputData.GraphType      = (int)HajimeDef.GraphTypeInspection.A_NewStd;
                    }
                    else if (hdct.DeviceOperation == (int)HajimeDef.DeviceOperation.WaterHammer)
                    {
                        hdct.InputData.GraphType      = (int)HajimeDef.GraphTypeInspection.A_Standard;
                    }
                    else
                    {
                        hdct.InputData.GraphType      = (int)HajimeDef.GraphTypeInspection.A_Standard;
                    }
                }
                else
                {
                    int Open = 0;
                    int Standby = 0;
                    int Scan = 0;
                    int Judge = 0;
                    int Close = 0;
                    // GetModes gives Standby 1, so the threshold below is mode 2.
                    Hajime.GetModes(hdct.DeviceOperation, ref Open, ref Standby, ref Scan, ref Judge, ref Close);




                    bool LeakageInspection = false;
                    if ((hdct.DeviceOperation == (int)HajimeDef.DeviceOperation.LeakageInspection) || (hdct.DeviceOperation == (int)HajimeDef.DeviceOperation.PressureInspection))
                    {
                        LeakageInspection = true;
                    }

                    if (LeakageInspection)
                    {
                        int standbyMode = Standby + 1;
                        foreach (DataSection1 d1 in content.Data1)
                        {
                            if (d1.Mode <= standbyMode)
                            {
                                // Every sample with mode 2 or less is negated: modes 1 and 2
                                // become -1 and -2, mode 0 stays 0, and modes already negative
                                // turn positive again, so running this twice undoes it. Later
                                // steps skip samples whose mode is not positive.
                                d1.Mode *= -1;
                            }
                        }
                    }



                    if (LeakageInspection)
                    {
                        hdct.InputData.GraphType = (int)HajimeDef.GraphTypeInspection.B_NewStd;
                    }
                    else if (hdct.DeviceOperation == (int)HajimeDef.DeviceOperation.PressureRecord)
                    {
                        hdct.InputData.GraphType = (int)HajimeDef.GraphTypeInspection.A_NewStd;
                    }
                    else if (hdct.DeviceOperation == (int)HajimeDef.DeviceOperation.WaterHammer)
                    {
                        hdct.InputData.GraphType = (int)HajimeDef.GraphTypeInspection.A_Standard;
                    }
                    else
                    {
                        hdct.InputData.GraphType = (int)HajimeDef.GraphTypeInspection.A_Standard;
                    }



                    // PhotoPath gets the resource string UsePhotoOfBHJM when the first payload
                    // chunk has bytes, and is cleared otherwise.
                    Payload p = this.Payload;
                    if( (null != p) && (null != p.BytesList) && (0 < p.BytesList.Count) && (0 != p.BytesList[0].Length) )
                    {
                        hdct.InputData.PhotoPath = Program.RsMgr.GetString("UsePhotoOfBHJM");
                    }
                    else
                    {
                        hdct.InputData.PhotoPath = "";
                    }
                }
            }


            //
            //Hajime用
            //
            internal void SetInternalDataEtc(bool ForceCheckPressure, bool ForceCheckTemperature)
            {
                // Sets pressure and temperature limits and, where needed, recomputes the extremes
                // from Data1. A group is rescanned when its parameter asks for it, when its stored
                // extremes fall outside the limits or are inverted, and, for pressure, for
                // pressure records with SamplingRate above 0.5 and for water hammer records. Only
                // samples with a positive mode count. Graph temperature bounds are updated at the
                // end.
                bool forceCheckBy      = ForceCheckPressure;
                bool forceCheckTemp    = ForceCheckTemperature;

                var hdct   = this.Header.Content;
                var hdt_id = this.Header.Content.InternalData;

                string keyPressureUnit     = HajimeDef.IsMultiDictHasKey(HajimeDef.DictUnitPressure, hdct.UnitPressure.ToString(), HajimeDef.UnitPressureDefault);
                string keyTemperatureUnit  = HajimeDef.IsMultiDictHasKey(HajimeDef.DictUnitTemperature, hdct.UnitTemperature.ToString(), HajimeDef.UnitTempDefault);
                string keyMaxScalePressure = HajimeDef.IsMultiDictHasKey(HajimeDef.DictPressureSensorScale, hdct.PressureSensorNumber.ToString(), HajimeDef.PressureSensorDefault.ToString());
                // Pressure limits start from the sensor scale table and are widened on both sides
                // by the same amount, the high limit times PressureSensorScaleTolerance. Example:
                // a scale of 0 to 100 with a tolerance of 0.1 gives 10 each way, so -10 to 110.
                hdt_id.LimitHighPressure     = double.Parse(HajimeDef.DictPressureSensorScale[keyMaxScalePressure][HajimeDef.PressureSensorScaleMax]);
                hdt_id.LimitLowPressure      = double.Parse(HajimeDef.DictPressureSensorScale[keyMaxScalePressure][HajimeDef.PressureSensorScaleMin]);
                double ad = hdt_id.LimitHighPressure * HajimeDef.PressureSensorScaleTolerance;
                hdt_id.LimitHighPressure     = hdt_id.LimitHighPressure + ad;
                hdt_id.LimitLowPressure      = hdt_id.LimitLowPressure - ad;
                // The low limit is then raised to the unit table's lower bound when that is
                // higher.
                hdt_id.LimitLowPressure      = Math.Max(hdt_id.LimitLowPressure, double.Parse( HajimeDef.DictUnitPressure[keyPressureUnit][HajimeDef.UnitPressureLimitLow]));
                hdt_id.LimitHighTemperature  = double.Parse(HajimeDef.DictUnitTemperature[keyTemperatureUnit][HajimeDef.UnitTempLimitHigh]);
                hdt_id.LimitLowTemperature   = double.Parse(HajimeDef.DictUnitTemperature[keyTemperatureUnit][HajimeDef.UnitTempLimitLow]);



                // The stored extremes are checked only when neither holds its MaxValue or MinValue
                // sentinel.
                if ( (hdt_id.MaxPressure < double.MaxValue) && (double.MinValue < hdt_id.MinPressure) )
                {
                    if ( (hdt_id.MaxPressure < hdt_id.LimitLowPressure) || (hdt_id.LimitHighPressure < hdt_id.MaxPressure) ||
                        (hdt_id.MinPressure < hdt_id.LimitLowPressure) || (hdt_id.LimitHighPressure < hdt_id.MinPressure) ||
                        (hdt_id.MaxPressure < hdt_id.MinPressure) )
                    {
                        forceCheckBy = true;
                    }
                }
                if ((hdt_id.MaxPipeTemp < double.MaxValue) && (double.MinValue < hdt_id.MinPipeTemp))
                {
                    if ((hdt_id.MaxPipeTemp < hdt_id.LimitLowTemperature) || (hdt_id.LimitHighTemperature < hdt_id.MaxPipeTemp) ||
                        (hdt_id.MinPipeTemp < hdt_id.LimitLowTemperature) || (hdt_id.LimitHighTemperature < hdt_id.MinPipeTemp) ||
                        (hdt_id.MaxPipeTemp < hdt_id.MinPipeTemp) )
                    {
                        forceCheckTemp = true;
                    }
                }
                if ((hdt_id.MaxOutTemp < double.MaxValue) && (double.MinValue < hdt_id.MinOutTemp))
                {
                    if ((hdt_id.MaxOutTemp < hdt_id.LimitLowTemperature) || (hdt_id.LimitHighTemperature < hdt_id.MaxOutTemp) ||
                        (hdt_id.MinOutTemp < hdt_id.LimitLowTemperature) || (hdt_id.LimitHighTemperature < hdt_id.MinOutTemp) ||
                        (hdt_id.MaxOutTemp < hdt_id.MinOutTemp) )
                    {
                        forceCheckTemp = true;
                    }
                }

                // This rule forces a pressure rescan whatever the stored values are.
                if ( (hdct.DeviceOperation == (int)HajimeDef.DeviceOperation.PressureRecord && 0.5 < hdct.SamplingRate) || (hdct.DeviceOperation == (int)HajimeDef.DeviceOperation.WaterHammer) )
                {
                    forceCheckBy = true;
                }



                // max starts at MaxValue and min at MinValue as markers for nothing found yet; the
                // first sample in range replaces both.
                double maxPress = double.MaxValue;
                double minPress = double.MinValue;
                double maxPipeTe = double.MaxValue;
                double minPipeTe = double.MinValue;
                double maxOutTe = double.MaxValue;
                double minOutTe = double.MinValue;
                int countMaxPress = 0;
                int countMinPress = 0;
                int countMaxPipeTe = 0;
                int countMinPipeTe = 0;
                int countMaxOutTe = 0;
                int countMinOutTe = 0;


                List<DataSection1> Data1 = content.Data1;
                if (null != Data1)
                {
                    int nCnt = Data1.Count;
                    for (int i = 0; i < nCnt; i++)
                    {
                        // Samples with a mode of 0 or less, such as those negated in
                        // SetAdjustReadData, are ignored.
                        if (0 < Data1[i].Mode)
                        {
                            if ((hdt_id.LimitLowPressure <= Data1[i].Pressure) && (Data1[i].Pressure <= hdt_id.LimitHighPressure))
                            {
                                if (maxPress != double.MaxValue)
                                {
                                    if (true == forceCheckBy)
                                    {
                                        if ((maxPress < Data1[i].Pressure) && (Data1[i].Pressure <= hdt_id.LimitHighPressure))
                                        {
                                            maxPress = Data1[i].Pressure;
                                            countMaxPress = i;
                                        }
                                        if ((Data1[i].Pressure < minPress) && (hdt_id.LimitLowPressure <= Data1[i].Pressure))
                                        {
                                            minPress = Data1[i].Pressure;
                                            countMinPress = i;
                                        }
                                    }
                                }
                                else
                                {
                                    // The first in-range pressure sets both extremes and
                                    // Data1FirstVaildIndex even without a rescan, and that index
                                    // is written straight to InternalData on every call; later
                                    // samples update extremes only when forceCheckBy is set.
                                    // Strict comparisons keep the earliest index when values tie.
                                    hdt_id.Data1FirstVaildIndex = i;
                                    maxPress = Data1[i].Pressure;
                                    minPress = Data1[i].Pressure;
                                    countMaxPress = i;
                                    countMinPress = i;
                                }
                            }

                            // Temperatures are scanned only when forced, pipe and outside values
                            // separately, each with the same first-sample and update rules as
                            // pressure.
                            if (true == forceCheckTemp)
                            {
                                if ((hdt_id.LimitLowTemperature <= Data1[i].PipeTemp) && (Data1[i].PipeTemp <= hdt_id.LimitHighTemperature))
                                {
                                    if (maxPipeTe != double.MaxValue)
                                    {
                                        if ((maxPipeTe < Data1[i].PipeTemp) && (Data1[i].PipeTemp <= hdt_id.LimitHighTemperature))
                                        {
                                            maxPipeTe = Data1[i].PipeTemp;
                                            countMaxPipeTe = i;
                                        }
                                        if ((Data1[i].PipeTemp < minPipeTe) && (hdt_id.LimitLowTemperature <= Data1[i].PipeTemp))
                                        {
                                            minPipeTe = Data1[i].PipeTemp;
                                            countMinPipeTe = i;
                                        }
                                    }
                                    else
                                    {
                                        maxPipeTe = Data1[i].PipeTemp;
                                        minPipeTe = Data1[i].PipeTemp;
                                        countMaxPipeTe = i;
                                        countMinPipeTe = i;
                                    }
                                }
                                if ((hdt_id.LimitLowTemperature <= Data1[i].OutTemp) && (Data1[i].OutTemp <= hdt_id.LimitHighTemperature))
                                {
                                    if (maxOutTe != double.MaxValue)
                                    {
                                        if ((maxOutTe < Data1[i].OutTemp) && (Data1[i].OutTemp <= hdt_id.LimitHighTemperature))
                                        {
                                            maxOutTe = Data1[i].OutTemp;
                                            countMaxOutTe = i;
                                        }
                                        if ((Data1[i].OutTemp < minOutTe) && (hdt_id.LimitLowTemperature <= Data1[i].OutTemp))
                                        {
                                            minOutTe = Data1[i].OutTemp;
                                            countMinOutTe = i;
                                        }
                                    }
                                    else
                                    {
                                        maxOutTe = Data1[i].OutTemp;
                                        minOutTe = Data1[i].OutTemp;
                                        countMaxOutTe = i;
                                        countMinOutTe = i;
                                    }
                                }
                            }
                        }
                    }
                }

                // Results are stored only for the groups that were rescanned; otherwise the
                // extremes read from the file stay. A rescan that finds no sample in range stores
                // the sentinels and index 0.
                if (true == forceCheckBy)
                {
                    hdt_id.MaxPressure         = maxPress;
                    hdt_id.MinPressure         = minPress;
                    hdt_id.CountMaxPressure    = countMaxPress;
                    hdt_id.CountMinPressure    = countMinPress;
                }

                if (true == forceCheckTemp)
                {
                    hdt_id.MaxPipeTemp         = maxPipeTe;
                    hdt_id.MinPipeTemp         = minPipeTe;
                    hdt_id.MaxOutTemp          = maxOutTe;
                    hdt_id.MinOutTemp          = minOutTe;
                    hdt_id.CountMaxPipeTemp    = countMaxPipeTe;
                    hdt_id.CountMinPipeTemp    = countMinPipeTe;
                    hdt_id.CountMaxOutTemp     = countMaxOutTe;
                    hdt_id.CountMinOutTemp     = countMinOutTe;
                }



                // The graph temperature bounds depend on the extremes, so they are computed last.
                GetGraphTemperatureScaleMaxMin();
            }//SetInternalDataEtc(bool ForceCheckPressure, bool ForceCheckTemperature)


            internal void GetGraphTemperatureScaleMaxMin()
            {
                // Derives the graph's temperature bounds from the stored extremes: the lower of
                // the two maxima and the higher of the two minima are each moved out by one degree
                // and rounded through Utils, then clipped to the temperature limits. A band
                // narrower than 10 is widened to 10 around its middle.
                InternalData d = this.Header.Content.InternalData;

                //---tempMax
                double tempMax;
                double MaxPipeTemp = d.MaxPipeTemp;
                double MaxOutTemp  = d.MaxOutTemp;
                tempMax = Math.Min(MaxPipeTemp, MaxOutTemp);
                if (tempMax <= double.MaxValue)
                {
                    tempMax = Utils.ToRoundUp(tempMax + 1, 0);
                }
                else
                {
                    tempMax = d.LimitHighTemperature;
                }
                tempMax = Math.Min(d.LimitHighTemperature, tempMax);

                //---tempMin
                double tempMin;
                double MinPipeTemp = d.MinPipeTemp;
                double MinOutTemp  = d.MinOutTemp;
                tempMin = Math.Max(MinPipeTemp, MinOutTemp);
                if (double.MinValue <= tempMin)
                {
                    tempMin = Utils.ToRoundDown(tempMin - 1, 0);
                }
                else
                {
                    tempMin = d.LimitLowTemperature;
                }
                tempMin = Math.Max(d.LimitLowTemperature, tempMin);


                // Example: bounds of 27 and 20 give a band of 7, so the middle floor(23.5) = 23
                // yields bounds of 28 and 18.
                if (10 > tempMax - tempMin)
                {
                    double center = Math.Floor((tempMax + tempMin) / 2);
                    double halfTempScale = 5;
                    tempMax = center + halfTempScale;
                    tempMin = center - halfTempScale;
                }


                d.GraphTemperatureMax = tempMax;
                d.GraphTemperatureMin = tempMin;
            }

            internal void SetAdjustDataTotal(bool ReGetSerializedData)
            {
                //---calc max scale
                if (true == IsBT)
                {
                    // BT only: the maximum pressure is read as a double from the Binding bytes at
                    // the BT_MaxPressure map entry, and a value of 0 or less falls back to the
                    // stored MaxPressure. The pressure scale ends then follow from that maximum
                    // and the stored minimum. Other records keep their scale ends, and every
                    // record then gets the new standard scale data.
                    HeaderContent d = this.Header.Content;
                    int OneScale = 0;
                    int startIndex = int.Parse(HajimeDef.BindingMap["BT_MaxPressure"][HajimeDef.BindingMapIndexBegin]);
                    int bytesCount = int.Parse(HajimeDef.BindingMap["BT_MaxPressure"][HajimeDef.BindingMapUsedBytes]);
                    byte[] bytesBT_MaxPressure = new byte[bytesCount];
                    // Array.Copy throws when the map range runs past the end of Binding.
                    Array.Copy(this.Header.Content.Binding, startIndex, bytesBT_MaxPressure, 0, bytesCount);
                    // BitConverter reads eight bytes in the machine's byte order; the map has to
                    // give at least eight bytes or the call throws.
                    double MaxPressure = BitConverter.ToDouble(bytesBT_MaxPressure, 0);
                    if (MaxPressure <= 0)
                    {
                        MaxPressure = this.Header.Content.InternalData.MaxPressure;
                    }

                    d.MaxScalePressure = GetMaxScalePressure(MaxPressure, d.PressureSensorNumber, ref OneScale);
                    d.MinScalePressure = GetMinScalePressure(d.InternalData.MinPressure, d.PressureSensorNumber, OneScale);
                }


                GetNewStdScaleData();
            }
            private int GetMaxScalePressure(double MaxPressure, int PressureSensorNumber, ref int OneScale)
            {
                // Sensor 4 always gets a maximum of 100 with a step of 100. Otherwise the step is
                // 10 up to 100, 100 up to 1000 and 1000 above, and the maximum is 1.4 times the
                // pressure rounded up to a whole step. Example: 75 gives 105, which rounds up to
                // 110 with step 10; 250 gives 350, which rounds up to 400 with step 100. OneScale
                // is passed back for GetMinScalePressure.
                int MaxScalePressure;
                if (4 != PressureSensorNumber)
                {
                    if (MaxPressure <= 100)
                    {
                        OneScale = 10;
                    }
                    else if ((100 < MaxPressure) && (MaxPressure <= 1000))
                    {
                        OneScale = 100;
                    }
                    else
                    {
                        OneScale = 1000;
                    }
                    MaxScalePressure = (int)Math.Ceiling(MaxPressure * 1.4 / OneScale) * OneScale;
                    
                }
                else
                {
                    OneScale = 100;
                    MaxScalePressure = 100;
                }

                return MaxScalePressure;
            }
            private int GetMinScalePressure(double MinPressure, int PressureSensorNumber, int OneScale)
            {
                // Sensor 4 always gets -100; otherwise 0, or one step below 0 when the minimum
                // pressure is negative, so -3 with a step of 10 gives -10.
                int MinScalePressure;
                if (4 != PressureSensorNumber)
                {
                    MinScalePressure = 0;
                    if (MinPressure < 0)
                    {
                        MinScalePressure = MinScalePressure - OneScale;
                    }
                }
                else
                {
                    MinScalePressure = -100;
                }
                return MinScalePressure;
            }
            private void GetNewStdScaleData()
            {
                // Computes the pressure spread of Data1 and from it the new standard and detail
                // scales. Only samples with a positive mode and a pressure within the limits
                // count. The standard deviation is the square root of the mean square minus the
                // squared mean; pressures 10, 20 and 30 give a mean of 20, a mean square of 466.7
                // and a deviation of about 8.16.
                var dHD = this.Header.Content;
                var II  = this.Header.Content.InternalData;
                List<Hajime.DataSection1> d1 = this.Content.Data1;

                //---標準偏差計算
                double Swj = 0;
                double AVj = 0;
                int gosaMax = d1.Count;
                int gosaCnt = 0;
                for (int j = 0; j < gosaMax; j++)
                {
                    if ( (0<d1[j].Mode) && (II.LimitLowPressure <= d1[j].Pressure) && (d1[j].Pressure <= II.LimitHighPressure) )
                    {
                        Swj = Swj + d1[j].Pressure * d1[j].Pressure;
                        AVj = AVj + d1[j].Pressure;
                        gosaCnt++;
                    }
                }
                // Sums and count cover in-range positive-mode rows only. With no such row the
                // division by zero gives NaN.
                Swj = Swj / gosaCnt;
                AVj = AVj / gosaCnt;
                double StandardDeviationPress = Math.Sqrt(Swj - AVj * AVj);


                //---データから標準偏差に最もあてはまる値(の添え字)を算出
                double nearAverage = double.MaxValue;
                int nearAverageCount = 0;
                for (int j = 0; j < gosaMax; j++)
                {
                    if ( (0 < d1[j].Mode) && (II.LimitLowPressure <= d1[j].Pressure) && (d1[j].Pressure <= II.LimitHighPressure) )
                    {
                        double abs = Math.Abs(d1[j].Pressure - AVj);
                        if ( abs < nearAverage)
                        {
                            nearAverage = abs;
                            nearAverageCount = j;
                        }
                    }
                }
                II.StandardDeviationPressure        = StandardDeviationPress;
                II.MinimumDeviationIndexPressure    = nearAverageCount;


                //---データから新しい標準スケールを作成
                double NewStdScaleRange;
                // Inspection operations use a fixed range of 25; others use 2.6 times the
                // deviation, so 8.16 gives about 21.2.
                if ((dHD.DeviceOperation == (int)HajimeDef.DeviceOperation.LeakageInspection) || (dHD.DeviceOperation == (int)HajimeDef.DeviceOperation.PressureInspection))
                {
                    NewStdScaleRange                        = 25;
                }
                else
                {
                    NewStdScaleRange                        = II.StandardDeviationPressure * 2 * 1.3;
                }
                // Six scale divisions to start; the next call may raise this up to 9 and passes
                // the final value back.
                int TSCnt                               = 6;
                Graph.Property newScale                 = IterateGetNewStdOneScaleData(NewStdScaleRange, ref TSCnt);
                GetDetailOneScaleData(ref newScale);
            }
            /// <summary>
            /// Builds graph properties and raises the scale count while a range is too narrow, up
            /// to 9; the result built with the last scale count is returned.
            /// </summary>
            private Graph.Property IterateGetNewStdOneScaleData(double NewStdScaleRange, ref int TSCnt)
            {
                // Graph.Property is built with this record, 5 and the current count, and its
                // left-axis scale entries are checked from the MaxPreesure entry on. A too narrow
                // entry raises the count and rebuilds through recursion, returning the deeper
                // result directly; there are at most four calls, with counts 6 to 9.
                Graph.Property result = new Graph.Property("AxisData", this, 5, TSCnt);
                Graph.ScaleData shosenScaleData = result.YLeft.SDList[(int)YLeftScaleDef.MaxPreesure];
                double wkCandidateNumberValue   = shosenScaleData.CandidateList[shosenScaleData.CandidateNumber];
                int wkScaleCount                = shosenScaleData.ScaleCount;
                for (int i = (int)YLeftScaleDef.MaxPreesure; i < result.YLeft.SDList.Count; i++)
                {
                    Graph.ScaleData d = result.YLeft.SDList[i];
                    if (d.ScaleMax - d.ScaleMin < NewStdScaleRange)
                    {
                        // No raise happens when the tracked division count, from the previous
                        // entry or on the first pass from that entry itself, is above six.
                        if (6 < wkScaleCount) { break; }
                        TSCnt = TSCnt + 1;
                        // Past 9 the count is put back to 9 and the scan stops, so the current
                        // result is kept.
                        if (9 < TSCnt) { TSCnt = TSCnt-1;break; }//[9]目盛数の上限値
                        return IterateGetNewStdOneScaleData(NewStdScaleRange, ref TSCnt);
                    }
                    // The candidate value and division count of the last entry passed are what a
                    // pressure record stores below.
                    wkCandidateNumberValue = d.CandidateList[d.CandidateNumber];
                    wkScaleCount           = d.ScaleCount;
                }


                InternalData ii = this.Header.Content.InternalData;
                var dHD         = this.Header.Content;
                // The count that produced the result is recorded; other operations then get the
                // fixed values 5 and 6, pressure records the tracked candidate and count.
                ii.TotalGraphScaleCount = TSCnt;
                if (dHD.DeviceOperation != (int)HajimeDef.DeviceOperation.PressureRecord)
                {
                    ii.NewStdPressureOneScale_kPa           = 5;
                    ii.NewStdPressureScaleCount             = 6;
                }
                else
                {
                    ii.NewStdPressureOneScale_kPa           = wkCandidateNumberValue;
                    ii.NewStdPressureScaleCount             = wkScaleCount;
                }

                return result;
            }
            /// <summary>
            /// Builds ten Mode 1 samples from the fixed pressures below, some of them negative.
            /// </summary>
            private List<DataSection1> NewStdScaleTestData()
            {
                List<DataSection1> result = new List<DataSection1>();

                double[] ds1Pressure = { 70, 50, 40, 0, 30, 120, -40, 80, -20, 140 };
                for (int i = 0; i < 10; i++)
                {
                    DataSection1 ds1        = new DataSection1();
                    ds1.Mode                = 1;
                    ds1.Pressure            = ds1Pressure[i];
                    result.Add(ds1);
                }

                return result;
            }
            private void GetDetailOneScaleData(ref Graph.Property GrpPrty)
            {
                // Other operations get fixed detail values 1.0 and 11; pressure records take the
                // chosen candidate and division count from the last left-axis scale entry.
                var dHD         = this.Header.Content;
                InternalData II = this.Header.Content.InternalData;

                if (dHD.DeviceOperation != (int)HajimeDef.DeviceOperation.PressureRecord)
                {
                    II.DetailPressureOneScale_kPa   = 1.0f;
                    II.DetailPressureScaleCount     = 11;
                }
                else
                {
                    int sIndex = GrpPrty.YLeft.SDList.Count - 1;
                    Graph.ScaleData ts = GrpPrty.YLeft.SDList[sIndex];
                    II.DetailPressureOneScale_kPa   = ts.CandidateList[ts.CandidateNumber];
                    II.DetailPressureScaleCount     = ts.ScaleCount;
                }
            }



            //
            // View
            //
            internal void ViewVariable(bool Output2File, string FileSuffix)
            {
                // Writes all sections as text to the console or, when asked, to a file named by
                // Utils.GetUniqueHjmFileFullPath plus "_" and the suffix; the header sections come
                // first and Data1 last.
                StreamWriter sw = null;

                Encoding enc = HajimeDef.EncodingType;

                if (true == Output2File)
                {
                    sw = new StreamWriter(Utils.GetUniqueHjmFileFullPath(true, this) + "_" + FileSuffix + ".txt", false, enc);
                }

                HeaderAll(sw);
                DataAll(sw);


                if (true == Output2File) { sw.Close(); }
            }

            /// <summary>
            /// Fixed order of the header sections in the output.
            /// </summary>
            internal void HeaderAll(StreamWriter sw)
            {
                ViewData(sw);
                ViewMetaData(sw);
                View_DAT_Header(sw);
                View_DAT_Footer(sw);
                ViewDataSection2(sw);
                ViewInternalData(sw);
                ViewInputData(sw);
                ViewBinding(sw);
            }
            internal void DataAll(StreamWriter sw)
            {
                ViewDataSection1(sw);
            }



            internal void ViewData(StreamWriter sw)
            {
                if (null == this)
                {
                    Console.WriteLine("!!!!! Data is null. !!!!!");
                    return;
                }

                // Each view builds its text as one string and sends it to sw when given, else to
                // the console; the notes about missing sections always go to the console.
                string wk = "";
                wk = wk + " ###--- Data View ---###" + "\n";
                wk = wk + "   HashVal=" + HashVal + "\n";
                wk = wk + "   Number=" + Number + "\n";
                wk = wk + "   FullPath=" + Path.GetFileName(FullPath) + "\n";
                wk = wk + "   InputDataStart=" + InputDataStart + "\n";
                wk = wk + "   InputDataEnd=" + InputDataEnd + "\n";
                wk = wk + "   PropertyVersion=" + PropertyVersion + "\n";
                wk = wk + "   PropertyUlong=" + PropertyUlong + "\n";
                wk = wk + "   IsBT=" + IsBT.ToString();
                if (null != sw) { sw.Write(wk + "\n"); }
                else { Console.WriteLine(wk); }

            }

            ///<summary>
            /// メタデータビュー
            /// </summary>
            internal void ViewMetaData(StreamWriter sw)
            {
                if ((null == Header) || (null == Header.Meta))
                {
                    Console.WriteLine("!!!!! Header.Meta is null. !!!!!");
                    return;
                }
                HeaderMeta oHeaderMeta = this.Header.Meta;

                string wk = " ###--- Header.Meta View ---###" + "\n" + "   バージョン=" + oHeaderMeta.Version;
                if (null != sw) { sw.Write(wk + "\n"); }
                else { Console.WriteLine(wk); }
            }

            ///<summary>
            /// SubHeaderのView
            /// </summary>
            internal void View_DAT_Header(StreamWriter sw)
            {
                if ((null == Header) || (null == Header.Content))
                {
                    Console.WriteLine(" !!!!! Header.Content is null. !!!!!");
                    return;
                }
                HeaderContent hc = this.Header.Content;
                // GetDictStr turns the codes into names with a default; the output mixes Japanese
                // labels with values and also shows the worker from InputData.
                string wkdOpStr = HajimeDef.GetDictStr(HajimeDef.DictDeviceOperation, hc.DeviceOperation, HajimeDef.DeviceOperationDefault);
                string wkdInStr = HajimeDef.GetDictStr(HajimeDef.DictInspectionDivision, hc.InspectionDivision, HajimeDef.InspectionDivisionDefault);
                string wk = "\n ###--- Header.Content.DAT_Header View ---###" + "\n" +
                        "   h02 設定された加圧時間(分値)=" + hc.SettingTimeOpen +
                        "設定された待機時間(分値)=" + hc.SettingTimeStandby +
                        " 設定された検査時間(分値)=" + hc.SettingTimeScan +
                        " 配管温度センサー=" + hc.PipeTempSensor +
                        " 温度補正の有無=" + hc.TempCorrection + "\n" +
                        "   h02 圧力記録の記録時間(時値)=" + hc.PressureRecordHour +
                        " 圧力記録の記録時間(分値)=" + hc.PressureRecordMinute +
                        " 圧力記録の記録時間(秒値)=" + hc.PressureRecordSecond+
                        " (圧力記録の記録時間値はリセットされない可能性が有り)"+
                        " サンプリング周期=" + hc.SamplingRate + "\n" +
                        "   h03 機器操作_コード=" + hc.DeviceOperation +
                        " 機器操作_文字列=" + wkdOpStr + "\n" +
                        "   h04 検査区分_コード=" + hc.InspectionDivision +
                        " 検査区分_文字列=" + wkdInStr + "\n" +
                        "   h05 配管種別=" + hc.PipeType + "\n" +
                        "   h06 容量=" + hc.Volume + "\n" +
                        "   h07 圧力=" + hc.Pressure + "\n" +
                        "   h08 検査番号=" + hc.InspectionNumber + "\n" +
                        "   h08 作業者=" + hc.InputData.Worker + "\n" +
                        "   h09 圧力目盛り最小値=" + hc.MinScalePressure + "\n" +
                        "   h09 圧力目盛り最大値=" + hc.MaxScalePressure + "\n" +
                        "   h14 STOP動作=" + hc.StopAction;
                if (null != sw) { sw.Write(wk + "\n"); }
                else { Console.WriteLine(wk); }
            }

            ///<summary>
            /// SubFooterのView
            /// </summary>
            internal void View_DAT_Footer(StreamWriter sw)
            {
                if ((null == Header) || (null == Header.Content))
                {
                    Console.WriteLine(" !!!!! Header.Content is null. !!!!!");
                    return;
                }
                HeaderContent hc = this.Header.Content;
                string wk = "\n ###--- Header.Content.DAT_Footer View ---###" + "\n" +
                        "   f01 検査結果=" + hc.InspectionResult +
                        " 結果=" + hc.Judgment +
                        " 圧力センサー種別=" + hc.PressureSensorNumber + "\n" +
                        "   f02 検査日時(検査開始日時)=" + hc.InspectionDateTime.ToString("yyyy/MM/dd HH:mm:ss") + " 圧力単位=" + hc.UnitPressure + " 温度単位=" + hc.UnitTemperature + "\n" +
                        "   f04 検査器製造番号=" + hc.SerialNumber + "\n" +
                        "   f05 最終校正日=" + hc.CalibrationDate + "\n" +
                        "   f05 センサーNo.係数=" + hc.SensorNumberCoefficient + "\n" +
                        "   f11 エラー内容=" + hc.ErrorContent + "\n" +
                        "   f12 判定基準1=" + hc.Criteria1 + "\n" +
                        "   f13 判定基準2=" + hc.Criteria2;
                if (null != sw) { sw.Write(wk + "\n"); }
                else { Console.WriteLine(wk); }
            }

            ///<summary>
            /// Data2のView
            /// </summary>
            internal void ViewDataSection2(StreamWriter sw)
            {
                // This returns only when Header and Content exist and Data2 is missing.
                if ((null != Header) && (null != Header.Content) && (null == Header.Content.Data2))
                {
                    Console.WriteLine(" !!!!! Header.Content.Data2 is null !!!!!");
                    return;
                }
                string wk = "\n ###--- Header.Content.Data2 ---### AllCount=" + Header.Content.Data2.Count;
                if (null != sw) { sw.Write(wk + "\n"); }
                else { Console.WriteLine(wk); }
                foreach (DataSection2 d2 in Header.Content.Data2)
                {
                    // Count and start index print as five digits with a sign for negatives, so an
                    // unused entry shows -00001.
                    wk =
                        "   モード=" + d2.Mode +
                        " 同モードデータ総数=" + d2.Count.ToString("D5") +
                        " データ開始番号=" + d2.StartCountOnWhole.ToString("D5") +
                        " 時間=" + d2.Time.ToString("yyyy/MM/dd HH:mm:ss") +
                        " 圧力=" + d2.Pressure.ToString("0000000.0000") +
                        " 配管温度=" + d2.PipeTemp.ToString("000.000") +
                        " 外気温度=" + d2.OutTemp.ToString("000.000") +
                        " 電圧=" + d2.Voltage.ToString("0000000.0000") +
                        " 電流=" + d2.Ampere.ToString("0000000.0000");
                    if (null != sw) { sw.Write(wk + "\n"); }
                    else { Console.WriteLine(wk); }
                }
            }

            /// <summary>
            /// 内部データ
            /// </summary>
            internal void ViewInternalData(StreamWriter sw)
            {
                if ((null == Header) || (null == Header.Content) || (null == Header.Content.InternalData))
                {
                    Console.WriteLine(" !!!!! Header.Content.InternalData is null. !!!!!");
                    return;
                }
                InternalData id = this.Header.Content.InternalData;
                string wk = "\n ###--- Header.Content.InternalData View ---###" + "\n" +
                        "   圧力最大値=" + id.MaxPressure.ToString("0000000.0000") + "\n" +
                        "   圧力最大値カウント=" + id.CountMaxPressure + "\n" +
                        "   圧力最小値=" + id.MinPressure.ToString("0000000.0000") + "\n" +
                        "   圧力最小値カウント=" + id.CountMinPressure + "\n" +
                        "   配管温度最大値=" + id.MaxPipeTemp.ToString("000.000") + "\n" +
                        "   配管温度最大値カウント=" + id.CountMaxPipeTemp + "\n" +
                        "   配管温度最小値=" + id.MinPipeTemp.ToString("000.000") + "\n" +
                        "   配管温度最小値カウント=" + id.CountMinPipeTemp + "\n" +
                        "   外気温度最大値=" + id.MaxOutTemp.ToString("000.000") + "\n" +
                        "   外気温度最大値カウント=" + id.CountMaxOutTemp + "\n" +
                        "   外気温度最小値=" + id.MinOutTemp.ToString("000.000") + "\n" +
                        "   外気温度最小値カウント=" + id.CountMinOutTemp + "\n" +
                        "   圧力最高閾値=" + id.LimitHighPressure.ToString("000.000") + "\n" +
                        "   圧力最低閾値=" + id.LimitLowPressure.ToString("000.000") + "\n" +
                        "   温度最高閾値=" + id.LimitHighTemperature.ToString("000.000") + "\n" +
                        "   温度最低閾値=" + id.LimitLowTemperature.ToString("000.000") + "\n" +
                        "   Data部(1)の最初の正常要素数=" + id.Data1FirstVaildIndex + "\n" +
                        "   グラフの温度最高値=" + id.GraphTemperatureMax.ToString("000.000") + "\n" +
                        "   グラフの温度最低値=" + id.GraphTemperatureMin.ToString("000.000");
                if (null != sw) { sw.Write(wk + "\n"); }
                else { Console.WriteLine(wk); }
            }

            /// <summary>
            /// 入力データ
            /// </summary>
            internal void ViewInputData(StreamWriter sw)
            {
                if ((null == Header) || (null == Header.Content) || (null == Header.Content.InputData))
                {
                    Console.WriteLine(" !!!!! Header.Content.InputData is null. !!!!!");
                    return;
                }
                InputData wkid = this.Header.Content.InputData;
                string wkor = "\n ###--- Header.Content.InputData View ---###" + "\n" +
                        "   工事名称=" + wkid.ConstructionName + "\n" +
                        "   工事会社=" + wkid.ConstructionCompany + "\n" +
                        "   工事会社責任者=" + wkid.ConstructionOfficer + "\n" +
                        "   検査会社=" + wkid.InspectionCompany + "\n" +
                        "   検査会社責任者=" + wkid.InspectionOfficer + "\n" +
                        "   検査場所=" + wkid.InspectionArea + "\n" +
                        "   グラフタイプ=" + wkid.GraphType + "\n" +
                        "   画像ファイルのフルパス=" + wkid.PhotoPath + "\n" +
                        "   系統=" + wkid.Line + "\n" +
                        "   配管用途=" + wkid.PipeUses + "\n" +
                        "   接合種別=" + wkid.JoinType + "\n" +
                        "   配管材料=" + wkid.PipeMaterial + "\n" +
                        "   作業者=" + wkid.Worker + "\n" +
                        "   メモ=" + wkid.Memo;
                if (null != sw) { sw.Write(wkor + "\n"); }
                else { Console.WriteLine(wkor); }
            }

            /// <summary>
            /// Binding
            /// </summary>
            internal void ViewBinding(StreamWriter sw)
            {
                if ((null == Header) || (null == Header.Content) || (null == Header.Content.Binding))
                {
                    Console.WriteLine(" !!!!! Header.Content.Binding is null !!!!!");
                    return;
                }
                byte[] wk = this.Header.Content.Binding;
                string wkdata = " ###--- Header.Content.Binding View ---### AllCount=" + wk.Length;
                if (null != sw)
                {
                    sw.Write(wkdata + "\n");
                }
                else
                {
                    Console.WriteLine(wkdata);
                }
                // Bytes are printed in decimal, sixteen per line, each tagged with its index; 20
                // bytes give one line of 16 and one of 4. Indexes past 999 print wider than three
                // digits.
                int cnt = 0;
                int ocnt = 1;
                wkdata = "  ";
                foreach (byte b in wk)
                {
                    wkdata = wkdata + " bd[" + cnt.ToString("D3") + "]=" + b;
                    if (ocnt % 16 == 0)
                    {
                        if (null != sw) { sw.Write(wkdata + "\n"); }
                        else { Console.WriteLine(wkdata); }
                        wkdata = "  ";
                    }
                    ocnt++;
                    cnt++;
                }
                // The last partial line is printed only when bytes remain after the final full
                // line.
                if ((0 < cnt) && (false == wkdata.Equals("  ")))
                {
                    if (null != sw)
                    {
                        sw.Write(wkdata + "\n");
                    }
                    else
                    {
                        Console.WriteLine(wkdata);
                    }
                }
            }

            ///<summary>
            /// Data1のView
            /// </summary>
            internal void ViewDataSection1(StreamWriter sw)
            {
                if ((null == Content) || (null == Content.Data1))
                {
                    Console.WriteLine(" !!!!! Content.Data1 is null !!!!!");
                    return;
                }
                string wk = "\n ###--- Content.Data1 ---### AllCount=" + Content.Data1.Count;
                if (null != sw) { sw.Write(wk + "\n"); }
                else { Console.WriteLine(wk); }
                // Samples are numbered from 1 in five digits.
                int cnt = 1;
                foreach (DataSection1 d1 in Content.Data1)
                {
                    wk = " " + cnt.ToString("D5") + " モード=" + d1.Mode +
                            "\n       圧力=" + d1.Pressure +
                            "\n       配管温度=" + d1.PipeTemp +
                            "\n       外気温度=" + d1.OutTemp +
                            "\n       時系列連番=" + d1.TimeSerialNumber;
                    if (null != sw) { sw.Write(wk + "\n"); }
                    else { Console.WriteLine(wk); }
                    cnt++;
                }
            }
        }//Data



        /// <summary>
        /// Pairs the version metadata with the header content.
        /// </summary>
        [Serializable]
        internal class Header
        {
            /// <summary>
            /// バージョン等メタデータ
            /// </summary>
            private HeaderMeta meta;

            /// <summary>
            /// ヘッダー部
            /// </summary>
            private HeaderContent content;

            /// <summary>
            /// The content is built from the same version so that its Binding size matches.
            /// </summary>
            public Header(string Version)
            {
                this.meta    = new HeaderMeta(Version);
                this.content = new HeaderContent(this.meta.Version);
            }

            /// <summary>
            /// バージョン等メタデータ
            /// </summary>
            public HeaderMeta Meta
            {
                get
                {
                    return meta;
                }
                set
                {
                    meta = value;
                }
            }

            /// <summary>
            /// ヘッダー部
            /// </summary>
            public HeaderContent Content
            {
                get
                {
                    return content;
                }
                set
                {
                    content = value;
                }
            }
        }



        /// <summary>
        /// Holds only the version string, which is written first in the binary file.
        /// </summary>
        [Serializable]
        internal class HeaderMeta
        {
            /// <summary>
            /// 通し番号
            /// </summary>
            private string version;

            public HeaderMeta(string Version)
            {
                this.version = Version;
            }

            /// <summary>
            /// 通し番号
            /// </summary>
            public string Version
            {
                get
                {
                    return version;
                }
                set
                {
                    version = value;
                }
            }
        }



        /// <summary>
        /// Settings, results and codes of a record, written field by field by
        /// FileWriteSerializePlain. The three pressure-record fields have no place of their own in
        /// the file and travel inside Binding. Data2, InternalData, InputData and Binding are
        /// written only when non-null, and the constructor always creates them.
        /// </summary>
        [Serializable]
        internal class HeaderContent
        {
            /// <summary>
            /// 設定された加圧時間(分)。
            ///大きな加圧=(welbelix.Header.content.Load._Set_Wait_Time1 >> 8).ToString("X8") データが入っていて　小さい加圧=(welbelix.Header.content.Load._Set_Wait_Time1 & 0x000f).ToString("X8") データが入っている）
            /// </summary>
            private int settingTimeOpen;

            /// <summary>
            /// 設定された待機時間(分)
            ///大きな待機=(welbelix.Header.content.Load._Set_Wait_Time2 >> 8).ToString("X8") データが入っていて　小さい待機=(welbelix.Header.content.Load._Set_Wait_Time2 & 0x000f).ToString("X8") データが入っている
            /// </summary>
            private int settingTimeStandby;

            /// <summary>
            /// 設定された検査時間(分)　
            /// 大きな検査=(welbelix.Header.content.Load._Set_Test_Time >> 8).ToString("X8") データが入っていて　小さい検査=(welbelix.Header.content.Load._Set_Test_Time & 0x000f).ToString("X8") データが入っている
            /// </summary>
            private int settingTimeScan;

            /// <summary>
            /// 配管温度センサー 0=未使用 1=使用
            /// バージョン1.0.7変更
            /// </summary>
            private int pipeTempSensor;

            /// <summary>
            /// 温度補正の有無 0=補正無 1=補正有
            /// </summary>
            private int tempCorrection;

            /// <summary>
            /// 圧力記録の記録時間(時)
            /// バージョン1.0.7変更
            /// </summary>
            private int pressureRecordHour;

            /// <summary>
            /// 圧力記録の記録時間(分)
            /// バージョン1.0.7変更
            /// </summary>
            private int pressureRecordMinute;

            /// <summary>
            /// 圧力記録の記録時間(秒)
            /// バージョン1.0.7変更
            /// </summary>
            private int pressureRecordSecond;

            /// <summary>
            /// サンプリング周期　圧力記録の時のサンプリング周期
            /// </summary>
            private double samplingRate;

            /// <summary>
            /// 機器操作
            /// 001	漏洩検査
            /// 002	圧力記録
            /// 003	水撃圧検査
            /// </summary>
            private int deviceOperation;

            /// <summary>
            /// 検査区分
            /// 001	新設
            /// 002	定期
            /// </summary>
            private int inspectionDivision;

            /// <summary>
            /// 配管種別
            /// </summary>
            private string pipeType;

            /// <summary>
            /// 容量
            /// </summary>
            private string volume;

            /// <summary>
            /// 圧力
            /// </summary>
            private string pressure;

            /// <summary>
            /// 検査番号
            /// </summary>
            private string inspectionNumber;

            /// <summary>
            /// 圧力目盛最小値
            /// </summary>
            private int minScalePressure;

            /// <summary>
            /// 圧力目盛最大値
            /// </summary>
            private int maxScalePressure;

            /// <summary>
            /// STOP動作
            /// 0=加圧停止無 1=加圧停止有
            /// </summary>
            private int stopAction;

            /// <summary>
            /// 検査結果
            /// </summary>
            private int inspectionResult;

            /// <summary>
            /// 結果
            /// 0=終了
            /// 10=OK
            /// 20=NG
            /// 30=無効
            /// </summary>
            private int judgment;

            /// <summary>
            /// 圧力センサー種別
            /// 001	0.9Pagまでの微圧測定可能
            /// 002	標準
            /// </summary>
            private int pressureSensorNumber;

            /// <summary>
            /// 検査日時(検査開始日時)
            /// </summary>
            private DateTime inspectionDateTime;

            /// <summary>
            /// 圧力単位
            /// </summary>
            private int unitPressure;

            /// <summary>
            /// 温度単位 0=摂氏(℃) 1=華氏(°F)
            /// </summary>
            private int unitTemperature;

            /// <summary>
            /// 検査器製造番号
            /// 設定用ソフトで、参照が「検査器製造番号」の時だけ反映。
            /// 現本体のソフトは、製品番号「1FDM-2----」の[----]の部分(あとは固定値)
            /// </summary>
            private string serialNumber;

            /// <summary>
            /// 最終校正日
            /// 本体で入力する項目
            /// </summary>
            private string calibrationDate;

            /// <summary>
            /// センサーNo.係数
            /// </summary>
            private double sensorNumberCoefficient;

            /// <summary>
            /// エラー内容
            /// </summary>
            private string errorContent;

            /// <summary>
            /// 判定基準1
            /// </summary>
            private string criteria1;

            /// <summary>
            /// 判定基準2
            /// </summary>
            private string criteria2;



            /// <summary>
            /// Data部(2) グラフリストの開始終了番号と時間のリスト
            /// </summary>
            private List<DataSection2> data2;

            /// <summary>
            /// 内部データ
            /// </summary>
            private InternalData internalData;

            /// <summary>
            /// 簡易帳票入力データ
            /// </summary>
            private InputData inputData;

            /// <summary>
            /// Binding
            /// 暫定：本来10バイトの部分に入っているがこのままで
            /// </summary>
            private byte[] binding;

            /// <summary>
            /// Text fields start empty, not null, so BinaryWriter can write them without an
            /// exception.
            /// </summary>
            public HeaderContent(string version)
            {
                this.pipeType       = "";
                this.volume         = "";
                this.pressure       = "";
                this.inspectionNumber = "";

                // new DateTime() is DateTime.MinValue until a read or an edit sets it.
                this.inspectionDateTime = new DateTime();
                this.serialNumber     = "";
                this.calibrationDate  = "";
                this.errorContent     = "";
                this.criteria1        = "";
                this.criteria2        = "";

                this.data2       = new List<DataSection2>();
                this.internalData = new InternalData();
                this.inputData    = new InputData();
                // The version is passed through IsMultiDictHasKey with DefaultHajimeVersion as the
                // default key, and the resulting key gives the Binding size; int.Parse throws on a
                // non-numeric size.
                version = HajimeDef.IsMultiDictHasKey(HajimeDef.DictVersionData, version, HajimeDef.ID.DefaultHajimeVersion );
                this.binding      = new byte[int.Parse(HajimeDef.DictVersionData[version][HajimeDef.BindingSize])];
            }

            /// <summary>
            /// True only for the water hammer operation code.
            /// </summary>
            public bool IsWaterHammer()
            {
                return (this.DeviceOperation == (int)HajimeDef.DeviceOperation.WaterHammer);
            }



            /// <summary>
            /// Data部(2) グラフリストの開始終了番号と時間のリスト
            /// </summary>
            public List<DataSection2> Data2
            {
                get
                {
                    return data2;
                }
                set
                {
                    data2 = value;
                }
            }

            /// <summary>
            /// 内部データ
            /// </summary>
            public InternalData InternalData
            {
                get
                {
                    return internalData;
                }
                set
                {
                    internalData = value;
                }
            }

            /// <summary>
            /// 簡易帳票入力データ
            /// </summary>
            public InputData InputData
            {
                get
                {
                    return inputData;
                }
                set
                {
                    inputData = value;
                }
            }

            /// <summary>
            /// Binding
            /// 暫定：本来10バイトの部分に入っているがこのままで
            /// </summary>
            public byte[] Binding
            {
                get
                {
                    return binding;
                }
                set
                {
                    binding = value;
                }
            }

            /// <summary>
            /// 設定された加圧時間(分)。
            ///大きな加圧=(welbelix.Header.content.Load._Set_Wait_Time1 >> 8).ToString("X8") データが入っていて　小さい加圧=(welbelix.Header.content.Load._Set_Wait_Time1 & 0x000f).ToString("X8") データが入っている）
            /// </summary>
            public int SettingTimeOpen
            {
                get
                {
                    return settingTimeOpen;
                }
                set
                {
                    settingTimeOpen = value;
                }
            }

            /// <summary>
            /// 設定された待機時間(分)
            ///大きな待機=(welbelix.Header.content.Load._Set_Wait_Time2 >> 8).ToString("X8") データが入っていて　小さい待機=(welbelix.Header.content.Load._Set_Wait_Time2 & 0x000f).ToString("X8") データが入っている
            /// </summary>
            public int SettingTimeStandby
            {
                get
                {
                    return settingTimeStandby;
                }
                set
                {
                    settingTimeStandby = value;
                }
            }

            /// <summary>
            /// 設定された検査時間(分)　
            /// 大きな検査=(welbelix.Header.content.Load._Set_Test_Time >> 8).ToString("X8") データが入っていて　小さい検査=(welbelix.Header.content.Load._Set_Test_Time & 0x000f).ToString("X8") データが入っている
            /// </summary>
            public int SettingTimeScan
            {
                get
                {
                    return settingTimeScan;
                }
                set
                {
                    settingTimeScan = value;
                }
            }

            /// <summary>
            /// 配管温度センサー 0=未使用 1=使用
            /// バージョン1.0.7変更
            /// </summary>
            public int PipeTempSensor
            {
                get
                {
                    return pipeTempSensor;
                }
                set
                {
                    pipeTempSensor = value;
                }
            }

            /// <summary>
            /// 温度補正の有無 0=補正無 1=補正有
            /// </summary>
            public int TempCorrection
            {
                get
                {
                    return tempCorrection;
                }
                set
                {
                    tempCorrection = value;
                }
            }

            /// <summary>
            /// 圧力記録の記録時間(時)
            /// バージョン1.0.7変更
            /// </summary>
            public int PressureRecordHour
            {
                get
                {
                    return pressureRecordHour;
                }
                set
                {
                    pressureRecordHour = value;
                }
            }

            /// <summary>
            /// 圧力記録の記録時間(分)
            /// バージョン1.0.7変更
            /// </summary>
            public int PressureRecordMinute
            {
                get
                {
                    return pressureRecordMinute;
                }
                set
                {
                    pressureRecordMinute = value;
                }
            }
            
            /// <summary>
            /// 圧力記録の記録時間(秒)
            /// バージョン1.0.7変更
            /// </summary>
            public int PressureRecordSecond
            {
                get
                {
                    return pressureRecordSecond;
                }
                set
                {
                    pressureRecordSecond = value;
                }
            }

            /// <summary>
            /// サンプリング周期　圧力記録の時のサンプリング周期
            /// </summary>
            public double SamplingRate
            {
                get
                {
                    return samplingRate;
                }
                set
                {
                    samplingRate = value;
                }
            }

            /// <summary>
            /// 機器操作
            /// 001	漏洩検査
            /// 002	圧力記録
            /// 003	水撃圧検査
            /// </summary>
            public int DeviceOperation
            {
                get
                {
                    return deviceOperation;
                }
                set
                {
                    deviceOperation = value;
                }
            }

            /// <summary>
            /// 検査区分
            /// 001	新設
            /// 002	定期
            /// </summary>
            public int InspectionDivision
            {
                get
                {
                    return inspectionDivision;
                }
                set
                {
                    inspectionDivision = value;
                }
            }

            /// <summary>
            /// 配管種別
            /// </summary>
            public string PipeType
            {
                get
                {
                    return pipeType;
                }
                set
                {
                    pipeType = value;
                }
            }

            /// <summary>
            /// 容量
            /// </summary>
            public string Volume
            {
                get
                {
                    return volume;
                }
                set
                {
                    volume = value;
                }
            }

            /// <summary>
            /// 圧力
            /// </summary>
            public string Pressure
            {
                get
                {
                    return pressure;
                }
                set
                {
                    pressure = value;
                }
            }

            /// <summary>
            /// 検査番号
            /// </summary>
            public string InspectionNumber
            {
                get
                {
                    return inspectionNumber;
                }
                set
                {
                    inspectionNumber = value;
                }
            }

            /// <summary>
            /// 圧力目盛最小値
            /// </summary>
            public int MinScalePressure
            {
                get
                {
                    return minScalePressure;
                }
                set
                {
                    minScalePressure = value;
                }
            }

            /// <summary>
            /// 圧力目盛最大値
            /// </summary>
            public int MaxScalePressure
            {
                get
                {
                    return maxScalePressure;
                }
                set
                {
                    maxScalePressure = value;
                }
            }

            /// <summary>
            /// STOP動作
            /// 0=加圧停止無 1=加圧停止有
            /// </summary>
            public int StopAction
            {
                get
                {
                    return stopAction;
                }
                set
                {
                    stopAction = value;
                }
            }

            /// <summary>
            /// 検査結果
            /// </summary>
            public int InspectionResult
            {
                get
                {
                    return inspectionResult;
                }
                set
                {
                    inspectionResult = value;
                }
            }

            /// <summary>
            /// 結果
            /// 0=終了
            /// 10=OK
            /// 20=NG
            /// 30=無効
            /// </summary>
            public int Judgment
            {
                get
                {
                    return judgment;
                }
                set
                {
                    judgment = value;
                }
            }

            /// <summary>
            /// 圧力センサー種別
            /// 001	0.9Pagまでの微圧測定可能
            /// 002	標準
            /// </summary>
            public int PressureSensorNumber
            {
                get
                {
                    return pressureSensorNumber;
                }
                set
                {
                    pressureSensorNumber = value;
                }
            }

            /// <summary>
            /// 検査日時(検査開始日時)
            /// </summary>
            public DateTime InspectionDateTime
            {
                get
                {
                    return inspectionDateTime;
                }
                set
                {
                    inspectionDateTime = value;
                }
            }

            /// <summary>
            /// 圧力単位
            /// </summary>
            public int UnitPressure
            {
                get
                {
                    return unitPressure;
                }
                set
                {
                    unitPressure = value;
                }
            }

            /// <summary>
            /// 温度単位 0=摂氏(℃) 1=華氏(°F)
            /// </summary>
            public int UnitTemperature
            {
                get
                {
                    return unitTemperature;
                }
                set
                {
                    unitTemperature = value;
                }
            }

            /// <summary>
            /// 検査器製造番号
            /// 設定用ソフトで、参照が「検査器製造番号」の時だけ反映。
            /// 現本体のソフトは、製品番号「1FDM-2----」の[----]の部分(あとは固定値)
            /// </summary>
            public string SerialNumber
            {
                get
                {
                    return serialNumber;
                }
                set
                {
                    serialNumber = value;
                }
            }

            /// <summary>
            /// 最終校正日
            /// 本体で入力する項目
            /// </summary>
            public string CalibrationDate
            {
                get
                {
                    return calibrationDate;
                }
                set
                {
                    calibrationDate = value;
                }
            }

            /// <summary>
            /// センサーNo.係数
            /// </summary>
            public double SensorNumberCoefficient
            {
                get
                {
                    return sensorNumberCoefficient;
                }
                set
                {
                    sensorNumberCoefficient = value;
                }
            }

            /// <summary>
            /// エラー内容
            /// </summary>
            public string ErrorContent
            {
                get
                {
                    return errorContent;
                }
                set
                {
                    errorContent = value;
                }
            }

            /// <summary>
            /// 判定基準1
            /// </summary>
            public string Criteria1
            {
                get
                {
                    return criteria1;
                }
                set
                {
                    criteria1 = value;
                }
            }

            /// <summary>
            /// 判定基準2
            /// </summary>
            public string Criteria2
            {
                get
                {
                    return criteria2;
                }
                set
                {
                    criteria2 = value;
                }
            }
        }



        /// <summary>
        /// Holds the record's Data1 samples, written after the padded header.
        /// </summary>
        [Serializable]
        internal class Content
        {
            /// <summary>
            /// Data部(1) 測定結果数
            /// </summary>
            private List<DataSection1> data1;

            public Content()
            {
                this.data1       = new List<DataSection1>();
            }

            /// <summary>
            /// Both branches give a new list holding the same sample objects, element by element or
            /// through the List copy constructor; neither copies the samples, so an edit to a
            /// sample shows in both lists.
            /// </summary>
            public Content(List<DataSection1> NewData1, bool CopyConstructor)
            {
                if (false == CopyConstructor)
                {
                    this.data1   = new List<DataSection1>();
                    for (int i = 0; i < NewData1.Count; i++)
                    {
                        this.data1.Add(NewData1[i]);
                    }
                }
                else
                {
                    this.data1   = new List<DataSection1>(NewData1);
                }
            }

            /// <summary>
            /// Data部(1) 測定結果数
            /// </summary>
            public List<DataSection1> Data1
            {
                get
                {
                    return data1;
                }
                set
                {
                    data1 = value;
                }
            }
        }



        /// <summary>
        /// Values derived from the record: graph copies of Data1 and Data2 from FillGraphData,
        /// extremes with their sample indices, limits, graph temperature bounds and scale settings.
        /// Only the extremes and their indices are stored by FileWriteSerializePlain; the rest is
        /// computed after reading.
        /// </summary>
        [Serializable]
        internal class InternalData
        {
            /// <summary>
            /// Data部(1) 測定結果数
            /// </summary>
            private List<DataSection1> data1;

            /// <summary>
            /// Data部(2) グラフリストの開始終了番号と時間のリスト
            /// </summary>
            private List<DataSection2> data2;

            /// <summary>
            /// 印刷用イメージ
            /// </summary>
            private Bitmap printGraphData;

            /// <summary>
            /// 描画スタイル
            /// </summary>
            private int drawType;

            /// <summary>
            /// グラフタイプ
            /// </summary>
            private int graphType;

            /// <summary>
            /// 圧力最大値
            /// </summary>
            private double maxPressure;

            /// <summary>
            /// 圧力最小値
            /// </summary>
            private double minPressure;

            /// <summary>
            /// 配管温度最大値
            /// </summary>
            private double maxPipeTemp;

            /// <summary>
            /// 配管温度最小値
            /// </summary>
            private double minPipeTemp;

            /// <summary>
            /// 外気温度最大値
            /// </summary>
            private double maxOutTemp;

            /// <summary>
            /// 外気温度最小値
            /// </summary>
            private double minOutTemp;

            /// <summary>
            /// 圧力最大値カウント
            /// </summary>
            private int countMaxPressure;

            /// <summary>
            /// 圧力最小値カウント
            /// </summary>
            private int countMinPressure;

            /// <summary>
            /// 配管温度最大値カウント
            /// </summary>
            private int countMaxPipeTemp;

            /// <summary>
            /// 配管温度最小値カウント
            /// </summary>
            private int countMinPipeTemp;

            /// <summary>
            /// 外気温度最大値カウント
            /// </summary>
            private int countMaxOutTemp;

            /// <summary>
            /// 外気温度最小値カウント
            /// </summary>
            private int countMinOutTemp;

            /// <summary>
            /// 圧力最高閾値
            /// </summary>
            private double limitHighPressure;

            /// <summary>
            /// 圧力最低閾値
            /// </summary>
            private double limitLowPressure;

            /// <summary>
            /// 温度最高閾値
            /// </summary>
            private double limitHighTemperature;

            /// <summary>
            /// 温度最低閾値
            /// </summary>
            private double limitLowTemperature;


            /// <summary>
            /// Data部(1)の最初の正常要素数
            /// </summary>
            private int data1FirstVaildIndex;

            /// <summary>
            /// グラフの温度最高値
            /// </summary>
            private double graphTemperatureMax;

            /// <summary>
            /// グラフの温度最低値
            /// </summary>
            private double graphTemperatureMin;


            /// <summary>
            /// グラフの標準偏差値
            /// </summary>
            private double standardDeviationPressure;

            /// <summary>
            /// グラフの標準偏差値に最も近い圧力値
            /// </summary>
            private int minimumDeviationIndexPressure;

            /// <summary>
            /// グラフで印刷予定のグラフの数(大小で変わる)
            /// </summary>
            private int totalGraphScaleCount;


            /// <summary>
            /// 印刷予定の小スキャールの圧力値
            /// </summary>
            private double newStdPressureOneScale_kPa;

            /// <summary>
            /// 印刷予定の小スキャールの数値オンリ表記
            /// </summary>
            private int newStdPressureScaleCount;


            /// <summary>
            /// 印刷予定の詳細スキャールの圧力値
            /// </summary>
            private double detailPressureOneScale_kPa;

            /// <summary>
            /// 印刷予定の詳細スキャールの数値オンリ表記
            /// </summary>
            private int detailPressureScaleCount;




            /// <summary>
            /// Lists start null, which FillGraphData treats as not built yet; limits and graph
            /// bounds start at MaxValue and MinValue sentinels, while extremes and indices stay 0.
            /// </summary>
            public InternalData()
            {
                this.data1              = null;
                this.data2              = null;
                this.printGraphData     = null;
                this.drawType           = -1;
                this.graphType          = -1;
                this.limitHighPressure      = double.MaxValue;
                this.limitLowPressure       = double.MinValue;
                this.limitHighTemperature   = double.MaxValue;
                this.limitLowTemperature    = double.MinValue;

 
                this.graphTemperatureMax        = double.MaxValue;
                this.graphTemperatureMin        = double.MinValue;
            }//InternalData()

            /// <summary>
            /// Copies every value, but the two lists and the bitmap are shared with the source, not
            /// duplicated.
            /// </summary>
            public InternalData(InternalData InternalData)
            {
                this.data1 = InternalData.data1;
                this.data2 = InternalData.data2;
                this.printGraphData = InternalData.printGraphData;
                this.drawType = InternalData.drawType;
                this.graphType = InternalData.graphType;
                this.maxPressure = InternalData.maxPressure;
                this.minPressure = InternalData.minPressure;
                this.maxPipeTemp = InternalData.maxPipeTemp;
                this.minPipeTemp = InternalData.minPipeTemp;
                this.maxOutTemp = InternalData.maxOutTemp;
                this.minOutTemp = InternalData.minOutTemp;
                this.countMaxPressure = InternalData.countMaxPressure;
                this.countMinPressure = InternalData.countMinPressure;
                this.countMaxPipeTemp = InternalData.countMaxPipeTemp;
                this.countMinPipeTemp = InternalData.countMinPipeTemp;
                this.countMaxOutTemp = InternalData.countMaxOutTemp;
                this.countMinOutTemp = InternalData.countMinOutTemp;

                this.limitHighPressure = InternalData.LimitHighPressure;
                this.limitLowPressure = InternalData.LimitLowPressure;
                this.limitHighTemperature = InternalData.LimitHighTemperature;
                this.limitLowTemperature = InternalData.LimitLowTemperature;
                
                this.data1FirstVaildIndex = InternalData.Data1FirstVaildIndex;
                this.graphTemperatureMax = InternalData.GraphTemperatureMax;
                this.graphTemperatureMin = InternalData.GraphTemperatureMin;

                this.standardDeviationPressure = InternalData.StandardDeviationPressure;
                this.minimumDeviationIndexPressure = InternalData.MinimumDeviationIndexPressure;
                this.totalGraphScaleCount = InternalData.TotalGraphScaleCount;
                this.newStdPressureOneScale_kPa = InternalData.NewStdPressureOneScale_kPa;
                this.newStdPressureScaleCount = InternalData.NewStdPressureScaleCount;
                this.detailPressureOneScale_kPa = InternalData.DetailPressureOneScale_kPa;
                this.detailPressureScaleCount = InternalData.DetailPressureScaleCount;
            }//InternalData(InternalData InternalData)

            /// <summary>
            /// Data部(1) 測定結果数
            /// </summary>
            public List<DataSection1> Data1
            {
                get
                {
                    return data1;
                }
                set
                {
                    data1 = value;
                }
            }

            /// <summary>
            /// Data部(2) グラフリストの開始終了番号と時間のリスト
            /// </summary>
            public List<DataSection2> Data2
            {
                get
                {
                    return data2;
                }
                set
                {
                    data2 = value;
                }
            }

            /// <summary>
            /// 印刷用イメージ
            /// </summary>
            public Bitmap PrintGraphData
            {
                get
                {
                    return printGraphData;
                }
                set
                {
                    printGraphData = value;
                }
            }

            /// <summary>
            /// 描画スタイル
            /// </summary>
            public int DrawType
            {
                get
                {
                    return drawType;
                }
                set
                {
                    drawType = value;
                }
            }

            /// <summary>
            /// グラフタイプ
            /// </summary>
            public int GraphType
            {
                get
                {
                    return graphType;
                }
                set
                {
                    graphType = value;
                }
            }

            /// <summary>
            /// 圧力最大値
            /// </summary>
            public double MaxPressure
            {
                get
                {
                    return maxPressure;
                }
                set
                {
                    maxPressure = value;
                }
            }

            /// <summary>
            /// 圧力最小値
            /// </summary>
            public double MinPressure
            {
                get
                {
                    return minPressure;
                }
                set
                {
                    minPressure = value;
                }
            }

            /// <summary>
            /// 配管温度最大値
            /// </summary>
            public double MaxPipeTemp
            {
                get
                {
                    return maxPipeTemp;
                }
                set
                {
                    maxPipeTemp = value;
                }
            }

            /// <summary>
            /// 配管温度最小値
            /// </summary>
            public double MinPipeTemp
            {
                get
                {
                    return minPipeTemp;
                }
                set
                {
                    minPipeTemp = value;
                }
            }

            /// <summary>
            /// 外気温度最大値
            /// </summary>
            public double MaxOutTemp
            {
                get
                {
                    return maxOutTemp;
                }
                set
                {
                    maxOutTemp = value;
                }
            }

            /// <summary>
            /// 外気温度最小値
            /// </summary>
            public double MinOutTemp
            {
                get
                {
                    return minOutTemp;
                }
                set
                {
                    minOutTemp = value;
                }
            }

            /// <summary>
            /// 圧力最大値カウント
            /// </summary>
            public int CountMaxPressure
            {
                get
                {
                    return countMaxPressure;
                }
                set
                {
                    countMaxPressure = value;
                }
            }

            /// <summary>
            /// 圧力最小値カウント
            /// </summary>
            public int CountMinPressure
            {
                get
                {
                    return countMinPressure;
                }
                set
                {
                    countMinPressure = value;
                }
            }

            /// <summary>
            /// 配管温度最大値カウント
            /// </summary>
            public int CountMaxPipeTemp
            {
                get
                {
                    return countMaxPipeTemp;
                }
                set
                {
                    countMaxPipeTemp = value;
                }
            }

            /// <summary>
            /// 配管温度最小値カウント
            /// </summary>
            public int CountMinPipeTemp
            {
                get
                {
                    return countMinPipeTemp;
                }
                set
                {
                    countMinPipeTemp = value;
                }
            }

            /// <summary>
            /// 外気温度最大値カウント
            /// </summary>
            public int CountMaxOutTemp
            {
                get
                {
                    return countMaxOutTemp;
                }
                set
                {
                    countMaxOutTemp = value;
                }
            }

            /// <summary>
            /// 外気温度最小値カウント
            /// </summary>
            public int CountMinOutTemp
            {
                get
                {
                    return countMinOutTemp;
                }
                set
                {
                    countMinOutTemp = value;
                }
            }

            /// <summary>
            /// 圧力最高閾値
            /// </summary>
            public double LimitHighPressure
            {
                get
                {
                    return limitHighPressure;
                }
                set
                {
                    limitHighPressure = value;
                }
            }

            /// <summary>
            /// 圧力最低閾値
            /// </summary>
            public double LimitLowPressure
            {
                get
                {
                    return limitLowPressure;
                }
                set
                {
                    limitLowPressure = value;
                }
            }

            /// <summary>
            /// 温度最高閾値
            /// </summary>
            public double LimitHighTemperature
            {
                get
                {
                    return limitHighTemperature;
                }
                set
                {
                    limitHighTemperature = value;
                }
            }

            /// <summary>
            /// 温度最低閾値
            /// </summary>
            public double LimitLowTemperature
            {
                get
                {
                    return limitLowTemperature;
                }
                set
                {
                    limitLowTemperature = value;
                }
            }

            /// <summary>
            /// Data部(1)の最初の正常要素数
            /// </summary>
            public int Data1FirstVaildIndex
            {
                get
                {
                    return data1FirstVaildIndex;
                }
                set
                {
                    data1FirstVaildIndex = value;
                }
            }

            /// <summary>
            /// グラフの温度最高値
            /// </summary>
            public double GraphTemperatureMax
            {
                get
                {
                    return graphTemperatureMax;
                }
                set
                {
                    graphTemperatureMax = value;
                }
            }

            /// <summary>
            /// グラフの温度最低値
            /// </summary>
            public double GraphTemperatureMin
            {
                get
                {
                    return graphTemperatureMin;
                }
                set
                {
                    graphTemperatureMin = value;
                }
            }




            /// <summary>
            /// 水撃圧用　標準偏差
            /// </summary>
            public double StandardDeviationPressure
            {
                get
                {
                    return standardDeviationPressure;
                }
                set
                {
                    standardDeviationPressure = value;
                }
            }

            /// <summary>
            /// 水撃圧用　標準偏差に最も近い圧力値のインデックス
            /// </summary>
            public int MinimumDeviationIndexPressure
            {
                get
                {
                    return minimumDeviationIndexPressure;
                }
                set
                {
                    minimumDeviationIndexPressure = value;
                }
            }

            /// <summary>
            /// グラフで印刷予定のグラフの数(大小で変わる)
            /// </summary>
            public int TotalGraphScaleCount
            {
                get
                {
                    return totalGraphScaleCount;
                }
                set
                {
                    totalGraphScaleCount = value;
                }
            }

            /// <summary>
            /// 圧力値の印刷予定の小スキャールの単位値
            /// </summary>
            public double NewStdPressureOneScale_kPa
            {
                get
                {
                    return newStdPressureOneScale_kPa;
                }
                set
                {
                    newStdPressureOneScale_kPa = value;
                }
            }

            /// <summary>
            /// 圧力値の印刷予定の小スキャールの数
            /// </summary>
            public int NewStdPressureScaleCount
            {
                get
                {
                    return newStdPressureScaleCount;
                }
                set
                {
                    newStdPressureScaleCount = value;
                }
            }

            /// <summary>
            /// 圧力値の印刷予定の詳細スキャールの単位値
            /// </summary>
            public double DetailPressureOneScale_kPa
            {
                get
                {
                    return detailPressureOneScale_kPa;
                }
                set
                {
                    detailPressureOneScale_kPa = value;
                }
            }

            /// <summary>
            /// 圧力値の印刷予定の詳細スキャールの数
            /// </summary>
            public int DetailPressureScaleCount
            {
                get
                {
                    return detailPressureScaleCount;
                }
                set
                {
                    detailPressureScaleCount = value;
                }
            }




        }//InternalData



        /// <summary>
        /// Free-text form data of a record plus GraphType, written by
        /// StreamWriteInputSerializePlain in a fixed order.
        /// </summary>
        [Serializable]
        internal class InputData
        {
            /// <summary>
            /// 工事名称
            /// pipeType
            /// </summary>
            private string constructionName;

            /// <summary>
            /// 工事会社
            /// volume
            /// </summary>
            private string constructionCompany;

            /// <summary>
            /// 工事会社責任者
            /// pressure
            /// </summary>
            private string constructionOfficer;

            /// <summary>
            /// 検査会社
            /// errorContent
            /// </summary>
            private string inspectionCompany;

            /// <summary>
            /// 検査会社責任者
            /// </summary>
            private string inspectionOfficer;

            /// <summary>
            /// 検査場所
            /// </summary>
            private string inspectionArea;

            /// <summary>
            /// シートグラフ　掃き出し情報
            /// </summary>
            private int sheetGraph;

            /// <summary>
            /// 画像ファイルのフルパス
            /// </summary>
            private string photoPath;

            /// <summary>
            /// 系統
            /// </summary>
            private string line;

            /// <summary>
            /// 配管用途
            /// </summary>
            private string pipeUses;

            /// <summary>
            /// 接合種別
            /// </summary>
            private string joinType;

            /// <summary>
            /// 配管材料
            /// </summary>
            private string pipeMaterial;

            /// <summary>
            /// 作業者
            /// </summary>
            private string worker;

            /// <summary>
            /// メモ
            /// </summary>
            private string memo;



            /// <summary>
            /// All strings start empty so BinaryWriter never receives null; GraphType starts at 0.
            /// </summary>
            public InputData()
            {
                this.constructionName    = "";
                this.constructionCompany = "";
                this.constructionOfficer   = "";
                this.inspectionCompany   = "";
                this.inspectionOfficer   = "";
                this.inspectionArea      = "";
                this.photoPath           = "";
                this.line                = "";
                this.pipeUses            = "";
                this.joinType            = "";
                this.pipeMaterial        = "";
                this.worker              = "";
                this.memo                = "";
            }

            /// <summary>
            /// 工事名称
            /// </summary>
            public string ConstructionName
            {
                get
                {
                    return constructionName;
                }
                set
                {
                    constructionName = value;
                }
            }

            /// <summary>
            /// 工事会社
            /// </summary>
            public string ConstructionCompany
            {
                get
                {
                    return constructionCompany;
                }
                set
                {
                    constructionCompany = value;
                }
            }

            /// <summary>
            /// 工事会社責任者
            /// </summary>
            public string ConstructionOfficer
            {
                get
                {
                    return constructionOfficer;
                }
                set
                {
                    constructionOfficer = value;
                }
            }

            /// <summary>
            /// 検査会社
            /// </summary>
            public string InspectionCompany
            {
                get
                {
                    return inspectionCompany;
                }
                set
                {
                    inspectionCompany = value;
                }
            }

            /// <summary>
            /// 検査会社責任者
            /// </summary>
            public string InspectionOfficer
            {
                get
                {
                    return inspectionOfficer;
                }
                set
                {
                    inspectionOfficer = value;
                }
            }

            /// <summary>
            /// 検査場所
            /// </summary>
            public string InspectionArea
            {
                get
                {
                    return inspectionArea;
                }
                set
                {
                    inspectionArea = value;
                }
            }

            /// <summary>
            /// シートグラフ　掃き出し情報
            /// </summary>
            public int GraphType
            {
                get
                {
                    // GraphType is stored in the field named sheetGraph.
                    return sheetGraph;
                }
                set
                {
                    sheetGraph = value;
                }
            }

            /// <summary>
            /// 画像ファイルのフルパス
            /// </summary>
            public string PhotoPath
            {
                get
                {
                    return photoPath;
                }
                set
                {
                    photoPath = value;
                }
            }

            /// <summary>
            /// 系統
            /// </summary>
            public string Line
            {
                get
                {
                    return line;
                }
                set
                {
                    line = value;
                }
            }

            /// <summary>
            /// 配管用途
            /// </summary>
            public string PipeUses
            {
                get
                {
                    return pipeUses;
                }
                set
                {
                    pipeUses = value;
                }
            }

            /// <summary>
            /// 接合種別
            /// </summary>
            public string JoinType
            {
                get
                {
                    return joinType;
                }
                set
                {
                    joinType = value;
                }
            }

            /// <summary>
            /// 配管材料
            /// </summary>
            public string PipeMaterial
            {
                get
                {
                    return pipeMaterial;
                }
                set
                {
                    pipeMaterial = value;
                }
            }

            /// <summary>
            /// 作業者
            /// </summary>
            public string Worker
            {
                get
                {
                    return worker;
                }
                set
                {
                    worker = value;
                }
            }

            /// <summary>
            /// メモ
            /// </summary>
            public string Memo
            {
                get
                {
                    return memo;
                }
                set
                {
                    memo = value;
                }
            }

        }//InputData



        /// <summary>
        /// One sample: mode, pressure, two temperatures and a serial number. Mode ties the sample
        /// to a Data2 entry, and a mode of 0 or less is skipped by the extreme and spread
        /// calculations.
        /// </summary>
        [Serializable]
        internal class DataSection1
        {
            private int mode;
            private double pressure;
            private double pipeTemp;
            private double outTemp;
            private int timeSerialNumber;

            public DataSection1()
            {
            }

            /// <summary>
            /// Copies all five values.
            /// </summary>
            public DataSection1(DataSection1 DataSection1)
            {
                this.mode = DataSection1.Mode;
                this.pressure = DataSection1.Pressure;
                this.pipeTemp = DataSection1.PipeTemp;
                this.outTemp = DataSection1.OutTemp;
                this.timeSerialNumber = DataSection1.TimeSerialNumber;
            }

            /// <summary>
            /// Resets all five values to 0.
            /// </summary>
            public void clear()
            {
                this.mode   = 0;
                this.pressure = 0;
                this.pipeTemp = 0;
                this.outTemp  = 0;
                this.timeSerialNumber = 0;
            }

            public void copy(DataSection1 DataSection1)
            {
                this.mode   = DataSection1.Mode;
                this.pressure = DataSection1.Pressure;
                this.pipeTemp = DataSection1.PipeTemp;
                this.outTemp  = DataSection1.OutTemp;
                this.timeSerialNumber = DataSection1.TimeSerialNumber;
            }

            public int Mode
            {
                get { return mode; }
                set { mode = value; }
            }
            public double Pressure
            {
                get { return pressure; }
                set { pressure = value; }
            }
            public double PipeTemp
            {
                get { return pipeTemp; }
                set { pipeTemp = value; }
            }
            public double OutTemp
            {
                get { return outTemp; }
                set { outTemp = value; }
            }
            public int TimeSerialNumber
            {
                get { return timeSerialNumber; }
                set { timeSerialNumber = value; }
            }


        }//DataSection1



        /// <summary>
        /// A Data2 entry: the base sample values plus Count, StartCountOnWhole (the Data1 index
        /// where its stretch begins), Time, Voltage and Ampere. The correction methods treat a
        /// negative Count as unused and a negative StartCountOnWhole as not placed.
        /// </summary>
        [Serializable]
        internal class DataSection2 : DataSection1
        {
            private int count;
            private int startCountOnWhole;
            private DateTime time;
            private double voltage;
            private double ampere;

            public DataSection2() : base()
            {
            }

            /// <summary>
            /// Copies the four base values through properties and the five own fields directly.
            /// </summary>
            public DataSection2(DataSection2 DataSection2)
            {
                this.Mode = DataSection2.Mode;
                this.Pressure = DataSection2.Pressure;
                this.PipeTemp = DataSection2.PipeTemp;
                this.OutTemp = DataSection2.OutTemp;
                this.count = DataSection2.count;
                this.startCountOnWhole = DataSection2.startCountOnWhole;
                this.time = DataSection2.time;
                this.voltage = DataSection2.voltage;
                this.ampere = DataSection2.ampere;
            }

            /// <summary>
            /// new hides the base method, so a call through a DataSection1 reference runs only the
            /// base clear.
            /// </summary>
            public new void clear()
            {
                base.clear();
                this.count = 0;
                this.startCountOnWhole = 0;
                this.time = new DateTime();
                this.voltage = 0;
                this.ampere = 0;
            }

            public int Count
            {
                get { return count; }
                set { count = value; }
            }
            public int StartCountOnWhole
            {
                get { return startCountOnWhole; }
                set { startCountOnWhole = value; }
            }

            public DateTime Time
            {
                get { return time; }
                set { time = value; }
            }
            public double Voltage
            {
                get { return voltage; }
                set { voltage = value; }
            }
            public double Ampere
            {
                get { return ampere; }
                set { ampere = value; }
            }

        }//DataSection2



        /// <summary>
        /// Raw byte chunks of a record, written after Data1 as length-prefixed blocks and read back
        /// until the end of the file.
        /// </summary>
        [Serializable]
        internal class Payload
        {
            private List<byte[]> bytesList;

            public Payload()
            {
                this.bytesList = new List<byte[]>();
            }

            /// <summary>
            /// Either branch makes a new list of the same arrays; the byte arrays themselves are
            /// shared.
            /// </summary>
            public Payload(List<byte[]> BytesList, bool CopyConstructor)
            {
                if (false == CopyConstructor)
                {
                    this.bytesList = new List<byte[]>();
                    for (int i = 0; i < BytesList.Count; i++)
                    {
                        this.bytesList.Add(BytesList[i]);
                    }
                }
                else
                {
                    this.bytesList = new List<byte[]>(BytesList);
                }
            }

            public List<byte[]> BytesList
            {
                get { return bytesList; }
                set { bytesList = value; }
            }

        }//Payload



    }//Hajime
}//namespace PELVODEX
