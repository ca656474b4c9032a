using System.Text.RegularExpressions;

namespace PELVODEX
{
    /// <summary>
    /// DATファイルの行を見分ける正規表現。行は読込時にTrimされている。
    /// Header and footer lines carry a 3-character tag "hNN" / "fNN", so their fields start at
    /// column 3 as DAT.ReadHeader and DAT.ReadFooter expect; group 1 is the line number NN.
    /// </summary>
    class DAT_Def
    {
        /// <summary>
        /// ヘッダ行 "hNN..."
        /// </summary>
        internal static readonly Regex HeaderReg = new Regex(@"^h([0-9]{2})");
        /// <summary>
        /// 圧力データ行。"M PPPP TTTT OOOO SSSS": groups 1-5 are the mode (0-5, decimal), then
        /// pressure, pipe temperature, outside temperature and time serial (4 hex digits each).
        /// A water hammer line is a decimal pressure alone, group 6, and leaves group 1 empty.
        /// </summary>
        internal static readonly Regex DataSection1Reg = new Regex(
            @"^([0-5]) ([0-9A-Fa-f]{4}) ([0-9A-Fa-f]{4}) ([0-9A-Fa-f]{4}) ([0-9A-Fa-f]{4})$|^(-?[0-9]+)$");
        /// <summary>
        /// フッタ行 "fNN..."
        /// </summary>
        internal static readonly Regex FooterReg = new Regex(@"^f([0-9]{2})");
    }
}
