/*
 * Holds shared layout ratios and colors for a progress dialog, plus ArgsThread, which bundles the
 * dialog reference with one integer, one string and one string array so they can go to a worker
 * thread as a single object. Each ratio array has five slots and totals 100: label 20+60+0+0+20,
 * progress bar 6+0+88+0+6, button 32+0+0+36+32.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace PELVODEX
{
    class NewProgressDialogDef
    {
        // ラベルの縦の割合
        static internal float[] rateLabel = { 20, 60, 0, 0, 20 };
        // プログレスバーの縦の割合
        static internal float[] rateProgressBar = { 6, 0, 88, 0, 6 };
        // ボタンの縦の割合
        static internal float[] rateButton = { 32, 0, 0, 36, 32 };

        // 色
        static internal Color ColorBlue = Color.FromArgb(255, 69, 123, 246);
        /// <summary>
        /// All three colors pass 255 as the alpha argument, so they are fully opaque.
        /// </summary>
        static internal Color ColorBlueGreen = Color.FromArgb(255, 64, 205, 174);
        static internal Color ColorOrangeSoft = Color.FromArgb(255, 241, 170, 33);

        // ワーカースレッドに渡すパラメタが、
        // パラメタが複数あるため、一まとめにして渡すために、
        // このクラスを使う
        internal class ArgsThread
        {
            // 固定パラメタ
            NewProgressDialog pd;

            // 差し替え可能なパラメタ
            // 整数
            int intVal;
            // 文字列
            string strVal;
            // 文字列の配列
            string[] aryStr;


            // コンストラクタ
            internal ArgsThread(ref NewProgressDialog Pd,
                                 int IntVal, string StrVal, string[] AryStr)
            {
                // The constructor never assigns to Pd, so the ref parameter leaves the caller's
                // variable unchanged.
                pd = Pd;

                intVal = IntVal;
                strVal = StrVal;
                // A length is never negative, so the length test always passes: any non-null array
                // is copied, and a null one leaves aryStr null.
                if (AryStr != null && 0 <= AryStr.Length)
                {
                    // 丸ごとコピーしないと、クラス外で変更が出来てしまう
                    aryStr = new string[AryStr.Length];
                    AryStr.CopyTo(aryStr, 0);
                }
            }

            public NewProgressDialog Pd
            {
                get
                {
                    return pd;
                }
                set
                {
                    pd = value;
                }
            }

            public int IntVal
            {
                get
                {
                    return intVal;
                }
                set
                {
                    intVal = value;
                }
            }

            public string StrVal
            {
                get
                {
                    return strVal;
                }
                set
                {
                    strVal = value;
                }
            }

            /// <summary>
            /// Unlike the constructor, the setter stores the given array itself, and the getter
            /// returns the stored array, so callers can change its elements afterwards.
            /// </summary>
            public string[] AryStr
            {
                get
                {
                    return aryStr;
                }
                set
                {
                    aryStr = value;
                }
            }
        }
    }
}
