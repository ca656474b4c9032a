using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PELVODEX.Tests
{
	/// <summary>
	/// The data folder picker on the shell32 stand-in, which picks the folder named by PELVODEX_BROWSE_FOLDER.
	/// </summary>
	public class FolderTests
	{
		public FolderTests()
		{
			TestProgram.Start();
		}

		private static DialogResult Pick(string folder, out string chosen)
		{
			Environment.SetEnvironmentVariable("PELVODEX_BROWSE_FOLDER", folder);
			try
			{
				using (var browser = TestProgram.Invoke(() => new SHBrowseForFolderExpand(Hajime.FolderPath)))
				{
					DialogResult result = TestProgram.Invoke(() => browser.ShowDialog(TestProgram.Window));
					chosen = browser.DirectoryPath;
					return result;
				}
			}
			finally
			{
				Environment.SetEnvironmentVariable("PELVODEX_BROWSE_FOLDER", null);
			}
		}

		[Fact]
		public void PickerReturnsAWritableFolder()
		{
			string other = Directory.CreateDirectory(Path.Combine(TestProgram.Root, "other")).FullName;
			string chosen;
			Assert.Equal(DialogResult.OK, Pick(other, out chosen));
			Assert.Equal(other, chosen);
		}

		[Fact]
		public void PickerRejectsAFolderThatCannotBeWritten()
		{
			// Even root cannot create a file in /proc. After the message OK stays disabled, so the
			// picker can only be cancelled.
			var message = TestProgram.AnswerNextDialog(DialogResult.OK);
			string chosen;
			Assert.Equal(DialogResult.Cancel, Pick("/proc", out chosen));
			Assert.Equal(Program.RsMgr.GetString("ThisFolderCanNotSelect"), message.Result);
			Assert.Equal(TestProgram.DataFolder, chosen);
		}
	}
}
