/*
 * Describes the data file layout by format version and the position of each named field in its
 * binding area. DictVersionData maps a version to two sizes, read with HeaderSize and BindingSize.
 * BindingMap maps each field name to a start position and a byte count, read with
 * BindingMapIndexBegin and BindingMapUsedBytes. Fields are packed back to back in the order
 * listed.
 */
namespace PELVODEX
{
	internal static partial class HajimeDef
	{
		internal const int HeaderSize = 0;

		internal const int BindingSize = 1;

		internal const int DataCountForHash = 20;

		/// <summary>
		/// Only version "1.0.0" is defined; column 0 gives 4096 and column 1 gives 256.
		/// </summary>
		internal static MultiDictionary<string, string> DictVersionData = new MultiDictionary<string, string>
		{
			{
				"1.0.0",
				new string[2] { "4096", "256" }
			}
		};

		/// <summary>
		/// Each start equals the previous start plus its byte count, with no gaps. BT_SamplingRate
		/// begins at 9 and uses 4 bytes, so BT_DeviceID begins at 13; BT_DeltaPressure begins at 31
		/// with 8 bytes, so the next field begins at 39. The last field ends at 174 + 4 = 178,
		/// below the 256 of the version row. Inserting or resizing a field shifts every later
		/// start.
		/// </summary>
		internal static MultiDictionary<string, string> BindingMap = new MultiDictionary<string, string>
		{
			{
				"PressureRecordHour",
				new string[2] { "0", "1" }
			},
			{
				"PressureRecordMinute",
				new string[2] { "1", "1" }
			},
			{
				"PressureRecordSecond",
				new string[2] { "2", "1" }
			},
			{
				"BT_DataNumberNow",
				new string[2] { "3", "1" }
			},
			{
				"BT_DataNumberMax",
				new string[2] { "4", "1" }
			},
			{
				"BT_MsgVerMajor",
				new string[2] { "5", "1" }
			},
			{
				"BT_MsgVerMinor",
				new string[2] { "6", "1" }
			},
			{
				"BT_MsgVerMaintenance",
				new string[2] { "7", "1" }
			},
			{
				"BT_GrayAreaTime",
				new string[2] { "8", "1" }
			},
			{
				"BT_SamplingRate",
				new string[2] { "9", "4" }
			},
			{
				"BT_DeviceID",
				new string[2] { "13", "1" }
			},
			{
				"BT_TemperatureSensorNumber",
				new string[2] { "14", "1" }
			},
			{
				"BT_PipeTemperatureSensorEnable",
				new string[2] { "15", "1" }
			},
			{
				"BT_OutTemperatureSensorEnable",
				new string[2] { "16", "1" }
			},
			{
				"BT_Result",
				new string[2] { "17", "1" }
			},
			{
				"BT_ShippingDateYear",
				new string[2] { "18", "1" }
			},
			{
				"BT_ShippingDateMonth",
				new string[2] { "19", "1" }
			},
			{
				"BT_ShippingDateDay",
				new string[2] { "20", "1" }
			},
			{
				"BT_ShippingDateHour",
				new string[2] { "21", "1" }
			},
			{
				"BT_Set1_1",
				new string[2] { "22", "1" }
			},
			{
				"BT_Set1_2",
				new string[2] { "23", "1" }
			},
			{
				"BT_Set1_3",
				new string[2] { "24", "1" }
			},
			{
				"BT_Set1_4",
				new string[2] { "25", "1" }
			},
			{
				"BT_Set1_5",
				new string[2] { "26", "1" }
			},
			{
				"BT_Set2_1",
				new string[2] { "27", "1" }
			},
			{
				"BT_Set2_5",
				new string[2] { "28", "1" }
			},
			{
				"BT_Set3_1",
				new string[2] { "29", "1" }
			},
			{
				"BT_Set3_5",
				new string[2] { "30", "1" }
			},
			{
				"BT_DeltaPressure",
				new string[2] { "31", "8" }
			},
			{
				"BT_DeltaTemperatureClose2Scan",
				new string[2] { "39", "8" }
			},
			{
				"BT_ChangedTemperatureMax2Min",
				new string[2] { "47", "8" }
			},
			{
				"BT_MaxPressure",
				new string[2] { "55", "8" }
			},
			{
				"BT_JugementTimeHour",
				new string[2] { "63", "1" }
			},
			{
				"BT_JugementTimeMinute",
				new string[2] { "64", "1" }
			},
			{
				"SheetGraphExcUD",
				new string[2] { "65", "1" }
			},
			{
				"XBtmScaleMaxUD",
				new string[2] { "66", "8" }
			},
			{
				"XBtmScaleMinUD",
				new string[2] { "74", "8" }
			},
			{
				"XBtmScaleValueUD",
				new string[2] { "82", "8" }
			},
			{
				"XBtmScaleCountUD",
				new string[2] { "90", "4" }
			},
			{
				"YLfScaleMaxUD",
				new string[2] { "94", "8" }
			},
			{
				"YLfScaleMinUD",
				new string[2] { "102", "8" }
			},
			{
				"YLfScaleValueUD",
				new string[2] { "110", "8" }
			},
			{
				"YLfScaleCountUD",
				new string[2] { "118", "4" }
			},
			{
				"XBtmScaleMaxGrpWd",
				new string[2] { "122", "8" }
			},
			{
				"XBtmScaleMinGrpWd",
				new string[2] { "130", "8" }
			},
			{
				"XBtmScaleValueGrpWd",
				new string[2] { "138", "8" }
			},
			{
				"XBtmScaleCountGrpWd",
				new string[2] { "146", "4" }
			},
			{
				"YLfScaleMaxGrpWd",
				new string[2] { "150", "8" }
			},
			{
				"YLfScaleMinGrpWd",
				new string[2] { "158", "8" }
			},
			{
				"YLfScaleValueGrpWd",
				new string[2] { "166", "8" }
			},
			{
				"YLfScaleCountGrpWd",
				new string[2] { "174", "4" }
			}
		};

		/// <summary>
		/// Column indexes into a BindingMap row: 0 is the start position and 1 is the byte count.
		/// </summary>
		internal const int BindingMapIndexBegin = 0;

		internal const int BindingMapUsedBytes = 1;
	}
}
