/*
 * Tests the start path, the localized definitions, the ini file, the settings dialog and cell
 * edits, all against the one program that TestProgram.Start brings up. These tests share state:
 * the ini file, MainWindow.SheetPrintGraphColor and the file of the first record in Hajime.List.
 * Dialogs that the code opens are answered through TestProgram.AnswerNextDialog, which also
 * records the message text. UI work runs on the program's thread through TestProgram.Invoke.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PELVODEX.Tests
{
	/// <summary>
	/// The start path, the definitions it localizes, the ini, the settings dialog and editing in the list.
	/// </summary>
	public class MainWindowTests
	{
		public MainWindowTests()
		{
			// xUnit makes a new instance for each test, so this runs before every test.
			TestProgram.Start();
		}

		[Fact]
		public void StartListsTheDataFolderAndReportsADamagedFile()
		{
			Assert.Equal(new[] { "12-0001", "12-0002" }, TestProgram.StartRows.Select(r => r[0]));
			// Column 1 holds the judgment text that HajimeDef.DictJudgment gives for each record's
			// code, here 30 and 20.
			Assert.Equal(new[] { HajimeDef.DictJudgment["30"][0], HajimeDef.DictJudgment["20"][0] }, TestProgram.StartRows.Select(r => r[1]));
			// The damaged file is named in the message shown at start.
			Assert.Contains("99-9999_20240101.hjm", TestProgram.StartMessage);
			Assert.Equal(TestProgram.DataFolder, Hajime.FolderPath);
		}

		[Fact]
		public void StartLocalizesEachDefinitionFromTheResources()
		{
			// Column 0 comes from Resources.resx; the show-order column stays a number.
			Assert.Equal(Program.RsMgr.GetString("A_NewStd"), HajimeDef.DictBaseSheetGraph["4"][0]);
			Assert.Equal("1", HajimeDef.DictBaseSheetGraph["4"][1]);
			// Every list built from it keeps its entries: no list is shared between dictionaries.
			Assert.Equal(new[] { 0, 1, 4, 6 }, HajimeDef.DictSheetGraphTimeAll.Keys.OrderBy(k => k));
			Assert.Equal(new[] { 0, 6 }, HajimeDef.DictSheetGraphOnlyA_Standard.Keys.OrderBy(k => k));
			Assert.Equal(Program.RsMgr.GetString("DGV_Worker"), HajimeDef.DictDataGridView["Worker"][1]);
		}

		[Fact]
		public void IniValueIsWrittenToTheFileAndReadBack()
		{
			Hajime.Ini["TestSection", "Key"] = "value 1";
			Hajime.Ini["TestSection", "Key"] = "value 2";
			// A new INI read with different letter case still finds the value. The second write
			// replaced the first.
			Assert.Equal("value 2", new INI(Hajime.Ini.FilePath)["testsection", "KEY"]);
			// A key that is not there reads as an empty string, not null.
			Assert.Equal("", Hajime.Ini["TestSection", "Missing"]);
			// The file holds one Key line with the last value, and its lines end in "\n".
			Assert.Contains("[TestSection]\nKey=value 2\n", File.ReadAllText(Hajime.Ini.FilePath));
		}

		[Fact]
		public void SettingDialogSavesTheColourAndANewStartReadsIt()
		{
			// Flips between the two choices: 0 becomes 1 and 1 becomes 0.
			int other = 1 - MainWindow.SheetPrintGraphColor;
			// Answers the confirmation that the save shows with OK.
			var confirm = TestProgram.AnswerNextDialog(DialogResult.OK);
			DialogResult result = TestProgram.Invoke(() =>
			{
				using (var dialog = new SettingDialog())
				{
					dialog.Show(TestProgram.Window);
					dialog.Controls.Find("Print_SheetPrintGraphColor_comboBox", true).OfType<ComboBox>().First().SelectedIndex = other;
					return SaveAndClose(dialog);
				}
			});
			Assert.NotNull(confirm.Result);
			Assert.Equal(DialogResult.OK, result);
			Assert.Equal(other, MainWindow.SheetPrintGraphColor);
			Assert.Equal(other.ToString(), Hajime.Ini["SettingPrint", "SheetPrintGraphColor"]);
			// Puts the old value back, so the next assertion passes only if the new MainWindow
			// reads the colour from the ini file.
			MainWindow.SheetPrintGraphColor = 1 - other;
			TestProgram.Invoke(() => new MainWindow().Dispose());
			Assert.Equal(other, MainWindow.SheetPrintGraphColor);

			// Saving with nothing changed asks nothing, writes nothing and closes with Cancel.
			File.Delete(Hajime.Ini.FilePath);
			Assert.Equal(DialogResult.Cancel, TestProgram.Invoke(() =>
			{
				using (var dialog = new SettingDialog())
				{
					dialog.Show(TestProgram.Window);
					return SaveAndClose(dialog);
				}
			}));
			// The deleted ini file not coming back shows that nothing was written.
			Assert.False(File.Exists(Hajime.Ini.FilePath));
		}

		private static DialogResult SaveAndClose(SettingDialog dialog)
		{
			// DialogResult is read before Close, because the result decides the return value.
			dialog.Controls.Find("Controle_button_Save", true).OfType<Button>().First().PerformClick();
			DialogResult result = dialog.DialogResult;
			dialog.Close();
			return result;
		}

		[Fact]
		public void EditedCellIsSavedInTheRecordsFileAndAnOverLongTextIsRefused()
		{
			Hajime.Data hjm = Hajime.List[0];
			// Returns true when row 0's Worker cell is accepted; the read-back file must then hold
			// the new value.
			TestProgram.Invoke(() => Assert.True(TestProgram.Window.CommitInputData(0, "Worker", "Taro")));
			Assert.Equal("Taro", TestData.ReadBack(hjm.FullPath).Header.Content.InputData.Worker);

			byte[] before = File.ReadAllBytes(hjm.FullPath);
			var message = TestProgram.AnswerNextDialog(DialogResult.OK);
			// 7 double-byte characters are 14 Shift_JIS bytes; Memo holds 12.
			TestProgram.Invoke(() => Assert.False(TestProgram.Window.CommitInputData(0, "Memo", "メモメモメモメ")));
			// The refusal message names the Memo column by its display text.
			Assert.Contains(HajimeDef.DictDataGridView["Memo"][1], message.Result);
			// After the refused edit, the file is unchanged byte for byte and the earlier Worker
			// value is still there.
			Assert.Equal(before, File.ReadAllBytes(hjm.FullPath));
			Assert.Equal("Taro", hjm.Header.Content.InputData.Worker);
		}

		[Fact]
		public void TextIsCutToItsByteLimitAndOneCharacterIsMeasuredAsOneLine()
		{
			// 3 bytes left for a 2-byte field; then 9 double-byte characters before the start.
			Assert.Equal("12", Utils.GetRoundString(HajimeDef.EncodingType, "h08123", 3, 2));
			Assert.Equal("a", Utils.GetRoundString(HajimeDef.EncodingType, "メモメモメモメモメa", 9, 2));
			int[] size = TestProgram.Invoke(() =>
			{
				using (var label = new Label() { Text = "a" })
				{
					return Utils.GetLinesWidthHeight(label);
				}
			});
			// Only the height is checked: one character must measure as a line taller than zero.
			Assert.True(size[1] > 0);
		}
	}
}
