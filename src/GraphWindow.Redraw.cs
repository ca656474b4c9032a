/*
 * Builds and redraws the graph window's stacked graph layers, and keeps the mode text boxes and
 * radio buttons in step with what was drawn. The resize and window-state handlers record the form
 * size and call FitFontSize, SetRollBackScaleData and DrawAllGraphProperty(true, false) only when
 * the size really changed, or the window was maximized or restored from maximized.
 * DrawAllGraphProperty either creates a new chain of Graph.Property layers or re-fits the existing
 * chain, then draws the frame and the three curves and stores how many lines each curve drew.
 * UpdateModeTextBoxEnableState reads those stored counts, so it reflects the last redraw. listNum
 * picks the record in Hajime.List, and the grp*Prty fields keep the layers between calls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PELVODEX
{
    /// <summary>
    /// グラフ画面
    /// </summary>
    public partial class GraphWindow : Form
    {
        /// <summary>
        /// Only ever disables text boxes and never re-enables one. It does nothing unless listNum
        /// is a valid index, the record has header content, and Data2 has exactly one entry per
        /// ModeLeakageInspection name. For example, if Data2 holds one entry fewer than the enum
        /// has names, every box keeps its current state.
        /// </summary>
        private void UpdateModeTextBoxEnableState()
        {
            if ((Hajime.List == null) || (listNum < 0) || (Hajime.List.Count <= listNum))
            {
                return;
            }

            if (null == Hajime.List[listNum].Header.Content)
            {
                return;
            }

            var n_DataSection2 = Hajime.List[listNum].Header.Content.Data2;
            if (n_DataSection2 == null)
            {
                return;
            }

            int nMode = Enum.GetNames(typeof(HajimeDef.ModeLeakageInspection)).Length;
            if (n_DataSection2.Count != nMode)
            {
                return;
            }

            // Each of the five modes (Open, Standby, Scan, Judge, Close) has a pressure,
            // pipe-temperature and outside-temperature box. A box is disabled when the matching
            // curve drew no lines in the last DrawAllGraphProperty (count ≤ 0).
            if (lineDrawCntPressure <= 0)
            {
                changeTextboxEnable(textBoxModeOpenPressure, false);
            }

            if (lineDrawCntPipeTemp <= 0)
            {
                changeTextboxEnable(textBoxModeOpenPipeTemp, false);
            }

            if (lineDrawCntOutTemp <= 0)
            {
                changeTextboxEnable(textBoxModeOpenOutTemp, false);
            }

            if (lineDrawCntPressure <= 0)
            {
                changeTextboxEnable(textBoxModeStandbyPressure, false);
            }

            if (lineDrawCntPipeTemp <= 0)
            {
                changeTextboxEnable(textBoxModeStandbyPipeTemp, false);
            }

            if (lineDrawCntOutTemp <= 0)
            {
                changeTextboxEnable(textBoxModeStandbyOutTemp, false);
            }

            if (lineDrawCntPressure <= 0)
            {
                changeTextboxEnable(textBoxModeScanPressure, false);
            }

            if (lineDrawCntPipeTemp <= 0)
            {
                changeTextboxEnable(textBoxModeScanPipeTemp, false);
            }

            if (lineDrawCntOutTemp <= 0)
            {
                changeTextboxEnable(textBoxModeScanOutTemp, false);
            }

            if (lineDrawCntPressure <= 0)
            {
                changeTextboxEnable(textBoxModeJudgePressure, false);
            }

            if (lineDrawCntPipeTemp <= 0)
            {
                changeTextboxEnable(textBoxModeJudgePipeTemp, false);
            }

            if (lineDrawCntOutTemp <= 0)
            {
                changeTextboxEnable(textBoxModeJudgeOutTemp, false);
            }

            if (lineDrawCntPressure <= 0)
            {
                changeTextboxEnable(textBoxModeClosePressure, false);
            }

            if (lineDrawCntPipeTemp <= 0)
            {
                changeTextboxEnable(textBoxModeClosePipeTemp, false);
            }

            if (lineDrawCntOutTemp <= 0)
            {
                changeTextboxEnable(textBoxModeCloseOutTemp, false);
            }

            // For water-hammer content every mode field is also disabled except Open time, Open
            // pressure, Close time and Close pressure. Those four keep whatever state the count
            // checks above left them in.
            if (Hajime.List[listNum].Header.Content.IsWaterHammer())
            {
                changeTextboxEnable(textBoxModeOpenPipeTemp, false);
                changeTextboxEnable(textBoxModeOpenOutTemp, false);
                changeTextboxEnable(textBoxModeStandbyTime, false);
                changeTextboxEnable(textBoxModeStandbyPressure, false);
                changeTextboxEnable(textBoxModeStandbyPipeTemp, false);
                changeTextboxEnable(textBoxModeStandbyOutTemp, false);
                changeTextboxEnable(textBoxModeScanTime, false);
                changeTextboxEnable(textBoxModeScanPressure, false);
                changeTextboxEnable(textBoxModeScanPipeTemp, false);
                changeTextboxEnable(textBoxModeScanOutTemp, false);
                changeTextboxEnable(textBoxModeJudgeTime, false);
                changeTextboxEnable(textBoxModeJudgePressure, false);
                changeTextboxEnable(textBoxModeJudgePipeTemp, false);
                changeTextboxEnable(textBoxModeJudgeOutTemp, false);
                changeTextboxEnable(textBoxModeClosePipeTemp, false);
                changeTextboxEnable(textBoxModeCloseOutTemp, false);
            }
        }

        /*
         *  画面の拡大・縮小操作開始時
         */
        private void GraphWindow_ResizeBegin(object sender, EventArgs e)
        {
            // Records the size at the start of the drag so ResizeEnd can skip the redraw when the
            // size did not change, for example after a drag that only moved the window.
            FormResizeBeginWidth = Width;
            FormResizeBeginHeight = Height;
        }

        /*
         *  画面の拡大・縮小操作終了時
         */
        private void GraphWindow_ResizeEnd(object sender, EventArgs e)
        {
            // A redraw happens only if the width or height differs from the size recorded at
            // ResizeBegin.
            if ((FormResizeBeginWidth != Width) ||
                (FormResizeBeginHeight != Height))
            {
                FormWidth = Width;
                FormHeight = Height;
                FitFontSize();
                SetRollBackScaleData();
                DrawAllGraphProperty(true, false);
            }
        }

        /*
        *  画面の拡大・縮小等のサイズ変更時
        */
        private void GraphWindow_SizeChanged(object sender, EventArgs e)
        {
            // The size is always recorded, but SizeChanged itself redraws only on maximize or on a
            // return from maximized to normal. Ordinary drag resizing is left to ResizeEnd.
            FormWidth = Width;
            FormHeight = Height;

            if (WindowState == FormWindowState.Maximized)
            {
                FitFontSize();
                SetRollBackScaleData();
                DrawAllGraphProperty(true, false);
            }
            else if (WindowState == FormWindowState.Normal)
            {
                if (preFormWindowState == FormWindowState.Maximized)
                {
                    FitFontSize();
                    SetRollBackScaleData();
                    DrawAllGraphProperty(true, false);
                }
            }
            // Remembered so the next call can spot a restore. Maximized → Normal triggers a
            // redraw, while Normal → Normal during a drag does not.
            preFormWindowState = WindowState;
        }

        /*
         *  グラフ再描画
         */
        private void DrawAllGraphProperty(bool ChangeWindowSize, bool ChangeGraphScale)
        {
            // Without a valid record in Hajime.List there is nothing to draw, and the existing
            // layers are left as they are.
            if ((Hajime.List == null) || (listNum < 0) || (Hajime.List.Count <= listNum))
            {
                return;
            }

            if (ChangeWindowSize | ChangeGraphScale)
            {
                // The old overlay picture boxes are disposed before the chain is re-fitted to the
                // new size. pictureBoxGraph itself belongs to the base layer and is not disposed.
                disposePictureBoxs();
            }

            // The same drawType value goes to every constructor and SetPropertyScale call.
            // Changing it in one place means changing it in all of them.
            int drawType = 5;
            if ((ChangeWindowSize == false) && (ChangeGraphScale == false))
            {
                // With both flags false the chain is built from scratch. Base draws on
                // pictureBoxGraph, and each later layer takes Base plus the layer before it:
                // OutTemp → PipeTemp → Pressure → VerticalLine → ABLine.
                grpBasePrty = new Graph.Property("Base", Hajime.List[listNum], null, null, pictureBoxGraph, pictureBoxGraph.Size, Color.Transparent, Color.White, drawType);
                // Runs after the base layer exists and before any curve layer is created.
                GetYLfExtShkCnt(grpSclGraphWindowInit, false);
                grpOutTempPrty = new Graph.Property("OutTemp", Hajime.List[listNum], grpBasePrty, grpBasePrty, null, pictureBoxGraph.Size, Color.Transparent, Color.White, drawType);
                grpPipeTempPrty = new Graph.Property("PipeTemp", Hajime.List[listNum], grpBasePrty, grpOutTempPrty, null, pictureBoxGraph.Size, Color.Transparent, Color.White, drawType);
                grpPressurePrty = new Graph.Property("Pressure", Hajime.List[listNum], grpBasePrty, grpPipeTempPrty, null, pictureBoxGraph.Size, Color.Transparent, Color.White, drawType);
                grpVerticalLinePrty = new Graph.Property("VerticalLine", Hajime.List[listNum], grpBasePrty, grpPressurePrty, null, pictureBoxGraph.Size, Color.Transparent, Color.White, drawType);
                grpABLinePrty = new Graph.Property("ABLine", Hajime.List[listNum], grpBasePrty, grpVerticalLinePrty, null, pictureBoxGraph.Size, Color.Transparent, Color.White, drawType);
                MakeWidgetSheetGraph();
            }

            if (ChangeWindowSize | ChangeGraphScale)
            {
                // Re-links each layer to its predecessor at the current picture box size, in the
                // same chain order used when the layers were built.
                grpBasePrty.SetCase_Null_WindowSizeChange(null, pictureBoxGraph, pictureBoxGraph.Size, Color.Transparent);
                grpOutTempPrty.SetCase_Null_WindowSizeChange(grpBasePrty, null, pictureBoxGraph.Size, Color.Transparent);
                grpPipeTempPrty.SetCase_Null_WindowSizeChange(grpOutTempPrty, null, pictureBoxGraph.Size, Color.Transparent);
                grpPressurePrty.SetCase_Null_WindowSizeChange(grpPipeTempPrty, null, pictureBoxGraph.Size, Color.Transparent);
                grpVerticalLinePrty.SetCase_Null_WindowSizeChange(grpPressurePrty, null, pictureBoxGraph.Size, Color.Transparent);
                grpABLinePrty.SetCase_Null_WindowSizeChange(grpVerticalLinePrty, null, pictureBoxGraph.Size, Color.Transparent);

                if (ChangeWindowSize)
                {
                    // Scales are recalculated only for a window-size change. Base is recalculated
                    // first (true), and each other layer then takes its scale from Base.
                    grpBasePrty.SetPropertyScale(null, true, drawType);
                    grpPressurePrty.SetPropertyScale(grpBasePrty, false, drawType);
                    grpPipeTempPrty.SetPropertyScale(grpBasePrty, false, drawType);
                    grpOutTempPrty.SetPropertyScale(grpBasePrty, false, drawType);
                    grpVerticalLinePrty.SetPropertyScale(grpBasePrty, false, drawType);
                    grpABLinePrty.SetPropertyScale(grpBasePrty, false, drawType);
                    MakeWidgetSheetGraph();
                }
                // This step runs for both window-size and graph-scale changes, after any rescale.
                grpBasePrty.SetCase_Null_WindowSizeChange_GraphScaleChange();
                grpPressurePrty.SetCase_Null_WindowSizeChange_GraphScaleChange();
                grpPipeTempPrty.SetCase_Null_WindowSizeChange_GraphScaleChange();
                grpOutTempPrty.SetCase_Null_WindowSizeChange_GraphScaleChange();
                grpVerticalLinePrty.SetCase_Null_WindowSizeChange_GraphScaleChange();
                grpABLinePrty.SetCase_Null_WindowSizeChange_GraphScaleChange();
            }
            // The click handler goes on the ABLine layer, the last layer in the chain.
            grpABLinePrty.PictureBox.MouseClick += new MouseEventHandler(PictureBox_MouseClick);

            Graph.Prcdr.DrawFrameGridScale(grpBasePrty);
            // These counts feed UpdateModeTextBoxEnableState, where a count ≤ 0 disables that
            // measurement's mode boxes.
            lineDrawCntOutTemp = Graph.Prcdr.DrawOutTempGraph(grpOutTempPrty, false);
            lineDrawCntPipeTemp = Graph.Prcdr.DrawPipeTempGraph(grpPipeTempPrty, false);
            lineDrawCntPressure = Graph.Prcdr.DrawPressureGraph(grpPressurePrty, false);

            // Each curve layer is paired with its visibility check box. The layer field is passed
            // by ref, so the method may replace it.
            SetPictureBoxImage(checkBoxGraphOutTemp, ref grpOutTempPrty);
            SetPictureBoxImage(checkBoxGraphPipeTemp, ref grpPipeTempPrty);
            SetPictureBoxImage(checkBoxGraphPressure, ref grpPressurePrty);

            // modeChecked must be refreshed before the vertical-line drawing reads it.
            UpdateModeChecked();
            Graph.Prcdr.RadioButton_CheckedChanged_DrawVertivalLine(grpVerticalLinePrty, modeChecked, modeDisplayOrder, modeCheckedRestore);

            // AB lines are drawn last, on the final layer of the chain.
            ABLineDraw(grpABLinePrty);
        }

        /// <summary>
        /// Positions in modeChecked are fixed: 0 Open, 1 Standby, 2 Scan, 3 Judge, 4 Close. Code
        /// that reads modeChecked depends on this order.
        /// </summary>
        private void UpdateModeChecked()
        {
            modeChecked.Clear();
            modeChecked.Add(radioButtonModeOpen.Checked);
            modeChecked.Add(radioButtonModeStandby.Checked);
            modeChecked.Add(radioButtonModeScan.Checked);
            modeChecked.Add(radioButtonModeJudge.Checked);
            modeChecked.Add(radioButtonModeClose.Checked);

            SetBackColorRadioButton(radioButtonModeOpen);
            SetBackColorRadioButton(radioButtonModeStandby);
            SetBackColorRadioButton(radioButtonModeScan);
            SetBackColorRadioButton(radioButtonModeJudge);
            SetBackColorRadioButton(radioButtonModeClose);
        }

        /// <summary>
        /// Disposes only the overlay layers' picture boxes. The null checks let it run safely
        /// before the first build, when the fields are still unset.
        /// </summary>
        private void disposePictureBoxs()
        {
            if (grpABLinePrty != null && grpABLinePrty.PictureBox != null)
            {
                grpABLinePrty.PictureBox.Dispose();
            }
            if (grpVerticalLinePrty != null && grpVerticalLinePrty.PictureBox != null)
            {
                grpVerticalLinePrty.PictureBox.Dispose();
            }
            if (grpOutTempPrty != null && grpOutTempPrty.PictureBox != null)
            {
                grpOutTempPrty.PictureBox.Dispose();
            }
            if (grpPipeTempPrty != null && grpPipeTempPrty.PictureBox != null)
            {
                grpPipeTempPrty.PictureBox.Dispose();
            }
            if (grpPressurePrty != null && grpPressurePrty.PictureBox != null)
            {
                grpPressurePrty.PictureBox.Dispose();
            }
        }

        /// <summary>
        /// Unlike disposePictureBoxs, this keeps the controls and only drops their images.
        /// </summary>
        private void nullPictureBoxs()
        {
            if (grpABLinePrty != null && grpABLinePrty.PictureBox != null)
            {
                grpABLinePrty.PictureBox.Image = null;
            }
            if (grpVerticalLinePrty != null && grpVerticalLinePrty.PictureBox != null)
            {
                grpVerticalLinePrty.PictureBox.Image = null;
            }
            if (grpOutTempPrty != null && grpOutTempPrty.PictureBox != null)
            {
                grpOutTempPrty.PictureBox.Image = null;
            }
            if (grpPipeTempPrty != null && grpPipeTempPrty.PictureBox != null)
            {
                grpPipeTempPrty.PictureBox.Image = null;
            }
            if (grpPressurePrty != null && grpPressurePrty.PictureBox != null)
            {
                grpPressurePrty.PictureBox.Image = null;
            }
        }
    }
}
