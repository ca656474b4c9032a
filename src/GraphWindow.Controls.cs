/*
 * Manages this part of the graph window's controls. For each group of labels, text boxes, buttons
 * or radio buttons, a Get…MostLongLength method picks the one with the longest Text and caches it
 * in a field, so it is computed once; checkBoxText passes its cached check box to
 * Utils.GetFitFontSize. Mode radio buttons either toggle a mode in modeDisplayOrder, or, in A/B
 * view, move the A or B line to that mode's start. The three graph check boxes hide or restore
 * each graph's bitmap and paint their own box and glyph. The Y-axis scale buttons step
 * yLfExtShkCnt through the left-axis scale list, and GetYLfExtShkCnt sets that index from a known
 * span.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace PELVODEX {
  public partial class GraphWindow : Form {
    /// <summary>
    /// Strict "&lt;" keeps the earlier control on a tie, so labelDeviceOperation wins when every
    /// length is equal. The null check means later Text changes are not picked up once the field is
    /// set.
    /// </summary>
    private void GetLabelGroupBoxOperationSettingMostLongLength() {
      if (labelGroupBoxOperationSettingMostLongLength != null) return;
      labelGroupBoxOperationSettingMostLongLength = labelDeviceOperation;
      if (labelGroupBoxOperationSettingMostLongLength.Text.Length < labelInspectionDivision.Text.Length) labelGroupBoxOperationSettingMostLongLength = labelInspectionDivision;
      if (labelGroupBoxOperationSettingMostLongLength.Text.Length < labelPipeType.Text.Length) labelGroupBoxOperationSettingMostLongLength = labelPipeType;
      if (labelGroupBoxOperationSettingMostLongLength.Text.Length < labelVolume.Text.Length) labelGroupBoxOperationSettingMostLongLength = labelVolume;
      if (labelGroupBoxOperationSettingMostLongLength.Text.Length < labelPressure.Text.Length) labelGroupBoxOperationSettingMostLongLength = labelPressure;
    }

    /// <summary>
    /// Lengths are read from the text boxes' current Text on the first call only; after that the
    /// cached box is returned unchanged even if other boxes later hold longer values.
    /// </summary>
    private void GetTextBoxGroupBoxOperationSettingMostLongLength() {
      if (textBoxGroupBoxOperationSettingMostLongLength != null) return;
      textBoxGroupBoxOperationSettingMostLongLength = textBoxDeviceOperation;
      if (textBoxGroupBoxOperationSettingMostLongLength.Text.Length < textBoxInspectionDivision.Text.Length) textBoxGroupBoxOperationSettingMostLongLength = textBoxInspectionDivision;
      if (textBoxGroupBoxOperationSettingMostLongLength.Text.Length < textBoxPipeType.Text.Length) textBoxGroupBoxOperationSettingMostLongLength = textBoxPipeType;
      if (textBoxGroupBoxOperationSettingMostLongLength.Text.Length < textBoxVolume.Text.Length) textBoxGroupBoxOperationSettingMostLongLength = textBoxVolume;
      if (textBoxGroupBoxOperationSettingMostLongLength.Text.Length < textBoxPressure.Text.Length) textBoxGroupBoxOperationSettingMostLongLength = textBoxPressure;
    }

    /// <summary>
    /// Compares the three scale buttons' captions; on a tie the Y-axis Detail button is kept.
    /// </summary>
    private void GetButtonStringGraphScalePressureMostLongLength() {
      if (buttonStringGraphScalePressureMostLongLength != null) return;
      buttonStringGraphScalePressureMostLongLength = GraphScale_button_Y_Axis_Detail;
      if (buttonStringGraphScalePressureMostLongLength.Text.Length < GraphScale_button_Y_Axis_NewStandard.Text.Length) buttonStringGraphScalePressureMostLongLength = GraphScale_button_Y_Axis_NewStandard;
      if (buttonStringGraphScalePressureMostLongLength.Text.Length < GraphScale_button_XY_Axis_All.Text.Length) buttonStringGraphScalePressureMostLongLength = GraphScale_button_XY_Axis_All;
    }

    /// <summary>
    /// Only the maximum and minimum title labels compete; the maximum label wins a tie.
    /// </summary>
    private void GetLabelMaxMinPressureTitleMostLongLength() {
      if (labelMaxMinPressureTitleMostLongLength != null) return;
      labelMaxMinPressureTitleMostLongLength = MaxMinPressure_labelMax;
      if (labelMaxMinPressureTitleMostLongLength.Text.Length < MaxMinPressure_labelMin.Text.Length) labelMaxMinPressureTitleMostLongLength = MaxMinPressure_labelMin;
    }

    /// <summary>
    /// Two stages: first the longer of the max/min pressure boxes, then (in a local) the longer of
    /// the two time boxes, then the longer of those two winners. Example: max "12.3" (4), min
    /// "-1.25" (5), time max "00:01:02" (8) gives the time max box.
    /// </summary>
    private void GetTextBoxMaxMinPressureMostLongLength() {
      if (textBoxMaxMinPressureMostLongLength != null) return;
      textBoxMaxMinPressureMostLongLength = MaxMinPressure_textBoxMaxPressure;
      if (textBoxMaxMinPressureMostLongLength.Text.Length < MaxMinPressure_textBoxMinPressure.Text.Length) textBoxMaxMinPressureMostLongLength = MaxMinPressure_textBoxMinPressure;
      var textBoxMaxMinPressureMostLongLengthTmp = MaxMinPressure_textBoxTimeMaxPressure;
      if (textBoxMaxMinPressureMostLongLengthTmp.Text.Length < MaxMinPressure_textBoxTimeMinPressure.Text.Length) textBoxMaxMinPressureMostLongLengthTmp = MaxMinPressure_textBoxTimeMinPressure;
      if (textBoxMaxMinPressureMostLongLength.Text.Length < textBoxMaxMinPressureMostLongLengthTmp.Text.Length) textBoxMaxMinPressureMostLongLength = textBoxMaxMinPressureMostLongLengthTmp;
    }

    /// <summary>
    /// Same pattern as the pressure title labels, over the pipe-temperature max and min labels.
    /// </summary>
    private void GetLabelMaxMinTempTitleMostLongLength() {
      if (labelMaxMinTempTitleMostLongLength != null) return;
      labelMaxMinTempTitleMostLongLength = MaxMinPipeTemp_labelMax;
      if (labelMaxMinTempTitleMostLongLength.Text.Length < MaxMinPipeTemp_labelMin.Text.Length) labelMaxMinTempTitleMostLongLength = MaxMinPipeTemp_labelMin;
    }

    /// <summary>
    /// Pipe-temperature and outside-temperature value boxes are measured together, so one cached
    /// box stands for all four.
    /// </summary>
    private void GetTextBoxMaxMinPipeTempMostLongLength() {
      if (textBoxMaxMinTempMostLongLength != null) return;
      textBoxMaxMinTempMostLongLength = MaxMinPipeTemp_textBoxMaxPipeTemp;
      if (textBoxMaxMinTempMostLongLength.Text.Length < MaxMinPipeTemp_textBoxMinPipeTemp.Text.Length) textBoxMaxMinTempMostLongLength = MaxMinPipeTemp_textBoxMinPipeTemp;
      if (textBoxMaxMinTempMostLongLength.Text.Length < MaxMinOutTemp_textBoxMaxOutTemp.Text.Length) textBoxMaxMinTempMostLongLength = MaxMinOutTemp_textBoxMaxOutTemp;
      if (textBoxMaxMinTempMostLongLength.Text.Length < MaxMinOutTemp_textBoxMinOutTemp.Text.Length) textBoxMaxMinTempMostLongLength = MaxMinOutTemp_textBoxMinOutTemp;
    }

    /// <summary>
    /// Covers all five mode radio buttons; radioButtonModeOpen is the starting candidate and wins
    /// ties.
    /// </summary>
    private void GetRadioButtonModeMostLongLength() {
      if (radioButtonModeMostLength != null) return;
      radioButtonModeMostLength = radioButtonModeOpen;
      if (radioButtonModeMostLength.Text.Length < radioButtonModeStandby.Text.Length) radioButtonModeMostLength = radioButtonModeStandby;
      if (radioButtonModeMostLength.Text.Length < radioButtonModeScan.Text.Length) radioButtonModeMostLength = radioButtonModeScan;
      if (radioButtonModeMostLength.Text.Length < radioButtonModeJudge.Text.Length) radioButtonModeMostLength = radioButtonModeJudge;
      if (radioButtonModeMostLength.Text.Length < radioButtonModeClose.Text.Length) radioButtonModeMostLength = radioButtonModeClose;
    }

    /// <summary>
    /// Compares the four mode-change-point title labels (time, pressure, pipe and outside
    /// temperature).
    /// </summary>
    private void GetLabelModeChangePointTitleMostLongLength() {
      if (labelModeChangePointTitleMostLongLength != null) return;
      labelModeChangePointTitleMostLongLength = ModeChangePoint_titleTimeLabel;
      if (labelModeChangePointTitleMostLongLength.Text.Length < ModeChangePoint_titlePreesureLabel.Text.Length) labelModeChangePointTitleMostLongLength = ModeChangePoint_titlePreesureLabel;
      if (labelModeChangePointTitleMostLongLength.Text.Length < ModeChangePoint_titlePipeTempLabel.Text.Length) labelModeChangePointTitleMostLongLength = ModeChangePoint_titlePipeTempLabel;
      if (labelModeChangePointTitleMostLongLength.Text.Length < ModeChangePoint_titleOutTempLabel.Text.Length) labelModeChangePointTitleMostLongLength = ModeChangePoint_titleOutTempLabel;
    }

    /// <summary>
    /// Only the Open-mode value boxes are measured; the other modes' boxes are not looked at.
    /// </summary>
    private void GetTextBoxModeDataMostLongLength() {
      if (textBoxModeDataMostLongLength != null) return;
      textBoxModeDataMostLongLength = textBoxModeOpenPressure;
      if (textBoxModeDataMostLongLength.Text.Length < textBoxModeOpenPipeTemp.Text.Length) textBoxModeDataMostLongLength = textBoxModeOpenPipeTemp;
      if (textBoxModeDataMostLongLength.Text.Length < textBoxModeOpenOutTemp.Text.Length) textBoxModeDataMostLongLength = textBoxModeOpenOutTemp;
      if (textBoxModeDataMostLongLength.Text.Length < textBoxModeOpenTime.Text.Length) textBoxModeDataMostLongLength = textBoxModeOpenTime;
    }

    /// <summary>
    /// Compares the four unit labels of the mode-change-point area.
    /// </summary>
    private void GetLabelModeChangePointUnitMostLongLength() {
      if (labelModeChangePointUnitMostLongLength != null) return;
      labelModeChangePointUnitMostLongLength = ModeChangePoint_unitTimeLabel;
      if (labelModeChangePointUnitMostLongLength.Text.Length < ModeChangePoint_unitPreesureLabel.Text.Length) labelModeChangePointUnitMostLongLength = ModeChangePoint_unitPreesureLabel;
      if (labelModeChangePointUnitMostLongLength.Text.Length < ModeChangePoint_unitPipeTempLabel.Text.Length) labelModeChangePointUnitMostLongLength = ModeChangePoint_unitPipeTempLabel;
      if (labelModeChangePointUnitMostLongLength.Text.Length < ModeChangePoint_unitOutTempLabel.Text.Length) labelModeChangePointUnitMostLongLength = ModeChangePoint_unitOutTempLabel;
    }

    /// <summary>
    /// Mixes a label and two radio buttons in one comparison, using only their Text lengths.
    /// </summary>
    private void GetRadioButtonDataDifferenceMostLongLength() {
      if (widgetDataDifferenceMostLength != null) return;
      widgetDataDifferenceMostLength = DataDifference_label_DifferenceValue;
      if (widgetDataDifferenceMostLength.Text.Length < DataDifference_radioButton_ALine.Text.Length) widgetDataDifferenceMostLength = DataDifference_radioButton_ALine;
      if (widgetDataDifferenceMostLength.Text.Length < DataDifference_radioButton_BLine.Text.Length) widgetDataDifferenceMostLength = DataDifference_radioButton_BLine;
    }

    /// <summary>
    /// Compares the four difference value boxes; the pressure box is kept on a tie.
    /// </summary>
    private void GetTextBoxDifferenceDataMostLongLength() {
      if (textBoxDifferenceDataMostLongLength != null) return;
      textBoxDifferenceDataMostLongLength = DataDifference_textBox_DifferencePressure;
      if (textBoxDifferenceDataMostLongLength.Text.Length < DataDifference_textBox_DifferencePipeTemp.Text.Length) textBoxDifferenceDataMostLongLength = DataDifference_textBox_DifferencePipeTemp;
      if (textBoxDifferenceDataMostLongLength.Text.Length < DataDifference_textBox_DifferenceOutTemp.Text.Length) textBoxDifferenceDataMostLongLength = DataDifference_textBox_DifferenceOutTemp;
      if (textBoxDifferenceDataMostLongLength.Text.Length < DataDifference_textBox_DifferenceTime.Text.Length) textBoxDifferenceDataMostLongLength = DataDifference_textBox_DifferenceTime;
    }

    /// <summary>
    /// Compares the four difference unit labels; the time unit label is kept on a tie.
    /// </summary>
    private void GetLabelDataDifferenceUnitMostLongLength() {
      if (labelDataDifferenceUnitMostLongLength != null) return;
      labelDataDifferenceUnitMostLongLength = DataDifference_label_UnitTime;
      if (labelDataDifferenceUnitMostLongLength.Text.Length < DataDifference_label_UnitPressure.Text.Length) labelDataDifferenceUnitMostLongLength = DataDifference_label_UnitPressure;
      if (labelDataDifferenceUnitMostLongLength.Text.Length < DataDifference_label_UnitPipeTemp.Text.Length) labelDataDifferenceUnitMostLongLength = DataDifference_label_UnitPipeTemp;
      if (labelDataDifferenceUnitMostLongLength.Text.Length < DataDifference_label_UnitOutTemp.Text.Length) labelDataDifferenceUnitMostLongLength = DataDifference_label_UnitOutTemp;
    }

    /// <summary>
    /// Passes the field by ref together with the mode index that selects this mode's entry in
    /// Data2.
    /// </summary>
    private void radioButtonModeOpen_Click(object sender, EventArgs e) {
      RadioButton_Click_DrawVertivalLine(ref radioButtonModeOpen, (int)HistoryDataModeDef.Open);
    }

    /// <summary>
    /// Refreshes modeChecked before the vertical lines are redrawn, so the drawing uses the new
    /// checked set and the order held in modeDisplayOrder.
    /// </summary>
    private void radioButtonModeOpen_CheckedChanged(object sender, EventArgs e) {
      UpdateModeChecked();
      Graph.Prcdr.RadioButton_CheckedChanged_DrawVertivalLine(grpVerticalLinePrty, modeChecked, modeDisplayOrder, modeCheckedRestore);
    }

    private void radioButtonModeStandby_Click(object sender, EventArgs e) {
      RadioButton_Click_DrawVertivalLine(ref radioButtonModeStandby, (int)HistoryDataModeDef.Standby);
    }

    private void radioButtonModeStandby_CheckedChanged(object sender, EventArgs e) {
      UpdateModeChecked();
      Graph.Prcdr.RadioButton_CheckedChanged_DrawVertivalLine(grpVerticalLinePrty, modeChecked, modeDisplayOrder, modeCheckedRestore);
    }

    private void radioButtonModeScan_Click(object sender, EventArgs e) {
      RadioButton_Click_DrawVertivalLine(ref radioButtonModeScan, (int)HistoryDataModeDef.Scan);
    }

    private void radioButtonModeScan_CheckedChanged(object sender, EventArgs e) {
      UpdateModeChecked();
      Graph.Prcdr.RadioButton_CheckedChanged_DrawVertivalLine(grpVerticalLinePrty, modeChecked, modeDisplayOrder, modeCheckedRestore);
    }

    private void radioButtonModeJudge_Click(object sender, EventArgs e) {
      RadioButton_Click_DrawVertivalLine(ref radioButtonModeJudge, (int)HistoryDataModeDef.Judge);
    }

    private void radioButtonModeJudge_CheckedChanged(object sender, EventArgs e) {
      UpdateModeChecked();
      Graph.Prcdr.RadioButton_CheckedChanged_DrawVertivalLine(grpVerticalLinePrty, modeChecked, modeDisplayOrder, modeCheckedRestore);
    }

    private void radioButtonModeClose_Click(object sender, EventArgs e) {
      RadioButton_Click_DrawVertivalLine(ref radioButtonModeClose, (int)HistoryDataModeDef.Close);
    }

    private void radioButtonModeClose_CheckedChanged(object sender, EventArgs e) {
      UpdateModeChecked();
      Graph.Prcdr.RadioButton_CheckedChanged_DrawVertivalLine(grpVerticalLinePrty, modeChecked, modeDisplayOrder, modeCheckedRestore);
    }

    /// <summary>
    /// Shared by the five mode buttons. In A/B view the click does not toggle the button: whichever
    /// of the A or B line radio buttons is checked is moved to the mode's StartCountOnWhole and the
    /// A/B lines are redrawn; if neither is checked, only the redraw happens. Otherwise the mode is
    /// removed from modeDisplayOrder first, so it is never listed twice, and then the button is
    /// toggled: unchecking leaves it removed, checking appends it at the end, so the list follows
    /// click order.
    /// </summary>
    private void RadioButton_Click_DrawVertivalLine(ref RadioButton RdBtn, int Mode) {
      if (DataDifference_radioButton_ABView.Checked) {
        Hajime.DataSection2 ds = Hajime.List[listNum].Header.Content.Data2[Mode];
        if (DataDifference_radioButton_ALine.Checked) ALineData1ListNum = ds.StartCountOnWhole;
        else if (DataDifference_radioButton_BLine.Checked) BLineData1ListNum = ds.StartCountOnWhole;
        ABLineDraw(grpABLinePrty);
        return;
      }
      modeDisplayOrder.Remove(Mode);
      if (RdBtn.Checked) {
        modeDisplayOrder.Remove(Mode);
        // Changing Checked raises the matching CheckedChanged handler, which redraws the vertical
        // lines.
        RdBtn.Checked = false;
      } else {
        modeDisplayOrder.Add(Mode);
        RdBtn.Checked = true;
      }
    }

    /// <summary>
    /// Moves the A line to the first sample of the given mode. With skipDraw true only the index
    /// changes, which lets a caller set both lines and draw once.
    /// </summary>
    private void ALine2Mode(int Mode, bool skipDraw) {
      Hajime.DataSection2 ds = Hajime.List[listNum].Header.Content.Data2[Mode];
      ALineData1ListNum = ds.StartCountOnWhole;
      if (!skipDraw) ABLineDraw(grpABLinePrty);
    }

    /// <summary>
    /// Same as ALine2Mode but for the B line index.
    /// </summary>
    private void BLine2Mode(int Mode, bool skipDraw) {
      Hajime.DataSection2 ds = Hajime.List[listNum].Header.Content.Data2[Mode];
      BLineData1ListNum = ds.StartCountOnWhole;
      if (!skipDraw) ABLineDraw(grpABLinePrty);
    }

    /// <summary>
    /// Flips Checked itself on each click; the CheckedChanged handler then shows or hides the
    /// pressure graph.
    /// </summary>
    private void checkBoxGraphPressure_Click(object sender, EventArgs e) {
      if (checkBoxGraphPressure.Checked) checkBoxGraphPressure.Checked = false;
      else checkBoxGraphPressure.Checked = true;
    }

    private void checkBoxGraphPressure_CheckedChanged(object sender, EventArgs e) {
      SetPictureBoxImage(checkBoxGraphPressure, ref grpPressurePrty);
    }

    private void checkBoxGraphPipeTemp_Click(object sender, EventArgs e) {
      if (checkBoxGraphPipeTemp.Checked) checkBoxGraphPipeTemp.Checked = false;
      else checkBoxGraphPipeTemp.Checked = true;
    }

    /// <summary>
    /// Hides or restores the pipe-temperature graph through its own Graph.Property.
    /// </summary>
    private void checkBoxGraphPipeTemp_CheckedChanged(object sender, EventArgs e) {
      SetPictureBoxImage(checkBoxGraphPipeTemp, ref grpPipeTempPrty);
    }

    private void checkBoxGraphOutTemp_Click(object sender, EventArgs e) {
      if (checkBoxGraphOutTemp.Checked) checkBoxGraphOutTemp.Checked = false;
      else checkBoxGraphOutTemp.Checked = true;
    }

    private void checkBoxGraphOutTemp_CheckedChanged(object sender, EventArgs e) {
      SetPictureBoxImage(checkBoxGraphOutTemp, ref grpOutTempPrty);
    }

    /// <summary>
    /// Unchecking moves the shown image into BackupBitmap and clears the PictureBox, which hides
    /// the graph but keeps the bitmap; checking puts the backup back if there is one. When
    /// unchecking finds no image, nothing changes and any older backup stays. The backup is not
    /// cleared on restore, so a later re-check shows the same bitmap. The ref parameter makes the
    /// BackupBitmap store reach the caller's field even if Graph.Property is a value type.
    /// </summary>
    private void SetPictureBoxImage(CheckBox CheckBox, ref Graph.Property GrpPrty) {
      if (CheckBox.Checked) {
        if (GrpPrty.BackupBitmap != null) GrpPrty.PictureBox.Image = GrpPrty.BackupBitmap;
      } else if (GrpPrty.PictureBox.Image != null) {
        GrpPrty.BackupBitmap = (Bitmap)GrpPrty.PictureBox.Image;
        GrpPrty.PictureBox.Image = null;
      }
    }

    /// <summary>
    /// Each Paint handler passes its graph's brush and pen, so every check box matches the colour
    /// of its line.
    /// </summary>
    private void checkBoxGraphPressure_Paint(object sender, PaintEventArgs e) {
      checkBoxGraph_Paint(checkBoxGraphPressure, ref e, GraphDef.BrushPressure, GraphDef.PenPressure);
    }

    private void checkBoxGraphPipeTemp_Paint(object sender, PaintEventArgs e) {
      checkBoxGraph_Paint(checkBoxGraphPipeTemp, ref e, GraphDef.BrushPipeTemp, GraphDef.PenPipeTemp);
    }

    private void checkBoxGraphOutTemp_Paint(object sender, PaintEventArgs e) {
      checkBoxGraph_Paint(checkBoxGraphOutTemp, ref e, GraphDef.BrushOutTemp, GraphDef.PenOutTemp);
    }

    /// <summary>
    /// Sizes the text of all three graph check boxes to the longest caption. The fit area is 62% of
    /// the width and 56% of the height of the pressure check box. Example: a 200×50 box gives bases
    /// 2.0 and 0.5, so the area is 124×28. All three boxes share one Font object. For water-hammer
    /// data, changeTextboxEnable is called with false for each box.
    /// </summary>
    private void checkBoxText() {
      GetCheckBoxGraphTextMostLongLength();
      GetCheckBoxGraphWidthHeightBase(true);
      int areaW = (int)(checkBoxGraphWidthBase  * 62.0);
      int areaH = (int)(checkBoxGraphHeightBase * 56.0);
      float fontSize = Utils.GetFitFontSize(checkBoxGraphTextMostLongLength, MainWindowDef.FontFamilyMain, FontStyle.Regular, 0.90f, 0.90f, 0, 0, areaW, areaH);
      Font font = new Font(MainWindowDef.FontFamilyMain, fontSize, FontStyle.Regular);
      checkBoxGraphPressure.Font = font; checkBoxGraphPipeTemp.Font = font; checkBoxGraphOutTemp.Font = font;
      if (Hajime.List[listNum].Header.Content.IsWaterHammer()) {
        changeTextboxEnable(checkBoxGraphPressure,   false);
        changeTextboxEnable(checkBoxGraphPipeTemp, false);
        changeTextboxEnable(checkBoxGraphOutTemp,   false);
      }
    }

    /// <summary>
    /// Pressure, pipe-temperature and outside-temperature check boxes compete; the pressure box
    /// wins ties.
    /// </summary>
    private void GetCheckBoxGraphTextMostLongLength() {
      if (checkBoxGraphTextMostLongLength != null) return;
      checkBoxGraphTextMostLongLength = checkBoxGraphPressure;
      if (checkBoxGraphTextMostLongLength.Text.Length < checkBoxGraphPipeTemp.Text.Length) checkBoxGraphTextMostLongLength = checkBoxGraphPipeTemp;
      if (checkBoxGraphTextMostLongLength.Text.Length < checkBoxGraphOutTemp.Text.Length) checkBoxGraphTextMostLongLength = checkBoxGraphOutTemp;
    }

    /// <summary>
    /// Draws a square of 22% of the width at 2% in from the left, centred at half the height, plus
    /// the glyph when the box is checked. Example: 200×50 gives bases 2.0 and 0.5, so the side is
    /// 44, x is 4 and y is 25 - 22 = 3. The rectangle is built once from the pressure box and
    /// reused by all three, so a later resize does not move it while rectCheckBox is not empty.
    /// </summary>
    private void checkBoxGraph_Paint(CheckBox CheckBox, ref PaintEventArgs e, Brush Brush, Pen Pen) {
      if (rectCheckBox.IsEmpty) {
        GetCheckBoxGraphWidthHeightBase(true);
        int rectWH   = (int)(checkBoxGraphWidthBase  * 22.0);
        int rectX    = (int)(checkBoxGraphWidthBase  * 2.0);
        int rectY    = (int)(checkBoxGraphHeightBase * 50.0) - (rectWH >> 1);
        Point point  = new Point(rectX, rectY);
        Size size    = new Size(rectWH, rectWH);
        rectCheckBox = new Rectangle(point, size);
      }
      // The left padding of 12% of the width (24 px at width 200) keeps the caption clear of the
      // drawn square.
      CheckBox.Padding = new Padding((int)(checkBoxGraphWidthBase * 12.0), 0, 0, 0);
      e.Graphics.DrawRectangle(Pen, rectCheckBox);
      if (CheckBox.Checked) {
        // The glyph font is made once, on the first checked paint after the base width is
        // positive. It is fitted to a scratch label twice the square's size (88×88 for a 44
        // square), and that label is then disposed.
        if ((fontCheckMark == null) && (0 < checkBoxGraphWidthBase)) {
          int w = rectCheckBox.Size.Width << 1, h = rectCheckBox.Size.Height << 1;
          Label label = new Label() { Width = w, Height = h, Font = new Font(MainWindowDef.FontFamilyIcon, 14), Text = "ü" };
          float fontSize = Utils.GetFitFontSize(label, MainWindowDef.FontFamilyIcon, FontStyle.Regular, 0.90f, 0.90f, 0, 0, 0, 0);
          fontCheckMark  = new Font(MainWindowDef.FontFamilyIcon, fontSize) { };
          label.Dispose();
          checkMarkDrawFormat = new StringFormat() { Alignment = StringAlignment.Center };
        }
        // Draws the same one-character string that the font was fitted to, centred horizontally in
        // the square, in the graph's brush colour.
        e.Graphics.DrawString("ü", fontCheckMark, Brush, rectCheckBox, checkMarkDrawFormat);
      }
    }

    /// <summary>
    /// One base unit is 1% of the pressure check box's width or height. ForceGet always recomputes;
    /// otherwise the values are recomputed only when one of them is zero or negative.
    /// </summary>
    private void GetCheckBoxGraphWidthHeightBase(bool ForceGet) {
      if (ForceGet || (checkBoxGraphWidthBase <= 0) || (checkBoxGraphHeightBase <= 0)) {
        checkBoxGraphWidthBase  = checkBoxGraphPressure.Width  / 100.0;
        checkBoxGraphHeightBase = checkBoxGraphPressure.Height / 100.0;
      }
    }

    /// <summary>
    /// A click steps the left scale one position; the non-null EventArgs marks it as a single step
    /// rather than a jump to the end.
    /// </summary>
    private void GraphScale_button_Y_Axis_Expand_Click(object sender, EventArgs e) {
      YLeftExpandShrink(GraphWindowDef.ScaleSize.expand, e);
    }

    /// <summary>
    /// Pressing starts the redraw timer for this button; releasing clears
    /// GraphRedraw_timer_widgetName and resets the scale buttons' back colour.
    /// </summary>
    private void GraphScale_button_Y_Axis_Expand_MouseDown(object sender, MouseEventArgs e) {
      GraphRedraw_timer_Initial(sender);
    }

    private void GraphScale_button_Y_Axis_Expand_MouseUp(object sender, MouseEventArgs e) {
      GraphRedraw_timer_widgetName = ""; ScaleButtonBackColorPaint(false);
    }

    private void GraphScale_button_Y_Axis_Shrink_Click(object sender, EventArgs e) {
      YLeftExpandShrink(GraphWindowDef.ScaleSize.shrink, e);
    }

    private void GraphScale_button_Y_Axis_Shrink_MouseDown(object sender, MouseEventArgs e) {
      GraphRedraw_timer_Initial(sender);
    }

    private void GraphScale_button_Y_Axis_Shrink_MouseUp(object sender, MouseEventArgs e) {
      GraphRedraw_timer_widgetName = ""; ScaleButtonBackColorPaint(false);
    }

    /// <summary>
    /// yLfExtShkCnt indexes grpBasePrty.YLeft.SDList and is kept between YLeftScaleDef.MaxPreesure
    /// and Count - 1. Expand moves it up and shrink moves it down, and it returns early at either
    /// end. With e null it jumps straight to that end instead of stepping.
    /// </summary>
    private void YLeftExpandShrink(GraphWindowDef.ScaleSize ScaleSize, EventArgs e) {
      List<Graph.ScaleData> sdList = grpBasePrty.YLeft.SDList;
      int yLfMaxConut = sdList.Count - 1;
      if ((yLfExtShkCnt == yLfMaxConut) && (ScaleSize == GraphWindowDef.ScaleSize.expand)) return;
      if ((yLfExtShkCnt == (int)YLeftScaleDef.MaxPreesure) && (ScaleSize == GraphWindowDef.ScaleSize.shrink)) return;
      double centerPressure = double.MinValue;
      if (yLfExtShkCnt == (int)YLeftScaleDef.MaxPreesure) centerPressure = grpBasePrty.GetCenterPressure();
      if (e != null) {
        if (ScaleSize == GraphWindowDef.ScaleSize.expand) {
          yLfExtShkCnt++;
        } else if (ScaleSize == GraphWindowDef.ScaleSize.shrink) {
          // When GetYLfExtShkCnt found a span between two steps, it set yLfLastPushScale to
          // shrink. The ++ then cancels the --, so that first shrink stays on index i, the wider
          // neighbour, instead of skipping past it.
          if (yLfLastPushScale != (int)GraphWindowDef.ScaleSize.expand) yLfExtShkCnt++;
          yLfExtShkCnt--;
        }
      } else {
        if (ScaleSize == GraphWindowDef.ScaleSize.expand) yLfExtShkCnt = yLfMaxConut;
        else if (ScaleSize == GraphWindowDef.ScaleSize.shrink) yLfExtShkCnt = (int)YLeftScaleDef.MaxPreesure;
      }
      if (sdList.Count <= yLfExtShkCnt) yLfExtShkCnt = yLfMaxConut;
      else if (yLfExtShkCnt < (int)YLeftScaleDef.MaxPreesure) yLfExtShkCnt = (int)YLeftScaleDef.MaxPreesure;
      // Resets the flag so later shrink clicks step down normally.
      yLfLastPushScale = (int)GraphWindowDef.ScaleSize.expand;
      if (((int)YLeftScaleDef.MaxPreesure <= yLfExtShkCnt) && (yLfExtShkCnt < sdList.Count)) {
        Graph.ScaleData ldata = grpBasePrty.YLeft.SDList[(int)Graph.PartsList.Unit], rdata = grpBasePrty.YLeft.SDList[(int)Graph.PartsList.Header];
        Graph.ScaleData cdata = grpBasePrty.YLeft.SDList[yLfExtShkCnt];
        double cDiff = Math.Abs(cdata.ScaleMax - cdata.ScaleMin), rMin = rdata.ScaleMin;
        if (centerPressure == double.MinValue) centerPressure = (ldata.ScaleMax + ldata.ScaleMin) / 2.0;
        double halfDiff = cDiff / 2.0, calcMin = centerPressure - halfDiff, calcMax = centerPressure + halfDiff;
        ldata.ShallowCopy(cdata);
        ldata.ScaleMin = calcMin; ldata.ScaleMax = calcMax;
        if (rdata.ScaleMax < ldata.ScaleMax) { ldata.ScaleMax = rdata.ScaleMax; ldata.ScaleMin = (rdata.ScaleMax - cDiff); }
        // Runs after the upper clamp, so when the span cannot fit in both bounds, the lower bound
        // wins and the range starts at rMin.
        if (ldata.ScaleMin < rMin) { ldata.ScaleMax = (rMin + cDiff); ldata.ScaleMin = rMin; }
        // The flag is cleared before the redraw. If DrawAllGraphProperty sets it again, the first
        // right-axis entry is reset to GraphDef's stored right scale.
        GraphDef.GraphScaleFirstDraw = false;
        DrawAllGraphProperty(false, true);
        if ((0 < grpBasePrty.YRight.SDList.Count) && GraphDef.GraphScaleFirstDraw) {
          grpBasePrty.YRight.SDList[0].ScaleMax = GraphDef.YRightScaleMax;
          grpBasePrty.YRight.SDList[0].ScaleMin = GraphDef.YRightScaleMin;
        }
      }
    }

    /// <summary>
    /// Sets yLfExtShkCnt from a span. When PushButton is false, it first tries the span of the last
    /// graph window; if that is not positive, it uses SetYLeftScaleDataSizeStep(SizeStep). The
    /// search treats spans as shrinking as the index rises.
    /// </summary>
    internal void GetYLfExtShkCnt(int SizeStep, bool PushButton) {
      grpBasePrty.ResetMoveScaleOffset();
      int i; double a, b;
      double cDiffer = 0.0;
      if (!PushButton) cDiffer = grpBasePrty.SetYLeftScaleDataLastGraphWindow();
      if (cDiffer <= 0.0) cDiffer = grpBasePrty.SetYLeftScaleDataSizeStep(SizeStep);
      int yLfMaxConut = grpBasePrty.YLeft.SDList.Count - 1;
      for (i = (int)YLeftScaleDef.MaxPreesure; i < yLfMaxConut; i++) {
        a = grpBasePrty.YLeft.SDList[i].ScaleMax - grpBasePrty.YLeft.SDList[i].ScaleMin;
        b = grpBasePrty.YLeft.SDList[i + 1].ScaleMax - grpBasePrty.YLeft.SDList[i + 1].ScaleMin;
        // An exact match with step i or i+1 selects that step. A span strictly between two steps
        // selects the wider one, i, and marks last push as shrink. Example: spans 100, 50, 20 and
        // span 30 give the 50 step; a shrink then stays at 50 and an expand goes to 20. Equality
        // here is exact floating-point comparison.
        if (a == cDiffer) { yLfExtShkCnt = i; yLfLastPushScale = (int)GraphWindowDef.ScaleSize.expand; break; }
        if ((b < cDiffer) && (cDiffer < a)) { yLfExtShkCnt = i; yLfLastPushScale = (int)GraphWindowDef.ScaleSize.shrink; break; }
        if (b == cDiffer) { yLfExtShkCnt = i + 1; yLfLastPushScale = (int)GraphWindowDef.ScaleSize.expand; break; }
      }
      // Reached only when no step matched, for example a span wider than the first step or
      // narrower than the last; the index then falls back to the widest step.
      if (yLfMaxConut <= i) { yLfExtShkCnt = (int)YLeftScaleDef.MaxPreesure; yLfLastPushScale = (int)GraphWindowDef.ScaleSize.expand; }
      // The X axis is matched only when opening from a previous window that had a positive span,
      // with the same rules but no last-push flag.
      if (!PushButton) {
        cDiffer = grpBasePrty.SetXBottomScaleDataLastGraphWindow();
        if (0.0 < cDiffer) {
          int xBtmMaxConut = grpBasePrty.XBottom.SDList.Count - 1;
          for (i = (int)XBottomScaleDef.MaxSecond; i < xBtmMaxConut; i++) {
            a = grpBasePrty.XBottom.SDList[i].ScaleMax - grpBasePrty.XBottom.SDList[i].ScaleMin;
            b = grpBasePrty.XBottom.SDList[i + 1].ScaleMax - grpBasePrty.XBottom.SDList[i + 1].ScaleMin;
            if (a == cDiffer) { xBtmExtShkCnt = i; break; }
            if ((b < cDiffer) && (cDiffer < a)) { xBtmExtShkCnt = i; break; }
            if (b == cDiffer) { xBtmExtShkCnt = i + 1; break; }
          }
          if (xBtmMaxConut <= i) xBtmExtShkCnt = (int)XBottomScaleDef.MaxSecond;
        }
      }
      // Redraws and restores the right axis only for button presses; other callers get just the
      // updated indexes.
      GraphDef.GraphScaleFirstDraw = false;
      if (PushButton) DrawAllGraphProperty(false, true);
      if ((0 < grpBasePrty.YRight.SDList.Count) && (GraphDef.GraphScaleFirstDraw & PushButton)) {
        grpBasePrty.YRight.SDList[0].ScaleMax = GraphDef.YRightScaleMax;
        grpBasePrty.YRight.SDList[0].ScaleMin = GraphDef.YRightScaleMin;
      }
    }

    /// <summary>
    /// The X-axis scale buttons mirror the Y-axis ones, calling XBottomExpandShrink on click and
    /// using the same timer start and stop on press and release.
    /// </summary>
    private void GraphScale_button_X_Axis_Expand_Click(object sender, EventArgs e) {
      XBottomExpandShrink(GraphWindowDef.ScaleSize.expand, e);
    }

    private void GraphScale_button_X_Axis_Expand_MouseDown(object sender, MouseEventArgs e) {
      GraphRedraw_timer_Initial(sender);
    }

    private void GraphScale_button_X_Axis_Expand_MouseUp(object sender, MouseEventArgs e) {
      GraphRedraw_timer_widgetName = ""; ScaleButtonBackColorPaint(false);
    }

    private void GraphScale_button_X_Axis_Shrink_Click(object sender, EventArgs e) {
      XBottomExpandShrink(GraphWindowDef.ScaleSize.shrink, e);
    }

    private void GraphScale_button_X_Axis_Shrink_MouseDown(object sender, MouseEventArgs e) {
      GraphRedraw_timer_Initial(sender);
    }

    private void GraphScale_button_X_Axis_Shrink_MouseUp(object sender, MouseEventArgs e) {
      GraphRedraw_timer_widgetName = ""; ScaleButtonBackColorPaint(false);
    }
  }
}
