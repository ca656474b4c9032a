/*
 * Defines the fixed-width layout of a record. Each record has a header of two length fields, a
 * content body of named values, and rows of pressure-graph samples. Each named value has a
 * declared type and width in `SumInfo` and `InsDtInfo`. Lookup tables map stored codes to name
 * keys, with index 0 holding the full name and index 1 the short name. The three Get methods turn
 * widths into item sizes, start offsets and totals, and store them in shared static fields. Those
 * arrays are null and the totals are 0 until the matching Get method has run, so call it before
 * reading them.
 */
using System;
using System.Collections.Generic;

namespace PELVODEX
{
    /// <summary>
    /// Every member is static, so the layout tables and computed offsets are shared by the whole
    /// process. A caller that changes `SumInfo` or `InsDtInfo` must call
    /// `GetContentBodySizeSubIndex` again, because the offsets are not recomputed automatically. In
    /// the code tables, some entries (all of `DictPipeVolume` and the lower
    /// `DictInspectionPressure` codes) are added with a single string rather than a full/short
    /// pair. Some error codes, such as 7, 58 and 60, map to the same name keys.
    /// </summary>
    class BDAT_Def
    {
        /// <summary>
        /// 資料長さのサイズ
        /// </summary>
        internal const int DataFixLengthSizeCount = 10;
        /// <summary>
        /// 圧力グラフの行毎のモード情報のサイズ
        /// </summary>
        internal const int DataFixLengthGraphMode = 1;
        /// <summary>
        /// 圧力グラフの行毎の圧力データのサイズ
        /// </summary>
        internal const int DataFixLengthGraphPressure = 14;
        /// <summary>
        /// 圧力グラフの行毎の配管温度データのサイズ
        /// </summary>
        internal const int DataFixLengthGraphPipeTemperature = 10;
        /// <summary>
        /// 圧力グラフの行毎の外気温データのサイズ
        /// </summary>
        internal const int DataFixLengthGraphOutTemperature = 10;
        /// <summary>
        /// 圧力グラフの行毎の測定時刻データのサイズ
        /// </summary>
        internal const int DataFixLengthTimeSerialNumber = 10;

        /// <summary>
        /// ヘッダのサイズ
        /// </summary>
        internal static int HeaderSize = 0;
        /// <summary>
        /// ヘッダの各項目のサイズ
        /// </summary>
        internal static int[] HeaderItemSize;
        /// <summary>
        /// ヘッダの各項目のサブインデックス
        /// </summary>
        internal static int[] HeaderSubIndex;
        /// <summary>
        /// コンテンツボディのサイズ
        /// </summary>
        internal static int ContentBodySize = 0;
        /// <summary>
        /// コンテンツボディの各項目のサイズ
        /// </summary>
        internal static int[] ContentItemSize;
        /// <summary>
        /// コンテンツボディの各項目のサブインデックス
        /// </summary>
        internal static int[] ContentSubIndex;
        /// <summary>
        /// 圧力グラフの1つのサイズ
        /// </summary>
        internal static int GraphOneSize = 0;
        /// <summary>
        /// 圧力グラフの行毎の各項目のサイズ
        /// </summary>
        internal static int[] GraphOneItemSize;
        /// <summary>
        /// 圧力グラフの行毎の各項目のサブインデックス
        /// </summary>
        internal static int[] GraphOneSubIndex;

        /// <summary>
        /// 要約情報
        /// </summary>
        internal static MultiDictionary<string, string> SumInfo = new MultiDictionary<string, string>()
        {
            { "graphDrawDataInterval", new string[]{ "Int", "3" } }
        };

        /// <summary>
        /// 試験記録情報
        /// </summary>
        internal static MultiDictionary<string, string> InsDtInfo = new MultiDictionary<string, string>()
        {
            { "dataNumberNow", new string[]{ "Int", "2" } }, 
            { "dataNumberMax", new string[]{ "Int", "2" } }, 
            { "deviceNameRepotType", new string[]{ "String", "29" } },
            { "msgVer", new string[]{ "String", "5" } },
            { "inspectionDate", new string[]{ "String", "8" } },
            { "inspectionNumber", new string[]{ "String", "7" } },
            { "worker", new string[]{ "String", "10" } },
            { "operationMode", new string[]{ "Int", "1" } },
            { "inspectionMedium", new string[]{ "Int", "1" } },
            { "inspectionPipe", new string[]{ "Int", "2" } },
            { "inspectionVolume", new string[]{ "Int", "3" } },
            { "inspectionPressure", new string[]{ "Int", "4" } },
            { "waitingTime", new string[]{ "Int", "2" } },
            { "inspectionTime", new string[]{ "Int", "2" } },
            { "grayAreaTime", new string[]{ "Int", "2" } },
            { "thresholdPressure", new string[]{ "String", "7" } },
            { "recordHour", new string[]{ "Int", "2" } },
            { "recordMinute", new string[]{ "Int", "2" } },
            { "recordSecond", new string[]{ "Int", "2" } },
            { "samplingInterval", new string[]{ "Double", "4" } },
            { "judgingSTD1", new string[]{ "String", "12" } },
            { "judgingSTD2", new string[]{ "String", "20" } },
            { "judgingOperationEnabled", new string[]{ "Int", "1" } },
            { "deviceID", new string[]{ "Int", "1" } },
            { "pressureSensorNumber", new string[]{ "Int", "1" } },
            { "temperatureSensorNumber", new string[]{ "Int", "1" } },
            { "pressureSensorNum1Coef", new string[]{ "Double", "5" } },
            { "pressureSensorNum2Coef", new string[]{ "Double", "5" } },
            { "pressureSensorNum3Coef", new string[]{ "Double", "5" } },
            { "pressureSensorNum4Coef", new string[]{ "Double", "5" } },
            { "pressureSensorNum5Coef", new string[]{ "Double", "5" } },
            { "pressureSensorNum6Coef", new string[]{ "Double", "5" } },
            { "pressureSensorNum7Coef", new string[]{ "Double", "5" } },
            { "pressureUnit", new string[]{ "Int", "1" } },
            { "temperatureUnit", new string[]{ "Int", "1" } },
            { "t1Enable", new string[]{ "Int", "1" } },
            { "t2Enable", new string[]{ "Int", "1" } },
            { "temperatureCorrectionEnable", new string[]{ "Int", "2" } },
            { "result", new string[]{ "Int", "2" } },
            { "errorContent", new string[]{ "Int", "2" } },
            { "serialNumber", new string[]{ "Int", "6" } },
            { "shippingDate", new string[]{ "String", "8" } },
            { "lastCalibrationDate", new string[]{ "String", "8" } },
            { "userModeSetting", new string[]{ "String", "20" } },
            { "set1_1", new string[]{ "Int", "1" } },
            { "set1_2", new string[]{ "Int", "1" } },
            { "set1_3", new string[]{ "Int", "1" } },
            { "set1_4", new string[]{ "Int", "1" } },
            { "set1_5", new string[]{ "Int", "1" } },
            { "set2_1", new string[]{ "Int", "1" } },
            { "set2_5", new string[]{ "Int", "1" } },
            { "set3_1", new string[]{ "Int", "1" } },
            { "set3_5", new string[]{ "Int", "1" } },
            { "modeOpenTime", new string[]{ "String", "8" } },
            { "modeOpenPressure", new string[]{ "String", "11" } },
            { "modeOpenPipeTemperature", new string[]{ "String", "10" } },
            { "modeOpenOutTemperature", new string[]{ "String", "10" } },
            { "modeStandbyTime", new string[]{ "String", "8" } },
            { "modeStandbyPressure", new string[]{ "String", "11" } },
            { "modeStandbyPipeTemperature", new string[]{ "String", "10" } },
            { "modeStandbyOutTemperature", new string[]{ "String", "10" } },
            { "modeScanTime", new string[]{ "String", " 8" } },
            { "modeScanPressure", new string[]{ "String", "11" } },
            { "modeScanPipeTemperature", new string[]{ "String", "10" } },
            { "modeScanOutTemperature", new string[]{ "String", "10" } },
            { "modeJudgeTime", new string[]{ "String", " 8" } },
            { "modeJudgePressure", new string[]{ "String", "11" } },
            { "modeJudgePipeTemperature", new string[]{ "String", "10" } },
            { "modeJudgeOutTemperature", new string[]{ "String", "10" } },
            { "modeCloseTime", new string[]{ "String", " 8" } },
            { "modeClosePressure", new string[]{ "String", "11" } },
            { "modeClosePipeTemperature", new string[]{ "String", "10" } },
            { "modeCloseOutTemperature", new string[]{ "String", "10" } },
            { "deltaPressure", new string[]{ "String", "11" } },
            { "deltaTemperatureClose2Scan", new string[]{ "String", "10" } },
            { "changedTemperatureMax2Min", new string[]{ "String", "10" } },
            { "maxPressure", new string[]{ "String", " 9" } },
            { "timeTakenForJudging", new string[]{ "String", " 5" } }
        };

        /// <summary>
        /// 各配列の項目の変数型
        /// </summary>
        internal const int InfoVariableType = 0;
        /// <summary>
        /// 各配列の項目の値の桁数
        /// </summary>
        internal const int InfoValueDigit = 1;

        /// <summary>
        /// 管種(マスターデータ)
        /// </summary>
        internal static MultiDictionary<string, string> DictPipeType = new MultiDictionary<string, string>
        {
            { "0", new string[]{ "Empty", "Empty" } },
            { "1", new string[]{ "PT_PolyethyleneOrPolybutenePipe", "PT_PolyethyleneOrPolybutenePipeShort" } },
            { "2", new string[]{ "PT_SteelUseStainlessPipe", "PT_SteelUseStainlessPipeShort" } },
            { "3", new string[]{ "PT_Drain", "PT_DrainShort" } },
            { "4", new string[]{ "PT_PolyvinylChlorideOrMetalPipe", "PT_PolyvinylChlorideOrMetalPipeShort" } },
            { "5", new string[]{ "PT_ExistingBuildingWaterPressure", "PT_ExistingBuildingWaterPressureShort" } },
            { "6", new string[]{ "PT_NewlyBuiltWaterPressure", "PT_NewlyBuiltWaterPressureShort" } },
            { "7", new string[]{ "PT_WaterPressureConventionalInspection", "PT_WaterPressureConventionalInspectionShort" } },
            { "8", new string[]{ "PT_GasPiping", "PT_GasPipingShort" } },
            { "9", new string[]{ "PT_RadiationAirConditioning", "PT_RadiationAirConditioningShort" } },
            { "10", new string[]{ "PT_RadiationAirConditioningRe_Inspection", "PT_RadiationAirConditioningRe_InspectionShort" } },
            { "11", new string[]{ "PT_SOLAMO", "PT_SOLAMOShort" } },
            { "12", new string[]{ "PT_SOLAMORe_Inspection", "PT_SOLAMORe_InspectionShort" } },
            { "13", new string[]{ "PT_ResinTube", "PT_ResinTubeShort" } },
            { "14", new string[]{ "PT_ResinTubeRe_Inspection", "PT_ResinTubeRe_InspectionShort" } },
            { "15", new string[]{ "PT_CouplingInspection", "PT_CouplingInspectionShort" } },
            { "16", new string[]{ "PT_CouplingInspectionRe_Inspection", "PT_CouplingInspectionRe_InspectionShort" } },
            { "17", new string[]{ "PT_BathModule", "PT_BathModuleShort" } },
            { "18", new string[]{ "PT_BathModuleRe_Inspection", "PT_BathModuleRe_InspectionShort" } },
            { "19", new string[]{ "PT_AdditionalBoilingTube", "PT_AdditionalBoilingTubeShort" } },
            { "20", new string[]{ "PT_AdditionalBoilingTubeRe_Inspection", "PT_AdditionalBoilingTubeRe_InspectionShort" } },
            { "21", new string[]{ "PT_AluminumThreeLayerPipe", "PT_AluminumThreeLayerPipeShort" } },
            { "22", new string[]{ "PT_AluminumThreeLayerPipeRe_Inspection", "PT_AluminumThreeLayerPipeRe_InspectionShort" } },
            { "45", new string[]{ "PT_PolyethylenePipe0_75", "PT_PolyethylenePipe0_75Short" } },
            { "46", new string[]{ "PT_PolyethylenePipe1_75", "PT_PolyethylenePipe1_75Short" } },
            { "47", new string[]{ "PT_PolybutenePipe0_75", "PT_PolybutenePipe0_75Short" } },
            { "48", new string[]{ "PT_PolybutenePipe0_75Re_Inspection", "PT_PolybutenePipe0_75Re_InspectionShort" } },
            { "49", new string[]{ "PT_PolybutenePipe1_0", "PT_PolybutenePipe1_0Short" } },
            { "50", new string[]{ "PT_PolybutenePipe1_0Re_Inspection", "PT_PolybutenePipe1_0Re_InspectionShort"  } },
            { "51", new string[]{ "PT_PolybutenePipe1_75", "PT_PolybutenePipe1_75Short"  } },
            { "52", new string[]{ "PT_PolybutenePipe1_75Re_Inspection", "PT_PolybutenePipe1_75Re_InspectionShort" } },
            { "54", new string[]{ "PT_CityGasLowPressure", "PT_CityGasLowPressureShort" } },
            { "55", new string[]{ "PT_CityGasMediumPressure", "PT_CityGasMediumPressureShort" } },
            { "56", new string[]{ "PT_LPGasLowPressure", "PT_LPGasLowPressureShort" } },
            { "57", new string[]{ "PT_LPGasMediumPressure", "PT_LPGasMediumPressureShort" } },
            { "58", new string[]{ "PT_RefrigerantPipeMediumPressure2_8MPa", "PT_RefrigerantPipeMediumPressure2_8MPaShort" } },
            { "59", new string[]{ "PT_RefrigerantPipeHighPressure5_5MPa", "PT_RefrigerantPipeHighPressure5_5MPaShort" } },
            { "60", new string[]{ "PT_Custom1", "PT_Custom1Short" } },
            { "61", new string[]{ "PT_Custom2", "PT_Custom2Short" } },
            { "62", new string[]{ "PT_Custom3", "PT_Custom3Short" } },
            { "63", new string[]{ "PT_FloorHeating5A6A", "PT_FloorHeating5A6AShort" } },
            { "64", new string[]{ "PT_FloorHeating5A6ARe_Inspection", "PT_FloorHeating5A6ARe_InspectionShort" } },
            { "65", new string[]{ "PT_WaterSupplyPipe100L", "PT_WaterSupplyPipe100LShort" } },
            { "66", new string[]{ "PT_WaterSupplyPipe100LRe_Inspection", "PT_WaterSupplyPipe100LRe_InspectionShort" } },
            { "67", new string[]{ "PT_WaterSupplyPipe200L", "PT_WaterSupplyPipe200LShort" } },
            { "68", new string[]{ "PT_WaterSupplyPipe200LRe_Inspection", "PT_WaterSupplyPipe200LRe_InspectionShort" } },
            { "69", new string[]{ "PT_SGP_PE100L", "PT_SGP_PE100LShort" } },
            { "70", new string[]{ "PT_SGP_PE100LRe_Inspection", "PT_SGP_PE100LRe_InspectionShort" } },
            { "97", new string[]{ "PT_PressureInspection", "PT_PressureInspectionShort" } },
            { "98", new string[]{ "PT_PressureRe_Inspection", "PT_PressureRe_InspectionShort" } },
            { "99", new string[]{ "PT_Other", "PT_Other"} }
        };

        /// <summary>
        /// 管種のデフォルト値
        /// </summary>
        internal const string PipeTypeDefault = "0";
        /// <summary>
        /// 管種(マスターデータ、正式名称)
        /// </summary>
        internal const int PipeTypeNameFull = 0;
        /// <summary>
        /// 管種(マスターデータ、略称)
        /// </summary>
        internal const int PipeTypeNameShort = 1;

        /// <summary>
        /// 配管容積(㍑以下)
        /// </summary>
        internal static MultiDictionary<string, string> DictPipeVolume = new MultiDictionary<string, string>
        {
            { "0", "Empty" },
            { "1", "PpVol_to15L" },
            { "2", "PpVol_15to30L" },
            { "3", "PpVol_30to50L" },
            { "4", "PpVol_50to80L" },
            { "5", "PpVol_80to100L" },
            { "6", "PpVol_to45L" },
            { "7", "PpVol_to100L" },
            { "8", "PpVol_100to200L" },
            { "99", "PpVol_Other" }
        };

        /// <summary>
        /// 配管容積のデフォルト値
        /// </summary>
        internal const string PipeVolumeDefault = "0";
        /// <summary>
        /// 配管容積の名称
        /// </summary>
        internal const int PipeVolumeNameFull = 0;

        /// <summary>
        /// 調査圧力(kPa)
        /// </summary>
        internal static MultiDictionary<string, string> DictInspectionPressure = new MultiDictionary<string, string>
        {
            { "0", "Empty"},
            { "1", "InsP_30kPa"},
            { "2", "InsP_35kPa"},
            { "3", "InsP_40kPa"},
            { "4", "InsP_50kPa"},
            { "5", "InsP_300kPa"},
            { "6", "InsP_400kPa"},
            { "7", "InsP_500kPa"},
            { "8", "InsP_750kPa"},
            { "9", "InsP_200kPa"},
            { "10", "InsP_600kPa"},
            { "11", "InsP_100kPa"},
            { "12", "InsP_1_0MPa"},
            { "13", "InsP_2_0MPa"},
            { "14", "InsP_6_0MPa"},
            { "20", "InsP_5_5MPa"},
            { "21", "InsP_2_8MPa"},
            { "22", "InsP_2kPa"},
            { "23", "InsP_3kPa"},
            { "24", "InsP_4kPa"},
            { "25", "InsP_5kPa"},
            { "26", "InsP_8_5kPa"},
            { "27", "InsP_10kPa"},
            { "30", new string[]{ "InsP_SupplyPressure", "InsP_SupplyPressureShort" } },
            { "40", new string[]{ "InsP_LetItRide", "InsP_LetItRideShort" } },
            { "99", new string[]{ "InsP_Other", "InsP_Other" } }
        };

        /// <summary>
        /// 調査圧力のデフォルト値
        /// </summary>
        internal const string InspectionPressureDefault = "0";
        /// <summary>
        /// 調査圧力(マスターデータ、正式名称)
        /// </summary>
        internal const int InspectionPressureNameFull = 0;
        /// <summary>
        /// 調査圧力(マスターデータ、略称)
        /// </summary>
        internal const int InspectionPressureNameShort = 1;

        /// <summary>
        /// エラー内容
        /// </summary>
        internal static MultiDictionary<string, string> DictErrorContent = new MultiDictionary<string, string>
        {
            { "-1", new string[]{ "ErrC_Hyphen", "ErrC_Hyphen" } },
            { "0", new string[]{ "ErrC_NoError", "ErrC_NoError" } },
            { "1", new string[]{ "ErrC_SensorUnconnectedError", "ErrC_SensorUnconnectedErrorShort"} },
            { "2", new string[]{ "ErrC_BrokenWireError", "ErrC_BrokenWireErrorShort" } },
            { "3", new string[]{ "ErrC_ShortCircuitError", "ErrC_ShortCircuitErrorShort" } },
            { "4", new string[]{ "ErrC_CheckPressureZeroError", "ErrC_CheckPressureZeroErrorShort" } },
            { "5", new string[]{ "ErrC_PressureTimeEndError", "ErrC_PressureTimeEndErrorShort" } },
            { "6", new string[]{ "ErrC_PressureErrorAtPressuring", "ErrC_PressureErrorAtPressuringShort" } },
            { "7", new string[]{ "ErrC_BigLeak", "ErrC_BigLeakShort" } },
            { "8", new string[]{ "ErrC_PressureIncreaseError", "ErrC_PressureIncreaseErrorShort" } },
            { "9", new string[]{ "ErrC_LeaningError", "ErrC_LeaningErrorShort" } },
            { "10", new string[]{ "ErrC_PressureInspectionEnd", "ErrC_PressureInspectionEndShort" } },
            { "11", new string[]{ "ErrC_PressureAbnormalityEnd", "ErrC_PressureAbnormalityEndShort" } },
            { "14", new string[]{ "ErrC_OutTemperatureSettingUpperLimitError", "ErrC_OutTemperatureSettingUpperLimitErrorShort" } },
            { "15", new string[]{ "ErrC_OutTemperatureSettingLowerLimitError", "ErrC_OutTemperatureSettingLowerLimitErrorShort" } },
            { "16", new string[]{ "ErrC_PipeTemperatureSettingUpperLimitError", "ErrC_PipeTemperatureSettingUpperLimitErrorShort" } },
            { "17", new string[]{ "ErrC_PipeTemperatureSettingLowerLimitError", "ErrC_PipeTemperatureSettingLowerLimitErrorShort" } },
            { "18", new string[]{ "ErrC_BatteryChargeZeroError", "ErrC_BatteryChargeZeroErrorShort" } },
            { "20", new string[]{ "ErrC_Leak", "ErrC_LeakShort" } },
            { "21", new string[]{ "ErrC_LeakPossibility", "ErrC_LeakPossibilityShort" } },
            { "25", new string[]{ "ErrC_OutsideRangeJudgingCriteria", "ErrC_OutsideRangeJudgingCriteriaShort" } },
            { "27", new string[]{ "ErrC_LeakNG", "ErrC_LeakNGShort" } },
            { "29", new string[]{ "ErrC_WithinRangeJudgingCriteria", "ErrC_WithinRangeJudgingCriteriaShort" } },
            { "30", new string[]{ "ErrC_NoLeak", "ErrC_NoLeakShort" } },
            { "32", new string[]{ "ErrC_NoLeakOK", "ErrC_NoLeakOKShort" } },
            { "34", new string[]{ "ErrC_PipeTemperatureSensorPlugSlipOutError", "ErrC_PipeTemperatureSensorPlugSlipOutErrorShort" } },
            { "35", new string[]{ "ErrC_PipeTemperatureSensorShortCircuitError", "ErrC_PipeTemperatureSensorShortCircuitErrorShort" } },
            { "36", new string[]{ "ErrC_OutTemperatureSensorPlugSlipOutError", "ErrC_OutTemperatureSensorPlugSlipOutErrorShort" } },
            { "37", new string[]{ "ErrC_OutTemperatureSensorShortCircuitError", "ErrC_OutTemperatureSensorShortCircuitErrorShort" } },
            { "38", new string[]{ "ErrC_PressureZeroPointCheckError", "ErrC_PressureZeroPointCheckErrorShort" } },
            { "39", new string[]{ "ErrC_PressureZeroPointOutOfRangeError", "ErrC_PressureZeroPointOutOfRangeErrorShort" } },
            { "40", new string[]{ "ErrC_PressureErrorAtInspection", "ErrC_PressureErrorAtInspectionShort" } },
            { "41", new string[]{ "ErrC_SaveFinish", "ErrC_SaveFinishShort" } },
            { "42", new string[]{ "ErrC_InternalErrorCOM1", "ErrC_InternalErrorCOM1Short" } },
            { "43", new string[]{ "ErrC_PressureErrorAtPressuring", "ErrC_PressureErrorAtPressuringShort" } },
            { "53", new string[]{ "ErrC_LeakPossibility", "ErrC_LeakPossibilityShort" } },
            { "55", new string[]{ "ErrC_RequestReInspection", "ErrC_RequestReInspectionShort" } },
            { "58", new string[]{ "ErrC_BigLeak", "ErrC_BigLeakShort" } },
            { "60", new string[]{ "ErrC_BigLeak", "ErrC_BigLeakShort" } },
            { "99", new string[]{ "ErrC_Other", "ErrC_Other" } }
        };

        /// <summary>
        /// エラー内容のデフォルト値
        /// </summary>
        internal const string ErrorContentDefault = "-1";
        /// <summary>
        /// エラー内容(マスターデータ、正式名称)
        /// </summary>
        internal const int ErrorContentNameFull = 0;
        /// <summary>
        /// エラー内容(マスターデータ、略称)
        /// </summary>
        internal const int ErrorContentNameShort = 1;

        /// <summary>
        /// 試験結果
        /// </summary>
        internal static MultiDictionary<string, string> DictResult = new MultiDictionary<string, string>
        {
            { "1", new string[]{ "Result_NoLeakOK", "Result_NoLeakOK" } },
            { "2", new string[]{ "Result_LeakPossibilityReInspection", "Result_LeakPossibilityReInspectionShort"} },
            { "3", new string[]{ "Result_LeakNG", "Result_LeakNG" } },
            { "4", new string[]{ "Result_Error", "Result_Error" } },
            { "5", new string[]{ "Result_InspectionEnd", "Result_InspectionEndShort" } }
        };

        /// <summary>
        /// 結果のデフォルト値
        /// </summary>
        internal const int ResultDefault = 1;
        /// <summary>
        /// 結果(マスターデータ、正式名称)
        /// </summary>
        internal const int ResultNameFull = 0;
        /// <summary>
        /// 結果(マスターデータ、略称)
        /// </summary>
        internal const int ResultNameShort = 1;

        /// <summary>
        /// 圧力グラフ情報の構成
        /// </summary>
        internal enum GraphOneData : int
        {
            /// <summary>
            /// The enum's ordinal values are used as positions in `GraphOneItemSize` and
            /// `GraphOneSubIndex`. `Mode` is ordinal 0, with width `DataFixLengthGraphMode` (1) and
            /// offset 0 in a graph row.
            /// </summary>
            Mode,
            /// <summary>
            /// Ordinal 1, with width `DataFixLengthGraphPressure` (14). It starts at offset 1,
            /// right after the one-position mode field.
            /// </summary>
            Pressure,
            /// <summary>
            /// Ordinal 2, with width `DataFixLengthGraphPipeTemperature` (10). It starts at offset
            /// 15, which is 1 + 14.
            /// </summary>
            PipeTemperature,
            /// <summary>
            /// Ordinal 3, with width `DataFixLengthGraphOutTemperature` (10). It starts at offset
            /// 25, which is 15 + 10.
            /// </summary>
            OutTemperature,
            /// <summary>
            /// Ordinal 4, with width `DataFixLengthTimeSerialNumber` (10). It starts at offset 35
            /// and ends the row at 45, which is the value `GetGraphOneSizeSubIndex` stores in
            /// `GraphOneSize`.
            /// </summary>
            TimeSerialNumber
        }

        /// <summary>
        /// 圧力グラフ情報のサイズとサブインデックスの設定
        /// </summary>
        internal static void GetGraphOneSizeSubIndex()
        {
            // The enum has five names, so `itemCount` is 5. It sizes only the offset array. The
            // size array and the loop below use a literal 5, so the enum, the size list and the
            // loop bound have to be changed together to stay in step.
            int itemCount = Enum.GetNames(typeof(GraphOneData)).Length;
            // Resetting the running total lets the method be called again without adding to an
            // earlier result, because `GraphOneSize` is accumulated in the loop.
            GraphOneSize = 0;
            // The widths are listed in the same order as the `GraphOneData` members. This matters
            // because an enum ordinal read as an index must find its own field's width here.
            GraphOneItemSize = new int[5]
            {
                DataFixLengthGraphMode,
                DataFixLengthGraphPressure,
                DataFixLengthGraphPipeTemperature,
                DataFixLengthGraphOutTemperature,
                DataFixLengthTimeSerialNumber
            };
            // Each offset slot is filled by the loop below. Slot i holds the start position of
            // field i within one graph row.
            GraphOneSubIndex = new int[itemCount];
            // For each of the five fields, the width is added to the running total first. The
            // field's start is then recovered by subtracting the width back out.
            for (int i = 0; i < 5; i++)
            {
                // After this step, `GraphOneSize` is the end position of field i. After the last
                // field it is the full row length: 1 + 14 + 10 + 10 + 10 = 45.
                GraphOneSize += GraphOneItemSize[i];
                // The end minus the width gives the start, which equals the sum of all earlier
                // widths. For `Pressure`, the total becomes 1 + 14 = 15, and 15 − 14 gives offset
                // 1.
                GraphOneSubIndex[i] = GraphOneSize - GraphOneItemSize[i];
            }
        }

        /// <summary>
        /// ヘッダーのサイズとサブインデックスの設定
        /// </summary>
        internal static void GetHeaderSizeSubIndex()
        {
            // The header length is set directly to 20 rather than summed. It matches the two
            // `DataFixLengthSizeCount` fields of 10 each, so it has to be edited by hand if that
            // constant changes.
            HeaderSize = 20;
            // The header holds two length fields of equal width, 10 positions each.
            HeaderItemSize = new int[2]
            {
                DataFixLengthSizeCount
                , DataFixLengthSizeCount
            };
            // The first length field starts at offset 0 and the second at offset 10, directly
            // after the first. Together they fill the 20-position header.
            HeaderSubIndex = new int[2]
            {
                0
                , DataFixLengthSizeCount
            };
        }
        /// <summary>
        /// ボディのサイズとサブインデックスの設定
        /// </summary>
        internal static void GetContentBodySizeSubIndex()
        {
            // The total is cleared so that a repeat call rebuilds the layout from zero instead of
            // adding onto the previous body size.
            ContentBodySize = 0;
            // There is one slot per field of both tables. `SumInfo` fields take the first slots
            // and `InsDtInfo` fields follow. With `SumInfo` holding one entry, slot 0 is its field
            // and `InsDtInfo` starts at slot 1.
            ContentItemSize = new int[SumInfo.Count + InsDtInfo.Count];
            // The offset array is parallel to the size array. Slot k gives where field k begins
            // within the content body.
            ContentSubIndex = new int[SumInfo.Count + InsDtInfo.Count];

            // The same index runs through both loops below and is never reset between them. This
            // places the `InsDtInfo` fields directly after the `SumInfo` fields, in both slot
            // numbers and byte offsets.
            int ite = 0;
            // Fields are laid out in the order this dictionary enumerates its keys. That order
            // therefore fixes each field's offset in the body.
            foreach (var item in SumInfo)
            {
                // The width is the second element of the entry, read at `InfoValueDigit` (1). For
                // example, `graphDrawDataInterval` gives 3. `int.Parse` throws if the text is not
                // an integer.
                int itemSize = int.Parse(SumInfo[item.Key][InfoValueDigit]);
                // This adds the field's width to the running body length, so the body size so far
                // now ends where this field ends.
                ContentBodySize += itemSize;
                // This records the width under the field's slot, so that slot k can later be cut
                // out of the body by its width.
                ContentItemSize[ite] = itemSize;
                // The start offset is the new total minus this field's width. The first field,
                // with width 3, gets a total of 3 and an offset of 0, so a following field of
                // width 2 starts at 3.
                ContentSubIndex[ite] = ContentBodySize - itemSize;
                // The index moves to the next slot. It ends at `SumInfo.Count`, which is where the
                // second loop begins filling.
                ite++;
            }

            // The second loop continues from the slot and running total left by the first, so the
            // first `InsDtInfo` field starts right after the last `SumInfo` field. Its offset
            // follows this dictionary's enumeration order.
            foreach (KeyValuePair<string, List<string>> item in InsDtInfo)
            {
                // Some widths here are written with a leading space, such as " 8" for
                // `modeScanTime`. `int.Parse` with its default style accepts leading white space,
                // so these still read as 8.
                int itemSize = int.Parse(InsDtInfo[item.Key][InfoValueDigit]);
                // The running total grows by this field's width. After the last field,
                // `ContentBodySize` is the sum of every width in both tables.
                ContentBodySize += itemSize;
                // The width is stored at the shared index, which already points past all `SumInfo`
                // slots.
                ContentItemSize[ite] = itemSize;
                // The offset is the end of this field minus its width. It is measured from the
                // start of the content body, not from the start of the header.
                ContentSubIndex[ite] = ContentBodySize - itemSize;
                // The index advances. When the loop finishes it equals `SumInfo.Count +
                // InsDtInfo.Count`, so every slot of both arrays has been filled exactly once.
                ite++;
            }
        }
    }
}
