/*
 * Reads and writes string values in one INI file through the Windows kernel32 private-profile
 * functions, using the path held by the instance. The indexer and GetValue read through a
 * 256-character buffer, and the indexer setter writes straight to the file. CheckAndMakeINI_File
 * makes sure a file exists at a given path by creating the folder and file if needed. If that
 * fails, it falls back to a file of the same name in the application base folder. It returns the
 * usable path or an empty string but never changes the stored path, so a caller must hand the
 * result to FilePath itself.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;

namespace PELVODEX
{
    /// <summary>
    /// Holds only a path; every read and write reopens the file through kernel32, so nothing is
    /// cached between calls.
    /// </summary>
    internal class INI
    {//INIファイルのアクセス用クラス
        /// <summary>
        /// Target of the indexer and GetValue; CheckAndMakeINI_File never assigns it, because its
        /// own parameter of the same name hides it.
        /// </summary>
        string filePath;//INIファイルのパス

        /// <summary>
        /// Copies the value for section and key into the buffer, at most nSize characters including
        /// the terminating null, or copies the default when the key is absent; the returned count
        /// is ignored here.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern int GetPrivateProfileString(
            string lpApplicationName,
            string lpKeyName,
            string lpDefault,
            StringBuilder lpReturnedstring,
            int nSize,
            string lpFileName);

        /// <summary>
        /// Writes key=value under the section, creating the section and the file when they do not
        /// exist yet.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern int WritePrivateProfileString(
            string lpApplicationName,
            string lpKeyName,
            string lpstring,
            string lpFileName);


        public INI(string FilePath)
        {
            filePath = FilePath;
        }


        /// <summary>
        /// A missing key and an empty value both read as "", and a value longer than 255 characters
        /// comes back cut short by the 256-character buffer.
        /// </summary>
        public string this[string section, string key]
        {
            get
            {
                StringBuilder buf = new StringBuilder(256);
                GetPrivateProfileString(section, key, string.Empty, buf, buf.Capacity, filePath);
                return buf.ToString();
            }

            set
            {
                WritePrivateProfileString(section, key, value, filePath);
            }
        }

        /// <summary>
        /// INIファイルから指定セクションと指定キーの値を得る
        /// </summary>
        /// <param name="section">読み出し先セクション名</param>
        /// <param name="key">読み出し先キー名</param>
        /// <param name="defaultvalue">指定のキーが無かった場合に返す文字列</param>
        /// <returns></returns>
        public string GetValue(string section, string key, string defaultvalue)
        {
            // Same as the indexer getter, but the caller's default is returned for a missing key,
            // and it is cut to the same 255 characters.
            StringBuilder buf = new StringBuilder(256);
            GetPrivateProfileString(section, key, defaultvalue, buf, buf.Capacity, filePath);
            return buf.ToString();
        }

        /// <summary>
        /// 指定パスのINI_Fileの存在チェックし、無かったら、作成も試す。
        /// └→ 成功したら、そのパスを返す／失敗したら、空文字列を返す。　ちゃんと、使ってくれよ！
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns> string [ OK  : ファイルパス ]
        ///                  [ NG  : 空文字列 ]
        /// </returns>
        internal string CheckAndMakeINI_File(string filePath)
        {
            // [ 戻り値用 初期化 ]
            string resltString = "";

            // [ 入力チェック ]
            if (filePath == null) { return resltString; } //  引数の文字列が Nullならアウトです。帰ってくんな！
            // Empty text is refused like null, so both give "".
            if (0 >= filePath.Length) { return resltString; } //  引数の文字列が 空なら、アウトです。帰ってくんな！

            // [ とりあいず、File存在しないと。どうにもならんですよ。 ]
            bool makeFileFailed = false;
            // 存在チェックNGの処理
            if (!File.Exists(filePath))
            {   //  ----------------------
                // Fileが存在しない。
                //  ファイル作成し直す。
                // [ file Createうながす。 ]

                // < arg:pathの親ﾌｫﾙﾀﾞが無いと、Createで、死ぬ。　>
                // チェック＆親ﾌｫﾙﾀﾞ作っとく。
                string okFolderPath = Path.GetDirectoryName(filePath);
                // For a bare name such as "a.ini" the folder part is "", which Directory.Exists
                // rejects and CreateDirectory throws on. The failure flag is then set and the
                // base-folder fallback below is used instead.
                if (!Directory.Exists(okFolderPath))
                {
                    try
                    {
                        Directory.CreateDirectory(okFolderPath);
                    }
                    catch (Exception)
                    {
                        makeFileFailed = true; //  確実に、NG
                    }
                }
                if (!makeFileFailed)
                {   // [ ここから、やっとこ　file作っていけるような。 ]
                    try
                    {
                        // Create leaves an open FileStream; closing it at once releases the handle
                        // so later profile writes can open the empty file.
                        System.IO.File.Create(filePath).Close();
                        // 成功です。処理終わらす。
                        resltString = filePath;
                    }
                    catch (Exception)
                    {
                        makeFileFailed = true; // 確実に、NG
                    }
                }
            }
            else
            {
                // ファイルは存在するので、OKDa。
                resltString = filePath;
            }

            // Fallback keeps only the file name. For example, "X:\\gone\\app.ini" with an
            // uncreatable folder becomes BaseDirectory + separator + "app.ini".
            if (makeFileFailed)
            {
                // [ まずは、ファイル名だけ、あるかどうか。 ]
                string okFileName = System.IO.Path.GetFileName(filePath);
                // A path ending in a separator yields an empty name, and then no fallback is tried
                // and "" is returned.
                if (0 < okFileName.Length)
                { //  Nullで無い方確認しているので、オケです。
                    // (大抵が アプリと　同じFolderに INI置いているとおもうので)
                    // Startupﾌｫﾙﾀﾞで、Fileあるならば、それを、採用させてもらう。

                    // [ Startup_Pathの変更 ] 
                    filePath = System.AppDomain.CurrentDomain.BaseDirectory + System.IO.Path.DirectorySeparatorChar + okFileName;
                    // Startupﾌｫﾙﾀﾞに該当ﾌｧｲﾙが、なかったらば、作成を試す。
                    if (!System.IO.File.Exists(filePath))
                    {   // 不存在
                        // A failed create here is swallowed, so the result stays "".
                        try
                        {
                            System.IO.File.Create(filePath).Close();
                            // 成功です。処理終わらす。
                            resltString = filePath;
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else
                    {
                        // An existing file in the base folder is taken as is.
                        resltString = filePath;
                    }
                }
            }

            // 戻り値返す
            return resltString;

        }

        /// <summary>
        /// Setting this redirects every later read and write to another file without checking that
        /// it exists.
        /// </summary>
        public string FilePath
        {
            get
            {
                return filePath;
            }

            set
            {
                filePath = value;
            }
        }
    }
}
