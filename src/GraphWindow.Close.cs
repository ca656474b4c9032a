/*
 * Saves the graph window's bottom X axis and left Y axis scale settings into the header's binding
 * bytes, then writes the header change to the file. Dispose releases the form's components.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;

using static PELVODEX.Graph;

namespace PELVODEX
{
    /// <summary>
    /// 個別GRP窓クラス
    /// </summary>
    public partial class GraphWindow : Form
    {
        /// <summary>
        /// 現在のグラフウィンドウのスケール値を保存
        /// </summary>
        private void SaveLastGraphWindowScale()
        {
            // All eight values below are written by key into this header binding array, and they
            // are written before the header change is reflected to the file.
            byte[] childbind = this.grpBasePrty.Hjm.Header.Content.Binding;
            // Only the first scale entry of each axis is saved, so an empty SDList would throw
            // here.
            ScaleData xBottomScaleData = this.grpBasePrty.XBottom.SDList[0];
            Utils.BindingWrite("XBtmScaleMaxGrpWd", xBottomScaleData.ScaleMax, Utils.BindingType.Double, childbind);
            Utils.BindingWrite("XBtmScaleMinGrpWd", xBottomScaleData.ScaleMin, Utils.BindingType.Double, childbind);
            // The stored value is the candidate that CandidateNumber selects, not the index
            // itself; for example, a CandidateNumber of 2 stores CandidateList[2].
            Utils.BindingWrite("XBtmScaleValueGrpWd", xBottomScaleData.CandidateList[xBottomScaleData.CandidateNumber], Utils.BindingType.Double, childbind);
            Utils.BindingWrite("XBtmScaleCountGrpWd", xBottomScaleData.ScaleCount, Utils.BindingType.Int32, childbind);
            ScaleData yLeftScaleData = this.grpBasePrty.YLeft.SDList[0];
            Utils.BindingWrite("YLfScaleMaxGrpWd", yLeftScaleData.ScaleMax, Utils.BindingType.Double, childbind);
            Utils.BindingWrite("YLfScaleMinGrpWd", yLeftScaleData.ScaleMin, Utils.BindingType.Double, childbind);
            Utils.BindingWrite("YLfScaleValueGrpWd", yLeftScaleData.CandidateList[yLeftScaleData.CandidateNumber], Utils.BindingType.Double, childbind);
            Utils.BindingWrite("YLfScaleCountGrpWd", yLeftScaleData.ScaleCount, Utils.BindingType.Int32, childbind);

            //HJMのヘッダ変更を反映する
            // A failed reflect is reported only when CheckDictValue is not true.
            if (Hajime.HJM.ReflectInputData2File(Hajime.List[listNum]) != true && HajimeDef.CheckDictValue != true)
            {
                // The retry message is shown on top of this window.
                MainWindow.ShowMessageDialog(this, Program.RsMgr.GetString("ErrorRetry"));
                // After a failed write, the form's dialog result is reset to None.
                base.DialogResult = DialogResult.None;
            }
        }
        /// ---------- ---------- ---------- ---------- ---------- 
        /// <summary>
        /// リソースを後片付けをします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose call, where disposing is true.
            if (disposing == true && (components != null))
            {
                components.Dispose();
            }
            // The base form is always disposed, whatever the value of disposing.
            base.Dispose(disposing);
        }
        /// ---------- ---------- ---------- ---------- ---------- 
    }
}
