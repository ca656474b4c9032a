using System;
using System.Windows.Forms;

namespace PELVODEX
{
    public partial class MainWindow
    {
        /// <summary>
        /// Changes the data folder: the picker accepts only writable folders, and after the user
        /// confirms, the choice is kept in the ini and the list is reloaded from the new folder.
        /// </summary>
        void DataFolder_Click(object sender, EventArgs e)
        {
            using (SHBrowseForFolderExpand browser = new SHBrowseForFolderExpand(Hajime.FolderPath))
            {
                if (browser.ShowDialog(this) != DialogResult.OK || browser.DirectoryPath == Hajime.FolderPath)
                {
                    return;
                }
                CheckDialog check = new CheckDialog(false, null, Program.RsMgr.GetString("MessageFolderChange")
                    + Environment.NewLine + Program.RsMgr.GetString("CheckListBeCleared"));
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
    }
}
