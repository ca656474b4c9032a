/*
 * Holds the fixed lookup data that the program reads by code. Enums cover device modes and
 * operations. Tables map numeric or string codes to resource names, display settings, sensor
 * scales, unit formats and grid column layouts. Most tables come with integer constants that are
 * either a default key or a column index into the row a MultiDictionary returns, so a value is
 * read as dict[key][ColumnConstant]. Lookups that fall back to a default key go through GetDictStr
 * here or through the helpers declared with the rest of the class. Several graph dictionaries are
 * declared without a value and stay null until something assigns them.
 */
using System.Collections.Generic;

namespace PELVODEX
{
	internal static partial class HajimeDef
	{
		/// <summary>
		/// Fixed identity strings and two record kind numbers. DefaultHajimeVersion and
		/// CreateHajimeVersion equal "1.0.0", the only version key in DictVersionData.
		/// </summary>
		internal class ID
		{
			internal const string AppliName = "ビックリくんV";

			internal const string AppliVersion = "1.2.0";

			internal const string ColumnVersion = "1.2.0";

			internal const string DeviceVersion = "WELBELIX-1000";

			internal const string DefaultHajimeVersion = "1.0.0";

			internal const string CreateHajimeVersion = "1.0.0";

			internal const int Header = 1;

			internal const int Data = 2;
		}

		/// <summary>
		/// Values run 0 to 4, while the matching DictModeLeakageInspection keys run 1 to 5 in the
		/// same order, so Open corresponds to key 1 there.
		/// </summary>
		internal enum ModeLeakageInspection
		{
			Open = 0,
			Standby = 1,
			Scan = 2,
			Judge = 3,
			Close = 4
		}

		internal enum ModePressureRecord
		{
			Open = 0,
			LAP1 = 1,
			LAP2 = 2,
			LAP3 = 3,
			Close = 4
		}

		/// <summary>
		/// Dummy1 to Dummy3 line up with the three "EmptyString" entries (keys 2 to 4) of
		/// DictModeWaterHammer.
		/// </summary>
		internal enum ModeWaterHammer
		{
			Open = 0,
			Dummy1 = 1,
			Dummy2 = 2,
			Dummy3 = 3,
			Close = 4
		}

		internal enum ModePressureInspection
		{
			Open = 0,
			Standby = 1,
			Scan = 2,
			Judge = 3,
			Close = 4
		}

		/// <summary>
		/// Values start at 1 and equal the keys of DictDeviceOperation, so
		/// (int)DeviceOperation.WaterHammer is 3 and finds "WaterHammer" there.
		/// </summary>
		internal enum DeviceOperation
		{
			LeakageInspection = 1,
			PressureRecord = 2,
			WaterHammer = 3,
			PressureInspection = 4
		}

		/// <summary>
		/// The explicit 1 on the first member makes WaterPressure 2 and Gas 3, matching the keys of
		/// DictInspectionDivision.
		/// </summary>
		internal enum InspectionDivision
		{
			AirPressure = 1,
			WaterPressure,
			Gas
		}

		/// <summary>
		/// The implicit values 0 and 1 match the DictStopAction keys. StopActionDefault (1) selects
		/// InspectionEndAtModeClose.
		/// </summary>
		internal enum StopAction
		{
			InspectionEndAtModeJudge,
			InspectionEndAtModeClose
		}

		internal enum TempCorrection
		{
			Without,
			With
		}

		/// <summary>
		/// The implicit values 0 to 7 equal the DictDeviceDetailOperation keys, in the same order.
		/// </summary>
		internal enum DeviceDetailOperation
		{
			AirPressureJudgment,
			WaterPressureJudgment,
			GasPressureJudgment,
			AirPressureInspection,
			WaterPressureInspection,
			GasPressureInspection,
			PressureRecord,
			HighSpeedRecord
		}

		/// <summary>
		/// The integer values 0 to 6, written as strings, are the keys of DictBaseSheetGraph and
		/// the entries of the SheetGraphSortShowOrder lists. Declaration order is not display
		/// order; column 1 of DictBaseSheetGraph gives the display order.
		/// </summary>
		internal enum GraphTypeInspection
		{
			A_Standard,
			A_Detail,
			B_Standard,
			B_Detail,
			A_NewStd,
			B_NewStd,
			UserDefinition
		}

		/// <summary>
		/// Starts at 1 so that kPa matches key "1" of DictUnitPressure, which is the only row in
		/// that table.
		/// </summary>
		internal enum UnitPressure
		{
			kPa = 1,
			KgfPercm2,
			psi
		}

		/// <summary>
		/// Thirteen members with Photo first. The other twelve have the same names and order as the
		/// twelve leading keys of DictElementData.
		/// </summary>
		internal enum PayloadOrder
		{
			Photo,
			ConstructionName,
			ConstructionCompany,
			ConstructionOfficer,
			InspectionCompany,
			InspectionOfficer,
			InspectionArea,
			Line,
			PipeUses,
			JoinType,
			PipeMaterial,
			Worker,
			Memo
		}

		/// <summary>
		/// Codes 0 and 1 both map to "Without" and only code 2 maps to "With".
		/// PipeTempSensorDefault (0) is the fallback key.
		/// </summary>
		internal static Dictionary<int, string> DictPipeTempSensor = new Dictionary<int, string>
		{
			{ 0, "Without" },
			{ 1, "Without" },
			{ 2, "With" }
		};

		/// <summary>
		/// Each code maps to two names. Column TempCorrectionListPrint (0) is for list printing and
		/// column TempCorrectionSheetPrint (1) is for sheet printing, so code "1" gives "With" on a
		/// list and "TempCorrection" on a sheet.
		/// </summary>
		internal static MultiDictionary<string, string> DictTempCorrection = new MultiDictionary<string, string>
		{
			{
				"0",
				new string[2] { "Without", "EmptyString" }
			},
			{
				"1",
				new string[2] { "With", "TempCorrection" }
			}
		};

		internal const int PipeTempSensorDefault = 0;

		internal const string TempCorrectionDefault = "0";

		internal const int TempCorrectionListPrint = 0;

		internal const int TempCorrectionSheetPrint = 1;

		internal const double SamplingRateDefault = 0.5;

		/// <summary>
		/// The water hammer default is one hundredth of the normal 0.5.
		/// </summary>
		internal const double SamplingRateWaterHammerDefault = 0.005;

		internal static Dictionary<int, string> DictStopAction = new Dictionary<int, string>
		{
			{ 0, "InspectionEndAtModeJudge" },
			{ 1, "InspectionEndAtModeClose" }
		};

		internal static Dictionary<int, string> DictDeviceOperation = new Dictionary<int, string>
		{
			{ 1, "LeakageInspection" },
			{ 2, "PressureRecord" },
			{ 3, "WaterHammer" },
			{ 4, "PressureInspection" }
		};

		internal static Dictionary<int, string> DictDeviceDetailOperation = new Dictionary<int, string>
		{
			{ 0, "AirPressureJudgment" },
			{ 1, "WaterPressureJudgment" },
			{ 2, "GasPressureJudgment" },
			{ 3, "AirPressureInspection" },
			{ 4, "WaterPressureInspection" },
			{ 5, "GasPressureInspection" },
			{ 6, "PressureRecord" },
			{ 7, "HighSpeedRecord" }
		};

		internal static Dictionary<int, string> DictInspectionDivision = new Dictionary<int, string>
		{
			{ 1, "AirPressure" },
			{ 2, "WaterPressure" },
			{ 3, "Gas" }
		};

		/// <summary>
		/// Keys run 1 to 5. ModeLeakageInspectionDefault (1) falls back to "ModeOpen".
		/// </summary>
		internal static Dictionary<int, string> DictModeLeakageInspection = new Dictionary<int, string>
		{
			{ 1, "ModeOpen" },
			{ 2, "ModeStandby" },
			{ 3, "ModeScan" },
			{ 4, "ModeJudge" },
			{ 5, "ModeClose" }
		};

		internal const int StopActionDefault = 1;

		internal const int DeviceOperationDefault = 1;

		internal const int DeviceDetailOperationDefault = 0;

		internal const int InspectionDivisionDefault = 1;

		internal const int ModeLeakageInspectionDefault = 1;

		/// <summary>
		/// 259200 seconds is 72 hours. TimeThresholdEnableLAP, 86400 seconds, is 24 hours.
		/// </summary>
		internal const double PressureRecordMaxSeconds = 259200.0;

		internal const double TimeThresholdEnableLAP = 86400.0;

		/// <summary>
		/// Held as the fraction 0.9, not as 90.
		/// </summary>
		internal const double PercentThresholdLikePushSaveFinish = 0.9;

		/// <summary>
		/// Uses the same 1 to 5 key scheme as the other mode tables; keys 2 to 4 correspond to LAP1
		/// to LAP3 of ModePressureRecord.
		/// </summary>
		internal static Dictionary<int, string> DictModePressureRecord = new Dictionary<int, string>
		{
			{ 1, "ModeOpen" },
			{ 2, "ModeLAP1" },
			{ 3, "ModeLAP2" },
			{ 4, "ModeLAP3" },
			{ 5, "ModeClose" }
		};

		internal const int ModePressureRecordDefault = 1;

		internal static Dictionary<int, string> DictModeWaterHammer = new Dictionary<int, string>
		{
			{ 1, "ModeOpen" },
			{ 2, "EmptyString" },
			{ 3, "EmptyString" },
			{ 4, "EmptyString" },
			{ 5, "ModeClose" }
		};

		internal const int ModeWaterHammerDefault = 1;

		internal static Dictionary<int, string> DictModePressureInspection = new Dictionary<int, string>
		{
			{ 1, "ModeOpen" },
			{ 2, "ModeStandby" },
			{ 3, "ModeScan" },
			{ 4, "ModeJudge" },
			{ 5, "ModeClose" }
		};

		internal const int ModePressureInspectionDefault = 1;

		/// <summary>
		/// The key is a GraphTypeInspection value as a string. Column SheetGraphResourceName (0)
		/// holds the resource name and column SheetGraphShowOrder (1) holds the list position. For
		/// example, A_NewStd (key "4") sorts at position 1, right after A_Standard at 0, and
		/// UserDefinition stays last at 6.
		/// </summary>
		internal static MultiDictionary<string, string> DictBaseSheetGraph = new MultiDictionary<string, string>
		{
			{
				"0",
				new string[2] { "A_Standard", "0" }
			},
			{
				"1",
				new string[2] { "A_Detail", "2" }
			},
			{
				"2",
				new string[2] { "B_Standard", "3" }
			},
			{
				"3",
				new string[2] { "B_Detail", "5" }
			},
			{
				"4",
				new string[2] { "A_NewStd", "1" }
			},
			{
				"5",
				new string[2] { "B_NewStd", "4" }
			},
			{
				"6",
				new string[2] { "UserDefinition", "6" }
			}
		};

		/// <summary>
		/// The default graph is key "4", which is A_NewStd.
		/// </summary>
		internal const string SheetGraphDefault = "4";

		internal const int SheetGraphResourceName = 0;

		internal const int SheetGraphShowOrder = 1;

		/// <summary>
		/// This field and the other dictionary fields below that have no initializer are null until
		/// assigned, so any use before then fails.
		/// </summary>
		internal static Dictionary<int, string> DictSheetGraphListAll;

		internal static Dictionary<int, string> DictSheetGraphListAllRemoveUD;

		/// <summary>
		/// Entries are enum values converted to strings, here "0" to "6", so they compare directly
		/// with the DictBaseSheetGraph keys.
		/// </summary>
		internal static readonly List<string> SheetGraphSortShowOrderListAll = new List<string>
		{
			((int)GraphTypeInspection.A_Standard).ToString(),
			((int)GraphTypeInspection.A_Detail).ToString(),
			((int)GraphTypeInspection.B_Standard).ToString(),
			((int)GraphTypeInspection.B_Detail).ToString(),
			((int)GraphTypeInspection.A_NewStd).ToString(),
			((int)GraphTypeInspection.B_NewStd).ToString(),
			((int)GraphTypeInspection.UserDefinition).ToString()
		};

		internal static Dictionary<int, string> DictSheetGraphTimeAll;

		internal static Dictionary<int, string> DictSheetGraphTimeAllRemoveUD;

		/// <summary>
		/// Only the A graphs ("0", "1", "4"), plus "6" for UserDefinition.
		/// </summary>
		internal static readonly List<string> SheetGraphSortShowOrderTimeAll = new List<string>
		{
			((int)GraphTypeInspection.A_Standard).ToString(),
			((int)GraphTypeInspection.A_Detail).ToString(),
			((int)GraphTypeInspection.A_NewStd).ToString(),
			((int)GraphTypeInspection.UserDefinition).ToString()
		};

		internal static Dictionary<int, string> DictSheetGraphTimeAfterIns;

		internal static Dictionary<int, string> DictSheetGraphTimeAfterInsRemoveUD;

		/// <summary>
		/// Only the B graphs ("2", "3", "5"), plus "6" for UserDefinition.
		/// </summary>
		internal static readonly List<string> SheetGraphSortShowOrderTimeAfterIns = new List<string>
		{
			((int)GraphTypeInspection.B_Standard).ToString(),
			((int)GraphTypeInspection.B_Detail).ToString(),
			((int)GraphTypeInspection.B_NewStd).ToString(),
			((int)GraphTypeInspection.UserDefinition).ToString()
		};

		internal static Dictionary<int, string> DictSheetGraphOnlyA_Standard;

		internal static Dictionary<int, string> DictSheetGraphOnlyA_StandardRemoveUD;

		/// <summary>
		/// Just "0" and "6".
		/// </summary>
		internal static readonly List<string> SheetGraphSortShowOrderOnlyA_Standard = new List<string>
		{
			((int)GraphTypeInspection.A_Standard).ToString(),
			((int)GraphTypeInspection.UserDefinition).ToString()
		};

		internal static Dictionary<int, string> DictSheetPrintGraphColor = new Dictionary<int, string>
		{
			{ 0, "SheetPrintGraphColor" },
			{ 1, "SheetPrintGraphBlackWhite" }
		};

		internal const int SheetPrintGraphColorDefault = 0;

		/// <summary>
		/// The PhotoType constants below are the keys of this table. PhotoTypeDefault (1) means
		/// "Without".
		/// </summary>
		internal static Dictionary<int, string> DictPhotoType = new Dictionary<int, string>
		{
			{ 0, "With" },
			{ 1, "Without" },
			{ 2, "WithFile" }
		};

		internal const int PhotoTypeWith = 0;

		internal const int PhotoTypeWithout = 1;

		internal const int PhotoTypeWithFile = 2;

		internal const int PhotoTypeDefault = 1;

		/// <summary>
		/// Sensor numbers 1 to 7 give display labels. The same numbers, as strings, key
		/// DictPressureSensorScale.
		/// </summary>
		internal static Dictionary<int, string> DictPressureSensor = new Dictionary<int, string>
		{
			{ 1, "No.1 1.0MPa" },
			{ 2, "No.2 2.0MPa" },
			{ 3, "No.3 100kPa" },
			{ 4, "No.4 100kPa" },
			{ 5, "No.5 100kPa" },
			{ 6, "No.6 1.0MPa" },
			{ 7, "No.7 6.0MPa" }
		};

		/// <summary>
		/// Column PressureSensorScaleMax (0) is the upper value and PressureSensorScaleMin (1) is
		/// the lower value, both in kPa to match the labels: No.7 at 6.0MPa has 6000. Sensor 4 is
		/// the only row with a nonzero lower value, spanning -100 to 100.
		/// </summary>
		internal static MultiDictionary<string, string> DictPressureSensorScale = new MultiDictionary<string, string>
		{
			{
				"1",
				new string[2] { "1000", "0" }
			},
			{
				"2",
				new string[2] { "2000", "0" }
			},
			{
				"3",
				new string[2] { "100", "0" }
			},
			{
				"4",
				new string[2] { "100", "-100" }
			},
			{
				"5",
				new string[2] { "100", "0" }
			},
			{
				"6",
				new string[2] { "1000", "0" }
			},
			{
				"7",
				new string[2] { "6000", "0" }
			}
		};

		internal const int PressureSensorDefault = 1;

		internal const int PressureSensorScaleMax = 0;

		internal const int PressureSensorScaleMin = 1;

		internal const double PressureSensorScaleTolerance = 0.05;

		/// <summary>
		/// The key is a result code as a string. Codes are sparse, so an absent code such as "4"
		/// can be mapped to JudgmentReportDefault "-1" with IsMultiDictHasKey. Each row has five
		/// names, indexed by the Judgment constants: list window, graph window result, graph window
		/// error content, list print and sheet print. For example, code "7" shows "JDM_NG" in the
		/// list window and "JDM_BigLeak" as graph error content.
		/// </summary>
		internal static MultiDictionary<string, string> DictJudgment = new MultiDictionary<string, string>
		{
			{
				"-1",
				new string[5] { "JudgmentHyphen", "JudgmentHyphen", "EmptyString", "JudgmentError", "JudgmentHyphen" }
			},
			{
				"0",
				new string[5] { "JDM_NoError", "JDM_NoError", "EmptyString", "JDM_NoError", "JDM_NoError" }
			},
			{
				"2",
				new string[5] { "JDM_BrokenWireErrorShort", "JDM_BrokenWireError", "EmptyString", "JDM_BrokenWireErrorListPrint", "JDM_BrokenWireError" }
			},
			{
				"3",
				new string[5] { "JDM_ShortCircuitErrorShort", "JDM_ShortCircuitError", "EmptyString", "JDM_ShortCircuitErrorListPrint", "JDM_ShortCircuitError" }
			},
			{
				"7",
				new string[5] { "JDM_NG", "JDM_NG", "JDM_BigLeak", "JDM_NG", "JDM_BigLeak" }
			},
			{
				"8",
				new string[5] { "JDM_PressureIncreaseErrorShort", "JudgmentHyphen", "JDM_PressureIncreaseError", "JDM_PressureIncreaseErrorListPrint", "JDM_PressureIncreaseError" }
			},
			{
				"10",
				new string[5] { "JDM_End", "JDM_End", "EmptyString", "JDM_End", "EmptyString" }
			},
			{
				"11",
				new string[5] { "JDM_End", "JDM_End", "JDM_PressureAbnormality", "JDM_End", "JDM_PressureAbnormality" }
			},
			{
				"19",
				new string[5] { "JDM_ErrorNoACPowerSupplyShort", "JDM_ErrorNoACPowerSupplyShort", "JDM_ErrorNoACPowerSupply", "JDM_ErrorNoACPowerSupplyShort", "JDM_ErrorNoACPowerSupplySheetPrint" }
			},
			{
				"20",
				new string[5] { "JudgmentFail", "JudgmentFail", "EmptyString", "JudgmentFail", "JudgmentFail" }
			},
			{
				"21",
				new string[5] { "JudgmentFail", "JudgmentFailBySuspectedLeak", "EmptyString", "JudgmentFail", "JudgmentFail" }
			},
			{
				"22",
				new string[5] { "JDM_NG", "JDM_NG", "JDM_LeakAfterCorrection", "JDM_NG", "JDM_LeakAfterCorrectionSheetPrint" }
			},
			{
				"23",
				new string[5] { "JDM_RequestReInspectionShort", "JDM_RequestReInspectionShort", "JDM_LeakPossibilityAfterCorrection", "JDM_RequestReInspectionShort", "JDM_LeakPossibilityAfterCorrectionSheetPrint" }
			},
			{
				"24",
				new string[5] { "JDM_NG", "JDM_NG", "JDM_RecordingEnd", "JDM_NG", "JDM_RecordingEndNG" }
			},
			{
				"25",
				new string[5] { "JDM_NG", "JDM_NG", "JDM_OutsideRangeJudgingCriteria", "JDM_NG", "JDM_NG" }
			},
			{
				"26",
				new string[5] { "JDM_NG", "JDM_NG", "JDM_InspectionEndOutReferenceRange", "JDM_NG", "JDM_InspectionEndOutReferenceRangeSheetPrint" }
			},
			{
				"27",
				new string[5] { "JDM_NG", "JDM_NG", "JDM_Leak", "JDM_NG", "JDM_NG" }
			},
			{
				"28",
				new string[5] { "JDM_OK", "JDM_OK", "JDM_RecordingEnd", "JDM_OK", "JDM_RecordingEndOK" }
			},
			{
				"29",
				new string[5] { "JDM_OK", "JDM_OK", "JDM_WithinRangeJudgingCriteria", "JDM_OK", "JDM_OK" }
			},
			{
				"30",
				new string[5] { "JudgmentPass", "JudgmentPass", "EmptyString", "JudgmentPass", "JudgmentPass" }
			},
			{
				"31",
				new string[5] { "JDM_OK", "JDM_OK", "JDM_NoLeakOKAfterCorrection", "JDM_OK", "JDM_NoLeakOKAfterCorrectionSheetPrint" }
			},
			{
				"32",
				new string[5] { "JDM_OK", "JDM_OK", "JDM_NoLeak", "JDM_OK", "JDM_OK" }
			},
			{
				"33",
				new string[5] { "JDM_TestEnd", "JDM_TestEnd", "JDM_InReferenceRange", "JDM_TestEnd", "JDM_TestEndInReferenceRangeSheetPrint" }
			},
			{
				"41",
				new string[5] { "JDM_SaveFinishShort", "JDM_SaveFinish", "EmptyString", "JDM_SaveFinishShort", "JDM_SaveFinish" }
			},
			{
				"51",
				new string[5] { "JDM_OK", "JDM_OK", "JDM_JudgingOK", "JDM_OK", "JDM_JudgingOK" }
			},
			{
				"52",
				new string[5] { "JDM_NG", "JDM_NG", "JDM_JudgingNG", "JDM_NG", "JDM_JudgingNG" }
			},
			{
				"53",
				new string[5] { "JDM_RequestReInspectionShort", "JDM_RequestReInspectionShort", "JDM_LeakPossibility", "JDM_RequestReInspectionShort", "JDM_RequestReInspection" }
			},
			{
				"54",
				new string[5] { "JDM_LeakPossibilityShort", "JDM_LeakPossibilityShort", "JDM_InspectionEndRequestReInspection", "JDM_LeakPossibilityShort", "JDM_InspectionEndRequestReInspectionSheetPrint" }
			},
			{
				"55",
				new string[5] { "JDM_RequestReInspectionShort", "JDM_RequestReInspectionShort", "JDM_OutsideRangeJudgingCriteria", "JDM_RequestReInspectionShort", "JDM_RequestReInspection" }
			},
			{
				"56",
				new string[5] { "JDM_LeakPossibilityShort", "JDM_LeakPossibilityShort", "JDM_RecordingEndReInspection", "JDM_LeakPossibilityShort", "JDM_RecordingEndReInspectionSheetPrint" }
			},
			{
				"57",
				new string[5] { "JDM_LeakPossibilityShort", "JDM_LeakPossibilityShort", "JDM_JudgingReInspection", "JDM_LeakPossibilityShort", "JDM_JudgingReInspection" }
			},
			{
				"58",
				new string[5] { "JudgmentError", "JudgmentError", "JDM_BigLeak", "JudgmentError", "JudgmentError" }
			},
			{
				"59",
				new string[5] { "JDM_NG", "JDM_NG", "JDM_BigLeak", "JDM_NG", "JDM_BigLeak" }
			},
			{
				"60",
				new string[5] { "JudgmentError", "JudgmentError", "JDM_BigLeak", "JudgmentError", "JudgmentError" }
			},
			{
				"61",
				new string[5] { "JDM_NG", "JDM_NG", "JDM_BigLeak", "JDM_NG", "JDM_BigLeak" }
			},
			{
				"62",
				new string[5] { "JDM_NG", "JDM_NG", "JDM_BigLeak", "JDM_NG", "JDM_BigLeak" }
			}
		};

		/// <summary>
		/// Each unit has seven columns, indexed by the UnitPressure constants: unit label, the
		/// value named Divide, decimal digits, format string, graph digits, lower limit and upper
		/// limit. For kPa the 3 digits match the "0.000" format. The limits -100 and 6000 equal the
		/// lowest minimum and the highest maximum in DictPressureSensorScale.
		/// </summary>
		internal static MultiDictionary<string, string> DictUnitPressure = new MultiDictionary<string, string>
		{
			{
				"1",
				new string[7] { "kPa", "1000", "3", "0.000", "0", "-100", "6000" }
			}
		};

		/// <summary>
		/// Uses the same seven-column layout, indexed by the UnitTemp constants. The °F limits 14
		/// and 122 are the °C limits -10 and 50 converted, for example -10 × 9/5 + 32 = 14.
		/// </summary>
		internal static MultiDictionary<string, string> DictUnitTemperature = new MultiDictionary<string, string>
		{
			{
				"1",
				new string[7] { "℃", "100", "2", "0.00", "0", "-10", "50" }
			},
			{
				"2",
				new string[7] { "°F", "100", "2", "0.00", "0", "14", "122" }
			}
		};

		/// <summary>
		/// The fallback key for DictJudgment; "-1" maps to hyphen and error names.
		/// </summary>
		internal const string JudgmentReportDefault = "-1";

		internal const int JudgmentListWindowResult = 0;

		internal const int JudgmentGraphWindowResult = 1;

		internal const int JudgmentGraphWindowErrorContent = 2;

		internal const int JudgmentListPrint = 3;

		internal const int JudgmentSheetPrint = 4;

		internal const string UnitPressureDefault = "1";

		internal const int UnitPressureUnit = 0;

		internal const int UnitPressureDivide = 1;

		internal const int UnitPressureMinorityDigits = 2;

		internal const int UnitPressureStringFormat = 3;

		internal const int UnitPressureGraphMinorityDigits = 4;

		internal const int UnitPressureLimitLow = 5;

		internal const int UnitPressureLimitHigh = 6;

		internal const string UnitTempDefault = "1";

		internal const int UnitTempUnit = 0;

		internal const int UnitTempDivide = 1;

		internal const int UnitTempMinorityDigits = 2;

		internal const int UnitTempStringFormat = 3;

		internal const int UnitTempGraphMinorityDigits = 4;

		internal const int UnitTempLimitLow = 5;

		internal const int UnitTempLimitHigh = 6;

		/// <summary>
		/// Keyed by column id. The six values are indexed by the DataGridView constants: column
		/// number, header resource name, widget type, hidden flag, back color name and widget data.
		/// Column numbers run 1 to 24 in listed order. Only ListNumber sets the hidden flag. The
		/// two Button columns name their caption in the last value, while SheetGraph and PhotoPath
		/// name a dictionary there.
		/// </summary>
		internal static MultiDictionary<string, string> DictDataGridView = new MultiDictionary<string, string>
		{
			{
				"ListNumber",
				new string[6] { "1", "DGV_ListNumber", "TextBox", "True", "", "" }
			},
			{
				"Enable",
				new string[6] { "2", "DGV_Enable", "CheckBox", "", "", "" }
			},
			{
				"ImportSource",
				new string[6] { "3", "DGV_ImportSource", "TextBox", "", "", "" }
			},
			{
				"PipeType",
				new string[6] { "4", "DGV_PipeType", "TextBox", "", "", "" }
			},
			{
				"DeviceDetailOperation",
				new string[6] { "5", "DGV_DeviceDetailOperation", "TextBox", "", "", "" }
			},
			{
				"SheetGraph",
				new string[6] { "6", "DGV_GraphType", "ComboBox", "", "", "DictSheetGraph" }
			},
			{
				"InsNum",
				new string[6] { "7", "DGV_InspectionNumber", "TextBox", "", "", "" }
			},
			{
				"InsDateTime",
				new string[6] { "8", "DGV_InspectionDateTime", "TextBox", "", "", "" }
			},
			{
				"Judgment",
				new string[6] { "9", "DGV_Judgment", "TextBox", "", "", "" }
			},
			{
				"ConstInfo",
				new string[6] { "10", "DGV_ConstInfo", "Button", "", "SystemControl", "DGV_ConstInfoButton" }
			},
			{
				"ConstName",
				new string[6] { "11", "DGV_ConstName", "TextBox", "", "LightYellow", "" }
			},
			{
				"ConstCompany",
				new string[6] { "12", "DGV_ConstCompany", "TextBox", "", "LightYellow", "" }
			},
			{
				"ConstOfficer",
				new string[6] { "13", "DGV_ConstOfficer", "TextBox", "", "LightYellow", "" }
			},
			{
				"InsCompany",
				new string[6] { "14", "DGV_InsCompany", "TextBox", "", "LightYellow", "" }
			},
			{
				"InsOfficer",
				new string[6] { "15", "DGV_InsOfficer", "TextBox", "", "LightYellow", "" }
			},
			{
				"InsArea",
				new string[6] { "16", "DGV_InsArea", "TextBox", "", "LightYellow", "" }
			},
			{
				"EditInfo",
				new string[6] { "17", "DGV_EditInfo", "Button", "", "SystemControl", "DGV_EditInfoButton" }
			},
			{
				"PhotoPath",
				new string[6] { "18", "DGV_PhotoPath", "TextBox", "", "LightCyan", "DictPhotoType" }
			},
			{
				"Line",
				new string[6] { "19", "DGV_Line", "TextBox", "", "LightCyan", "" }
			},
			{
				"PipeUses",
				new string[6] { "20", "DGV_PipeUses", "TextBox", "", "LightCyan", "" }
			},
			{
				"JoinType",
				new string[6] { "21", "DGV_JoinType", "TextBox", "", "LightCyan", "" }
			},
			{
				"PipeMaterial",
				new string[6] { "22", "DGV_PipeMaterial", "TextBox", "", "LightCyan", "" }
			},
			{
				"Worker",
				new string[6] { "23", "DGV_Worker", "TextBox", "", "LightCyan", "" }
			},
			{
				"Memo",
				new string[6] { "24", "DGV_Memo", "TextBox", "", "LightCyan", "" }
			}
		};

		internal const int DataGridViewColumnNumber = 0;

		internal const int DataGridViewHeaderName = 1;

		internal const int DataGridViewWidgetType = 2;

		internal const int DataGridViewInvisible = 3;

		internal const int DataGridViewBackColor = 4;

		internal const int DataGridViewWidgetData = 5;

		/// <summary>
		/// Each entry holds a single value, read with ElementAllocateByteNumber (0). For example,
		/// ConstructionName has 24 and ConstructionOfficer has 16.
		/// </summary>
		internal static MultiDictionary<string, string> DictElementData = new MultiDictionary<string, string>
		{
			{ "ConstructionName", "24" },
			{ "ConstructionCompany", "24" },
			{ "ConstructionOfficer", "16" },
			{ "InspectionCompany", "24" },
			{ "InspectionOfficer", "16" },
			{ "InspectionArea", "16" },
			{ "Line", "12" },
			{ "PipeUses", "20" },
			{ "JoinType", "20" },
			{ "PipeMaterial", "20" },
			{ "Worker", "20" },
			{ "Memo", "12" },
			{ "GraphWindowResult", "" },
			{ "InspectionResult", "" },
			{ "GraphWindowErrorContent", "40" }
		};

		internal const int ElementAllocateByteNumber = 0;

		/// <summary>
		/// Returns the value for key, or the value for keyDefault when key is absent. keyDefault
		/// must be present, or the Dictionary indexer throws KeyNotFoundException. For example,
		/// GetDictStr(DictStopAction, 9, StopActionDefault) returns "InspectionEndAtModeClose".
		/// </summary>
		internal static string GetDictStr(Dictionary<int, string> dict, int key, int keyDefault)
		{
			if (dict.ContainsKey(key))
			{
				return dict[key];
			}
			return dict[keyDefault];
		}
	}
}
