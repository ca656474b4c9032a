/*
 * Fills the graph window when it loads and finishes its setup when it is first shown. Load sizes
 * and centers the form from the main window's working area. If listNum points at an entry of
 * Hajime.List whose header is non-null, it reads that header to pick pressure and temperature
 * units, decimal digits and time and number formats, then writes the inspection details, work
 * record, max/min readings and per-mode readings into their boxes. If there is no such header, it
 * sets default units and puts -1 in both A/B line indices. In either case it adds hidden
 * sheet-graph controls inside the graph picture box. Shown then records the form size, fits fonts
 * and redraws the graphs using the unit and format fields Load has just set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace PELVODEX {
	public partial class GraphWindow : System.Windows.Forms.Form {

        /// <summary>
        /// モードの時刻文字列を取得し、ラジオボタンの有効／無効を設定する
        /// </summary>
        private string SetModeRadioButtonTimeTextBox(Hajime.HeaderContent Hdct, int Mode, RadioButton RadioButton) {
            // Returns the mode's time as text in TimeFormat, and sets the radio button's Enabled
            // state from the mode's Count as a side effect. A Count of zero or more enables the
            // button and gives the time text. A negative Count disables it and gives an empty
            // string. TimeFormat must already be set, which Load does from the sampling rate
            // before it calls this.
            string ret = "";

            if(0 <= Hdct.Data2[Mode].Count) {
                RadioButton.Enabled = true;
                DateTime Time = Hdct.Data2[Mode].Time;
                if(Hdct.IsWaterHammer() && Mode == (int)HajimeDef.ModeWaterHammer.Close) {
                    // For water-hammer data the Close entry's time of day is treated as an offset
                    // and added to the Open entry's time. Example: Open at 10:00:00 and Close time
                    // of day 00:00:12.5 give 10:00:12.5. Every other mode shows its own time
                    // unchanged.
                    Time = Hdct.Data2[(int)HajimeDef.ModeWaterHammer.Open].Time.AddSeconds(Time.TimeOfDay.TotalSeconds);
                }
                ret = Time.ToString(TimeFormat);
            } else {
                RadioButton.Enabled = false;
                ret = "";
            }

            return ret;
        }

        /// <summary>
        /// 画面のサイズと位置の設定
        /// </summary>
        private void SetWidhtHeightPosition() {
            // The form width is a share of the working area width, two points below
            // MainWindow.WidthPercent. Example: WidthPercent 90 and a working width of 1920 give
            // 1920 / 100 × 88 = 1689.6, which the int cast truncates to 1689.
            float expandRate = MainWindow.WidthPercent - 2;
            this.Width      = (int)(MainWindow.WorkingAreaWidth / 100f * expandRate);
            // The height aims for 76% of the width, using integer division: 1689 × 76 / 100 =
            // 1283. If the working height is 1040, the height is capped at 1040.
            this.Height = Math.Min(this.Width * 76 / 100, MainWindow.WorkingAreaHeight);  //作業領域の高さ以下になるように調整する

            // Centers the form using the working area's size only, so the offsets are measured
            // from (0,0).
            this.Location   = new Point((MainWindow.WorkingAreaWidth  - this.Width)  / 2, 
                                        (MainWindow.WorkingAreaHeight - this.Height) / 2);
            // The starting size becomes the minimum, so the user can enlarge the window but never
            // shrink it below the size chosen here.
            this.MinimumSize = new Size(this.Width, this.Height);
        }

        /// <summary>
        /// Ａ点Ｂ点をモードに合わせ、差を表示する
        /// </summary>
        private void ShowModeDifferenceValueABLine(int ALineMode, bool skipDrawALine, int BLineMode, bool skipDrawBLine) {
            // Moves the A line to one mode and the B line to another, with the skip flags passed
            // through. The difference boxes for the current list entry are refreshed only after
            // both lines have been moved.
            ALine2Mode(ALineMode, skipDrawALine);
            BLine2Mode(BLineMode, skipDrawBLine);
            SetDataDifference_textBox(Hajime.List[listNum]);
        }

        /// <summary>
        /// 最大値／最小値範囲内
        /// </summary>
        private bool IsInRangePressure(double pressure, Hajime.InternalData internalData) {
            // Inclusive on both ends, so a reading equal to either limit counts as in range. Load
            // uses the result to decide whether to show a max/min value and its time, or to
            // disable both boxes.
            return internalData.LimitLowPressure <= pressure
                && pressure <= internalData.LimitHighPressure;
        }

        /// <summary>
        /// Applies the same inclusive test against the temperature limits. It is shared by the
        /// pipe-temperature and outside-temperature readings.
        /// </summary>
        private bool IsInRangeTemperature(double temperature, Hajime.InternalData internalData) {
            return internalData.LimitLowTemperature <= temperature
                && temperature <= internalData.LimitHighTemperature;
        }

        /// <summary>
        /// 画面生成時の処理
        /// </summary>
        private void GraphWindow_Load(object sender, System.EventArgs e) {
            // The title is a fixed prefix followed by the localized "Graph" string from the
            // resource manager.
            this.Text = "ビックリくんV 1.2.0 " + Program.RsMgr.GetString("Graph");
            SetWidhtHeightPosition();
            // The mode selection and display-order collections are emptied on every load, before
            // any mode is set up below.
            modeChecked.Clear();
            modeDisplayOrder.Clear();
            modeCheckedRestore.Clear();

            //圧力単位
            UnitPressure                = "";
            // Units start empty with zero digits. They are overwritten later, either from the
            // header's unit codes or from the defaults.
            unitPressureMinorityDigits  = 0;
            //温度単位
            UnitTemp                    = "";
            unitTempMinorityDigits      = 0;

            //AB
            ABLineClear();

            // Turns two percent row heights into one fraction, evaluated left to right. Example:
            // row heights of 40 and 25 give 0.4 × 0.25 = 0.1 of the base panel height.
            rateOperationSettingHeight = tableLayoutPanelBase.RowStyles[1].Height / 100
                                            * tableLayoutPanelControle.RowStyles[2].Height / 100;

            // This is the fraction of the width taken by the operation-setting label column.
            // Example: column widths of 30 and 50 give 0.3 × 0.5 = 0.15.
            rateOperationSettingLableWidth = tableLayoutPanelBaseUpper.ColumnStyles[0].Width / 100
                                                * tableLayoutPanelOperation.ColumnStyles[0].Width / 100;

            // The same product is taken for the text box column, using the operation panel's
            // second column width.
            rateOperationSettingTextBoxWidth = tableLayoutPanelBaseUpper.ColumnStyles[0].Width / 100
                                                * tableLayoutPanelOperation.ColumnStyles[1].Width / 100;

            //テーブル行作成
            bool IsDefaultDisplay = false;
            // Header values are shown only when the list is non-null, listNum lies in [0, Count)
            // and the header content is non-null. If any of these checks fails, IsDefaultDisplay
            // stays false and the default block further down runs.
            if(null != Hajime.List) {
                if(0 <= listNum && listNum < Hajime.List.Count) {
                    Hajime.HeaderContent Hdct = Hajime.List[listNum].Header.Content;

                    if(null != Hdct) {
                        //Ａ点Ｂ点の動的表示の準備
                        ALineData1ListNum = 0;
                        // The A line starts at the first Data1 sample and the B line at the last.
                        // An empty Data1 leaves B at -1.
                        BLineData1ListNum = Hajime.List[listNum].Content.Data1.Count - 1;

                        //単位圧力コード
                        unitPressureCode                = HajimeDef.IsMultiDictHasKey(HajimeDef.DictUnitPressure, Hdct.UnitPressure.ToString(), HajimeDef.UnitPressureDefault);
                        // unitPressureCode comes from IsMultiDictHasKey, called with the header's
                        // unit code and with UnitPressureDefault as the fallback. The result is
                        // used as the key into DictUnitPressure for the unit text, decimal digits
                        // and number format.
                        UnitPressure                    = HajimeDef.DictUnitPressure[unitPressureCode][HajimeDef.UnitPressureUnit];
                        // int.Parse throws if the dictionary's digits entry is not an integer
                        // string.
                        unitPressureMinorityDigits      = int.Parse(HajimeDef.DictUnitPressure[unitPressureCode][HajimeDef.UnitPressureMinorityDigits]);

                        //単位温度
                        unitTemperatureCode        = HajimeDef.IsMultiDictHasKey(HajimeDef.DictUnitTemperature, Hdct.UnitTemperature.ToString(), HajimeDef.UnitTempDefault);
                        // Temperature follows the same pattern, keyed by unitTemperatureCode, with
                        // UnitTempDefault passed as the fallback.
                        UnitTemp                   = HajimeDef.DictUnitTemperature[unitTemperatureCode][HajimeDef.UnitTempUnit];
                        unitTempMinorityDigits     = int.Parse(HajimeDef.DictUnitTemperature[unitTemperatureCode][HajimeDef.UnitTempMinorityDigits]);

                        //時間の刻み幅
                        if(Hdct.SamplingRate < 1.0) {
                            // SamplingRate acts as seconds per count, as the time conversions
                            // below show. An interval below one second adds a tenths digit: with
                            // 0.5, times read like 00:00:12.5.
                            TimeFormat = "HH:mm:ss.f";
                        } else {
                            TimeFormat = "HH:mm:ss";
                        }
                        // Pressure and temperature readings everywhere in this window are
                        // formatted with these strings, after ToRoundDown has trimmed them to the
                        // unit's digits.
                        PressureFormat = HajimeDef.DictUnitPressure[unitPressureCode][HajimeDef.UnitPressureStringFormat];
                        TempFormat = HajimeDef.DictUnitTemperature[unitTemperatureCode][HajimeDef.UnitTempStringFormat];

                        //管理No.
                        labelControleInspectionNumber.Text = Hdct.InspectionNumber;

                        //検査年月日
                        labelControleInspectionDate.Text = Hdct.InspectionDateTime.ToString("yyyy/MM/dd");

                        //衝撃漏洩検査はグラフごとに異なる
                        if(Hdct.DeviceOperation != (int)HajimeDef.DeviceOperation.WaterHammer) {
                            //通常はこちらを使用する
                            grpSclGraphWindowInit = GraphWindowDef.GraphScaleGraphWindow;
                        } else {
                            //衝撃漏洩検査の場合のスケール初期値
                            grpSclGraphWindowInit = 6; //存在しない番号
                        }
                        yLfLastPushScale = 0;

                        //運転時間設定
                        textBoxDeviceOperation.TextAlign = HorizontalAlignment.Center;
                        textBoxInspectionDivision.TextAlign = HorizontalAlignment.Center;
                        textBoxPipeType.TextAlign = HorizontalAlignment.Center;
                        textBoxVolume.TextAlign = HorizontalAlignment.Center;
                        textBoxPressure.TextAlign = HorizontalAlignment.Center;

                        // The device operation code is turned into text through GetDictStr, with
                        // DeviceOperationDefault passed as the fallback.
                        textBoxDeviceOperation.Text=HajimeDef.GetDictStr(HajimeDef.DictDeviceOperation, Hdct.DeviceOperation, HajimeDef.DeviceOperationDefault);
                        // The inspection division is shown only for leakage and pressure
                        // inspections. For every other operation the box is blank.
                        if(Hdct.DeviceOperation == (int)HajimeDef.DeviceOperation.LeakageInspection ||
                           Hdct.DeviceOperation == (int)HajimeDef.DeviceOperation.PressureInspection) {
                            textBoxInspectionDivision.Text = HajimeDef.GetDictStr(HajimeDef.DictInspectionDivision, Hdct.InspectionDivision, HajimeDef.InspectionDivisionDefault);
                        } else {
                            textBoxInspectionDivision.Text = "";
                        }
                        textBoxPipeType.Text = Hdct.PipeType;
                        textBoxVolume.Text   = Hdct.Volume;
                        textBoxPressure.Text = Hdct.Pressure;

                        //判定
                        string judgKey = HajimeDef.IsMultiDictHasKey( 
                                            HajimeDef.DictJudgment, Hdct.Judgment.ToString(), HajimeDef.JudgmentReportDefault);
                        // The judgment caption shown in the work record comes from the dictionary
                        // entry for the resolved key.
                        var resultTitle = HajimeDef.DictJudgment[judgKey][HajimeDef.JudgmentGraphWindowResult];
                        string errContent = null;
                        // For the default key and keys "20", "21" and "30", the error text is the
                        // header's own ErrorContent. For every other key it is the dictionary's
                        // fixed error text.
                        if(judgKey == HajimeDef.JudgmentReportDefault || judgKey == "20" || judgKey == "21" || judgKey == "30") {
                            errContent = Hdct.ErrorContent;
                        } else {
                            errContent = HajimeDef.DictJudgment[judgKey][HajimeDef.JudgmentGraphWindowErrorContent];
                        }

                        //検査結果（２０２３年－導入決定は封印）
                        string inspectionResult = "";
                        // The inspection result is looked up only while its panel is visible.
                        // Otherwise it stays an empty string and is never written to its box.
                        if(DetailData_tableLayoutPanel_InspectionResult.Visible) {
                            inspectionResult = HajimeDef.GetDictStr(HajimeDef.DictModeLeakageInspection, Hdct.InspectionResult, HajimeDef.ModeLeakageInspectionDefault);
                        }

                        //作業記録
                        //Ａ列
                        float strLen = HajimeDef.EncodingType.GetByteCount(DetailData_label_Line.Text) + 3.0f;
                        // Each work-record cell splits label and box by weight. The label weight
                        // is the label text's byte count in HajimeDef.EncodingType plus a padding
                        // constant. The box weight is the field's allotted byte count from
                        // DictElementData, with its own adjustment. Example: an 8-byte label gives
                        // 11, and an allotment of 20 gives 22, for a total of 33 split 33.3% to
                        // 66.7%.
                        float boxLen = float.Parse(HajimeDef.DictElementData["Line"][HajimeDef.ElementAllocateByteNumber]) + 2.0f;
                        float totalLen = strLen + boxLen;
                        // totalLen is kept as well, because it sets this cell's share of the outer
                        // detail table further down.
                        DetailData_tableLayoutPanel_Line.ColumnStyles[0] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, strLen / totalLen * 100);
                        DetailData_tableLayoutPanel_Line.ColumnStyles[1] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, boxLen / totalLen * 100);

                        //Ａ列
                        float strLen2 = HajimeDef.EncodingType.GetByteCount(DetailData_label_ConstructionName.Text) + 4.0f;
                        // Unlike the Line cell, the construction-name box gets no extra allowance
                        // on top of its allotment.
                        float boxLen2 = float.Parse(HajimeDef.DictElementData["ConstructionName"][HajimeDef.ElementAllocateByteNumber]);
                        float totalLen2 = strLen2 + boxLen2;
                        DetailData_tableLayoutPanel_ConstructionName.ColumnStyles[0] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, strLen2 / totalLen2 * 100);
                        DetailData_tableLayoutPanel_ConstructionName.ColumnStyles[1] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, boxLen2 / totalLen2 * 100);

                        //Ａ列
                        float strLen3 = HajimeDef.EncodingType.GetByteCount(DetailData_label_Worker.Text) + 3.6f;
                        // The worker cell uses a padding of 3.6 on the label and the bare
                        // allotment for the box.
                        float boxLen3 = float.Parse(HajimeDef.DictElementData["Worker"][HajimeDef.ElementAllocateByteNumber]);
                        float totalLen3 = strLen3 + boxLen3;
                        DetailData_tableLayoutPanel_Worker.ColumnStyles[0] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, strLen3 / totalLen3 * 100);
                        DetailData_tableLayoutPanel_Worker.ColumnStyles[1] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, boxLen3 / totalLen3 * 100);

                        //Ａ列
                        float strLen4 = HajimeDef.EncodingType.GetByteCount(DetailData_label_Judgment.Text) + 3.4f;
                        // The judgment box normally gets its allotment plus 3.
                        float boxLen4 = float.Parse(HajimeDef.DictElementData["GraphWindowResult"][HajimeDef.ElementAllocateByteNumber]) + 3.0f;
                        // For key "21" the box weight becomes the byte count of resultTitle
                        // itself, replacing the allotment.
                        if(judgKey == "21") {
                            //データ種類不適切
                            boxLen4 = HajimeDef.EncodingType.GetByteCount(resultTitle);
                        }
                        float totalLen4 = strLen4 + boxLen4;
                        DetailData_tableLayoutPanel_Judgment.ColumnStyles[0] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, strLen4 / totalLen4 * 100);
                        DetailData_tableLayoutPanel_Judgment.ColumnStyles[1] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, boxLen4 / totalLen4 * 100);

                        //Ｂ列（２０２３年－導入決定は封印）
                        float strLen5 = 0.0f;
                        // These stay zero while the inspection-result panel is hidden, so that
                        // cell adds nothing to totalWidth and its outer column gets 0%.
                        float boxLen5 = 0.0f;
                        float totalLen5 = 0.0f;
                        // The inner column styles are set only when the panel is visible, which
                        // also avoids dividing zero by zero.
                        if(DetailData_tableLayoutPanel_InspectionResult.Visible) {
                            strLen5 = HajimeDef.EncodingType.GetByteCount(DetailData_label_InspectionResult.Text) + 4.0f;
                            boxLen5 = float.Parse(HajimeDef.DictElementData["InspectionResult"][HajimeDef.ElementAllocateByteNumber]) + 1.4f;
                            totalLen5 = strLen5 + boxLen5;
                            DetailData_tableLayoutPanel_InspectionResult.ColumnStyles[0] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, strLen5 / totalLen5 * 100);
                            DetailData_tableLayoutPanel_InspectionResult.ColumnStyles[1] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, boxLen5 / totalLen5 * 100);
                        }

                        //Ｂ列
                        float strLen6 = 0.24f;
                        // When the error-content label is hidden, its column keeps a small weight
                        // of 0.24 instead of a byte count, so nearly all the width goes to the
                        // box.
                        if(DetailData_label_ErrorContent.Visible) {
                            strLen6 = HajimeDef.EncodingType.GetByteCount(DetailData_label_ErrorContent.Text) + 3.6f;
                        }
                        // The error-content box uses its allotment reduced by 2.
                        float boxLen6 = float.Parse(HajimeDef.DictElementData["GraphWindowErrorContent"][HajimeDef.ElementAllocateByteNumber]) - 2.0f;
                        float totalLen6 = strLen6 + boxLen6;
                        DetailData_tableLayoutPanel_ErrorContent.ColumnStyles[0] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, strLen6 / totalLen6 * 100);
                        DetailData_tableLayoutPanel_ErrorContent.ColumnStyles[1] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, boxLen6 / totalLen6 * 100);

                        //作業記録 共通設定
                        var totalWidth = totalLen + totalLen2 + totalLen3 + totalLen4 + totalLen5 + totalLen6;
                        // The outer columns are proportional to each cell's total. Example: totals
                        // 33, 30, 28, 25, 0 and 40 sum to 156, so the first column gets 33 / 156 ≈
                        // 21.2%.
                        tableLayoutPanelDetailData.ColumnStyles[0] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, totalLen / totalWidth * 100);
                        tableLayoutPanelDetailData.ColumnStyles[1] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, totalLen2 / totalWidth * 100);
                        tableLayoutPanelDetailData.ColumnStyles[2] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, totalLen3 / totalWidth * 100);
                        tableLayoutPanelDetailData.ColumnStyles[3] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, totalLen4 / totalWidth * 100);
                        tableLayoutPanelDetailData.ColumnStyles[4] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, totalLen5 / totalWidth * 100);
                        tableLayoutPanelDetailData.ColumnStyles[5] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, totalLen6 / totalWidth * 100);

                        //作業記録
                        DetailData_textBox_Line.TextAlign             = HorizontalAlignment.Center;
                        DetailData_textBox_ConstructionName.TextAlign= HorizontalAlignment.Center;
                        DetailData_textBox_Worker.TextAlign = HorizontalAlignment.Center;
                        DetailData_textBox_Judgment.TextAlign = HorizontalAlignment.Center;
                        DetailData_textBox_InspectionResult.TextAlign = HorizontalAlignment.Center;
                        DetailData_textBox_ErrorContent.TextAlign = HorizontalAlignment.Center;

                        // Values from the header's input data and the resolved judgment texts fill
                        // the work-record boxes.
                        DetailData_textBox_Line.Text             = Hdct.InputData.Line;
                        DetailData_textBox_ConstructionName.Text = Hdct.InputData.ConstructionName;
                        DetailData_textBox_Worker.Text           = Hdct.InputData.Worker;
                        DetailData_textBox_Judgment.Text         = resultTitle;
                        // The inspection-result box is written only while visible, matching how
                        // inspectionResult was filled.
                        if(DetailData_tableLayoutPanel_InspectionResult.Visible) {
                            DetailData_textBox_InspectionResult.Text = inspectionResult;
                        }
                        DetailData_textBox_ErrorContent.Text     = errContent;

                        //Max/Min圧力
                        MaxMinPressure_labelUnitMax.Text = UnitPressure;
                        // Both max and min pressure get the unit text resolved above.
                        MaxMinPressure_labelUnitMin.Text = UnitPressure;

                        // The max pressure and its time are shown only when the value lies within
                        // the stored limits. Otherwise both boxes are disabled and keep whatever
                        // text they had.
                        if(IsInRangePressure(Hdct.InternalData.MaxPressure, Hdct.InternalData)) {
                            // ToRoundDown trims the value to the unit's decimal digits before the
                            // format string is applied.
                            MaxMinPressure_textBoxMaxPressure.Text = Utils.ToRoundDown(Hdct.InternalData.MaxPressure, unitPressureMinorityDigits).ToString(PressureFormat);
                            // Converts the sample count into an elapsed time: count × seconds per
                            // count × 10⁷ ticks, built as a DateTime from tick zero. Example:
                            // count 250 at 0.2 s gives 50 s and shows 00:00:50.0. Because HH is an
                            // hour of day, runs of 24 hours or more wrap around.
                            MaxMinPressure_textBoxTimeMaxPressure.Text = new DateTime((long)(Hdct.InternalData.CountMaxPressure * Hdct.SamplingRate * 1.0e7)).ToString(TimeFormat);
                        } else {
                            changeTextboxEnable(MaxMinPressure_textBoxMaxPressure    , false);
                            changeTextboxEnable(MaxMinPressure_textBoxTimeMaxPressure, false);
                        }

                        // The minimum pressure follows the same limit check and count-to-time
                        // conversion.
                        if(IsInRangePressure(Hdct.InternalData.MinPressure, Hdct.InternalData)) {
                            MaxMinPressure_textBoxMinPressure.Text = Utils.ToRoundDown(Hdct.InternalData.MinPressure, unitPressureMinorityDigits).ToString(PressureFormat);
                            MaxMinPressure_textBoxTimeMinPressure.Text = new DateTime((long)(Hdct.InternalData.CountMinPressure * Hdct.SamplingRate * 1.0e7)).ToString(TimeFormat);
                        } else {
                            changeTextboxEnable(MaxMinPressure_textBoxMinPressure    , false);
                            changeTextboxEnable(MaxMinPressure_textBoxTimeMinPressure, false);
                        }

                        //Max/Min配管温
                        MaxMinPipeTemp_labelUnitMax.Text = UnitTemp;
                        // Pipe and outside temperatures share the temperature unit text and the
                        // temperature limits.
                        MaxMinPipeTemp_labelUnitMin.Text = UnitTemp;

                        // Max pipe temperature is shown or disabled by the inclusive limit check.
                        if(IsInRangeTemperature(Hdct.InternalData.MaxPipeTemp, Hdct.InternalData)) {
                            MaxMinPipeTemp_textBoxMaxPipeTemp.Text = Utils.ToRoundDown(Hdct.InternalData.MaxPipeTemp, unitTempMinorityDigits).ToString(TempFormat);
                            MaxMinPipeTemp_textBoxTimeMaxPipeTemp.Text = new DateTime((long)(Hdct.InternalData.CountMaxPipeTemp * Hdct.SamplingRate * 1.0e7)).ToString(TimeFormat);
                        } else {
                            changeTextboxEnable(MaxMinPipeTemp_textBoxMaxPipeTemp    , false);
                            changeTextboxEnable(MaxMinPipeTemp_textBoxTimeMaxPipeTemp, false);
                        }
                        // Min pipe temperature follows the same rule.
                        if(IsInRangeTemperature(Hdct.InternalData.MinPipeTemp, Hdct.InternalData)) {
                            MaxMinPipeTemp_textBoxMinPipeTemp.Text = Utils.ToRoundDown(Hdct.InternalData.MinPipeTemp, unitTempMinorityDigits).ToString(TempFormat);
                            MaxMinPipeTemp_textBoxTimeMinPipeTemp.Text = new DateTime((long)(Hdct.InternalData.CountMinPipeTemp * Hdct.SamplingRate * 1.0e7)).ToString(TimeFormat);
                        } else {
                            changeTextboxEnable(MaxMinPipeTemp_textBoxMinPipeTemp    , false);
                            changeTextboxEnable(MaxMinPipeTemp_textBoxTimeMinPipeTemp, false);
                        }

                        //Max/Min外気温
                        MaxMinOutTemp_labelUnitMax.Text = UnitTemp;
                        // The outside-temperature labels use the same unit as the pipe
                        // temperature.
                        MaxMinOutTemp_labelUnitMin.Text = UnitTemp;

                        // Max outside temperature is shown or disabled by the same limit check.
                        if(IsInRangeTemperature(Hdct.InternalData.MaxOutTemp, Hdct.InternalData)) {
                            MaxMinOutTemp_textBoxMaxOutTemp.Text = Utils.ToRoundDown(Hdct.InternalData.MaxOutTemp, unitTempMinorityDigits).ToString(TempFormat);
                            MaxMinOutTemp_textBoxTimeMaxOutTemp.Text = new DateTime((long)(Hdct.InternalData.CountMaxOutTemp * Hdct.SamplingRate * 1.0e7)).ToString(TimeFormat);
                        } else {
                            changeTextboxEnable(MaxMinOutTemp_textBoxMaxOutTemp    , false);
                            changeTextboxEnable(MaxMinOutTemp_textBoxTimeMaxOutTemp, false);
                        }
                        // Min outside temperature follows the same rule.
                        if(IsInRangeTemperature(Hdct.InternalData.MinOutTemp, Hdct.InternalData)) {
                            MaxMinOutTemp_textBoxMinOutTemp.Text = Utils.ToRoundDown(Hdct.InternalData.MinOutTemp, unitTempMinorityDigits).ToString(TempFormat);
                            MaxMinOutTemp_textBoxTimeMinOutTemp.Text = new DateTime((long)(Hdct.InternalData.CountMinOutTemp * Hdct.SamplingRate * 1.0e7)).ToString(TimeFormat);
                        } else {
                            changeTextboxEnable(MaxMinOutTemp_textBoxMinOutTemp    , false);
                            changeTextboxEnable(MaxMinOutTemp_textBoxTimeMinOutTemp, false);
                        }

                        //測定モード
                        List<Hajime.DataSection2> Data2 = Hdct.Data2;
                        // Mode rows are filled only when Data2 has exactly one entry per name in
                        // ModeLeakageInspection. Otherwise the mode boxes and the unit labels
                        // below are left unchanged. The same ModeLeakageInspection indices are
                        // used whatever the device operation.
                        if(null != Data2 && Data2.Count == System.Enum.GetNames(typeof(HajimeDef.ModeLeakageInspection)).Length) {
                            int Mode;

                            //MODE OPEN
                            Mode = (int)HajimeDef.ModeLeakageInspection.Open;
                            // The time box goes through the helper, which also sets the radio
                            // button's Enabled state. The pressure and temperature boxes are
                            // written whatever that mode's Count is.
                            textBoxModeOpenTime.Text        = SetModeRadioButtonTimeTextBox(Hdct, Mode, radioButtonModeOpen);
                            textBoxModeOpenPressure.Text    = Utils.ToRoundDown(Data2[Mode].Pressure, unitPressureMinorityDigits).ToString(PressureFormat);
                            textBoxModeOpenPipeTemp.Text    = Utils.ToRoundDown(Data2[Mode].PipeTemp , unitTempMinorityDigits    ).ToString(TempFormat);
                            textBoxModeOpenOutTemp.Text     = Utils.ToRoundDown(Data2[Mode].OutTemp  , unitTempMinorityDigits    ).ToString(TempFormat);

                            //MODE STANDBY
                            Mode = (int)HajimeDef.ModeLeakageInspection.Standby;
                            // Standby follows the same pattern as Open.
                            textBoxModeStandbyTime.Text       = SetModeRadioButtonTimeTextBox(Hdct, Mode, radioButtonModeStandby);
                            textBoxModeStandbyPressure.Text   = Utils.ToRoundDown(Data2[Mode].Pressure, unitPressureMinorityDigits).ToString(PressureFormat);
                            textBoxModeStandbyPipeTemp.Text   = Utils.ToRoundDown(Data2[Mode].PipeTemp , unitTempMinorityDigits    ).ToString(TempFormat);
                            textBoxModeStandbyOutTemp.Text    = Utils.ToRoundDown(Data2[Mode].OutTemp  , unitTempMinorityDigits    ).ToString(TempFormat);

                            //MODE SCAN
                            Mode = (int)HajimeDef.ModeLeakageInspection.Scan;
                            // Scan follows the same pattern as Open.
                            textBoxModeScanTime.Text          = SetModeRadioButtonTimeTextBox(Hdct, Mode, radioButtonModeScan);
                            textBoxModeScanPressure.Text      = Utils.ToRoundDown(Data2[Mode].Pressure, unitPressureMinorityDigits).ToString(PressureFormat);
                            textBoxModeScanPipeTemp.Text      = Utils.ToRoundDown(Data2[Mode].PipeTemp , unitTempMinorityDigits    ).ToString(TempFormat);
                            textBoxModeScanOutTemp.Text       = Utils.ToRoundDown(Data2[Mode].OutTemp  , unitTempMinorityDigits    ).ToString(TempFormat);

                            //MODE JUDGE
                            Mode = (int)HajimeDef.ModeLeakageInspection.Judge;
                            // Judge follows the same pattern as Open.
                            textBoxModeJudgeTime.Text         = SetModeRadioButtonTimeTextBox(Hdct, Mode, radioButtonModeJudge);
                            textBoxModeJudgePressure.Text     = Utils.ToRoundDown(Data2[Mode].Pressure, unitPressureMinorityDigits).ToString(PressureFormat);
                            textBoxModeJudgePipeTemp.Text     = Utils.ToRoundDown(Data2[Mode].PipeTemp , unitTempMinorityDigits    ).ToString(TempFormat);
                            textBoxModeJudgeOutTemp.Text      = Utils.ToRoundDown(Data2[Mode].OutTemp  , unitTempMinorityDigits    ).ToString(TempFormat);

                            //MODE CLOSE
                            Mode = (int)HajimeDef.ModeLeakageInspection.Close;
                            // For water-hammer data the helper shows Close as an offset from the
                            // Open time.
                            textBoxModeCloseTime.Text         = SetModeRadioButtonTimeTextBox(Hdct, Mode, radioButtonModeClose);
                            textBoxModeClosePressure.Text     = Utils.ToRoundDown(Data2[Mode].Pressure, unitPressureMinorityDigits).ToString(PressureFormat);
                            textBoxModeClosePipeTemp.Text     = Utils.ToRoundDown(Data2[Mode].PipeTemp , unitTempMinorityDigits    ).ToString(TempFormat);
                            textBoxModeCloseOutTemp.Text      = Utils.ToRoundDown(Data2[Mode].OutTemp  , unitTempMinorityDigits    ).ToString(TempFormat);

                            //ModeChangePoint
                            ModeChangePoint_unitPreesureLabel.Text      = UnitPressure;
                            // These unit labels are set only inside this block, so they stay empty
                            // when Data2 does not match the mode count.
                            ModeChangePoint_unitPipeTempLabel.Text      = UnitTemp;
                            ModeChangePoint_unitOutTempLabel.Text       = UnitTemp;

                            //DataDifference
                            DataDifference_label_UnitPressure.Text = UnitPressure;
                            // The difference panel's unit labels follow the same resolved units.
                            DataDifference_label_UnitPipeTemp.Text = UnitTemp;
                            DataDifference_label_UnitOutTemp.Text = UnitTemp;
                        }


                        //時刻の中央寄せ
                        MaxMinPressure_textBoxTimeMaxPressure.SelectAll();
                        // SelectionAlignment applies to the selected paragraphs, so each box's
                        // whole text is selected first. This must run after the text is written,
                        // or the new text would not carry the centered alignment.
                        MaxMinPressure_textBoxTimeMaxPressure.SelectionAlignment = HorizontalAlignment.Center;

                        MaxMinPressure_textBoxTimeMinPressure.SelectAll();
                        MaxMinPressure_textBoxTimeMinPressure.SelectionAlignment = HorizontalAlignment.Center;

                        MaxMinPipeTemp_textBoxTimeMaxPipeTemp.SelectAll();
                        MaxMinPipeTemp_textBoxTimeMaxPipeTemp.SelectionAlignment = HorizontalAlignment.Center;

                        MaxMinPipeTemp_textBoxTimeMinPipeTemp.SelectAll();
                        MaxMinPipeTemp_textBoxTimeMinPipeTemp.SelectionAlignment = HorizontalAlignment.Center;

                        MaxMinOutTemp_textBoxTimeMaxOutTemp.SelectAll();
                        MaxMinOutTemp_textBoxTimeMaxOutTemp.SelectionAlignment = HorizontalAlignment.Center;

                        MaxMinOutTemp_textBoxTimeMinOutTemp.SelectAll();
                        MaxMinOutTemp_textBoxTimeMinOutTemp.SelectionAlignment = HorizontalAlignment.Center;

                        textBoxModeOpenTime.SelectAll();
                        textBoxModeOpenTime.SelectionAlignment = HorizontalAlignment.Center;

                        textBoxModeStandbyTime.SelectAll();
                        textBoxModeStandbyTime.SelectionAlignment = HorizontalAlignment.Center;

                        textBoxModeScanTime.SelectAll();
                        textBoxModeScanTime.SelectionAlignment = HorizontalAlignment.Center;

                        textBoxModeJudgeTime.SelectAll();
                        textBoxModeJudgeTime.SelectionAlignment = HorizontalAlignment.Center;

                        textBoxModeCloseTime.SelectAll();
                        textBoxModeCloseTime.SelectionAlignment = HorizontalAlignment.Center;

                        // The difference and A/B time boxes are centered here even though their
                        // text is written elsewhere.
                        DataDifference_textBox_DifferenceTime.SelectAll();
                        DataDifference_textBox_DifferenceTime.SelectionAlignment = HorizontalAlignment.Center;

                        DataDifference_textBox_ALineTime.SelectAll();
                        DataDifference_textBox_ALineTime.SelectionAlignment = HorizontalAlignment.Center;

                        DataDifference_textBox_BLineTime.SelectAll();
                        DataDifference_textBox_BLineTime.SelectionAlignment = HorizontalAlignment.Center;

                        // The radio button captions come from the mode dictionary matching the
                        // device operation, using keys 1 to 5.
                        switch(Hdct.DeviceOperation) {
                            case (int)HajimeDef.DeviceOperation.LeakageInspection:
                                //ラジオボタン
                                radioButtonModeOpen.Text     = HajimeDef.DictModeLeakageInspection[1];
                                radioButtonModeStandby.Text  = HajimeDef.DictModeLeakageInspection[2];
                                radioButtonModeScan.Text     = HajimeDef.DictModeLeakageInspection[3];
                                radioButtonModeJudge.Text    = HajimeDef.DictModeLeakageInspection[4];
                                radioButtonModeClose.Text    = HajimeDef.DictModeLeakageInspection[5];
                                break;
                            case (int)HajimeDef.DeviceOperation.PressureRecord:
                                //ラジオボタン
                                radioButtonModeOpen.Text     = HajimeDef.DictModePressureRecord[1];
                                radioButtonModeStandby.Text  = HajimeDef.DictModePressureRecord[2];
                                radioButtonModeScan.Text     = HajimeDef.DictModePressureRecord[3];
                                radioButtonModeJudge.Text    = HajimeDef.DictModePressureRecord[4];
                                radioButtonModeClose.Text    = HajimeDef.DictModePressureRecord[5];
                                break;
                            case (int)HajimeDef.DeviceOperation.WaterHammer:
                                // For water hammer the captions are left unchanged, and Standby,
                                // Scan and Judge are disabled. Open and Close keep the Enabled
                                // state the helper gave them.
                                changeTextboxEnable(radioButtonModeStandby , false);
                                changeTextboxEnable(radioButtonModeScan    , false);
                                changeTextboxEnable(radioButtonModeJudge   , false);
                                break;
                            case (int)HajimeDef.DeviceOperation.PressureInspection:
                                //ラジオボタン
                                radioButtonModeOpen.Text     = HajimeDef.DictModePressureInspection[1];
                                radioButtonModeStandby.Text  = HajimeDef.DictModePressureInspection[2];
                                radioButtonModeScan.Text     = HajimeDef.DictModePressureInspection[3];
                                radioButtonModeJudge.Text    = HajimeDef.DictModePressureInspection[4];
                                radioButtonModeClose.Text    = HajimeDef.DictModePressureInspection[5];
                                break;
                            // Any other operation code falls back to the leakage-inspection
                            // captions.
                            default:
                                //ラジオボタン
                                radioButtonModeOpen.Text     = HajimeDef.DictModeLeakageInspection[1];
                                radioButtonModeStandby.Text  = HajimeDef.DictModeLeakageInspection[2];
                                radioButtonModeScan.Text     = HajimeDef.DictModeLeakageInspection[3];
                                radioButtonModeJudge.Text    = HajimeDef.DictModeLeakageInspection[4];
                                radioButtonModeClose.Text    = HajimeDef.DictModeLeakageInspection[5];
                                break;
                        }

                        //差を表示
                        if(Hdct.DeviceOperation == (int)HajimeDef.DeviceOperation.LeakageInspection ||
                           Hdct.DeviceOperation == (int)HajimeDef.DeviceOperation.PressureInspection) {
                            //SCAN-JUDGE
                            ShowModeDifferenceValueABLine(
                                                            (int)HajimeDef.ModeLeakageInspection.Scan,
                                                            true,
                                                            (int)HajimeDef.ModeLeakageInspection.Judge,
                                                            true
                                                          );
                        }

                        //BTデータの場合はOpen／Standbyのラジオボタンを無効にする
                        if(Hajime.List[listNum].IsBT) {
                            // Runs after the mode rows, so it overrides the helper's Enabled
                            // state. For BT entries of leakage or pressure inspection, Open and
                            // Standby are always disabled.
                            if(Hdct.DeviceOperation == (int)HajimeDef.DeviceOperation.LeakageInspection ||
                                Hdct.DeviceOperation == (int)HajimeDef.DeviceOperation.PressureInspection) {
                                radioButtonModeOpen.Enabled     = false;
                                radioButtonModeStandby.Enabled  = false;
                            }
                        }

                        // Set only at the end of this block, so the default block below is skipped
                        // only when the header display ran through.
                        IsDefaultDisplay = true;
                    }
                }
            }

            // Fallback used when there is no valid list entry or header: the default unit codes
            // supply the units and digits.
            if(false == IsDefaultDisplay) {
                //単位圧力
                unitPressureCode               = HajimeDef.UnitPressureDefault;
                UnitPressure                   = HajimeDef.DictUnitPressure[unitPressureCode][HajimeDef.UnitPressureUnit];
                unitPressureMinorityDigits     = int.Parse(HajimeDef.DictUnitPressure[unitPressureCode][HajimeDef.UnitPressureMinorityDigits]);

                //単位温度
                unitTemperatureCode       = HajimeDef.UnitTempDefault;
                UnitTemp                  = HajimeDef.DictUnitTemperature[unitTemperatureCode][HajimeDef.UnitTempUnit];
                unitTempMinorityDigits    = int.Parse(HajimeDef.DictUnitTemperature[unitTemperatureCode][HajimeDef.UnitTempMinorityDigits]);

                //Ａ点Ｂ点の動的表示
                ALineData1ListNum = -1;
                // -1 in both indices marks that there is no sample for the A and B lines to point
                // at.
                BLineData1ListNum = -1;
            }

            //シートグラフ用コントロール
            this.SuspendLayout();
            // The sheet-graph label, combo box and two buttons are created on every load and
            // added, hidden, as children of pictureBoxGraph, so they sit on top of the graph area.
            // Layout is suspended around their creation.
            this.lblShtGrp = new System.Windows.Forms.Label();
            this.lblShtGrp.Name = "label_Title_SheetGraph";
            this.lblShtGrp.Text = Program.RsMgr.GetString("SheetGraphTitle");
            this.lblShtGrp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblShtGrp.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.lblShtGrp.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.lblShtGrp.AutoSize = true;
            this.lblShtGrp.BackColor = System.Drawing.Color.White;
            this.lblShtGrp.Visible = false;
            this.pictureBoxGraph.Controls.Add(this.lblShtGrp);

            // The combo box uses DropDownList, so only listed items can be chosen and no free text
            // can be typed.
            this.cmbBoxShtGrp = new System.Windows.Forms.ComboBox();
            this.cmbBoxShtGrp.Name = "comboBox_Select_SheetGraph";
            this.cmbBoxShtGrp.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.cmbBoxShtGrp.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.cmbBoxShtGrp.AutoSize = true;
            this.cmbBoxShtGrp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxShtGrp.Visible = false;
            this.pictureBoxGraph.Controls.Add(this.cmbBoxShtGrp);

            // The apply and unapply buttons take localized captions from the resource manager and
            // start hidden like the other sheet-graph controls.
            this.btShtGrpUserDef = new System.Windows.Forms.Button();
            this.btShtGrpUserDef.Name = "button_SheetGraph_Set_UserDefinition";
            this.btShtGrpUserDef.Text = Program.RsMgr.GetString("ApplyGraphToSheetGraph");
            this.btShtGrpUserDef.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btShtGrpUserDef.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btShtGrpUserDef.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btShtGrpUserDef.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btShtGrpUserDef.BackColor = System.Drawing.SystemColors.Control;
            this.btShtGrpUserDef.Visible = false;
            this.pictureBoxGraph.Controls.Add(this.btShtGrpUserDef);

            // The unapply button matches the apply button's alignment, margins and colors.
            this.btShtGrpUnapplyUserDef = new System.Windows.Forms.Button();
            this.btShtGrpUnapplyUserDef.Name = "button_SheetGraph_Unapply_UserDefinition";
            this.btShtGrpUnapplyUserDef.Text = Program.RsMgr.GetString("Unapply");
            this.btShtGrpUnapplyUserDef.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btShtGrpUnapplyUserDef.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btShtGrpUnapplyUserDef.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btShtGrpUnapplyUserDef.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btShtGrpUnapplyUserDef.BackColor = System.Drawing.SystemColors.Control;
            this.btShtGrpUnapplyUserDef.Visible = false;
            this.pictureBoxGraph.Controls.Add (this.btShtGrpUnapplyUserDef);

            // Resumes layout without forcing an immediate layout pass.
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 画面サイズ制御
        /// </summary>
        private void GraphWindow_Shown(object sender, System.EventArgs e) {
            //スケール画面サイズ
            FormWidth = this.Width;
            // The size is recorded in Shown, after Load has applied SetWidhtHeightPosition, so it
            // is the starting size that FitFontSize and later scaling work from.
            FormHeight = this.Height;
            // Fonts are fitted after the size is stored and before the graphs are drawn.
            FitFontSize();

            //グラフの書き直し（必須）
            DrawAllGraphProperty(false, false);

            //モードのテキストボックス有効／無効切り換え
            UpdateModeTextBoxEnableState();
            // Mode box states are updated after the graphs are redrawn, and the scale buttons are
            // then repainted.
            ScaleButtonBackColorPaint(true);
        }
	}
}
