using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Data;

using System.Security.AccessControl;
using System.Security.Principal;

namespace PELVODEX
{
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
            // Grants every user full control of the mutex so that a copy started by another user
            // or session can still open it and see that it already exists.
            MutexAccessRule rule = new MutexAccessRule(
                new SecurityIdentifier(WellKnownSidType.WorldSid, null),
                MutexRights.FullControl,
                AccessControlType.Allow);
            MutexSecurity mutPermission = new MutexSecurity();
            mutPermission.AddAccessRule(rule);
            
            bool isCreatedNew;
            // The first argument is false, so no thread owns the mutex; only its existence across
            // the machine marks a running copy.
            System.Threading.Mutex mtx = new System.Threading.Mutex(
                false, sMtxName, out isCreatedNew, mutPermission);
            //ミューテックスの初期所有権を得られたか調べる
            if (isCreatedNew == false && !BrivivioDef.AllowDoubleBoot){
                //得られなかった場合は、すでに起動していると判断して終了
                MessageBox.Show(RsMgr.GetString("MultipleStartupIsNotPossible"));
                // The handle is closed before returning, so the copy that is already running keeps
                // the only open handle.
                mtx.Close();
                return;
            }
			
			// The mutex is closed only after the message loop started in ProgramMainDo ends, so it
			// lives for the whole run of the application.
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
			
			// This must run before any window is created, or Windows Forms throws an
			// InvalidOperationException.
			Application.SetCompatibleTextRenderingDefault(false);

			DoTest();
			
			// Ini
			string sIniPath = "";
			char c = Path.DirectorySeparatorChar;
			string sIniDir = Environment.GetFolderPath(
                                        Environment.SpecialFolder.ApplicationData);
			// When the application data folder is missing, the path stays empty and Brivivio.Check
			// receives an empty path.
			if (Directory.Exists(sIniDir)){
				sIniPath = sIniDir + c + "Brivivio" + c + "WELBELIX-1000" + c + "Brivivio.ini";
			}
			Brivivio.Check(sIniPath);
			
			// An empty value means a first start; then the previous version is written as empty.
			string BootVersionNow = Brivivio.Ini["Appli", "BootVersionNow"];
			if (BootVersionNow.Length <= 0){
				Brivivio.Ini["Appli", "BootVersionNow"] = "1.2.0";
				Brivivio.Ini["Appli", "BootVersionPre"] = "";
			} else {
				// The previous version is replaced only when the stored version differs, so
				// starting the same version again keeps the last upgrade's value.
				if (!BootVersionNow.Equals("1.2.0")){
					Brivivio.Ini["Appli", "BootVersionNow"] = "1.2.0";
					Brivivio.Ini["Appli", "BootVersionPre"] = BootVersionNow;
				}
			}
			
			// 利用する文言をResxから抽出し置き換える定義辞書について
			BrivivioDef.ReplaceDictValue2EachLang(ref BrivivioDef.DictStopAction);
			BrivivioDef.ReplaceDictValue2EachLang(ref BrivivioDef.DictDeviceOperation);
			BrivivioDef.ReplaceDictValue2EachLang(ref BrivivioDef.DictDeviceDetailOperation);
			BrivivioDef.ReplaceDictValue2EachLang(ref BrivivioDef.DictInspectionDivision);
			BrivivioDef.ReplaceDictValue2EachLang(ref BrivivioDef.DictPipeTempSensor);
			BrivivioDef.ReplaceDictValue2EachLang(ref BrivivioDef.DictTempCorrection);
			// The dictionary is called again with an extra index, apparently to localize a second
			// column of each entry; the judgment, pipe and result dictionaries follow the same
			// pattern.
			BrivivioDef.ReplaceDictValue2EachLang(ref BrivivioDef.DictTempCorrection, 1);
			//
			BrivivioDef.ReplaceDictValue2EachLang(ref BrivivioDef.DictModeLeakageInspection);
			BrivivioDef.ReplaceDictValue2EachLang(ref BrivivioDef.DictModePressureRecord);
			BrivivioDef.ReplaceDictValue2EachLang(ref BrivivioDef.DictModeWaterHammer);
			BrivivioDef.ReplaceDictValue2EachLang(ref BrivivioDef.DictModePressureInspection);
			//
			BrivivioDef.ReplaceDictValue2EachLang(ref BrivivioDef.DictBaseSheetGraph);
			// Each graph list is built from the base sheet graph dictionary, so the base
			// dictionary has to be localized first, as it is on the line before.
			BrivivioDef.DictSheetGraphListAll          = Utils.GetDictFromMultiDict("DictSheetGraph",
			                                                                      BrivivioDef.DictBaseSheetGraph,
			                                                                      BrivivioDef.SheetGraphSortShowOrderListAll);
			// Each RemoveUD list is the list above with the entries for 6 dropped, so each one
			// must be built after the list it comes from.
			BrivivioDef.DictSheetGraphListAllRemoveUD  = Utils.GetDictIntStrRemoveSome(BrivivioDef.DictSheetGraphListAll, 6);
			BrivivioDef.DictSheetGraphTimeAll          = Utils.GetDictFromMultiDict("DictSheetGraph",
			                                                                      BrivivioDef.DictBaseSheetGraph,
			                                                                      BrivivioDef.SheetGraphSortShowOrderTimeAll);
			BrivivioDef.DictSheetGraphTimeAllRemoveUD  = Utils.GetDictIntStrRemoveSome(BrivivioDef.DictSheetGraphTimeAll, 6);
			BrivivioDef.DictSheetGraphTimeAfterIns     = Utils.GetDictFromMultiDict("DictSheetGraph",
			                                                                      BrivivioDef.DictBaseSheetGraph,
			                                                                      BrivivioDef.SheetGraphSortShowOrderTimeAfterIns);
			BrivivioDef.DictSheetGraphTimeAfterInsRemoveUD = Utils.GetDictIntStrRemoveSome(
			                                                             BrivivioDef.DictSheetGraphTimeAfterIns, 6);
			BrivivioDef.DictSheetGraphOnlyA_Standard   = Utils.GetDictFromMultiDict("DictSheetGraph",
			                                                                      BrivivioDef.DictBaseSheetGraph,
			                                                                      BrivivioDef.SheetGraphSortShowOrderOnlyA_Standard);
			BrivivioDef.DictSheetGraphOnlyA_StandardRemoveUD = Utils.GetDictIntStrRemoveSome(
			                                                               BrivivioDef.DictSheetGraphOnlyA_Standard, 6);
			//
			BrivivioDef.ReplaceDictValue2EachLang(ref BrivivioDef.DictSheetPrintGraphColor);
			//
			BrivivioDef.ReplaceDictValue2EachLang(ref BrivivioDef.DictPhotoType);
			BrivivioDef.ReplaceDictValue2EachLang(ref BrivivioDef.DictJudgment);
			BrivivioDef.ReplaceDictValue2EachLang(ref BrivivioDef.DictJudgment, 1);
			BrivivioDef.ReplaceDictValue2EachLang(ref BrivivioDef.DictJudgment, 2);
			BrivivioDef.ReplaceDictValue2EachLang(ref BrivivioDef.DictJudgment, 3);
			BrivivioDef.ReplaceDictValue2EachLang(ref BrivivioDef.DictJudgment, 4);
			
			BrivivioDef.ReplaceDictValue2EachLang(ref BrivivioDef.DictDataGridView, 1);
			
			BrivivioDef.ReplaceDictValue2EachLang(ref BDAT_Def.DictPipeType);
			BrivivioDef.ReplaceDictValue2EachLang(ref BDAT_Def.DictPipeType, 1);
			BrivivioDef.ReplaceDictValue2EachLang(ref BDAT_Def.DictPipeVolume);
			BrivivioDef.ReplaceDictValue2EachLang(ref BDAT_Def.DictInspectionPressure);
			BrivivioDef.ReplaceDictValue2EachLang(ref BDAT_Def.DictInspectionPressure, 1);
			BrivivioDef.ReplaceDictValue2EachLang(ref BDAT_Def.DictErrorContent);
			BrivivioDef.ReplaceDictValue2EachLang(ref BDAT_Def.DictErrorContent, 1);
			BrivivioDef.ReplaceDictValue2EachLang(ref BDAT_Def.DictResult);
			BrivivioDef.ReplaceDictValue2EachLang(ref BDAT_Def.DictResult, 1);
			
			//--
			// x070201.l018.start   画面表示の幅に合わせて項目名の描画部分及びセル入力位置の幅が表示されるように
			int iLenMax = 0;
			// The label width is measured in encoded bytes rather than characters, so double-byte
			// labels count twice; key "21" is not measured.
			foreach (KeyValuePair<string, List<string>> itemList in BrivivioDef.DictJudgment) {
				if (itemList.Key == "21") {
					continue;
				}
				// Index 1 is read after localization, so the width follows the current language; a
				// null label is not counted.
				string sValue = BrivivioDef.DictJudgment[itemList.Key][1];
				int   iValue = 0;
				if (sValue != null) {
					iValue = BrivivioDef.EncodingType.GetByteCount(sValue);
					if (iLenMax < iValue) iLenMax = iValue;
				}
			}
			// If every label is null or skipped, the stored width is "0".
			BrivivioDef.DictElementData["GraphWindowResult"][0] = iLenMax.ToString();
			//--
			iLenMax = 0;
			foreach (KeyValuePair<int, string> itemList in BrivivioDef.DictModeLeakageInspection) {
				int  iValue = 0;
				if (itemList.Value != null) {
					iValue = BrivivioDef.EncodingType.GetByteCount(itemList.Value);
					if (iLenMax < iValue) iLenMax = iValue;
				}
			}
			BrivivioDef.DictElementData["InspectionResult"][0] = iLenMax.ToString();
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
