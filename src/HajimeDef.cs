/*
 * Holds process-wide settings and small table helpers for the class. The boolean switches default
 * to false and the text encoding is fixed to Shift_JIS. The helpers either fall back to a default
 * key, rewrite table values in place with strings from Program.RsMgr, or turn a table's string
 * keys into integers.
 */
using System.Collections.Generic;
using System.Text;

namespace PELVODEX
{
	internal static partial class HajimeDef
	{
		internal static readonly int DgtRnd = 6;

		/// <summary>
		/// Created during type initialization, so if the Shift_JIS code page cannot be obtained,
		/// the first use of HajimeDef fails.
		/// </summary>
		internal static Encoding EncodingType = Encoding.GetEncoding("Shift_JIS");

		internal static bool AllowDoubleBoot = false;

		internal static bool SkipImportDAT_HashCheck = false;

		internal static bool SkipImportDAT_MoveDAT = false;

		internal static bool CheckTimeSerialNumber = false;

		internal static bool CheckDictValue = false;

		internal static bool SkipRemakeSheetPrintGraph = false;

		internal static bool OutputFileNoProcessingDAT = false;

		internal static bool OutputFileProcessedDAT = false;

		internal static bool OutputFileCSV = false;

		internal static bool OutputFileWriteAfterHJM = false;

		internal static bool OutputFileWriteReadHJM = false;

		internal const string DefaultHajimeDataFolderDrive = "C:";

		internal const string DefaultHajimeDataFolderName = "HAJIME_DATA";

		internal const string DefaultHajimeDAT_BackupFolderName = "DAT";

		/// <summary>
		/// Uses the same fallback as GetDictStr, but with string keys and int values. keyDefault
		/// must exist in dict.
		/// </summary>
		internal static int GetDictInt(Dictionary<string, int> dict, string key, string keyDefault)
		{
			if (dict.ContainsKey(key))
			{
				return dict[key];
			}
			return dict[keyDefault];
		}

		/// <summary>
		/// Returns a key, not a value: the given key if present, otherwise keyDefault without
		/// checking it. For example, DictJudgment with "4" and JudgmentReportDefault yields "-1".
		/// </summary>
		internal static string IsMultiDictHasKey(MultiDictionary<string, string> dict, string key, string keyDefault)
		{
			if (dict.ContainsKey(key))
			{
				return key;
			}
			return keyDefault;
		}

		internal static void ReplaceDictValue2EachLang(ref Dictionary<int, string> Dict)
		{
			// Keys are copied first so the dictionary is not changed while its key collection is
			// enumerated. Values are replaced in place, so they must still be resource names; a
			// second call would pass already translated text to GetString.
			List<int> list = new List<int>(Dict.Keys);
			for (int i = 0; i < list.Count; i++)
			{
				Dict[list[i]] = Program.RsMgr.GetString(Dict[list[i]]);
			}
		}

		internal static void ReplaceDictValue2EachLang(ref MultiDictionary<string, string> Dict, int targetElement = 0)
		{
			List<string> list = new List<string>(Dict.Keys);
			for (int i = 0; i < list.Count; i++)
			{
				// Rows shorter than targetElement + 1 are left alone, so a column that only some
				// rows have can still be translated.
				if (targetElement < Dict[list[i]].Count)
				{
					Dict[list[i]][targetElement] = Program.RsMgr.GetString(Dict[list[i]][targetElement]);
				}
			}
		}

		internal static void ShowDictValue(MultiDictionary<string, string> Dict, string dictTitle, string elementTitle, int targetElement)
		{
			List<string> list = new List<string>(Dict.Keys);
			for (int i = 0; i < list.Count; i++)
			{
				if (targetElement >= Dict[list[i]].Count)
				{
					continue;
				}
				string.Format("{0, 2}", list[i]);
				string value = Dict[list[i]][targetElement];
				string.Format("{0, 2}", value.Length);
			}
		}

		/// <summary>
		/// Parses every key with int.Parse, in the order Dict.Keys gives. A non-numeric key, such
		/// as those of DictDataGridView, throws FormatException. For DictPressureSensorScale the
		/// result holds 1 to 7.
		/// </summary>
		internal static List<int> GetDictCode2IntArray(MultiDictionary<string, string> Dict)
		{
			List<string> list = new List<string>(Dict.Keys);
			List<int> list2 = new List<int>();
			for (int i = 0; i < list.Count; i++)
			{
				list2.Add(int.Parse(list[i]));
			}
			return list2;
		}
	}
}
