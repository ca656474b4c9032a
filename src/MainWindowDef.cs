/*
 * Holds the main window's fonts, highlight color, the INI section and keys for the data folder and
 * last import drive, and the file patterns read into the list.
 */
using System.Drawing;

namespace PELVODEX
{
	/// <summary>
	/// メイン画面の定義
	/// </summary>
	internal static class MainWindowDef
	{
		/// <summary>画面の文字に使うフォント</summary>
		internal static FontFamily FontFamilyMain = FontFamily.GenericSansSerif;

		/// <summary>記号(チェックマーク"ü"、矢印)を描くフォント</summary>
		internal static FontFamily FontFamilyIcon = new FontFamily("Wingdings");

		/// <summary>選択中のボタン(並べ替えの第1キー)の色</summary>
		internal static Color ColorSortColumn1 = Color.Orange;

		/// <summary>データフォルダを保存するINIのセクションとキー</summary>
		internal const string IniSectionHajimeData = "HajimeData";

		/// <summary>
		/// An empty value makes SetDataFolder use the default folder.
		/// </summary>
		internal const string IniKeyDataFolder = "DataHJM";

		internal const string IniKeyLastImportDriveName = "LastImportDriveName";

		/// <summary>一覧に読み込むファイル</summary>
		internal static readonly string[] DataFilePatterns = { "*.hjm", "*.bhjm" };
	}
}
