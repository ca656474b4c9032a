/*
 * Starts the Windows Forms application. Main opens a machine-wide named mutex and stops with a
 * message if one already existed, unless HajimeDef.AllowDoubleBoot is set. It then runs
 * ProgramMainDo and closes the mutex afterwards. ProgramMainDo sets up rendering and builds the
 * INI path under the roaming application-data folder for Hajime.Check. It records the current and
 * previous boot versions, localizes the shared definition dictionaries, derives the graph-type
 * lists and measures two display widths before showing MainWindow. The order matters: each
 * dictionary is localized before anything is derived or measured from it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Data;

using System.Security.AccessControl;
using System.Security.Principal;

namespace PELVODEX
{
    /// <summary>
    /// RsMgr is shared by the whole program and must be ready before the first resource lookup,
    /// including the duplicate-start message in Main.
    /// </summary>
    internal static class Program
    {
		
		/// <summary> リソース文字列表示クラス
        /// </summary>
        internal static readonly System.Resources.ResourceManager RsMgr = PELVODEX.Properties.Resources.ResourceManager;
		
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
		[STAThread]
        static void Main(string[] args)
        {
			//2重起動禁止設定
			string sMtxName = "WELBELIX-1000";
            //名前の先頭に「Global＼」区切りを付けると全ユーザーで有効になる
            sMtxName = @"Global\" + sMtxName;
            // Grants full access to the Everyone SID so that processes running under other
            // accounts can open the same Global mutex.
            MutexAccessRule rule = new MutexAccessRule(
                new SecurityIdentifier(WellKnownSidType.WorldSid, null),
                MutexRights.FullControl,
                AccessControlType.Allow);
            MutexSecurity mutPermission = new MutexSecurity();
            mutPermission.AddAccessRule(rule);
            
            bool isCreatedNew;
            // Passing false means this process never owns the mutex; duplicate detection relies
            // only on isCreatedNew telling whether the name already existed.
            System.Threading.Mutex mtx = new System.Threading.Mutex(
                false, sMtxName, out isCreatedNew, mutPermission);
            //ミューテックスの初期所有権を得られたか調べる
            if (isCreatedNew == false && !HajimeDef.AllowDoubleBoot){
                //得られなかった場合は、すでに起動していると判断して終了
                MessageBox.Show(RsMgr.GetString("MultipleStartupIsNotPossible"));
                // Closing the handle before returning keeps a refused second instance from holding
                // the mutex.
                mtx.Close();
                return;
            }
			
			// The mutex exists as long as this handle stays open, that is until ProgramMainDo
			// returns after Application.Run ends; finally closes it even when startup throws.
			try {
				ProgramMainDo(args);
			} finally {
				mtx.Close();
			}
        }
		
		static void ProgramMainDo(string[] Args)
        {
			// resource
			GetResourceManager();
			
			// Both calls must come before any window is created; SetCompatibleTextRenderingDefault
			// throws if a window already exists.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			DoTest();
			
			// Ini
			string sIniPath = "";
			// The resulting path looks like
			// <ApplicationData>\\Brivivio\\WELBELIX-1000\\Brivivio.ini, and the two subfolders may
			// not exist yet.
			char c = Path.DirectorySeparatorChar;
			string sIniDir = Environment.GetFolderPath(
                                        Environment.SpecialFolder.ApplicationData);
			// When the application data folder is missing, the path stays empty and Hajime.Check
			// receives an empty path.
			if (Directory.Exists(sIniDir)){
				sIniPath = sIniDir + c + "Brivivio" + c + "WELBELIX-1000" + c + "Brivivio.ini";
			}
			Hajime.Check(sIniPath);
			
			// An empty value is taken as the first boot on this machine.
			string BootVersionNow = Hajime.Ini["Appli", "BootVersionNow"];
			// First boot stores the current version and clears the previous one.
			if (BootVersionNow.Length <= 0){
				Hajime.Ini["Appli", "BootVersionNow"] = HajimeDef.ID.AppliVersion;
				Hajime.Ini["Appli", "BootVersionPre"] = "";
			} else {
				// Example: a stored "1.0" with a current "1.1" writes Now = "1.1" and Pre = "1.0".
				// An equal version writes nothing, so Pre keeps the version from the last upgrade.
				if (!BootVersionNow.Equals(HajimeDef.ID.AppliVersion)){
					Hajime.Ini["Appli", "BootVersionNow"] = HajimeDef.ID.AppliVersion;
					Hajime.Ini["Appli", "BootVersionPre"] = BootVersionNow;
				}
			}
			
			// 利用する文言をResxから抽出し置き換える定義辞書について
			HajimeDef.ReplaceDictValue2EachLang(ref HajimeDef.DictStopAction);
			// Each call replaces the dictionary's display texts with resource strings, passed by
			// ref so the field itself can be replaced.
			HajimeDef.ReplaceDictValue2EachLang(ref HajimeDef.DictDeviceOperation);
			HajimeDef.ReplaceDictValue2EachLang(ref HajimeDef.DictDeviceDetailOperation);
			HajimeDef.ReplaceDictValue2EachLang(ref HajimeDef.DictInspectionDivision);
			HajimeDef.ReplaceDictValue2EachLang(ref HajimeDef.DictPipeTempSensor);
			HajimeDef.ReplaceDictValue2EachLang(ref HajimeDef.DictTempCorrection);
			// The second call localizes column 1 of each entry (the sheet print text); the judgment,
			// pipe and result dictionaries below are localized column by column the same way.
			HajimeDef.ReplaceDictValue2EachLang(ref HajimeDef.DictTempCorrection, 1);
			//
			HajimeDef.ReplaceDictValue2EachLang(ref HajimeDef.DictModeLeakageInspection);
			// The four mode dictionaries are localized here; the width loop below measures
			// DictModeLeakageInspection, so it must come first.
			HajimeDef.ReplaceDictValue2EachLang(ref HajimeDef.DictModePressureRecord);
			HajimeDef.ReplaceDictValue2EachLang(ref HajimeDef.DictModeWaterHammer);
			HajimeDef.ReplaceDictValue2EachLang(ref HajimeDef.DictModePressureInspection);
			//
			HajimeDef.ReplaceDictValue2EachLang(ref HajimeDef.DictBaseSheetGraph);
			// Each graph list is built from DictBaseSheetGraph, so it takes the text localized
			// just above, filtered and ordered by its own sort list.
			HajimeDef.DictSheetGraphListAll          = Utils.GetDictFromMultiDict("DictSheetGraph",
			                                                                      HajimeDef.DictBaseSheetGraph,
			                                                                      HajimeDef.SheetGraphSortShowOrderListAll);
			// Each RemoveUD list is the list above without the user-defined graph type, so each one
			// must be built after the list it comes from.
			HajimeDef.DictSheetGraphListAllRemoveUD  = Utils.GetDictIntStrRemoveSome(HajimeDef.DictSheetGraphListAll, (int)HajimeDef.GraphTypeInspection.UserDefinition);
			HajimeDef.DictSheetGraphTimeAll          = Utils.GetDictFromMultiDict("DictSheetGraph",
			                                                                      HajimeDef.DictBaseSheetGraph,
			                                                                      HajimeDef.SheetGraphSortShowOrderTimeAll);
			HajimeDef.DictSheetGraphTimeAllRemoveUD  = Utils.GetDictIntStrRemoveSome(HajimeDef.DictSheetGraphTimeAll, (int)HajimeDef.GraphTypeInspection.UserDefinition);
			HajimeDef.DictSheetGraphTimeAfterIns     = Utils.GetDictFromMultiDict("DictSheetGraph",
			                                                                      HajimeDef.DictBaseSheetGraph,
			                                                                      HajimeDef.SheetGraphSortShowOrderTimeAfterIns);
			HajimeDef.DictSheetGraphTimeAfterInsRemoveUD = Utils.GetDictIntStrRemoveSome(
			                                                             HajimeDef.DictSheetGraphTimeAfterIns, (int)HajimeDef.GraphTypeInspection.UserDefinition);
			HajimeDef.DictSheetGraphOnlyA_Standard   = Utils.GetDictFromMultiDict("DictSheetGraph",
			                                                                      HajimeDef.DictBaseSheetGraph,
			                                                                      HajimeDef.SheetGraphSortShowOrderOnlyA_Standard);
			HajimeDef.DictSheetGraphOnlyA_StandardRemoveUD = Utils.GetDictIntStrRemoveSome(
			                                                               HajimeDef.DictSheetGraphOnlyA_Standard, (int)HajimeDef.GraphTypeInspection.UserDefinition);
			//
			HajimeDef.ReplaceDictValue2EachLang(ref HajimeDef.DictSheetPrintGraphColor);
			//
			HajimeDef.ReplaceDictValue2EachLang(ref HajimeDef.DictPhotoType);
			HajimeDef.ReplaceDictValue2EachLang(ref HajimeDef.DictJudgment);
			HajimeDef.ReplaceDictValue2EachLang(ref HajimeDef.DictJudgment, 1);
			HajimeDef.ReplaceDictValue2EachLang(ref HajimeDef.DictJudgment, 2);
			HajimeDef.ReplaceDictValue2EachLang(ref HajimeDef.DictJudgment, 3);
			HajimeDef.ReplaceDictValue2EachLang(ref HajimeDef.DictJudgment, 4);
			
			// Only column 1 of DictDataGridView is localized; column 0 keeps its defined text.
			HajimeDef.ReplaceDictValue2EachLang(ref HajimeDef.DictDataGridView, 1);
			
			// The pipe, pressure, error and result dictionaries live in BDAT_Def but go through
			// the same localizer.
			HajimeDef.ReplaceDictValue2EachLang(ref BDAT_Def.DictPipeType);
			HajimeDef.ReplaceDictValue2EachLang(ref BDAT_Def.DictPipeType, 1);
			HajimeDef.ReplaceDictValue2EachLang(ref BDAT_Def.DictPipeVolume);
			HajimeDef.ReplaceDictValue2EachLang(ref BDAT_Def.DictInspectionPressure);
			HajimeDef.ReplaceDictValue2EachLang(ref BDAT_Def.DictInspectionPressure, 1);
			HajimeDef.ReplaceDictValue2EachLang(ref BDAT_Def.DictErrorContent);
			HajimeDef.ReplaceDictValue2EachLang(ref BDAT_Def.DictErrorContent, 1);
			HajimeDef.ReplaceDictValue2EachLang(ref BDAT_Def.DictResult);
			HajimeDef.ReplaceDictValue2EachLang(ref BDAT_Def.DictResult, 1);
			
			//--
			// x070201.l018.start   画面表示の幅に合わせて項目名の描画部分及びセル入力位置の幅が表示されるように
			int iLenMax = 0;
			// Finds the widest localized graph-window result text, measured in bytes of
			// HajimeDef.EncodingType rather than characters. With a two-byte encoding, a
			// three-character text counts 6.
			foreach (KeyValuePair<string, List<string>> itemList in HajimeDef.DictJudgment) {
				// Entry "21" is left out of the width measure.
				if (itemList.Key == "21") {
					continue;
				}
				// A list shorter than JudgmentGraphWindowResult + 1 entries would throw here, so
				// every judgment entry needs that column.
				string sValue = HajimeDef.DictJudgment[itemList.Key][HajimeDef.JudgmentGraphWindowResult];
				int   iValue = 0;
				// Null texts are skipped; if all are null the width stays 0.
				if (sValue != null) {
					iValue = HajimeDef.EncodingType.GetByteCount(sValue);
					if (iLenMax < iValue) iLenMax = iValue;
				}
			}
			// The width is stored as text in the element data, which is why it goes through
			// ToString.
			HajimeDef.DictElementData["GraphWindowResult"][HajimeDef.ElementAllocateByteNumber] = iLenMax.ToString();
			//--
			iLenMax = 0;
			// Same byte-width measure over the localized leakage-inspection mode names, restarted
			// from 0.
			foreach (KeyValuePair<int, string> itemList in HajimeDef.DictModeLeakageInspection) {
				int  iValue = 0;
				if (itemList.Value != null) {
					iValue = HajimeDef.EncodingType.GetByteCount(itemList.Value);
					if (iLenMax < iValue) iLenMax = iValue;
				}
			}
			// Written to the InspectionResult element so its cell is as wide as the longest mode
			// name.
			HajimeDef.DictElementData["InspectionResult"][HajimeDef.ElementAllocateByteNumber] = iLenMax.ToString();
			// x070201.l018.end     画面表示の幅に合わせて項目名の描画部分及びセル入力位置の幅が表示されるように
			
			//--
            Application.Run(new MainWindow());
		}
		
		private static void GetResourceManager()
		{
		}
		
		private static void DoTest()
		{
		}
    }
}
