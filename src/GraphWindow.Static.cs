/*
 * Static fields shared by every GraphWindow instance.
 */
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PELVODEX
{
    public partial class GraphWindow : Form
    {
        /// <summary>
        /// Read once from the "Time" resource when the class initializes.
        /// </summary>
        internal static string UnitTime = Program.RsMgr.GetString("Time");
        internal static int yLfLastPushScale = 6;
    }
}
