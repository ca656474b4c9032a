/*
 * Gathers static helpers for a WinForms app. They trim and count text against byte or
 * display-width limits, choose non-colliding file names, probe file and directory access, fit font
 * sizes to controls, turn version strings into sortable numbers, compute FNV-1 hashes, and pack
 * typed values into a byte array at offsets from HajimeDef.BindingMap. Two pieces of static state
 * are shared. OutputPath and StrmWrt form a text log that Output2FileCreate opens,
 * Output2FileWrite appends to and Output2FileClose ends; the CutDownIndex fields cache a Graphics,
 * a 10pt MS Gothic font and the width of "M", built lazily by CheckVarHalfFull for the half-width
 * counting methods. GetUniqueHjmFileFullPath and Output2FileCreate both pass through
 * CheckFileNameExist, which uses FileSuffixReg to add or bump a "~n" suffix. FontSpecific only
 * holds font, colour and text-range settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace PELVODEX
{
    /// <summary>
    /// はじめ用ユーティリティクラス
    /// </summary>
    class Utils
    {
        /// <summary>ファイル状態なし</summary>
        public const Int32 File_NoPath = 0;

        /// <summary>ファイル無し</summary>
        public const Int32 File_NoFile = 1;

        /// <summary>ファイル権限無し</summary>
        public const Int32 File_NoPermit = 2;

        /// <summary>読み込み可能</summary>
        public const Int32 File_CanRead = 3;

        /// <summary>FNVハッシュアルゴリズムで使用するオフセット(32bit)</summary>
        internal const UInt32 FNV_OFFSET_BASIS_32 = 2166136261;

        /// <summary>FNVハッシュアルゴリズムで使用する素数(32bit)</summary>
        internal const UInt32 FNV_PRIME_32 = 16777619;
        /// <summary>
        /// 切り取りの際、Encodingで指定したバイト数に収まるかどうか確認します。
        /// 収まる場合の長さを返します。
        /// </summary>
        /// <param name="enc">バイト数を数えるEncoding</param>
        /// <param name="str">API通知データ</param>
        /// <param name="start">チェック開始位置</param>
        /// <param name="byteSize">チェック終わり</param>
        /// <returns>通知データ</returns>
        internal static string GetRoundString(System.Text.Encoding enc, string str,
            int start, int byteSize)
        {
            // Returns the longest prefix of str from start whose byte count under enc is at most
            // byteSize. If the whole tail fits, it is returned at once; otherwise the loop grows
            // the candidate one char at a time until it overflows. Example with UTF-8, str "aあb",
            // start 0, byteSize 3: the tail needs 5 bytes, length 1 needs 1 and length 2 needs 4,
            // so "a" is returned.
            string retStr = "";

            if (enc.GetByteCount(str.Substring(start)) <= byteSize)
            {
                retStr = str.Substring(start);
            }
            else
            {
                Int32 workLength = 1;
                // The loop cannot run past the end of str, because the full tail is already known
                // to exceed byteSize, so some shorter length overflows first.
                while (byteSize >= enc.GetByteCount(str.Substring(start, workLength)))
                {
                    retStr = str.Substring(start, workLength);
                    ++workLength;
                }
                // When the loop ends, workLength is one past the last fitting length, hence the
                // pre-decrement; this also yields "" when the first character alone exceeds
                // byteSize.
                retStr = str.Substring(start, --workLength);
            }
            return retStr;
        }
        /// <summary>
        /// オブジェクトをシリアライズしてバイト列へ変換し比較。
        /// </summary>
        /// <param name="o1">比較元オブジェクト</param>
        /// <param name="o2">比較先オブジェクト</param>
        /// <returns>判定結果</returns>
        internal static bool CompareBySerialize(object o1, object o2)
        {
            // Two objects count as equal when BinaryFormatter turns them into identical byte
            // sequences, so every type in both object graphs must be serializable or Serialize
            // throws before any comparison happens.
            bool ret = false;
            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream ms1 = new MemoryStream();
            bf.Serialize(ms1, o1);
            MemoryStream ms2 = new MemoryStream();
            bf.Serialize(ms2, o2);
            // ToArray copies only the bytes actually written, so the comparison covers exactly the
            // serialized length of each stream.
            if (CompareByteArrays(ms1.ToArray(), ms2.ToArray()))
            {
                ret = true;
            }
            ms1.Close();
            ms2.Close();
            return ret;
        }
        /// <summary>
        /// シリアライズされたバイト配列を比較。
        /// </summary>
        /// <param name="a">比較元のバイト配列</param>
        /// <param name="b">比較先のバイト配列</param>
        /// <returns>判定結果</returns>
        private static bool CompareByteArrays(byte[] a, byte[] b)
        {
            // A length difference settles the result without scanning; otherwise the first
            // differing byte returns false, and two empty arrays compare equal.
            if (a.Length != b.Length)
            {
                return false;
            }
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != b[i])
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 文字列（UTF-16等）から指定桁数分の文字数を標準エンコーディング（HJMファイル用）のバイト数に変更した場合に、
        /// 指定桁数ちょうどになる場合の指定文字数を返却
        /// </summary>
        /// <param name="str">処理対象の文字列</param>
        /// <param name="start">範囲の開始インデックス</param>
        /// <param name="width">指定した桁数 結果はこの桁数ぴったり = StandardEncodingの桁数ぴったりであるならば返却</param>
        /// <returns>空文字「""」=失敗　指定文字列n文字</returns>
        private string checkStrLengthEqByteCount(string str, int start, int width)
        {
            // start is 1-based: Substring begins at start - 1, and the range test accepts only
            // windows that end at or before the last character. Example: "ABCDE" with start 2 and
            // width 3 takes "BCD", returned only if HajimeDef.EncodingType encodes it in exactly 3
            // bytes; a multi-byte character or a window past the end gives "".
            string retStr = "";
            if (start + width - 1 <= str.Length)
            {
                string targetStr = str.Substring(start - 1, width);
                if (HajimeDef.EncodingType.GetBytes(targetStr).Length == width)
                {
                    retStr = targetStr;
                }
            }
            return retStr;
        }
        /// <summary>
        /// 温度変換・摂氏→華氏
        /// 華氏＝摂氏*9/5+32
        /// </summary>
        /// <param name="temperatureCelsius">摂氏</param>
        /// <returns>華氏</returns>
        internal static double CelsiusToFahrenheit(string temperatureCelsius)
        {
            // double.Parse follows the current thread culture, so the decimal separator of the
            // input must match it. Example: "100" gives 100 * 9 / 5 + 32 = 212, and "-40" gives
            // -40.
            return (double.Parse(temperatureCelsius) * 9 / 5) + 32;
        }
        /// <summary>
        /// 重複しない計測値より計算で取得したHJMファイル名を設定
        /// </summary>
        /// <param name="OmitExtension">true=拡張子を付けない</param>
        /// <param name="Data">Dataオブジェクト</param>
        /// <returns>重複しないHJMファイルのフルパス</returns>
        internal static string GetUniqueHjmFileFullPath(bool OmitExtension, Hajime.Data Data)
        {
            // The base name is the inspection number, an underscore and the inspection date as
            // yyyyMMdd, placed directly under Hajime.FolderPath.
            string rsltStr = Hajime.FolderPath + System.IO.Path.DirectorySeparatorChar +
                            Data.Header.Content.InspectionNumber +
                            "_" +
                            Data.Header.Content.InspectionDateTime.ToString("yyyyMMdd");
            // With OmitExtension true, the collision check below looks for a file with no
            // extension, so an existing same-named .hjm file does not push the name to a "~n"
            // variant.
            if (!OmitExtension)
            {
                rsltStr += ".hjm";
            }
            // CheckFileNameExist rewrites rsltStr in place until no file exists at that path; its
            // bool result is not needed here.
            CheckFileNameExist(ref rsltStr);
            return rsltStr;
        }
        /// <summary>
        /// 存在するファイルパスであれば、ファイル名にインクリメントした番号を付けて返却
        /// </summary>
        /// <param name="filePath">対象のファイルパス（存在する場合は新しいファイルパスに置き換え）</param>
        /// <returns>true=filePathにファイル無し,false=filePathにある=オーバーコールするならこちらの値を使うこと</returns>
        internal static bool CheckFileNameExist(ref string filePath)
        {
            // bRet is true only when the path passed in is already free. Whenever a rename happens
            // the method returns false, because the recursive call's result is discarded and only
            // filePath carries the new name.
            bool bRet = false;
            if (File.Exists(filePath))
            {
                string dirPath = System.IO.Path.GetDirectoryName(filePath);
                string fileName = System.IO.Path.GetFileNameWithoutExtension(filePath);
                string fileExtension = System.IO.Path.GetExtension(filePath);
                bool bNum = false;
                Int32 indexTake = 1;
                //~数値チェック
                Match match = FileSuffixReg.Match(fileName);
                if (match.Success)
                {
                    fileName = match.Groups[1].Value;
                    indexTake = Int32.Parse(match.Groups[2].Value) + 1;
                    bNum = true;
                }
                // Each recursion tries the next number. Example: if "x.hjm" and "x~1.hjm" both
                // exist, the first pass yields "x~1.hjm", and the recursive call finds it taken
                // and moves on to "x~2.hjm", which is kept if free.
                if (bNum)
                {
                    //数値だったらインクリメントして再帰
                    filePath = dirPath +
                               System.IO.Path.DirectorySeparatorChar +
                               fileName +
                               "~" +
                               indexTake +
                               fileExtension;
                    CheckFileNameExist(ref filePath);
                }
                else
                { //数値じゃなかったら新しい~番号を付けて再帰
                    // A name without a counter starts at "~1", and the extension stays after the
                    // suffix, so "report.hjm" becomes "report~1.hjm".
                    filePath = dirPath +
                               System.IO.Path.DirectorySeparatorChar +
                               fileName +
                               "~" + "1" +
                               fileExtension;
                    CheckFileNameExist(ref filePath);
                }
            }
            else
            {
                bRet = true;
            }
            return bRet;
        }
        /// <summary>
        /// 文字比較を行い、食い違いがあったら指定文字列で上書き
        /// </summary>
        /// <param name="Str1">比較文字列１</param>
        /// <param name="Str2">比較文字列２</param>
        /// <param name="StrDefault">比較文字列１にあった場合に上書きする文字列</param>
        internal static void CompareString(ref string Str1, string Str2, string StrDefault)
        {
            // A null Str1 is left untouched. Otherwise Str1 becomes StrDefault when Str2 is null
            // or differs by ordinal comparison, and keeps its value when the two are equal. Called
            // repeatedly with one Str1 over several Str2 values, Str1 keeps its value only while
            // every Str2 matches it.
            if (Str1 != null)
            {
                if (Str2 != null && 0 <= Str2.Length)
                {
                    if (!Str1.Equals(Str2))
                    {
                        Str1 = StrDefault;
                    }
                }
                else
                {
                    Str1 = StrDefault;
                }
            }
        }
        /// <summary>
        /// 書き込み権限があるかどうかテストしてboolで返却
        /// </summary>
        /// <param name="TargetDirPath">テスト対象のパス</param>
        /// <returns>true=使える false=使えない</returns>
        internal static bool CheckDirectoryWritable(string TargetDirPath)
        {
            // Writability is proven by creating and then deleting testDelete.txt in the directory;
            // any exception from either step leaves the result false. An empty path or a missing
            // directory returns false without touching the disk, and a null path throws on Length.
            bool rslt = false;
            if (0 < TargetDirPath.Length && Directory.Exists(TargetDirPath))
            {
                string tempFilePath = TargetDirPath + System.IO.Path.DirectorySeparatorChar + "testDelete.txt";
                try
                {
                    File.Create(tempFilePath).Close();
                    File.Delete(tempFilePath);
                    rslt = true;
                }
                catch (Exception) { }
            }
            return rslt;
        }


        public static double ToRoundUp(double dValue, int iDigits)
        {
            // Rounds away from zero at iDigits decimal places by scaling with 10^iDigits. Example:
            // 1.231 with 2 digits scales to 123.1, Ceiling gives 124, result 1.24; -1.231 uses
            // Floor to reach -124 and gives -1.24. A negative iDigits rounds to tens, hundreds and
            // so on.
            double dCoef = System.Math.Pow(10, iDigits);

            return dValue > 0 ? System.Math.Ceiling(dValue * dCoef) / dCoef :
                                System.Math.Floor(dValue * dCoef) / dCoef;
        }

        public static double ToRoundDown(double dValue, int iDigits)
        {
            // Mirror of ToRoundUp that rounds toward zero: 1.239 with 2 digits gives Floor(123.9)
            // / 100 = 1.23, and -1.239 gives Ceiling(-123.9) / 100 = -1.23.
            double dCoef = System.Math.Pow(10, iDigits);

            return dValue > 0 ? System.Math.Floor(dValue * dCoef) / dCoef :
                                System.Math.Ceiling(dValue * dCoef) / dCoef;
        }

        /// <summary>
        /// 引数の各コントロールに表示されるのにぴったりなサイズを計算して返す
        /// </summary>
        internal static float GetFitFontSize(Control Control, FontFamily FontFamily, FontStyle FontStyle, float TextRateWidth, float TextRateHeight, int WidthOffset, int HeightOffset,
            int ForceWidth, int ForceHeight)
        {
            // The size box is the control size scaled by TextRateWidth and TextRateHeight. An
            // offset smaller than the margin the scaling leaves is dropped, since that margin
            // already covers it. Example: width 200 with rate 0.9 gives a limit of 180 and a
            // margin of 20, so WidthOffset 10 becomes 0, while WidthOffset 30 leaves 150.
            Graphics g = Control.CreateGraphics();
            int widthLimit = (int)(Control.Width * TextRateWidth);
            if (WidthOffset < (Control.Width - widthLimit))
            { //左に余白あり
                WidthOffset = 0;
            }
            int heightLimit = (int)(Control.Height * TextRateHeight);
            if (HeightOffset < (Control.Height - heightLimit))
            { //上に余白あり
                HeightOffset = 0;
            }
            int sizeLimitWidth = widthLimit - WidthOffset;
            // A positive ForceWidth replaces the computed limit outright; zero or a negative value
            // is added to it as an adjustment, so -10 shrinks a 180 limit to 170. ForceHeight
            // works the same way below.
            if (0 < ForceWidth)
            {
                sizeLimitWidth = ForceWidth;
            }
            else
            {
                sizeLimitWidth += ForceWidth;
            }
            int sizeLimitHeight = heightLimit - HeightOffset;
            if (0 < ForceHeight)
            {
                sizeLimitHeight = ForceHeight;
            }
            else
            {
                sizeLimitHeight += ForceHeight;
            }
            string ctrlText = Control.Text;
            // Empty text is measured as "X", so the size still reflects one line of the font.
            if (ctrlText.Length <= 0)
            {
                ctrlText = "X";
            }
            // A null FontFamily falls back to the control's own family; the starting size always
            // comes from the control's current font.
            if (FontFamily == null)
            {
                FontFamily = Control.Font.FontFamily;
            }
            float levelSize = Control.Font.Size;
            //ベースサイズをシフトJISバイト単位の時と同じにすると、Msゴシックの抜けがなくなる。
            levelSize = (float)Math.Ceiling(levelSize);
            Font testFont = new Font(FontFamily, levelSize, FontStyle);
            SizeF testSize = g.MeasureString(ctrlText, testFont);
            // The search first grows one point at a time while the text is strictly inside both
            // limits, then shrinks while either dimension exceeds its limit. The result is the
            // largest whole size that fits once the upward overshoot is undone.
            while (Math.Ceiling(testSize.Width) < sizeLimitWidth && (Math.Ceiling(testSize.Height) < sizeLimitHeight))
            {
                levelSize++;
                testFont.Dispose();
                testFont = new Font(FontFamily, levelSize, FontStyle);
                testSize = g.MeasureString(ctrlText, testFont);
            }
            while (Math.Ceiling(testSize.Width) > sizeLimitWidth || Math.Ceiling(testSize.Height) > sizeLimitHeight)
            {
                levelSize--;
                // If even 1 point does not fit, the loop stops at zero and the method returns 0, a
                // size the Font constructor rejects.
                if (levelSize <= 0)
                {
                    break;
                }
                testFont.Dispose();
                testFont = new Font(FontFamily, levelSize, FontStyle);
                testSize = g.MeasureString(ctrlText, testFont);
            }
            testFont.Dispose();
            g.Dispose();
            return (float)(Math.Floor(levelSize));
        }
        public static bool IsFileOK(System.IO.FileAccess fileAccess, string path)
        {
            // FileShare.None makes the open fail whenever another handle to the file is open, so
            // false can mean locked as well as missing or forbidden. Every exception is swallowed,
            // and the stream is closed right after the test.
            bool fileOk = false;
            System.IO.FileStream fs = null;
            try
            {
                fs = new System.IO.FileStream(path, System.IO.FileMode.Open, fileAccess, System.IO.FileShare.None);
                fileOk = true;
            }
            catch { }
            if (fs != null)
            {
                fs.Close();
            }
            return fileOk;
        }
        /// <summary>
        /// 指定したファイルの読み込み権限のチェック
        /// </summary>
        /// <param name="Path">ファイルパス</param>
        /// <returns>読み込み権限結果　Utils.File_NoPath=未定義 Utils.File_NoFile=ファイル無し
        /// Utils.File_NoPermit=読み込み権限無し Utils.File_CanRead=読み込み可能</returns>
        public static Int32 FileCanRead(string Path)
        {
            // Checks run in order: a null or empty path gives File_NoPath, and a missing file
            // gives File_NoFile. A file IsFileOK cannot open exclusively for reading gives
            // File_NoPermit, and anything else gives File_CanRead. File_NoPermit therefore also
            // covers a file that another process holds open.
            Int32 rsltInt = File_NoPath;
            if (Path != null && 0 < Path.Length)
            {
                if (File.Exists(Path))
                {
                    if (!IsFileOK(System.IO.FileAccess.Read, Path))
                    {
                        rsltInt = File_NoPermit;
                    }
                    else
                    {
                        rsltInt = File_CanRead;
                    }
                }
                else
                {
                    rsltInt = File_NoFile;
                }
            }
            return rsltInt;
        }
        /// <summary>
        /// ディレクトリの読み込み権限の有無を返却する。
        /// </summary>
        /// <param name="path">ディレクトリのパス</param>
        /// <returns>true:読み込み権限有 false:エラー不正パスを含む</returns>
        public static bool DirectoryCanRead(string path)
        {
            bool allow = false;
            bool deny = false;

            // 引数チェック / パスの存在確認
            if (path == null || path.Length <= 0 || !System.IO.Directory.Exists(path)) return false;
            // Mono (Linux) has no ACLs and GetAccessControl throws: readable when it can be listed.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                try { System.IO.Directory.GetFileSystemEntries(path); return true; } catch (UnauthorizedAccessException) { return false; }
            }

            // ディレクトリのセキュリティ情報を取得する。
            System.Security.AccessControl.DirectorySecurity ds = System.IO.Directory.GetAccessControl(path);
            // On Windows the answer comes from the directory ACL rather than from listing it; a
            // missing descriptor or rule collection counts as not readable.
            if (ds == null) return false;

            // DirectorySucurityから承認済みのコレクションを取得
            System.Security.AccessControl.AuthorizationRuleCollection rules = ds.GetAccessRules(true, true, typeof(System.Security.Principal.SecurityIdentifier));
            if (rules == null) return false;
            // Rules include inherited entries and are counted whichever account they name. A rule
            // matters only if it carries the whole composite Read flag. Any such Allow sets allow,
            // any such Deny sets deny, and a single Deny outweighs every Allow.
            foreach (System.Security.AccessControl.FileSystemAccessRule rule in rules)
            {
                // 読み込み権限が付与されているか？
                // この if 文は、ファイルの属性“R”であるかどうかとは関係ないので注意願いたい
                if ((rule.FileSystemRights & System.Security.AccessControl.FileSystemRights.Read) == System.Security.AccessControl.FileSystemRights.Read)
                {
                    if (rule.AccessControlType == System.Security.AccessControl.AccessControlType.Allow)
                    {
                        allow = true;
                    }
                    else if (rule.AccessControlType == System.Security.AccessControl.AccessControlType.Deny)
                    {
                        deny = true;
                    }
                }
            }
            return (allow && !deny);
        }
        /// <summary>
        /// 引数の整数の桁数を返す
        /// </summary>
        /// <param name="num">ケタ数を取得したい整数値</param>
        /// <returns>桁数</returns>
        public static int Digit(int num)
        {
            // Counts the decimal digits of the absolute value; 0 is special-cased because Log10(0)
            // is negative infinity. Example: 12345 gives a Log10 of about 4.09, truncated to 4,
            // plus 1 = 5; -7 gives 1.
            if (num < 0)
                num *= -1;

            if (num == 0)
                return 1;

            return (int)Math.Log10(num) + 1;
        }
        public static void CheckByteNumber(ref string MsgStr, Encoding Encoding, string Target,
            string ElementName, string LocaleName)
        {
            // The limit is the allocated byte count stored as text in HajimeDef.DictElementData
            // for ElementName, so the element must be present and its value must parse as an
            // integer.
            Int32 limitBytes = Int32.Parse(HajimeDef.DictElementData[ElementName][HajimeDef.ElementAllocateByteNumber]);
            Int32 useBytes = Encoding.GetByteCount(Target);
            // MsgStr is written only when the limit is exceeded, so a message from an earlier call
            // survives a passing check. For any culture whose two-letter code is not "en", the
            // right shift halves the reported limit: a 20-byte field is reported as 10.
            if (limitBytes < useBytes)
            {
                MsgStr = "  " + LocaleName + Program.RsMgr.GetString("MessageExceedCharacters1");
                if (!Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName.Equals("en"))
                {
                    limitBytes >>= 1;
                }
                MsgStr += limitBytes;
                MsgStr += Program.RsMgr.GetString("MessageExceedCharacters2");
            }
        }
        /// <summary>
        /// Stringの後ろから指定文字数を削除する
        /// </summary>
        /// <param name="TargetString">削除対象の文字列</param>
        /// <param name="RemoveLenght">削除する文字数</param>
        public static string RemoveLastCharacter(string TargetString, int RemoveLenght)
        {
            // The count is clamped to the length, so "abc" with 5 removes everything and returns
            // "".
            if (TargetString.Length < RemoveLenght)
            {
                RemoveLenght = TargetString.Length;
            }
            return TargetString.Substring(0, TargetString.Length - RemoveLenght);
        }
        /// <summary>
        /// 渡されたコントロールのサイズと、表示文字列の描画サイズをメッセージで表示する
        /// </summary>
        /// <param name="Control">対象のコントロール</param>
        public static void ShowControleWidthHeightData(System.Windows.Forms.Control Control)
        {
            // Diagnostic helper: measures the text with the control's font and shows the control
            // size and the measured text size in one dialog.
            Graphics Graphics = Control.CreateGraphics();
            SizeF SizeF = Graphics.MeasureString(Control.Text, Control.Font);

            string messgage = " Width=" + Control.Width + " Height=" + Control.Height + "\n" +
                              " Text.Width=" + SizeF.Width + "\n" +
                              " Text.Height=" + SizeF.Height;
            MainWindow.ShowMessageDialog(null, messgage);
        }
        /// <summary>
        /// Path for the log that Output2FileCreate opens; that method may rewrite it to a "~n"
        /// variant, so after creation it holds the file actually opened.
        /// </summary>
        internal static string OutputPath = "";
        /// <summary>計測行程の処理などを直接ファイルに出力するためのストリーム</summary>
        internal static System.IO.StreamWriter StrmWrt = null;

        /// <summary>
        /// 処理中のファイルに出力する。以前の出力ファイルはクローズ。
        /// </summary>
        internal static void Output2FileCreate()
        {
            // Any log still open is closed first, so only one stream exists at a time. The file is
            // then created fresh (append false) in Shift_JIS, at a name that CheckFileNameExist
            // has moved off any existing file.
            if (StrmWrt != null)
            {
                StrmWrt.Close();
            }
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("shift_jis");
            CheckFileNameExist(ref Utils.OutputPath);
            StrmWrt = new System.IO.StreamWriter(Utils.OutputPath, false, enc);
        }
        /// <summary>
        /// 文末に改行を追加して出力。
        /// </summary>
        /// <param name="WriteContent">出力する文字列</param>
        internal static void Output2FileWrite(String WriteContent)
        {
            // Writes are dropped silently until Output2FileCreate has run and after
            // Output2FileClose. Lines end with a bare "\n", not Environment.NewLine.
            if (StrmWrt != null)
            {
                StrmWrt.Write(WriteContent + "\n");
            }
        }
        /// <summary>
        /// 直接ファイルへの出力ストリームをクローズ。
        /// </summary>
        internal static void Output2FileClose()
        {
            // Setting StrmWrt to null after Close makes repeated calls do nothing and turns later
            // writes into no-ops.
            if (StrmWrt != null)
            {
                StrmWrt.Close();
                StrmWrt = null;
            }
        }
        /// <summary>
        /// int型の配列を「,」区切りの文字列に変換します。
        /// </summary>
        /// <param name="IntArray">int型の配列</param>
        /// <returns>「,」区切りの文字列</returns>
        internal static String IntArrayToCSV(int[] IntArray)
        {
            // int->strconvert
            string[] strAry = Array.ConvertAll(IntArray, value => value.ToString());
            // Example: {1, 2, 3} gives "1,2,3"; an empty array gives "".
            string results = "";
            if (strAry.Length != 0)
            {
                /* Stringクラスの join() 静的メソッドを使って連結して区切り文字で分割 */
                results = String.Join(",", strAry);
            }
            return results;
        }
        /// <summary>
        /// Utf-16捨て文字変換対応関数。
        /// IntCodeとHexCodeのどちらかでUnicode存在有り扱いの物を見て、
        /// そのコードで存在するはずの文字に変換します。
        /// </summary>
        internal static string ConvertFromIntHexCode(Int32 IntCode, string HexCode)
        {
            // A null HexCode selects IntCode. An empty HexCode leaves realCode at 0, giving the
            // one-character string "\0". Otherwise HexCode is parsed as hexadecimal and IntCode is
            // ignored: "41" gives 65 and returns "A". ConvertFromUtf32 returns a surrogate pair
            // above 0xFFFF and throws for surrogate-range or out-of-range codes.
            Int32 realCode = 0x0000;
            if (HexCode == null)
            {
                realCode = IntCode;
            }
            else
            {
                if (0 < HexCode.Length)
                {
                    realCode = Int32.Parse(HexCode, System.Globalization.NumberStyles.HexNumber);
                }
            }
            return char.ConvertFromUtf32(realCode);
        }
        /// <summary>
        /// getLineFeedNumber関数。
        /// 引数の文字列の行数（末尾の改行は数えない）を返却
        /// </summary>
        internal static int GetLineFeedNumber(string s)
        {
            // Only '\n' is counted, so "\r\n" counts once and a lone '\r' is not a break; eofIndex
            // keeps the index of the last line feed seen.
            int sLength = s.Length;
            int eofIndex = 0;
            int linefeedCnt = 0;
            for (var i = 0; i < sLength; i++)
            {
                if (s[i] == '\n')
                {
                    linefeedCnt++;
                    eofIndex = i;
                }
            }
            // A trailing line feed does not start a new line. For example, "a\nb" gives 2 and
            // "a\nb\n" gives 2, while "a" and "" give 1.
            if (0 < linefeedCnt && eofIndex == sLength - 1)
            {
                return linefeedCnt;
            }
            else
            {
                return linefeedCnt + 1;
            }
        }
        /// <summary>
        /// 引数コントロールの文字列に対して、指定フォントを適用して、
        /// 表示に必要な幅と高さを返却します。
        /// </summary>
        /// <param name="Control">対象のコントロール</param>
        /// <param name="NewText">計算対象の文字列、NULLならControl.Textを採用</param>
        /// <param name="NewFont">計算対象のフォント、NULLならControl.Fontを採用</param>
        /// <returns>[0]=表示Ⅹ,[1]=表示Y</returns>
        internal static int[] GetLinesWidthHeight(Control Control, string NewText = null, Font NewFont = null)
        {
            // Both branches measure with a temporary Graphics from the control, which is disposed
            // before returning.
            int[] retInt = new int[2];
            Graphics Graphics = Control.CreateGraphics();
            string ctrlText;
            if (NewText == null) { ctrlText = Control.Text; } else { ctrlText = NewText; }
            Font reqChaFont;
            if (NewFont == null) { reqChaFont = Control.Font; } else { reqChaFont = NewFont; }
            int lineFeedCount = GetLineFeedNumber(ctrlText);
            // lineFeedCount comes from GetLineFeedNumber, so text whose only line feed is a
            // trailing one is treated as a single line.
            if (lineFeedCount == 1)//改行無し
            {
                if (ctrlText.Length <= 0) { ctrlText = "X"; }
                // Empty text is replaced by "X" so the height is still one line of the font.
                SizeF newReqSize = Graphics.MeasureString(ctrlText, reqChaFont);
                retInt[0] = (int)Math.Ceiling(newReqSize.Width);
                retInt[1] = (int)Math.Ceiling(newReqSize.Height);
            }
            else//改行有り
            {
                string[] splitByLf = ctrlText.Split('\n');
                if (splitByLf[0].Length <= 0) { splitByLf[0] = "X"; }
                // For several lines, the width is that of the whole text, but the height is the
                // line count times the height of the first line alone. Example: three lines whose
                // first line measures 15.2 high give Ceiling(45.6) = 46.
                SizeF newAllSize = Graphics.MeasureString(ctrlText, reqChaFont);
                SizeF newOneSize = Graphics.MeasureString(splitByLf[0], reqChaFont);
                retInt[0] = (int)Math.Ceiling(newAllSize.Width);
                retInt[1] = (int)Math.Ceiling(lineFeedCount * newOneSize.Height);
            }
            Graphics.Dispose();
            return retInt;
        }

        /// <summary>
        /// FNV-1 Hash関数
        /// </summary>
        /// <param name="byteAry">A byte array</param>
        /// <param name="startCnt">1st byte's index (zero-based).</param>
        /// <param name="endPosition">End byte's index (It is not +1 even when physical count.)</param>
        internal static UInt32 GetHashFNV1(byte[] byteAry, int startCnt = 0, int endPosition = -1)
        {
            // Hashes byteAry[startCnt] up to but not including byteAry[endPosition]; a negative
            // endPosition means the end of the array. Each step multiplies by the prime before the
            // XOR, in FNV-1 order, relying on unsigned 32-bit wrap-around. Example: the single
            // byte 0x61 hashes to 0x050C5D7E, and an empty range returns FNV_OFFSET_BASIS_32.
            int aryLen = endPosition;
            if (aryLen < 0)
            {
                aryLen = byteAry.Length;
            }
            UInt32 rtnVal = FNV_OFFSET_BASIS_32;
            for (int i = startCnt; i < aryLen; ++i)
            {
                rtnVal = (rtnVal * FNV_PRIME_32) ^ byteAry[i];
            }
            return rtnVal;
        }

        /// <summary>
        /// 16進数の文字列をbyte配列にして返す
        /// </summary>
        internal static Byte[] StringToBytes(string str)
        {
            // Each pair of characters is parsed as one hexadecimal byte, so "0A1F" gives {0x0A,
            // 0x1F}. A trailing odd character is ignored, and a non-hex pair makes Convert.ToByte
            // throw.
            List<Byte> byteAry = new List<Byte>();
            for (int i = 0; i < (str.Length / 2); ++i)
            {
                byteAry.Add(Convert.ToByte(str.Substring(i * 2, 2), 16));
            }
            return byteAry.ToArray();
        }
        /// <summary>
        /// バージョン文字列から変換した64bit値とBT版判定の結果
        /// </summary>
        internal class RetVersionString
        {
            /// <summary>
            /// Packed numeric form of the version, laid out so that a larger value means a later
            /// version while each part stays inside its decimal slot.
            /// </summary>
            public ulong Str2Ulong { get; set; }
            public bool IsBT { get; set; }
        }

        /// <summary>
        /// Matches major.minor.release followed by up to two lowercase letters, each optionally
        /// preceded by a dot, as in "1.2.3", "1.2.3.b" or "1.2.3.b.t".
        /// </summary>
        internal static readonly Regex VersionStringReg =
            new Regex(@"^([0-9]{1,})\.([0-9]{1,})\.([0-9]{1,})\.{0,1}([a-z]{0,1})\.{0,1}([a-z]{0,1})$");
        internal static RetVersionString GetVersionString2Ulong(string VersionString)
        {
            // Parts are weighted into decimal slots: major times 10^14, minor times 10^9 and
            // release times 10^4. The first letter (a = 1 through z = 26) is multiplied by 100,
            // and the second letter is added as is. Example: "1.2.3.b.t" gives 100000000000000 +
            // 2000000000 + 30000 + 200 + 20. The ordering holds while minor and release stay below
            // 100000. A non-matching string leaves every group empty and returns 0 with IsBT
            // false.
            RetVersionString retVersion = new RetVersionString();
            retVersion.Str2Ulong = 0;
            retVersion.IsBT = false;
            ulong major = 0;
            ulong minor = 0;
            ulong release = 0;
            ulong beta = 0;
            ulong edition = 0;
            //匿名グループとすると1-5からスタートする
            Match match = VersionStringReg.Match(VersionString);
            if (0 < match.Groups[1].Value.Length)
            {
                major = UInt64.Parse(match.Groups[1].Value) * 100000000000000;
            }
            if (0 < match.Groups[2].Value.Length)
            {
                minor = UInt64.Parse(match.Groups[2].Value) * 1000000000;
            }
            if (0 < match.Groups[3].Value.Length)
            {
                release = UInt64.Parse(match.Groups[3].Value) * 10000;
            }
            if (0 < match.Groups[4].Value.Length)
            {
                beta = (match.Groups[4].Value.ToCharArray()[0] - 0x000061UL + 0x000001UL) * 100;
            }
            if (0 < match.Groups[5].Value.Length)
            {
                edition = match.Groups[5].Value.ToCharArray()[0] - 0x000061UL + 0x000001UL;
            }
            // The second letter adds at most 26, so a score of 220 can only come from first letter
            // b (200) with second letter t (20).
            UInt64 score = beta + edition;
            if (score == 220)//算出値が「b」「t」の組み合わせと一致したらBT版とみなす。
            {
                retVersion.IsBT = true;
            }
            retVersion.Str2Ulong = major + minor + release + score;
            return retVersion;
        }

        /// <summary>
        /// byte配列からイメージを取得。
        /// </summary>
        /// <param name="ByteAry">byte配列</param>
        /// <returns>イメージ</returns>
        public static Image ByteArrayToImage(byte[] ByteAry)
        {
            // ImageConverter reads the bytes as an image file format; the caller is responsible
            // for disposing the returned Image.
            ImageConverter imgConv = new ImageConverter();
            return (Image)(imgConv.ConvertFrom(ByteAry));
        }
        /// <summary>
        /// イメージからbyte配列を取得。
        /// </summary>
        /// <param name="Img">イメージ</param>
        /// <returns>byte配列</returns>
        public static byte[] ImageToByteArray(Image Img)
        {
            // Reverse of ByteArrayToImage, producing the byte form used when storing images.
            ImageConverter imgConv = new ImageConverter();
            return (byte[])(imgConv.ConvertTo(Img, typeof(byte[])));
        }
        /// <summary>
        /// 末尾のアスタリスクを取り除くための正規表現
        /// </summary>
        internal static Regex DeleteLastAsteriskReg = new Regex(@"^(.{0,}[^\*]{1,})([\*]+)$|([\*]+)$");
        /// <summary>
        /// 末尾の数字でない文字を取り除くための正規表現
        /// </summary>
        internal static Regex TailNotNumericReg = new Regex(@"^([\-\+0-9\.]{1,})([^0-9]{0,})$");
        /// <summary>
        /// 正規表現を用いて、InputStr最後のアスタリスクを取り除いて返却
        /// </summary>
        /// <param name="InputStr">変換対象の文字列</param>
        /// <returns>変換後文字列</returns>
        public static string GetDeleteLastAsterisk(string InputStr)
        {
            // The pattern always defines three groups, so Groups.Count is 4 on every match and the
            // test turns on Success alone. Group 1 holds the text before the trailing asterisks:
            // "ab**" gives "ab" and "a*b*" gives "a*b". A string of only asterisks matches the
            // second alternative and yields "". A string with no trailing asterisk is returned
            // unchanged.
            string rsltStr = "";
            Match match = DeleteLastAsteriskReg.Match(InputStr);
            if (match.Success && 3 < match.Groups.Count)
            {
                rsltStr = match.Groups[1].Value;
            }
            else
            {
                rsltStr = InputStr;
            }
            return rsltStr;
        }
        /// <summary>
        /// 正規表現を用いて、InputStr最後に数字でない文字を含んでいたら取り除いて返却
        /// </summary>
        /// <param name="InputStr">変換対象の文字列</param>
        /// <returns>変換後文字列</returns>
        public static string GetDeleteTailNotNumeric(string InputStr)
        {
            // Keeps a leading run of signs, digits and dots when only non-digits follow it:
            // "12.5mm" gives "12.5" and "-3" stays "-3". If a digit appears after that run, as in
            // "1.2a3", or the string starts with another character, the result is "0.0". The run
            // is not checked to be a valid number, so "1..2" passes through.
            string rsltStr = "";
            Match match = TailNotNumericReg.Match(InputStr);
            if (match.Success && 2 < match.Groups.Count)
            {
                rsltStr = match.Groups[1].Value;
            }
            else
            {
                rsltStr = "0.0";
            }
            return rsltStr;
        }

        /// <summary>
        /// Measurement cache shared by the half-width counting methods and filled by
        /// CheckVarHalfFull; CutDownIndexSizeF holds the width of "M", the reference for one
        /// half-width unit.
        /// </summary>
        internal static Graphics CutDownIndexGraphics = null;
        internal static Font CutDownIndexFont = null;
        internal static SizeF CutDownIndexSizeF = new SizeF();
        internal static string CutDownStringHalf(string InputStr, Int32 Limit)
        {
            // Each text element counts 2 when it is wider than "M" or is the ideographic space
            // U+3000, and otherwise 1. Elements are appended until the next one would push the sum
            // past Limit. Example with Limit 5: "ab" plus two wide characters sums 1, 2, 4, then
            // 6, so "ab" and the first wide character are returned.
            CheckVarHalfFull();

            string rtnStr = "";
            // Text elements keep surrogate pairs and combining sequences whole, so the cut never
            // splits one.
            TextElementEnumerator enumerator = StringInfo.GetTextElementEnumerator(InputStr);
            enumerator.Reset();
            int cnt = 0;
            int sumAmount = 0;
            while (enumerator.MoveNext())
            {
                SizeF oneStrSF = CutDownIndexGraphics.MeasureString(enumerator.GetTextElement(), CutDownIndexFont);
                if (CutDownIndexSizeF.Width < oneStrSF.Width ||
                    enumerator.GetTextElement().Equals("　"))
                {
                    sumAmount += 2;
                }
                else
                {
                    sumAmount += 1;
                }
                if (Limit < sumAmount)
                {
                    break;
                }
                rtnStr += enumerator.GetTextElement();
                cnt++;
            }
            return rtnStr;
        }

        /// <summary>
        /// 渡された文字列の、半角換算での文字数を返却
        /// </summary>
        /// <param name="InputStr">チェック対象の文字列</param>
        /// <returns>半角換算での文字数</returns>
        internal static Int32 GetCountStringHalf(string InputStr)
        {
            // Same weighting as CutDownStringHalf, summed over the whole string with no limit; ""
            // gives 0.
            CheckVarHalfFull();

            TextElementEnumerator enumerator = StringInfo.GetTextElementEnumerator(InputStr);
            enumerator.Reset();
            int sumAmount = 0;
            while (enumerator.MoveNext())
            {
                SizeF oneStrSF = CutDownIndexGraphics.MeasureString(enumerator.GetTextElement(), CutDownIndexFont);
                if (CutDownIndexSizeF.Width < oneStrSF.Width ||
                    enumerator.GetTextElement().Equals("　"))
                {
                    sumAmount += 2;
                }
                else
                {
                    sumAmount += 1;
                }
            }
            return sumAmount;
        }
        internal static void CheckVarHalfFull()
        {
            // Rebuilds all three cached values whenever any one is missing, using a hidden Label
            // for the Graphics with a fixed font and reference width.
            if (CutDownIndexGraphics == null ||
                CutDownIndexFont == null ||
                CutDownIndexSizeF.IsEmpty)
            {
                Label wLabel = new Label();
                CutDownIndexGraphics = wLabel.CreateGraphics();
                CutDownIndexFont = new Font("MS Gothic", 10.0f, FontStyle.Regular);
                CutDownIndexSizeF = CutDownIndexGraphics.MeasureString("M", CutDownIndexFont);
            }
        }
        internal static void CheckStringOverHalfLimit(ref string MsgStr, string InputStr,
            string ElementName, string LocaleName)
        {
            CheckVarHalfFull();
            // Works like CheckByteNumber, but measures InputStr in half-width units from the
            // cached font rather than in encoded bytes; the message and the halving of the shown
            // limit outside "en" cultures are the same.
            Int32 limitBytes = Int32.Parse(HajimeDef.DictElementData[ElementName][HajimeDef.ElementAllocateByteNumber]);
            TextElementEnumerator enumerator = StringInfo.GetTextElementEnumerator(InputStr);
            enumerator.Reset();
            int useBytes = 0;
            while (enumerator.MoveNext())
            {
                SizeF oneStrSF = CutDownIndexGraphics.MeasureString(enumerator.GetTextElement(), CutDownIndexFont);
                if (CutDownIndexSizeF.Width < oneStrSF.Width ||
                    enumerator.GetTextElement().Equals("　"))
                {
                    useBytes += 2;
                }
                else
                {
                    useBytes += 1;
                }
            }
            if (limitBytes < useBytes)
            {
                MsgStr = "  " + LocaleName + Program.RsMgr.GetString("MessageExceedCharacters1");
                if (!Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName.Equals("en"))
                {
                    limitBytes >>= 1;
                }
                MsgStr += limitBytes;
                MsgStr += Program.RsMgr.GetString("MessageExceedCharacters2");
            }
        }

        // http://stackoverflow.com/a/1748513
        internal static void SearchLongChar(string InputStr, bool ShowOneStrWidth)
        {
            // Diagnostic helper that prints to the console. It fills the Graphics and font cache
            // but not CutDownIndexSizeF, so a later CheckVarHalfFull rebuilds the whole cache.
            if (CutDownIndexGraphics == null ||
                CutDownIndexFont == null ||
                CutDownIndexSizeF.IsEmpty)
            {
                Label wLabel = new Label();
                CutDownIndexGraphics = wLabel.CreateGraphics();
                CutDownIndexFont = new Font("MS Gothic", 10.0f, FontStyle.Regular);
            }
            string retStr = "";
            int cnt = 0;
            int sameCnt = 0;
            TextElementEnumerator enumerator = StringInfo.GetTextElementEnumerator(InputStr);
            enumerator.Reset();
            float maxWidth = 0.0f;
            while (enumerator.MoveNext())
            {
                SizeF oneStrSF = CutDownIndexGraphics.MeasureString(enumerator.GetTextElement(), CutDownIndexFont);
                // retStr collects every element tied at the widest width measured so far. A new
                // maximum restarts it and resets sameCnt, which counts the ties after the first.
                if (maxWidth < oneStrSF.Width)
                {
                    retStr = enumerator.GetTextElement();
                    maxWidth = oneStrSF.Width;
                    sameCnt = 0;
                }
                else if (maxWidth == oneStrSF.Width)
                {
                    retStr += enumerator.GetTextElement();
                    sameCnt++;
                }
                if (ShowOneStrWidth)
                {
                    System.Console.WriteLine("SearchLongChar str=" + enumerator.GetTextElement() + " oneSizeF.Width=" + oneStrSF.Width);
                }
                cnt++;
            }
            System.Console.WriteLine("SearchLongChar ret=" + retStr +
                "\n" + "  MaxWidth=" + maxWidth + "\n" + "  AllCnt=" + cnt + "\n" + "  SameCnt=" + sameCnt);
        }
        internal static Dictionary<Int32, string> GetDictFromMultiDict(string DictName, MultiDictionary<string, string> MultDict,
            List<string> UseKeys, Int32 SortClm = HajimeDef.SheetGraphShowOrder, Int32 ValClm = HajimeDef.SheetGraphResourceName)
        {
            // Works in two passes. First, each MultDict entry whose key appears in UseKeys goes
            // into remain, and the matched key is removed from deleteTarget so it is taken only
            // once. Then a selection sort adds one entry per round, keyed by the integer value of
            // its key and holding its ValClm column.
            Dictionary<Int32, string> returned = new Dictionary<Int32, string>();
            List<string> deleteTarget = new List<string>(UseKeys);
            MultiDictionary<string, string> remain = new MultiDictionary<string, string>();
            foreach (KeyValuePair<string, List<string>> item in MultDict)
            {
                int cnt = 0;
                int keyCount = deleteTarget.Count;
                while (cnt < keyCount)
                {
                    if (item.Key == deleteTarget[cnt])
                    {
                        deleteTarget.RemoveAt(cnt);
                        remain.Add(item.Key, item.Value);
                        break;
                    }
                    cnt++;
                }
            }
            // The loop runs remain.Count times. As a do-while it still runs once when remain is
            // empty, finds no key and leaves the result empty. Keys must parse as Int32, and
            // SortClm and ValClm must be valid indexes into each value list.
            Int32 round = 0;
            Int32 loopCntMax = remain.Count;
            do
            {
                string useKey = null;
                Int32 minimum = Int32.MaxValue;
                foreach (KeyValuePair<string, List<string>> item in remain)
                {
                    // Each round picks the entry with the smallest integer in SortClm, and on a
                    // tie the first one seen wins. Blank values are skipped, which is how
                    // already-chosen entries drop out. Example: sort values 3, 1, 2 add the
                    // entries in the order 1, 2, 3.
                    string clmText = item.Value[SortClm];
                    if (0 < clmText.Length)
                    {
                        Int32 reqInt = Int32.Parse(clmText);
                        if (reqInt < minimum)
                        {
                            useKey = item.Key;
                            minimum = reqInt;
                        }
                    }
                }
                if (useKey != null)
                {
                    returned.Add(Int32.Parse(useKey), remain[useKey][ValClm]);
                    // Blanking SortClm marks the entry as used for the following rounds.
                    remain[useKey][SortClm] = "";
                }
                round++;
            } while (round < loopCntMax);
            return returned;
        }
        internal static Regex ScaleFormatReg = new Regex(@"^F([0-9]{1,})$");
        /// <summary>
        /// ScaleFormatの文字列より、小数点以下の桁数を引っ張りだす処理
        /// </summary>
        internal static Int32 GetScaleFormatNumber(string ScaleFormatStr)
        {
            // Reads the digit count from a .NET fixed-point format such as "F3", giving 3;
            // anything else, including lowercase "f3" or "N2", gives 0.
            Int32 reqInt = 0;
            Match match = ScaleFormatReg.Match(ScaleFormatStr);
            if (match.Success)
            {
                reqInt = Int32.Parse(match.Groups[1].Value);
            }
            return reqInt;
        }
        internal static Int32 GetLongWidthAtListString(Graphics Grphcs, Font Ft, List<string> strList)
        {
            // Returns the widest measured string, rounded up to whole pixels; an empty list gives
            // 0.
            Int32 retInt = 0;
            foreach (string item in strList)
            {
                retInt = (int)Math.Max(Math.Ceiling(Grphcs.MeasureString(item, Ft).Width), retInt);
            }
            return retInt;
        }
        internal static int GetCountFromKey(Dictionary<Int32, string> Dict, int searchKey)
        {
            // Returns the zero-based position of searchKey in the dictionary's enumeration order.
            // A missing key also returns 0, the same as the first position.
            int rtnCnt = 0;
            int itemCnt = 0;
            foreach (KeyValuePair<int, string> item in Dict)
            {
                if (item.Key == searchKey)
                {
                    rtnCnt = itemCnt;
                    break;
                }
                itemCnt++;
            }
            return rtnCnt;

        }
        internal static int GetKeyFromOrder(Dictionary<Int32, string> Dict, int searchCnt)
        {
            // Inverse of GetCountFromKey: returns the key at enumeration position searchCnt, or 0
            // when searchCnt is negative or past the end.
            int reqKey = 0;
            int itemCnt = 0;
            foreach (KeyValuePair<int, string> item in Dict)
            {
                if (searchCnt == itemCnt)
                {
                    reqKey = item.Key;
                    break;
                }
                itemCnt++;
            }
            return reqKey;
        }
        /// <summary>
        /// Selects the BitConverter form used by BindingWrite and BindingRead, taking 8, 1, 2, 4
        /// and 8 bytes respectively.
        /// </summary>
        internal enum BindingType { Double, Byte, Short, Int32, Int64 }
        internal static void BindingWrite(string BindingName, Object InputData, BindingType BindingType, byte[] Binding)
        {
            byte[] tmpBinding;
            // InputData is unboxed by a direct cast, so it must be a boxed value of exactly the
            // selected type; a boxed Int32 passed with Double throws InvalidCastException.
            switch (BindingType)
            {
                case BindingType.Double:
                    tmpBinding = BitConverter.GetBytes((double)InputData);
                    break;
                case BindingType.Byte:
                    tmpBinding = new byte[1] { (byte)InputData };
                    break;
                case BindingType.Short:
                    tmpBinding = BitConverter.GetBytes((short)InputData);
                    break;
                case BindingType.Int32:
                    tmpBinding = BitConverter.GetBytes((Int32)InputData);
                    break;
                case BindingType.Int64:
                    tmpBinding = BitConverter.GetBytes((Int64)InputData);
                    break;
                default:
                    tmpBinding = BitConverter.GetBytes((Int32)InputData);
                    break;
            }
            // BindingMap supplies the start offset and byte length as strings, and exactly that
            // many bytes are copied in BitConverter's platform byte order. Example on a
            // little-endian machine: Int32 258 with start 10 and length 4 writes 02 01 00 00 into
            // Binding[10..13]. A length of 2 writes only 02 01, and a length above the type's size
            // throws.
            Int32 startIndex = Int32.Parse(HajimeDef.BindingMap[BindingName][0]);
            Int32 bindingLength = Int32.Parse(HajimeDef.BindingMap[BindingName][1]);
            Int32 endIndex = startIndex + bindingLength;
            Int32 tmpBindingIndex = 0;
            while (startIndex < endIndex)
            {
                Binding[startIndex] = tmpBinding[tmpBindingIndex];
                ++startIndex;
                ++tmpBindingIndex;
            }
        }
        internal static Object BindingRead(string BindingName, BindingType BindingType, byte[] Binding)
        {
            Object retObj;
            // Reads the same BindingMap slot that BindingWrite fills and returns the value boxed
            // as the selected type. The slot length must be at least the type's size, because
            // BitConverter reads that many bytes from the copy.
            Int32 startIndex = Int32.Parse(HajimeDef.BindingMap[BindingName][0]);
            Int32 bindingLength = Int32.Parse(HajimeDef.BindingMap[BindingName][1]);
            byte[] tmpBinding = new byte[bindingLength];
            Array.Copy(Binding, startIndex, tmpBinding, 0, bindingLength);
            switch (BindingType)
            {
                case BindingType.Double:
                    retObj = BitConverter.ToDouble(tmpBinding, 0);
                    break;
                case BindingType.Byte:
                    retObj = tmpBinding[0];
                    break;
                case BindingType.Short:
                    retObj = BitConverter.ToInt16(tmpBinding, 0);
                    break;
                case BindingType.Int32:
                    retObj = BitConverter.ToInt32(tmpBinding, 0);
                    break;
                case BindingType.Int64:
                    retObj = BitConverter.ToInt64(tmpBinding, 0);
                    break;
                default:
                    retObj = BitConverter.ToInt32(tmpBinding, 0);
                    break;
            }
            return retObj;
        }
        internal static Dictionary<Int32, string> GetDictIntStrRemoveSome(Dictionary<Int32, string> InputDict, Int32 key)
        {
            // Works on a copy, so InputDict is unchanged; a key that is not present just yields a
            // full copy.
            Dictionary<Int32, string> transfer = new Dictionary<int, string>(InputDict);
            transfer.Remove(key);
            return transfer;
        }
        /// <summary>
        /// ファイル名の接尾辞を使い見て同じファイル名を回避するための正規表現
        /// </summary>
        internal static Regex FileSuffixReg = new Regex(@"^(.*)~([0-9]+)$");
    }
    /// <summary>
    /// フォント・色・区間情報クラス
    /// </summary>
    public class FontSpecific
    {
        /// <summary>
        /// フォント指定
        /// </summary>
        public FontFamily family { get; set; }
        /// <summary>
        /// サイズ指定
        /// </summary>
        public float sizeABS { get; set; }
        /// <summary>
        /// サイズ指定（コントロールに合わせて指定）
        /// </summary>
        public float sizeOffset { get; set; }
        /// <summary>
        /// スタイル指定
        /// </summary>
        public FontStyle style { get; set; }
        /// <summary>
        /// 色指定
        /// </summary>
        public Color color { get; set; }
        /// <summary>
        /// 区間スタート指定
        /// </summary>
        public int startPos { get; set; }
        /// <summary>
        /// 「区間スタート指定」から何文字分を指しているか
        /// </summary>
        public int length { get; set; }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="Family">フォント指定</param>
        /// <param name="SizeABS">サイズ指定</param>
        /// <param name="SizeOffset">サイズ指定（コントロールに合わせて指定）</param>
        /// <param name="Style">スタイル指定</param>
        /// <param name="Color">色指定</param>
        /// <param name="StartPos">区間スタート指定</param>
        /// <param name="Length">「区間スタート指定」から何文字分を指しているか</param>
        public FontSpecific(FontFamily Family, float SizeABS, float SizeOffset,
            FontStyle Style, Color Color, Int32 StartPos, Int32 Length)
        {
            // Values are stored as given, with no checks on ranges, sizes or null.
            family = Family;
            sizeABS = SizeABS;
            sizeOffset = SizeOffset;
            style = Style;
            color = Color;
            startPos = StartPos;
            length = Length;
        }
    }
}
