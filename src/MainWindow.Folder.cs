/*
 * Lets the user pick a new data folder, asks for confirmation because the list will be cleared,
 * then saves the folder to the INI file and reloads the list from it.
 */
using System;
using System.Windows.Forms;

namespace PELVODEX
{
	public partial class MainWindow
	{
		#region データフォルダの変更
		/// <summary>
		/// データフォルダ変更ボタン：書き込めるフォルダを選ばせ、確認後にINIへ保存して一覧を読み直す。
		/// </summary>
		void DataFolder_Click(object sender, EventArgs e)
		{
			using (SHBrowseForFolderExpand browser = new SHBrowseForFolderExpand(Hajime.FolderPath))
			{
				// Cancelling the picker or choosing the current folder changes nothing.
				if (browser.ShowDialog(this) != DialogResult.OK || browser.DirectoryPath == Hajime.FolderPath)
				{
					return;
				}
				CheckDialog check = new CheckDialog(false, null, Program.RsMgr.GetString("MessageFolderChange")
					+ "\n" + Program.RsMgr.GetString("CheckListBeCleared"));
				bool ok = check.ShowDialog(this) == DialogResult.OK;
				check.Dispose();
				if (!ok)
				{
					return;
				}
				Hajime.FolderPath = browser.DirectoryPath;
				Hajime.Ini[MainWindowDef.IniSectionHajimeData, MainWindowDef.IniKeyDataFolder] = Hajime.FolderPath;
				LoadDataFolder();
			}
		}
		#endregion
	}
}
