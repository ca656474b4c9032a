/*
 * Wraps the shell folder-browse dialog as a Component that yields a chosen folder path. ShowDialog
 * builds a BROWSEINFO from the option bits, the root location and the start path, runs the dialog,
 * turns the returned item ID list into a file system path and stores it in directoryPath, which
 * DirectoryPath exposes. While the dialog is open the shell calls BrowseCallbackProc, which at
 * initialization finds child controls by class and order, relabels them from resources and
 * preselects the start path. On each selection change it accepts only writable file system
 * folders. The properties toggle bits in publicOptions, and privateOptions are always ORed in.
 */
namespace PELVODEX
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Security.Permissions;
    using System.Windows.Forms;

    [Serializable, ComVisible(true)]
    public sealed class SHBrowseForFolderExpand : Component
    {
        // Fields
        private static readonly int MAX_PATH = 260;

        // Nested Types
        public enum BrowseForFolderMessages
        {
            BFFM_ENABLEOK = 0x465,
            BFFM_INITIALIZED = 1,
            BFFM_IUNKNOWN = 5,
            BFFM_SELCHANGED = 2,
            BFFM_SETEXPANDED = 0x46a,
            BFFM_SETOKTEXT = 0x469,
            BFFM_SETSELECTIONA = 0x466,
            BFFM_SETSELECTIONW = 0x467,
            BFFM_SETSTATUSTEXTA = 0x464,
            BFFM_SETSTATUSTEXTW = 0x468,
            BFFM_VALIDATEFAILEDA = 3,
            BFFM_VALIDATEFAILEDW = 4
        }

        /// <summary>
        /// Specifies language independent paths to standard Windows folders used in shell programming.
        /// </summary>
        public enum FolderID
        {
            /// <summary>
            /// These values go to SHGetSpecialFolderLocation as the folder number in ShowDialog.
            /// Desktop (0) is the default StartLocation.
            /// </summary>
            Desktop = 0,
            /// <summary>
            /// The Printers virtual folder
            /// </summary>
            Printers = 4,
            /// <summary>
            /// The fixed folder for the user's documents.
            /// </summary>
            MyDocuments = 5,
            /// <summary>
            /// The user's Favorites folder.
            /// </summary>
            Favorites = 6,
            /// <summary>
            /// The folder that contains the user's most recently used documents.
            /// </summary>
            Recent = 8,
            /// <summary>
            /// The folder that contains Send To menu items.
            /// </summary>
            SendTo = 9,
            /// <summary>
            /// The user's Start menu folder.
            /// </summary>
            StartMenu = 11,
            /// <summary>
            /// The My Computer virtual folder.
            /// </summary>
            MyComputer = 17,
            /// <summary>
            /// The My Network Places virtual folder.
            /// </summary>
            NetworkNeighborhood = 18,
            /// <summary>
            /// The user's Templates folder.
            /// </summary>
            Templates = 21,
            MyPictures = 39,
            NetAndDialUpConnections = 49
        }

        /// <summary>
        /// Start folder passed to the dialog for preselection. Only the constructor sets it.
        /// </summary>
        private string selectedPath = "";
        private FolderID startLocation;

        /// <summary>
        /// 81 is 0x51, which sets bits 1, 0x10 and 0x40. The properties toggle bits in this field
        /// only, so OnlyFilesystem reads true by default.
        /// </summary>
        private int publicOptions = 81;
        /// <summary>
        /// 32800 is 0x8020. No member changes it, so these bits are in the flags of every call.
        /// </summary>
        private int privateOptions = 32800; 

        private string descriptionText = Program.RsMgr.GetString("SpecifyFolder");
        /// <summary>
        /// Holds the result of the last confirmed choice. It starts from Hajime.FolderPath and
        /// keeps its value when the dialog is cancelled or yields no path.
        /// </summary>
        private string directoryPath = Hajime.FolderPath;
       

        private IntPtr hWndOwner = IntPtr.Zero;
        private IntPtr hTreeView = IntPtr.Zero;
        private IntPtr hStaticTextTop = IntPtr.Zero;
        private IntPtr hEditBox = IntPtr.Zero;
        private IntPtr hStaticTextEditBox = IntPtr.Zero;
        private IntPtr g_hMyEditBox = IntPtr.Zero;
        private IntPtr hMakeNewFolder = IntPtr.Zero;
        private IntPtr buttonOK = IntPtr.Zero;
        private IntPtr buttonCancel = IntPtr.Zero;
        private const uint WM_COMMAND = 0x111;


        private const int IDOK = 1;
        /// <summary>
        /// Reused by every selection-change notification, with a capacity of twice MAX_PATH (520
        /// characters).
        /// </summary>
        System.Text.StringBuilder szDir = new System.Text.StringBuilder(MAX_PATH * 2);
        string lastValidDir = "";
        // Methods
        public SHBrowseForFolderExpand(string SelectedPath)
        {
            this.selectedPath = SelectedPath;
        }

        /// <summary>
        /// Returns the shell allocator, which ShowDialog's finally block uses to free the item ID
        /// lists that the shell handed back.
        /// </summary>
        private static Win32API.IMalloc GetSHMalloc()
        {
            Win32API.IMalloc malloc;
            Win32API.Shell32.SHGetMalloc(out malloc);
            return malloc;
        }

        public DialogResult ShowDialog()
        {
            return this.ShowDialog(null);
        }

        /// <summary>
        /// Returns OK only when the user confirmed and the selection has a file system path. Every
        /// other outcome returns Cancel and leaves DirectoryPath unchanged.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner)
        {
            IntPtr pidlRoot = IntPtr.Zero;
            if (owner != null)
            {
                this.hWndOwner = owner.Handle;
            }
            else
            {
                // With no owner, the active window becomes the parent and is also passed to
                // SHGetSpecialFolderLocation.
                this.hWndOwner = Win32API.Shell32.GetActiveWindow();
            }
            int iFlag = this.publicOptions | this.privateOptions;
            // Bit 0x40 is dropped when OLE reports an MTA apartment, because -65 is ~0x40. With
            // the default flags, 0x51 | 0x8020 = 0x8071, which becomes 0x8031.
            if (((iFlag & 0x40) != 0) && (System.Threading.ApartmentState.MTA == Application.OleRequired()))
            {
                iFlag &= -65;
            }
            
            Win32API.Shell32.SHGetSpecialFolderLocation(this.hWndOwner, (int)this.startLocation, out pidlRoot);
            // Returning here skips the try block, so nothing needs freeing yet.
            if (pidlRoot == IntPtr.Zero)
            {
                return DialogResult.Cancel;
            }
            IntPtr ppidl = IntPtr.Zero;
            try
            {
                Win32API.Shell32.BROWSEINFO bi = new Win32API.Shell32.BROWSEINFO();
                // The shell writes the display name into this buffer. The value is never read, and
                // the buffer is freed right after the call.
                IntPtr pszPathname = System.Runtime.InteropServices.Marshal.AllocHGlobal(SHBrowseForFolderExpand.MAX_PATH);
                bi.pidlRoot = pidlRoot;
                bi.hwndOwner = this.hWndOwner;
                bi.pszDisplayName = pszPathname;
                bi.lpszTitle = this.descriptionText;
                // Because BrowseCallbackProc is an instance method, the callback can reach this
                // object's handle fields.
                bi.lpfn = new Win32API.Shell32.BFFCALLBACK(this.BrowseCallbackProc);
                bi.ulFlags = iFlag;
                // This ANSI copy of selectedPath comes back to BrowseCallbackProc as lpData at
                // initialization. It must outlive the dialog, so it is freed only after
                // SHBrowseForFolder returns.
                bi.lParam = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(this.selectedPath);
                ppidl = Win32API.Shell32.SHBrowseForFolder(ref bi);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pszPathname);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(bi.lParam);
                // A zero ID list means the user closed the dialog without confirming.
                if (ppidl == IntPtr.Zero)
                {
                    return DialogResult.Cancel;
                }
                System.Text.StringBuilder szPath = new System.Text.StringBuilder(SHBrowseForFolderExpand.MAX_PATH);
                int pathFound = Win32API.Shell32.SHGetPathFromIDList(ppidl, szPath);
                // Items such as the Printers folder have no file system path, so this call returns
                // 0 and the result is Cancel even though the user pressed OK.
                if (pathFound == 0)
                {
                    return DialogResult.Cancel;
                }
                this.directoryPath = szPath.ToString();
            }
            finally
            {
                // Runs on every exit from the try block, including the Cancel returns, so both ID
                // lists are released. pidlRoot is non-zero here because of the earlier check.
                Win32API.IMalloc malloc = GetSHMalloc();
                malloc.Free(pidlRoot);
                if (ppidl != IntPtr.Zero)
                {
                    malloc.Free(ppidl);
                }
            }
            return DialogResult.OK;
        }

        /// <summary>
        /// The shell calls this with notifications, and it always returns 1. For the
        /// validation-failed notifications, a nonzero return keeps the dialog open after the
        /// message box.
        /// </summary>
        private int BrowseCallbackProc(IntPtr hwnd, uint uMsg, IntPtr lParam, IntPtr lpData)
        {
            if (BrowseForFolderMessages.BFFM_INITIALIZED == (BrowseForFolderMessages)uMsg)
            {
                // FindWindowEx searches after the child given as its second argument. So
                // hMakeNewFolder, buttonOK and buttonCancel are the first, second and third Button
                // windows after the edit box. If the dialog's control order differs, the wrong
                // buttons get relabeled.
                this.hStaticTextTop = Win32API.Shell32.FindWindowEx(hwnd, IntPtr.Zero, "Static", null);
                this.hTreeView = Win32API.Shell32.FindWindowEx(hwnd, IntPtr.Zero, "SysTreeView32", null);
                // If the tree view is not a direct child, the namespace container is used as the
                // anchor, so hStaticTextEditBox is still the first Static after it.
                if (this.hTreeView == System.IntPtr.Zero)
                {
                    this.hTreeView = Win32API.Shell32.FindWindowEx(hwnd, IntPtr.Zero, "SHBrowseForFolder ShellNameSpace Control", null);
                }
                this.hStaticTextEditBox = Win32API.Shell32.FindWindowEx(hwnd, this.hTreeView, "Static", null);
                this.hEditBox = Win32API.Shell32.FindWindowEx(hwnd, IntPtr.Zero, "Edit", null);
                this.hMakeNewFolder = Win32API.Shell32.FindWindowEx(hwnd, this.hEditBox, "Button", null);
                this.buttonOK = Win32API.Shell32.FindWindowEx(hwnd, this.hMakeNewFolder, "Button", null);
                this.buttonCancel = Win32API.Shell32.FindWindowEx(hwnd, this.buttonOK, "Button", null);
            
                Win32API.Shell32.SetWindowText(hwnd, Program.RsMgr.GetString("SelectFolder"));
                Win32API.Shell32.SetWindowText(this.hStaticTextTop, Program.RsMgr.GetString("SpecifyFolderHJM"));
                Win32API.Shell32.SetWindowText(this.hEditBox, "");
                Win32API.Shell32.SetWindowText(this.hStaticTextEditBox, Program.RsMgr.GetString("FullPath"));
                Win32API.Shell32.SetWindowText(this.buttonOK, Program.RsMgr.GetString("OK"));
                Win32API.Shell32.SetWindowText(this.buttonCancel, Program.RsMgr.GetString("Cancel"));

                
                // lpData is zero when selectedPath was null, because StringToHGlobalAnsi returns
                // zero for null; in that case nothing is preselected.
                if (lpData != System.IntPtr.Zero)
                {
                    // A wParam of 1 tells the dialog that lParam is a path string. lpData is the ANSI
                    // start folder that ShowDialog put in bi.lParam, which matches the A variant.
                    Win32API.Shell32.SendMessage(hwnd, (uint)BrowseForFolderMessages.BFFM_SETSELECTIONA, new IntPtr(1), lpData);
                }
            }
            else if (BrowseForFolderMessages.BFFM_IUNKNOWN == (BrowseForFolderMessages)uMsg)
            {
                // The BFFM_IUNKNOWN notification clears the edit box.
                Win32API.Shell32.SetWindowText(this.hEditBox, "");
            }
            else if (BrowseForFolderMessages.BFFM_SELCHANGED == (BrowseForFolderMessages)uMsg)
            {
                // Resets the shared buffer so that each notification starts from an empty string.
                szDir.Length = 0;
                // A selection is rejected when it has no path or is not writable: the edit box is
                // cleared, OK is disabled and a message is shown. The dialog enables OK again on
                // the next selection change. lastValidDir changes only for accepted folders.
                if(Win32API.Shell32.SHGetPathFromIDList(lParam, szDir) != 1 || !Utils.CheckDirectoryWritable(szDir.ToString()))
                {
                    Win32API.Shell32.SetWindowText(this.hEditBox, "");
                    Win32API.Shell32.SendMessage(hwnd, (uint)BrowseForFolderMessages.BFFM_ENABLEOK, IntPtr.Zero, IntPtr.Zero);
                    System.Windows.Forms.MessageBox.Show(Program.RsMgr.GetString("ThisFolderCanNotSelect"));
                    
                }
                else
                {
                    lastValidDir = szDir.ToString();
                    // hEditBox stays zero when no Edit child was found at initialization.
                    if (this.hEditBox != System.IntPtr.Zero)
                    {
                        Win32API.Shell32.SetWindowText(this.hEditBox, szDir.ToString());
                    }
                }
            }
            else if (BrowseForFolderMessages.BFFM_VALIDATEFAILEDA == (BrowseForFolderMessages)uMsg)
            {
                System.Windows.Forms.MessageBox.Show(Program.RsMgr.GetString("InvalidFolderPath"));
            }
            else if (BrowseForFolderMessages.BFFM_VALIDATEFAILEDW == (BrowseForFolderMessages)uMsg)
            {
                // ANSI and Unicode validation failures show the same message.
                System.Windows.Forms.MessageBox.Show(Program.RsMgr.GetString("InvalidFolderPath"));
            }
            return 1;
        }

        /// <summary>
        /// Sets or clears mask in publicOptions only. For example, setting OnlyFilesystem to false
        /// turns 81 into 81 &amp; ~1 = 80.
        /// </summary>
        private void SetOptionField(int mask, bool turnOn)
        {
            if (turnOn)
            {
                this.publicOptions |= mask;
            }
            else
            {
                this.publicOptions &= ~mask;
            }
        }

        // Properties
        [Category("Navigation"), DefaultValue(true), Description("Only return file system directories. If the user selects folders that are not part of the file system, the OK button is unavailable.")]
        public bool OnlyFilesystem
        {
            get
            {
                return ((this.publicOptions & 1) != 0);
            }
            set
            {
                this.SetOptionField(1, value);
            }
        }

        [DefaultValue(typeof(FolderID), "0"), Description("Location of the root folder from which to start browsing. Only the specified folder and any folders beneath it in the namespace hierarchy appear in the dialog box."), Category("Navigation")]
        public FolderID StartLocation
        {
            get
            {
                return this.startLocation;
            }
            set
            {
                // The demand throws a SecurityException when window UI permission is not granted,
                // and the location then stays unchanged.
                new UIPermission(UIPermissionWindow.AllWindows).Demand();
                this.startLocation = value;
            }
        }

        [Category("Navigation"), Description("Full path to the folder slected by the user.")]
        public string DirectoryPath
        {
            // Read-only. Only a confirmed ShowDialog call changes this value.
            get
            {
                return this.directoryPath;
            }
        }

        public bool RestrictToSubfolders
        {
            get
            {
                // Bit 8 is off by default, since 81 does not include it.
                return ((this.publicOptions & 8) != 0);
            }
            set
            {
                this.SetOptionField(8, value);
            }
        }

        public bool BrowseForEverything
        {
            get
            {
                // Bit 0x4000 is off by default. It changes only publicOptions, so it joins the
                // flags on the next ShowDialog call.
                return ((this.publicOptions & 0x4000) != 0);
            }
            set
            {
                this.SetOptionField(0x4000, value);
            }
        }
    }
}
