namespace PELVODEX
{
    using System;
    using System.Runtime.InteropServices;
    using System.Text;

    /// <summary>
    /// The Windows shell and window functions SHBrowseForFolderExpand calls. Strings are ANSI,
    /// as the picker's BFFM_SETSELECTIONA and MAX_PATH-byte display buffer expect. Under Mono
    /// shell32.dll and user32.dll are mapped to stubs/libwin32stub.so (src/App.config).
    /// </summary>
    public static class Win32API
    {
        /// <summary>
        /// The shell's task allocator. Alloc and Realloc are declared only so that Free sits in
        /// its vtable slot.
        /// </summary>
        [ComImport, Guid("00000002-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IMalloc
        {
            [PreserveSig] IntPtr Alloc(UIntPtr cb);
            [PreserveSig] IntPtr Realloc(IntPtr pv, UIntPtr cb);
            [PreserveSig] void Free(IntPtr pv);
        }

        public static class Shell32
        {
            public delegate int BFFCALLBACK(IntPtr hwnd, uint uMsg, IntPtr lParam, IntPtr lpData);

            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
            public struct BROWSEINFO
            {
                public IntPtr hwndOwner;
                public IntPtr pidlRoot;
                public IntPtr pszDisplayName;
                public string lpszTitle;
                public int ulFlags;
                public BFFCALLBACK lpfn;
                public IntPtr lParam;
                public int iImage;
            }

            [DllImport("shell32.dll", CharSet = CharSet.Ansi)]
            public static extern IntPtr SHBrowseForFolder(ref BROWSEINFO lpbi);

            [DllImport("shell32.dll", CharSet = CharSet.Ansi)]
            public static extern int SHGetPathFromIDList(IntPtr pidl, StringBuilder pszPath);

            [DllImport("shell32.dll")]
            public static extern int SHGetSpecialFolderLocation(IntPtr hwndOwner, int nFolder, out IntPtr ppidl);

            [DllImport("shell32.dll")]
            public static extern int SHGetMalloc(out IMalloc ppMalloc);

            [DllImport("user32.dll", CharSet = CharSet.Ansi)]
            public static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

            [DllImport("user32.dll", CharSet = CharSet.Ansi)]
            public static extern bool SetWindowText(IntPtr hWnd, string lpString);

            [DllImport("user32.dll", CharSet = CharSet.Ansi)]
            public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

            [DllImport("user32.dll")]
            public static extern IntPtr GetActiveWindow();
        }
    }
}
