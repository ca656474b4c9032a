/*
 * Parses a fixed-layout DAT text file into a Hajime.Data record and then derives per-stage timing
 * from it. Read runs a line-by-line state machine through four sections in order: numbered header
 * lines, data-1 sample lines up to an "end" line, data-2 blocks of six lines per mode, and
 * numbered footer lines. It hands each line to ReadHeader, ReadDataSection1, ReadDataSection2 or
 * ReadFooter, which write into the shared header content and sample list. Per-mode sample counts
 * and start indexes gathered during data 1 feed the data-2 entries, so data 1 must be fully read
 * before data 2. After the loop, Read adjusts the result by device operation: it patches first and
 * last samples for water-hammer files, rebuilds stage dates back from the close stage, and for
 * pressure-record files recomputes stage counts and sample modes from the stage times. Check
 * creates a shared instance in Prcdr, and the static datFilePath keeps the last path given to Read
 * for ModeData2CheckValue.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace PELVODEX
{
    /// <summary>
    /// Holds the DAT parsing steps plus small per-instance counters; the parse result lives in the
    /// Hajime.Data passed by reference, not in this class.
    /// </summary>
    class DAT
    {
        /// <summary>
        /// DAT読み込みクラス
        /// </summary>
        internal static DAT Prcdr;

        /// <summary>
        /// Mode given to data-1 records in the decimal-only layout; Read sets it to 1 before every
        /// file.
        /// </summary>
        internal int modeWaterHammer;
        /// <summary>
        /// Next index into CodeDictJudgment used by GetSequentialCodeResult; it only grows, so
        /// successive calls walk the list in order.
        /// </summary>
        private int ResultDummyCode;
        /// <summary>
        /// Counts calls made after that index ran past the list's end; it is added to the last list
        /// value so each later result is one higher.
        /// </summary>
        private int ResultAddDummyCode;
        /// <summary>
        /// Path of the most recent Read call, written as the first line of the ModeData2CheckValue
        /// output; static, so shared by every instance.
        /// </summary>
        internal static string datFilePath = "";
        /// <summary>
        /// Creates the shared instance on first use; later calls leave the existing Prcdr and its
        /// counters untouched.
        /// </summary>
        internal static void Check()
        {
            if (Prcdr == null)
            {
                //初回起動時はPrcdr = Nullなので、DATクラスのインスタンスを作成。
                Prcdr = new DAT();
            }
        }
        /// <summary>
        /// Fills hjmAdd from the file and returns 1 on success or a negative code naming the
        /// failing step. ErrorLineCount receives the number of lines read, or -1 on success.
        /// GetOnlyHash limits data-1 parsing to the first 30 lines after the header and skips the
        /// data-2 post-processing, giving a quicker, partial read.
        /// </summary>
        internal int Read(string DATFilePath, ref Hajime.Data hjmAdd, ref int ErrorLineCount, bool GetOnlyHash)
        {
            // In hash-only mode, the number of data-1 section lines still parsed as records; later
            // data-1 lines are passed over until "end".
            const int LoadHash_OutputNumber = 30;
            int retOfRead = 0;
            datFilePath = DATFilePath;

            // These checks only set a code; the open below is still tried, and the exit after it
            // closes the reader if one was opened.
            if (Hajime.List == null)
            {
                retOfRead = -1;
            }
            else if (!File.Exists(DATFilePath))
            {
                retOfRead = -2;
            }

            StreamReader reader = null;
            try
            {
                reader = new StreamReader(DATFilePath, HajimeDef.EncodingType);
            }
            catch
            {
                // A code already set (-1, -2) is kept.
                if (retOfRead == 0)
                {
                    retOfRead = -3;
                }
            }
            if (retOfRead < 0)
            {
                if (reader != null)
                {
                    reader.Close();
                }
                return retOfRead;
            }
            // Closes the file also when a line fails to parse and the read throws.
            using StreamReader readerScope = reader;


            int lineCount = 0;
            // Per-mode counters indexed by mode minus one: how many data-1 records carry each
            // mode, and the 0-based Data1 index where each mode first appears. ReadDataSection1
            // fills them and ReadDataSection2 copies them into the stage entries.
            int[] WH_modeDataCount = new int[HajimeDef.DictModeLeakageInspection.Count];
            int[] WH_modeStartCount = new int[HajimeDef.DictModeLeakageInspection.Count];
            int headerCnt = 0;
            int data1Cnt = 0;
            int data2Cnt = 0;
            // Position 1 to 6 inside the current data-2 block; data2Mode is the 1-based mode whose
            // block is being read.
            int data2InnerLineCnt = 0;
            int footerCnt = 0;
            bool data1End = false;
            bool data2End = false;
            int data2Mode = 1;
            Match mc;
            string tempLine;
            bool headerEnd = false;
            int Data1TimeSerialLapsNumber = 1;
            // Set by ReadDataSection2 when a block's time line is empty, meaning that mode's entry
            // is taken from the previous mode.
            bool data2PreModeCopy = false;
            // Becomes true at the first data-1 line that is not parsed, either because it fails
            // the regex or because it is past the hash limit; only after that is an "end" line
            // taken as the end of data 1.
            bool GetHashFinish = false;
            Hajime.DataSection2 Data2Tmp = new Hajime.DataSection2();

            modeWaterHammer = 1;
            // With no hash limit, every data-1 line is tried against the regex.
            int GetHashKeyHeaderEndLineCount = int.MaxValue;
            if (GetOnlyHash)
            {
                GetHashKeyHeaderEndLineCount = LoadHash_OutputNumber;
            }
            // Counts lines seen in the data-1 section; compared after the loop with data1Cnt to
            // tell whether data 1 was read in full.
            int GetHashKeyHeaderEndLineCountTemp = 0;
            while ((tempLine = reader.ReadLine()) != null)
            {
                lineCount++;
                // Lines are trimmed first, so the "end" marker and the regexes see no surrounding
                // whitespace.
                tempLine = tempLine.Trim();
                // Lines before the first header match are skipped. The first non-matching line
                // after a header closes the header and falls straight into the data-1 block below
                // in the same pass.
                if (!headerEnd)
                {
                    //---Header 問題生じる程の負担ない。
                    mc = DAT_Def.HeaderReg.Match(tempLine);
                    if (mc.Success)
                    {
                        headerCnt++;
                        // Group 1 is the header line number that selects the field layout in
                        // ReadHeader; its return value is not checked, so unknown numbers are
                        // ignored.
                        ReadHeader(lineCount, int.Parse(mc.Groups[1].Value), tempLine, ref hjmAdd);
                    }
                    else if (0 < headerCnt)
                    {
                        //data1部から。
                        headerEnd = true;
                    }
                }

                if (headerEnd && !data1End)
                {
                    if (GetHashKeyHeaderEndLineCountTemp < GetHashKeyHeaderEndLineCount)
                    {
                        mc = DAT_Def.DataSection1Reg.Match(tempLine);
                        if (mc.Success)
                        {
                            data1Cnt++;
                            ReadDataSection1(lineCount, data1Cnt, mc, ref hjmAdd, ref WH_modeDataCount, ref WH_modeStartCount, ref Data1TimeSerialLapsNumber);
                            // When HajimeDef.CheckTimeSerialNumber is on, serials must run 1, 2, 3
                            // in step with the record count. The first gap stops reading with -10,
                            // and ErrorLineCount then reports that line.
                            if (HajimeDef.CheckTimeSerialNumber && data1Cnt != hjmAdd.Content.Data1[data1Cnt - 1].TimeSerialNumber)
                            {
                                retOfRead = -10;
                                break;
                            }
                        }
                        else
                        {
                            GetHashFinish = true;
                        }
                    }
                    else
                    {
                        GetHashFinish = true;
                    }
                    GetHashKeyHeaderEndLineCountTemp++;
                    // The "end" line is recognized only once GetHashFinish is set, that is after
                    // some data-1 line was not parsed as a record.
                    if (GetHashFinish && tempLine.Equals("end"))
                    {

                        //続きにHeaderがある場合
                        // "end"は一行前にある(はずなので)
                        GetHashKeyHeaderEndLineCountTemp--;

                        data1End = true;
                        // data1Cnt is raised to at least 1 only for the fill below, so an empty
                        // data 1 gives start index 0. It is then restored so the -101 check still
                        // sees zero.
                        int tmpData1Cnt = data1Cnt;
                        if (data1Cnt <= 0)
                        {
                            data1Cnt = 1;
                        }
                        // Modes from 2 upward whose start is still 0 get the last Data1 index as
                        // their start, while index 0 (mode 1) keeps its counted start. For
                        // example, 500 records with mode 4 absent give WH_modeStartCount[3] = 499.
                        for (int i = 1; i < WH_modeStartCount.Length; i++)
                        {
                            if (WH_modeStartCount[i] <= 0)
                            {
                                WH_modeStartCount[i] = data1Cnt - 1;
                            }
                        }
                        data1Cnt = tmpData1Cnt;
                        // The "end" line itself is not passed to data 2.
                        continue;
                    }
                }

                if (headerEnd && data1End && !data2End)
                {
                    data2Cnt++;
                    data2InnerLineCnt++;
                    // Data2Tmp is reused for every block, so it is cleared on a block's first line
                    // before ReadDataSection2 fills it field by field.
                    if (data2InnerLineCnt == 1 && Data2Tmp != null)
                    {
                        Data2Tmp.clear();
                    }

                    ReadDataSection2(lineCount, data2Mode, data2InnerLineCnt, WH_modeDataCount, WH_modeStartCount, ref Data2Tmp, tempLine, ref hjmAdd, ref data2PreModeCopy);

                    if (data2InnerLineCnt % 6 == 0)
                    {
                        data2Mode++;
                        data2InnerLineCnt = 0;
                    }


                    // Data 2 ends after one block per entry of DictModeLeakageInspection, for
                    // example 30 lines if it holds five modes. The line that completes the last
                    // block is not checked as a footer.
                    if (HajimeDef.DictModeLeakageInspection.Count < data2Mode)
                    {
                        data2End = true;
                        continue;
                    }
                }

                if (headerEnd && data1End && data2End)
                {
                    // Only lines matching FooterReg count, and other lines after data 2 are
                    // ignored; group 1 selects the layout in ReadFooter.
                    mc = DAT_Def.FooterReg.Match(tempLine);
                    if (mc.Success)
                    {
                        footerCnt++;
                        ReadFooter(lineCount, int.Parse(mc.Groups[1].Value), tempLine, ref hjmAdd);
                    }
                }
            }

            // Diagnostic dump of the data as parsed, before any adjustment below.
            if (HajimeDef.OutputFileNoProcessingDAT)
            {
                hjmAdd.ViewVariable(true, "NoProcessingDAT");
            }

            // This post-processing also runs after a -10 stop, on the records read so far.
            if (hjmAdd != null && hjmAdd.Header != null && hjmAdd.Header.Content != null)
            {
                Hajime.HeaderContent hc = hjmAdd.Header.Content;
                // Samples come from hjmAdd.Content, while stage entries come from
                // hjmAdd.Header.Content.
                List<Hajime.DataSection1> d1 = hjmAdd.Content.Data1;
                List<Hajime.DataSection2> d2 = hjmAdd.Header.Content.Data2;
                if (d1 != null)
                {
                    switch (hc.DeviceOperation)
                    {
                        // Sample 0 takes the values of sample 1 and is numbered 1, which needs at
                        // least two samples. When data 1 was read in full, the last sample copies
                        // the one before it, is numbered Count and given mode 5, and stages 0 and
                        // 4 take the first and last sample pressures.
                        case (int)HajimeDef.DeviceOperation.WaterHammer:
                            d1[0].copy(d1[1]);
                            d1[0].TimeSerialNumber = 1;
                            // In hash-only mode the tail is patched only if data 1 was not cut by
                            // the 30-line limit, meaning every counted line was a record.
                            if (!GetOnlyHash || GetHashKeyHeaderEndLineCountTemp <= data1Cnt)
                            {
                                int d1Count = d1.Count - 1;
                                d1[d1Count].copy(d1[d1.Count - 2]);
                                d1[d1Count].TimeSerialNumber = d1.Count;
                                d1[d1Count].Mode = 5;
                                if (d2 != null)
                                {
                                    d2[0].Pressure = d1[0].Pressure;
                                    d2[4].Pressure = d1[d1Count].Pressure;
                                }
                            }

                            break;
                    }
                }

                if (!GetOnlyHash && d2 != null)
                {
                    if (hc.DeviceOperation == (int)HajimeDef.DeviceOperation.PressureRecord)
                    {
                        // Sets initial stage counts before the date rebuild below, which reads
                        // them.
                        PressureRecord_SetModeData2Data0(ref hjmAdd);
                    }

                    #region 点検判定用20171005S
                    // Stage indexes into Data2 for standby, judge and close; every branch below
                    // sets 1, 3 and 4.
                    int standby;
                    int judge;
                    int close;
                    if (hc.DeviceOperation == (int)HajimeDef.DeviceOperation.LeakageInspection)
                    {
                        standby = 1;
                        judge = 3;
                        close = 4;
                    }
                    else if (hc.DeviceOperation == (int)HajimeDef.DeviceOperation.PressureRecord)
                    {
                        standby = 1;
                        judge = 3;
                        close = 4;
                    }
                    else if (hc.DeviceOperation == (int)HajimeDef.DeviceOperation.WaterHammer)
                    {
                        standby = 1;
                        judge = 3;
                        close = 4;
                    }
                    else if (hc.DeviceOperation == (int)HajimeDef.DeviceOperation.PressureInspection)
                    {
                        standby = 1;
                        judge = 3;
                        close = 4;
                    }
                    else
                    {
                        standby = 1;
                        judge = 3;
                        close = 4;
                    }

                    // Needs a close entry at index 4, that is at least five stages.
                    if (close + 1 <= hc.Data2.Count)//閉じ状態が見つからないかも。
                    {
                        // Data-2 times were given a date before footer 2 supplied the real one, so
                        // judge and close are moved onto the inspection date while keeping their
                        // time of day.
                        DateTime recordDateTime = hc.InspectionDateTime;

                        DateTime judgeTime = hc.Data2[judge].Time;
                        DateTime closeTime = hc.Data2[close].Time;
                        hc.Data2[judge].Time =
                            new DateTime(recordDateTime.Year, recordDateTime.Month, recordDateTime.Day, judgeTime.Hour, judgeTime.Minute, judgeTime.Second);
                        hc.Data2[close].Time =
                            new DateTime(recordDateTime.Year, recordDateTime.Month, recordDateTime.Day, closeTime.Hour, closeTime.Minute, closeTime.Second);

                        // Stage dates are rebuilt backward from the close time by subtracting each
                        // counted stage's duration in turn.
                        recordDateTime = hc.Data2[close].Time;

                        if (hc.DeviceOperation == (int)HajimeDef.DeviceOperation.LeakageInspection || hc.DeviceOperation == (int)HajimeDef.DeviceOperation.PressureInspection)
                        {
                            //始まりの判定、圧力経過記録。
                            //始まり判定は２４時過ぎても判定不能。
                            //ユーザーの間違った入力かもしれん。
                            Inspection_SetData2ModeJudge(ref hc, standby, judge, close);
                        }

                        bool anyStageRebuilt = false;
                        // From judge down to stage 0, each stage with a Count takes the date of
                        // the running time after subtracting SamplingRate times its Count, and
                        // keeps its own time of day. For example, close at 01:00 with judge Count
                        // 7400 at rate 0.5 steps back 3700 s to 23:58:20, so judge gets the
                        // previous day's date. Stages with a negative Count get the fixed date
                        // written below.
                        for (int i = judge; 0 <= i; i--)
                        {
                            if (0 <= hc.Data2[i].Count)//記録値あり
                            {
                                double time = hc.SamplingRate * hc.Data2[i].Count;
                                recordDateTime = recordDateTime.AddSeconds((-1 * time));
                                hc.Data2[i].Time = new DateTime(recordDateTime.Year, recordDateTime.Month, recordDateTime.Day,
                                                        hc.Data2[i].Time.Hour, hc.Data2[i].Time.Minute, hc.Data2[i].Time.Second);
                                anyStageRebuilt = true;
                            }
                            else
                            {
                                hc.Data2[i].Time = new DateTime(1999, 2, 1, hc.Data2[i].Time.Hour, hc.Data2[i].Time.Minute, hc.Data2[i].Time.Second);
                            }
                        }

                        // The inspection start becomes stage 0's rebuilt time only if at least one
                        // stage was rebuilt.
                        if (anyStageRebuilt && 0 < hc.Data2.Count)
                        {
                            hc.InspectionDateTime = hc.Data2[0].Time;
                        }
                    }

                    if (hc.DeviceOperation == (int)HajimeDef.DeviceOperation.PressureRecord)
                    {
                        // Runs after the date rebuild, because it walks samples along the rebuilt
                        // stage times.
                        PressureRecord_SetModeData2Data1(ref hjmAdd);
                    }
                    #endregion 点検判定用　
                }
            }

            if (HajimeDef.OutputFileProcessedDAT)
            {
                hjmAdd.ViewVariable(true, "ProcessedDAT");
            }

            if (HajimeDef.OutputFileCSV)
            {
                Hajime.Create_CSV_File(hjmAdd, true, "");
            }

            // ErrorLineCount holds the number of lines read unless the file passes every check
            // below.
            ErrorLineCount = lineCount;

            // Checks run only on a non-negative code and in section order, so the first missing
            // section decides the code: header, then data 1, data 2 and footer.
            if (0 <= retOfRead)
            {
                if (!headerEnd)
                {
                    //リード完了下0か1.判定不能ヘッダーエラー
                    retOfRead = -100;
                }
                else if (data1Cnt <= 0)
                {
                    //リード完了下0判定判定不能圧力情報エラー
                    retOfRead = -101;
                }
                else if (!data2End || data2Cnt <= 0)
                {
                    //リード完了下0データエラーxフッターあり
                    retOfRead = -102;
                }
                else if (footerCnt <= 0)
                {
                    //リード完了下0
                    //リード完了下0リード完フッターエラー
                    retOfRead = -103;
                }
                else
                {
                    //リード完了下0じゃ
                    retOfRead = 1;
                    // Only a fully read file reports -1 here.
                    ErrorLineCount = -1;
                }

            }
            // The using declaration above also closes this same reader at method exit.
            if (reader != null)
            {
                reader.Close();
            }

            return retOfRead;
        }

        internal int ReadHeader(int realLineCnt, int headerNumber, string str, ref Hajime.Data hjm)
        {
            int result = 0;
            int tmpInt;
            string strField;
            Hajime.HeaderContent hdct = hjm.Header.Content;
            switch (headerNumber)
            {
                case 2:
                    #region
                    strField = Utils.GetRoundString(HajimeDef.EncodingType, str, 3, 2);//3
                    if (0 < strField.Length && Int32.TryParse(strField, out tmpInt))
                    {
                        hdct.SettingTimeOpen = tmpInt;
                    }
                    else
                    {
                        hdct.SettingTimeOpen = -1;
                    }

                    strField = Utils.GetRoundString(HajimeDef.EncodingType, str, 5, 2);
                    if (0 < strField.Length && Int32.TryParse(strField, out tmpInt))
                    {
                        hdct.SettingTimeStandby = tmpInt;
                    }
                    else
                    {
                        hdct.SettingTimeStandby = -1;
                    }

                    strField = Utils.GetRoundString(HajimeDef.EncodingType, str, 7, 2);//9
                    if (0 < strField.Length && Int32.TryParse(strField, out tmpInt))
                    {
                        hdct.SettingTimeScan = tmpInt;
                    }
                    else
                    {
                        hdct.SettingTimeScan = -1;
                    }

                    strField = Utils.GetRoundString(HajimeDef.EncodingType, str, 25, 1);//29
                    if (0 < strField.Length && Int32.TryParse(strField, out tmpInt))
                    {
                        hdct.PipeTempSensor = tmpInt;
                    }
                    else
                    {
                        hdct.PipeTempSensor = HajimeDef.PipeTempSensorDefault;
                    }

                    strField = Utils.GetRoundString(HajimeDef.EncodingType, str, 26, 1);//30
                    if (0 < strField.Length && Int32.TryParse(strField, out tmpInt))
                    {
                        hdct.TempCorrection = tmpInt;
                    }
                    else
                    {
                        hdct.TempCorrection = Int32.Parse(HajimeDef.TempCorrectionDefault);
                    }

                    strField = Utils.GetRoundString(HajimeDef.EncodingType, str, 36, 4);//40
                    if (0 < strField.Length && Int32.TryParse(strField, out tmpInt))
                    {
                        // The raw code maps to seconds per sample as (code + 1) * 0.5, so 0 gives
                        // 0.5 s and 3 gives 2.0 s; seconds is how Read and the stage code apply
                        // SamplingRate.
                        hdct.SamplingRate = ((double)tmpInt + 1) * 0.5;
                    }
                    else
                    {
                        hdct.SamplingRate = HajimeDef.SamplingRateDefault;
                    }
                    #endregion
                    break;
                case 3:
                    #region
                    strField = Utils.GetRoundString(HajimeDef.EncodingType, str, 3, 2);//3
                    if (0 < strField.Length && Int32.TryParse(strField, out tmpInt))
                    {
                        hdct.DeviceOperation = tmpInt;
                        if (tmpInt == (int)HajimeDef.DeviceOperation.WaterHammer)
                        {
                            hdct.SamplingRate = HajimeDef.SamplingRateWaterHammerDefault;
                        }
                    }
                    else
                    {
                        hdct.DeviceOperation = HajimeDef.DeviceOperationDefault;
                    }
                    if (hdct.DeviceOperation == (int)HajimeDef.DeviceOperation.LeakageInspection || hdct.DeviceOperation == (int)HajimeDef.DeviceOperation.PressureInspection)
                    {
                        hdct.SamplingRate = HajimeDef.SamplingRateDefault;
                    }
                    #endregion
                    break;
                case 4:
                    #region
                    strField = Utils.GetRoundString(HajimeDef.EncodingType, str, 3, 2);//3
                    if (0 < strField.Length && Int32.TryParse(strField, out tmpInt))
                    {
                        hdct.InspectionDivision = tmpInt;
                    }
                    else
                    {
                        hdct.InspectionDivision = HajimeDef.InspectionDivisionDefault;
                    }
                    #endregion
                    break;
                case 5:
                    #region
                    strField = Utils.GetRoundString(HajimeDef.EncodingType, str, 5, 12);//5-16
                    if (0 < strField.Length)
                    {
                        hdct.PipeType = strField;
                    }
                    #endregion
                    break;
                case 6:
                    #region
                    strField = Utils.GetRoundString(HajimeDef.EncodingType, str, 5, 12);//8
                    if (0 < strField.Length)
                    {
                        hdct.Volume = strField;
                    }
                    #endregion
                    break;
                case 7:
                    #region
                    strField = Utils.GetRoundString(HajimeDef.EncodingType, str, 5, 12);//8
                    if (0 < strField.Length)
                    {
                        hdct.Pressure = strField;
                    }
                    #endregion
                    break;
                case 8:
                    #region
                    strField = Utils.GetRoundString(HajimeDef.EncodingType, str, 3, 2);//3
                    if (0 < strField.Length)
                    {
                        hdct.InspectionNumber = strField;
                    }
                    else
                    {
                        hdct.InspectionNumber = "";
                    }

                    strField = Utils.GetRoundString(HajimeDef.EncodingType, str, 5, 4);//5
                    if (0 < strField.Length)
                    {
                        // The number is first part + "-" + second part, so "12" and "0034" give
                        // "12-0034". When the second part is empty the whole number becomes "-",
                        // dropping the first part.
                        hdct.InspectionNumber = hdct.InspectionNumber + "-" + strField;
                    }
                    else
                    {
                        hdct.InspectionNumber = "-";
                    }

                    if (0 < hdct.InspectionNumber.Length)
                    {
                        hdct.InspectionNumber = hdct.InspectionNumber.Trim();
                    }

                    strField = Utils.GetRoundString(HajimeDef.EncodingType, str, 9, 16);//10
                    if (0 < strField.Length)
                    {
                        hdct.InputData.Worker = strField;
                    }
                    else
                    {
                        hdct.InputData.Worker = "";
                    }
                    #endregion
                    break;
                case 9:
                    strField = Utils.GetRoundString(HajimeDef.EncodingType, str, 7, 4);//17-18
                    if (0 < strField.Length && Int32.TryParse(strField, out tmpInt))
                    {
                        hdct.MinScalePressure = tmpInt;
                    }
                    else
                    {
                        hdct.MinScalePressure = -1;
                    }

                    strField = Utils.GetRoundString(HajimeDef.EncodingType, str, 11, 4);//17-18
                    if (0 < strField.Length && Int32.TryParse(strField, out tmpInt))
                    {
                        hdct.MaxScalePressure = tmpInt;
                    }
                    else
                    {
                        hdct.MaxScalePressure = -1;
                    }

                    break;
                case 14:
                    #region
                    strField = Utils.GetRoundString(HajimeDef.EncodingType, str, 3, 2);//19-20
                    if (0 < strField.Length && Int32.TryParse(strField, out tmpInt))
                    {
                        hdct.StopAction = tmpInt;
                    }
                    else
                    {
                        hdct.StopAction = HajimeDef.StopActionDefault;
                    }
                    #endregion
                    break;

                case 1://---
                    break;
                case 12://---
                    break;
                case 13://---
                    break;
                case 15://不使用
                    break;

                default:
                    result = -1;
                    break;
            }
            return result;
        }

        internal int ReadFooter(int realLineCnt, int footerNumber, string str, ref Hajime.Data hjm)
        {
            int result = 0;
            int tmpInt;
            string strField;
            Hajime.HeaderContent hdct = hjm.Header.Content;
            switch (footerNumber)
            {
                case 1:
                    strField = Utils.GetRoundString(HajimeDef.EncodingType, str, 34, 2);
                    if (0 < strField.Length && Int32.TryParse(strField, out tmpInt))
                    {
                        hdct.InspectionResult = tmpInt;
                    }
                    else
                    {
                        hdct.InspectionResult = 1;
                    }

                    strField = Utils.GetRoundString(HajimeDef.EncodingType, str, 36, 2);
                    if (0 < strField.Length && Int32.TryParse(strField, out tmpInt))
                    {
                        hdct.Judgment = tmpInt;
                    }
                    else
                    {
                        hdct.Judgment = Int32.Parse(HajimeDef.JudgmentReportDefault);
                    }

                    strField = Utils.GetRoundString(HajimeDef.EncodingType, str, 38, 1);//33
                    if (0 < strField.Length && Int32.TryParse(strField, out tmpInt))
                    {
                        hdct.PressureSensorNumber = tmpInt;
                    }
                    else
                    {
                        hdct.PressureSensorNumber = HajimeDef.PressureSensorDefault;
                    }

                    break;
                case 2:
                    int yyyy = 1;
                    int MM = 1;
                    int dd = 1;

                    strField = Utils.GetRoundString(HajimeDef.EncodingType, str, 3, 4);
                    if (0 < strField.Length && Int32.TryParse(strField, out tmpInt))
                    {
                        // The year is the field value plus 2000. Year, month and day values of
                        // zero or below are raised to 1, and a missing field keeps 1.
                        yyyy = tmpInt + 2000;
                        if (yyyy <= 0)
                        {
                            yyyy = 1;
                        }
                    }

                    strField = Utils.GetRoundString(HajimeDef.EncodingType, str, 7, 2);
                    if (0 < strField.Length && Int32.TryParse(strField, out tmpInt))
                    {
                        MM = tmpInt;
                        if (MM <= 0)
                        {
                            MM = 1;
                        }
                    }

                    strField = Utils.GetRoundString(HajimeDef.EncodingType, str, 9, 2);
                    if (0 < strField.Length && Int32.TryParse(strField, out tmpInt))
                    {
                        dd = tmpInt;
                        if (dd <= 0)
                        {
                            dd = 1;
                        }
                    }

                    // Needs at least one Data2 entry, which holds because Read reaches footers
                    // only after all data-2 blocks are added; the time of day comes from stage 0.
                    DateTime openTime = hjm.Header.Content.Data2[0].Time;
                    hdct.InspectionDateTime = new DateTime(yyyy, MM, dd, openTime.Hour, openTime.Minute, openTime.Second);

                    //15-16行目項目1-2(圧力の単位)//36

                    strField = Utils.GetRoundString(HajimeDef.EncodingType, str, 25, 2);
                    // The code is looked up in DictUnitPressure through IsMultiDictHasKey, with
                    // UnitPressureDefault passed as the fallback, and the result is parsed as an
                    // integer.
                    if (0 < strField.Length && Int32.TryParse(strField, out tmpInt))
                    {
                        //圧力単位
                        hdct.UnitPressure = Int32.Parse(
                            HajimeDef.IsMultiDictHasKey(HajimeDef.DictUnitPressure,
                                tmpInt.ToString(), HajimeDef.UnitPressureDefault));
                    }
                    else
                    {
                        hdct.UnitPressure = Int32.Parse(HajimeDef.UnitPressureDefault);
                    }

                    strField = Utils.GetRoundString(HajimeDef.EncodingType, str, 27, 2);
                    if (0 < strField.Length && Int32.TryParse(strField, out tmpInt))
                    {
                        hdct.UnitTemperature = Int32.Parse(
                            HajimeDef.IsMultiDictHasKey(HajimeDef.DictUnitTemperature,
                                tmpInt.ToString(), HajimeDef.UnitTempDefault));
                    }
                    else
                    {
                        hdct.UnitTemperature = Int32.Parse(HajimeDef.UnitTempDefault);
                    }
                    break;
                case 4://---
                    #region
                    strField = Utils.GetRoundString(HajimeDef.EncodingType, str, 8, 5);
                    if (0 < strField.Length)
                    {
                        hdct.SerialNumber = strField;
                    }
                    else
                    {
                        hdct.SerialNumber = "";
                    }
                    #endregion
                    break;
                case 5://---
                    #region
                    strField = Utils.GetRoundString(HajimeDef.EncodingType, str, 3, 20);
                    if (0 < strField.Length)
                    {
                        hdct.CalibrationDate = strField;
                    }
                    else
                    {
                        hdct.CalibrationDate = "";
                    }
                    #endregion
                    break;

                case 10:
                    // Each sensor has a 5-wide slot starting at 3, so sensor 1 reads from 3,
                    // sensor 2 from 8 and sensor 3 from 13. PressureSensorNumber comes from footer
                    // 1, which must be read first.
                    int offset = 3 + ((hdct.PressureSensorNumber - 1) * 5);
                    strField = Utils.GetRoundString(HajimeDef.EncodingType, str, offset, 5);
                    if (0 < strField.Length)
                    {
                        // The digits are read as a fraction, so "12345" gives 0.12345.
                        hdct.SensorNumberCoefficient = Double.Parse("0." + strField);
                    }
                    else
                    {
                        hdct.SensorNumberCoefficient = 0.0;
                    }

                    break;
                case 11://---
                    #region
                    strField = Utils.GetRoundString(HajimeDef.EncodingType, str, 3, 40);
                    if (0 < strField.Length)
                    {
                        hdct.ErrorContent = strField;
                    }
                    else
                    {
                        hdct.ErrorContent = "";
                    }
                    #endregion
                    break;
                case 12:
                    strField = Utils.GetRoundString(HajimeDef.EncodingType, str, 3, 12);//3
                    if (0 < strField.Length)
                    {
                        hdct.Criteria1 = strField;
                    }
                    else
                    {
                        hdct.Criteria1 = "";
                    }
                    break;
                case 13:
                    strField = Utils.GetRoundString(HajimeDef.EncodingType, str, 3, 40);//3
                    if (0 < strField.Length)
                    {
                        hdct.Criteria2 = strField;
                    }
                    else
                    {
                        hdct.Criteria2 = "";
                    }
                    break;

                case 3://
                    break;
                case 6://
                    break;
                case 7://
                    break;
                case 8://
                    break;
                case 9://
                    break;
                case 14://
                    break;

                default:
                    result = -1;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Turns one matched data-1 line into a DataSection1, appends it to Data1 and updates the
        /// per-mode count and start arrays that Read passes to ReadDataSection2.
        /// </summary>
        internal int ReadDataSection1(int realLineCnt, int data1Cnt, Match match, ref Hajime.Data hjm, 
            ref int[] modeDataCount, ref int[] modeStartCount, ref int Data1TimeSerialLapsNumber)
        {
            int result = 0;
            Hajime.DataSection1 d1 = new Hajime.DataSection1();
            int tmpTimeSerialNumber = 0;

            //Datフォーマットに対応　save
            if (match.Groups[1].Value != "")
            {
                d1.Mode = Int32.Parse(match.Groups[1].Value);
                d1.Pressure = Convert.ToInt32(match.Groups[2].Value, 16);
                d1.PipeTemp = Convert.ToInt32(match.Groups[3].Value, 16);
                d1.OutTemp = Convert.ToInt32(match.Groups[4].Value, 16);

                tmpTimeSerialNumber = Convert.ToInt32(match.Groups[5].Value, 16);
            }
            else
            {
                d1.Mode = modeWaterHammer;
                d1.Pressure = Convert.ToInt32(match.Groups[6].Value, 10);
                // Temperatures absent in this layout are set to Int32.MaxValue, and the serial is
                // the running record count.
                d1.PipeTemp = Int32.MaxValue;
                d1.OutTemp = Int32.MaxValue;

                tmpTimeSerialNumber = data1Cnt;
            }

            // The raw serial is 16-bit and wraps. Each raw 0xffff adds one lap, and later records
            // add 0xffff per finished lap: raw 0xffff in lap 1 gives 65535, and the next raw 1
            // gives 1 + 65535 = 65536, keeping pace with data1Cnt.
            if (Data1TimeSerialLapsNumber <= 1)
            {
                d1.TimeSerialNumber = tmpTimeSerialNumber;
            }
            else
            {
                d1.TimeSerialNumber = tmpTimeSerialNumber + ((Data1TimeSerialLapsNumber - 1) * 0xffff);
            }
            if (tmpTimeSerialNumber == 0xffff)
            {
                Data1TimeSerialLapsNumber++;
            }


            // Mode is a 1-based index into arrays sized by DictModeLeakageInspection, and mode 0
            // or below is not counted. A mode's first record stores data1Cnt - 1, its 0-based
            // position in Data1.
            if (0 < d1.Mode)
            {
                modeDataCount[d1.Mode - 1]++;
                if (modeDataCount[d1.Mode - 1] == 1)
                {
                    modeStartCount[d1.Mode - 1] = data1Cnt - 1;
                }
            }

            hjm.Content.Data1.Add(d1);

            return result;
        }

        /// <summary>
        /// モードのデータ２は6行で一組
        /// </summary>
        public int ReadDataSection2(int realLineCnt, int mode, int data2InnerLineCnt, 
            int[] modeDataCount, int[] modeStartCount, ref Hajime.DataSection2 dataSection2, string str, 
            ref Hajime.Data hjm, ref bool data2PreModeCopy)
        {
            int result = 0;

            str = str.Trim();
            switch (data2InnerLineCnt)
            {
                case 1:
                    dataSection2.Pressure = Double.Parse(str);
                    break;
                case 2:
                    // An empty time line makes this mode copy the previous mode's entry when its
                    // block closes.
                    if (str.Length <= 0)
                    {
                        data2PreModeCopy = true;
                    }

                    DateTime dt;
                    try
                    {
                        // Only the time of day is kept, and an unparsable time becomes midnight.
                        // The date comes from InspectionDateTime, which Read later rebuilds for
                        // the judge and close stages and for counted earlier stages.
                        dt = DateTime.Parse("1999/01/01 " + str);
                    }
                    catch (Exception)
                    {
                        dt = DateTime.Parse("1999/01/02 00:00:00");
                    }

                    //日付難しい。とりあえず月secまで残し１日へ。
                    DateTime inspectionDate = hjm.Header.Content.InspectionDateTime;
                    dataSection2.Time = new DateTime(inspectionDate.Year, inspectionDate.Month, inspectionDate.Day, dt.Hour, dt.Minute, dt.Second);
                    break;
                case 3:
                    dataSection2.PipeTemp = Double.Parse(str);
                    break;
                case 4:
                    dataSection2.OutTemp = Double.Parse(str);
                    break;
                case 5:
                    dataSection2.Voltage = Double.Parse(str);
                    break;
                case 6:
                    dataSection2.Ampere = Double.Parse(str);
                    break;
                default:
                    result = -1;
                    break;
            }

            // The entry is stored at the block's sixth line. For leakage and pressure inspections
            // the copy request is dropped only for mode 1, which has no previous entry;
            // pressure-record and water-hammer blocks never copy.
            if ((data2InnerLineCnt) % 6 == 0)
            {
                //20171010　イッキ結合記録をD2から流す前に消す。
                if (hjm.Header.Content.DeviceOperation == (int)HajimeDef.DeviceOperation.LeakageInspection)
                {
                    if (mode - 1 <= 0)
                    {
                        data2PreModeCopy = false;
                    }
                }
                else if (hjm.Header.Content.DeviceOperation == (int)HajimeDef.DeviceOperation.PressureRecord)
                {
                    //今回でもI=0番目はいつでも０
                    data2PreModeCopy = false;
                }
                else if (hjm.Header.Content.DeviceOperation == (int)HajimeDef.DeviceOperation.WaterHammer)
                {
                    //今回でもI=0番目はいつでも０
                    data2PreModeCopy = false;
                }
                else if (hjm.Header.Content.DeviceOperation == (int)HajimeDef.DeviceOperation.PressureInspection)
                {
                    if (mode - 1 <= 0)
                    {
                        data2PreModeCopy = false;
                    }
                }

                //保存する圧力記録番目。
                Hajime.DataSection2 tmpD2;
                // A stored entry takes its mode, its data-1 record count and its first Data1 index
                // from the counters built while reading data 1.
                if (!data2PreModeCopy)
                {
                    //N行データ一つを終了させる。
                    tmpD2 = new Hajime.DataSection2(dataSection2);
                    tmpD2.Mode = mode;
                    tmpD2.Count = modeDataCount[mode - 1];
                    tmpD2.StartCountOnWhole = modeStartCount[mode - 1];
                }
                else
                {
                    //前モード０扱い
                    tmpD2 = new Hajime.DataSection2(hjm.Header.Content.Data2[mode - 2]);
                    tmpD2.Mode = mode;
                }


                hjm.Header.Content.Data2.Add(tmpD2);
                // Reset so the next block starts without a pending copy.
                data2PreModeCopy = false;
            }

            return result;
        }

        /// <summary>
        /// Marks each stage as used (Count 0) or unused (Count -1) with IsData2ElementEmpty and
        /// clears every start index to -1. With five or more stages and some samples, stage 0 gets
        /// all samples but one and stage 4 gets 1, so Read's date rebuild steps back (samples - 1)
        /// times the rate from close.
        /// </summary>
        private void PressureRecord_SetModeData2Data0(ref Hajime.Data Hjm)
        {
            List<Hajime.DataSection1> Data1 = Hjm.Content.Data1;
            List<Hajime.DataSection2> Data2 = Hjm.Header.Content.Data2;
            int Data2Len = Data2.Count;
            for (int i = 0; i < Data2Len; i++)
            {
                if (!IsData2ElementEmpty(Data2[i]))
                {
                    Data2[i].Count = 0;
                }
                else
                {
                    Data2[i].Count = -1;
                }
                Data2[i].StartCountOnWhole = -1;
            }

            if (4 < Data2.Count && 0 < Data1.Count)
            {
                Data2[0].Count = (Data1.Count - 1);
                Data2[4].Count = 1;
            }
        }

        /// <summary>
        /// Splits pressure-record samples among stages by time, where sample i is taken at stage
        /// 0's time plus i times SamplingRate. When a sample reaches the next stage time, the stage
        /// just left gets the samples counted since the last change, and the stage entered gets i
        /// as its start. Each sample's Mode becomes the active counted stage's 1-based number.
        /// Afterwards missing starts are filled and Counts are recomputed as start differences.
        /// </summary>
        private void PressureRecord_SetModeData2Data1(ref Hajime.Data Hjm)
        {
            double samplingRate = Hjm.Header.Content.SamplingRate;
            List<Hajime.DataSection1> Data1 = Hjm.Content.Data1;
            List<Hajime.DataSection2> Data2 = Hjm.Header.Content.Data2;
            int Data2Max = Data2.Count;
            int Data1Max = Data1.Count;
            //記録時間による切り取り。
            //区間が切られなければ、Standbyが続くモード扱い。
            if (0 < Data1Max && 1 < Data2Max)
            {
                //初期値設定。
                Data2[0].StartCountOnWhole = 0;
                DateTime sampleTime = Data2[0].Time;
                int D2NextMode = 1;
                int D2PreMode = 0;
                long D2LongNow;
                int RelativeCount = 0;

                Data2[0].StartCountOnWhole = 0;
                // Finds the first stage strictly later than stage 0's time; D2PreMode becomes its
                // index.
                D2LongNow = GetD2LongNextMode(sampleTime, ref D2PreMode, Data2, Data2Max);
                for (int i = 0; i < Data1Max; i++)
                {
                    // The sample time has reached the next stage boundary.
                    if (D2LongNow <= sampleTime.ToBinary())
                    {
                        // The nearest counted stage before the boundary receives the samples
                        // counted since the previous boundary.
                        for (int D2Item = D2PreMode - 1; 0 <= D2Item; D2Item--)
                        {
                            if (0 <= D2Item && 0 <= Data2[D2Item].Count)
                            {
                                Data2[D2Item].Count = RelativeCount;
                                break;
                            }
                        }

                        // Several stages can be passed in one step when they share a time or fall
                        // within one sample interval, and the passed stages get no start index.
                        D2LongNow = GetD2LongNextMode(sampleTime, ref D2PreMode, Data2, Data2Max);
                        D2NextMode = GetD1Mode(D2PreMode, Data2, Data2Max);

                        // With no later stage time the loop stops, and this and every later sample
                        // keep the Mode they had.
                        if (D2LongNow < 0)
                        {
                            break;
                        }
                        //pressureのTimeは、モードごとに最初に変わった瞬間を捕らえる。
                        if (0 <= (D2PreMode - 1))
                        {
                            // D2PreMode - 1 is the stage now active, the last one whose time is
                            // not after the sample.
                            Data2[D2PreMode - 1].StartCountOnWhole = i;
                        }

                        RelativeCount = 0;
                    }
                    Data1[i].Mode = D2NextMode;
                    RelativeCount++;
                    sampleTime = sampleTime.AddSeconds(samplingRate);
                }

                //最後の終端を求める。
                int data2MaxStartCountOnWhole = Data2[Data2Max - 1].StartCountOnWhole;
                // When the last stage never got a start, it is placed at the last sample, and with
                // five or more stages the span from stage 0 to stage 4 is turned into a sample
                // count. For example, 10.3 s at rate 0.5 gives 20.6, which is not a whole step, so
                // 19.6, floored to 19; 10 s gives exactly 20.
                if (Data2[Data2Max - 1].StartCountOnWhole < 0)
                {
                    Data2[Data2Max - 1].StartCountOnWhole = Data1Max - 1;

                    if (4 < Data2.Count)
                    {
                        TimeSpan data4Moved = Data2[4].Time - Data2[0].Time;
                        double dataCount = data4Moved.TotalMilliseconds / samplingRate / 1000;//sec
                        //割り切れない時は1減らす。
                        if (data4Moved.TotalMilliseconds % (samplingRate * 1000) != 0)
                        {
                            dataCount--;
                        }

                        data2MaxStartCountOnWhole = (int)Math.Floor(dataCount);
                    }
                }

                //最後のStartCountOnWholeから初期化していく。
                for (int i = Data2Max - 2; 0 <= i; i--)
                {
                    // A stage never entered takes the next stage's start, so it has zero width.
                    if (Data2[i].StartCountOnWhole < 0)
                    {
                        Data2[i].StartCountOnWhole = Data2[i + 1].StartCountOnWhole;
                    }
                }

                //StartCountOnWholeからcountを計算し渡す。
                for (int i = Data2Max - 2; 0 <= i; i--)
                {
                    // Count is the distance to the next counted stage's start, skipping unused
                    // stages, and a stage ending at index 4 reaches at least the span derived
                    // above. For example, starts 0 and 120 give stage 0 a Count of 120. The last
                    // stage's Count is left as it was.
                    if (0 <= Data2[i].Count)
                    {
                        int d2endmode = Data2[i + 1].StartCountOnWhole;
                        if (i + 1 == 4)
                        {
                            d2endmode = Math.Max(d2endmode, data2MaxStartCountOnWhole);
                        }

                        if (i + 2 < Data2Max && Data2[i + 1].Count < 0)
                        {
                            for (int j = i + 2; j < Data2Max; j++)
                            {
                                if (0 <= Data2[j].Count)
                                {
                                    d2endmode = Data2[j].StartCountOnWhole;
                                    if (j == 4)
                                    {
                                        d2endmode = Math.Max(d2endmode, data2MaxStartCountOnWhole);
                                    }

                                    break;
                                }
                            }
                        }

                        Data2[i].Count = d2endmode - Data2[i].StartCountOnWhole;
                    }
                }
            }
        }

        //１年とかの情報がない時。
        private long GetD2LongNextMode(DateTime Dt, ref int D2NextMode, List<Hajime.DataSection2> Data2, int D2Max)
        {
            // Advances D2NextMode from its current value to the first stage whose time is strictly
            // after Dt and returns that time as ToBinary. It returns -1 if there is none, leaving
            // D2NextMode at D2Max; earlier stages are never revisited.
            while (D2NextMode < D2Max)
            {
                if (Dt.ToBinary() < Data2[D2NextMode].Time.ToBinary())
                {
                    return Data2[D2NextMode].Time.ToBinary();
                }
                D2NextMode++;
            }
            return -1;
        }

        private int GetD1Mode(int D2NextMode, List<Hajime.DataSection2> Data2, int D2Max)
        {
            // Searches from the stage before D2NextMode down to stage 0 for the first counted
            // stage (Count >= 0) and returns its 1-based mode, or 1 when none is counted.
            D2NextMode--;
            for (int i = D2NextMode; 0 <= i; i--)
            {
                if (0 <= Data2[i].Count)
                {
                    return i + 1;
                }
            }
            return 1;
        }

        internal static bool IsData2ElementEmpty(Hajime.DataSection2 D2)
        {
            // An entry is empty only when pressure, both temperatures, voltage, ampere and the
            // hour, minute and second of Time are all zero; the date and fractions of a second are
            // not checked.
            bool ret = false;
            if (D2.Pressure == 0.0)
            {
                if (D2.Time.Hour == 0)
                {
                    if (D2.Time.Minute == 0)
                    {
                        if (D2.Time.Second == 0)
                        {
                            if (D2.PipeTemp == 0.0)
                            {
                                if (D2.OutTemp == 0.0)
                                {
                                    if (D2.Voltage == 0.0)
                                    {
                                        if (D2.Ampere == 0.0)
                                        {
                                            ret = true;
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Data2の各モードのCount、StartCountOnWhole、Timeをファイルに出力する。
        /// </summary>
        public static void ModeData2CheckValue(Hajime.Data Hjm, string Prefix)
        {
            List<Hajime.DataSection2> Data2 = Hjm.Header.Content.Data2;
            int data2Max = Data2.Count;

            // Utils output runs as a shared sequence: set the path, create, write, close. The file
            // is named from the inspection number, date and Prefix, and its first line is the last
            // path given to Read.
            Utils.OutputPath = (Hajime.FolderPath + Path.DirectorySeparatorChar + Hjm.Header.Content.InspectionNumber + "_" +
                Hjm.Header.Content.InspectionDateTime.ToString("yyyyMMdd") + "_" + Prefix + ".txt");
            Utils.Output2FileCreate();
            Utils.Output2FileWrite(datFilePath);

            for (int i = 0; i < data2Max; i++)
            {
                Utils.Output2FileWrite(Prefix + " Data2 i=" + i + " Count=" + Data2[i].Count +
                    " StartCountOnWhole=" + Data2[i].StartCountOnWhole +
                    " Time=" + Data2[i].Time.ToString("yyyy/MM/dd HH:mm:ss.f"));
            }
            Utils.Output2FileClose();
        }

        /// <summary>
        /// Judgment codes loaded once by GetSequentialCodeResult and shared by every instance.
        /// </summary>
        private static List<int> CodeDictJudgment = null;
        /// <summary>
        /// Gives the judge stage a count and start derived from its time gap to close. Judge moves
        /// back a day at a time until it is not after close, so a 23:50 judge and 00:10 close give
        /// 1200 s, which at rate 0.5 is 2400 samples starting 2400 before close. The result is kept
        /// only if it does not start before standby.
        /// </summary>
        private void Inspection_SetData2ModeJudge(ref Hajime.HeaderContent hc, int standby, int judge, int close)
        {
            //始まり判定は２４時過ぎても判定不能。
            if (hc.Data2[close].Time != hc.Data2[judge].Time)
            {
                while (hc.Data2[close].Time < hc.Data2[judge].Time)
                {
                    hc.Data2[judge].Time = hc.Data2[judge].Time.AddSeconds(-86400);
                }
                TimeSpan tmpSP = hc.Data2[close].Time - hc.Data2[judge].Time;
                // The cast truncates, dropping a partial sample.
                int tmpCnt = (int)(tmpSP.TotalSeconds / hc.SamplingRate);
                int judgeStartCountOnWhole = hc.Data2[close].StartCountOnWhole - tmpCnt;
                if (hc.Data2[standby].StartCountOnWhole <= judgeStartCountOnWhole)
                {
                    hc.Data2[judge].Count = tmpCnt;
                    hc.Data2[judge].StartCountOnWhole = judgeStartCountOnWhole;
                }
            }
        }

        #region 20171013
        /// <summary>
        /// Returns the next code from CodeDictJudgment on each call, and past the list's end the
        /// last code plus 1, 2, 3 and so on. When hdct is given, its InspectionNumber becomes "00-"
        /// plus the code as four digits, or "MMM" plus its magnitude if negative, so 7 gives
        /// "00-0007" and -3 gives "00-MMM3".
        /// </summary>
        private int GetSequentialCodeResult(ref Hajime.HeaderContent hdct)
        {
            if (CodeDictJudgment == null)
            {
                CodeDictJudgment = HajimeDef.GetDictCode2IntArray(HajimeDef.DictJudgment);
            }

            int retJ;
            try
            {
                // An index past the end throws and is caught, which switches to the extra counter.
                retJ = CodeDictJudgment[ResultDummyCode];
            }
            catch (Exception)
            {
                ResultAddDummyCode++;
                retJ = CodeDictJudgment[CodeDictJudgment.Count - 1] + ResultAddDummyCode;
            }
            // The index advances on every call, whichever branch produced the code.
            ResultDummyCode++;


            if (hdct != null)
            {
                string num4 = null;
                if (0 <= retJ)
                {
                    num4 = String.Format("{0:D4}", retJ);
                }
                else
                {
                    num4 = "MMM" + retJ * -1;
                }
                hdct.InspectionNumber = "00-" + num4;
            }

            return retJ;
        }
        #endregion 20171013
    }
}
