/*
 * Sizes the fonts of every text-bearing control on the graph window so that text fits the current
 * layout, one control group at a time. Each group gets a point size from Utils.GetFitFontSize,
 * measured on a reference control or on bounds worked out from FormWidth, FormHeight, panel sizes
 * and percentage row and column styles. A new Font is then shared by all members of the group.
 * Several steps depend on earlier ones: a font set earlier is later read back as an upper limit,
 * dataFont is reused across two panels, and each time box gets its font before Font2SmallSubSecond
 * shrinks its fractional seconds.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace PELVODEX
{
    public partial class GraphWindow : Form
    {
        /// <summary>
        /// Runs the whole refit in a fixed order, because later groups read sizes from fonts that
        /// earlier groups have already set. Each Get…MostLongLength helper is called right before
        /// the field it names is measured, so the fit uses whatever that call leaves in the field.
        /// Every Font built here is assigned to several controls at once, so those controls share
        /// one Font instance.
        /// </summary>
        private void FitFontSize()
        {
            // Both values are reset to empty and null on every refit, before checkBoxText runs
            // further down in this method.
            rectCheckBox = Rectangle.Empty;
            fontCheckMark = null;

            // y軸倍率ボタンサイズを基準にフォントサイズを決定
            float fontSize = Utils.GetFitFontSize(GraphScale_button_Y_Axis_Expand, MainWindowDef.FontFamilyMain, FontStyle.Bold, 0.92f, 0.92f, 0, 0, 0, 0);

            // The size fitted to the Y-expand button is given to all four axis zoom buttons, so
            // their labels match even if the buttons differ slightly in size.
            Font font = new Font(MainWindowDef.FontFamilyMain, fontSize, FontStyle.Bold);
            GraphScale_button_Y_Axis_Shrink.Font = font;
            GraphScale_button_Y_Axis_Expand.Font = font;
            GraphScale_button_X_Axis_Shrink.Font = font;
            GraphScale_button_X_Axis_Expand.Font = font;

            // 最も長い文字列のボタンを基準にフォントサイズを決定
            GetButtonStringGraphScalePressureMostLongLength();
            // The command buttons are fitted on the button the preceding call selects and then
            // share that size. This makes the longest caption set the size for the shorter ones.
            fontSize = Utils.GetFitFontSize(buttonStringGraphScalePressureMostLongLength, MainWindowDef.FontFamilyMain, FontStyle.Bold, 0.74f, 0.74f, 0, 0, 0, 0);

            font = new Font(MainWindowDef.FontFamilyMain, fontSize, FontStyle.Bold);
            GraphScale_button_Y_Axis_Detail.Font = font;
            GraphScale_button_Y_Axis_NewStandard.Font = font;
            GraphScale_button_XY_Axis_All.Font = font;

            // 矢印ボタンのうち高さが最小のものを基準にフォントサイズを決定
            Button arrowButton = GraphArea_button_ArrowUp;

            // Picks the shortest of the up, left and down arrow buttons, so the icon font fits the
            // tightest one. For example, heights up 40, left 36 and down 38 select the left
            // button.
            if (GraphArea_button_ArrowLeft.Height < arrowButton.Height)
            {
                arrowButton = GraphArea_button_ArrowLeft;
            }
            if (GraphArea_button_ArrowDown.Height < arrowButton.Height)
            {
                arrowButton = GraphArea_button_ArrowDown;
            }

            // The arrow buttons use the icon font family, not the main family the other groups
            // use.
            fontSize = Utils.GetFitFontSize(arrowButton, MainWindowDef.FontFamilyIcon, FontStyle.Bold, 0.92f, 0.92f, 0, 0, 0, 0);

            font = new Font(MainWindowDef.FontFamilyIcon, fontSize, FontStyle.Bold);
            GraphArea_button_ArrowUp.Font = font;
            GraphArea_button_ArrowDown.Font = font;
            GraphArea_button_ArrowRight.Font = font;
            GraphArea_button_ArrowLeft.Font = font;

            // 検査番号・検査日時のグループボックスのサイズを基準にフォントサイズを決定
            int horizontalMargin = (int)(groupBoxControleInspectionNumber.Width / 100d * 18d) + groupBoxControleInspectionNumber.Margin.Horizontal + groupBoxControleInspectionNumber.Padding.Horizontal;
            // The reserved space is 18% of the group box width and 30% of its height, plus its
            // margin and padding. For a 500 × 100 box with zero margins that reserves 90 and 30
            // px, which leaves a 410 × 70 bound. Both totals come from the inspection number box
            // and are also used for the date box.
            int verticalMargin = (int)(groupBoxControleInspectionNumber.Height / 100d * 30d) + groupBoxControleInspectionNumber.Margin.Vertical + groupBoxControleInspectionNumber.Padding.Vertical;

            // The label's own vertical margin is taken out of the height bound as well, so the
            // text fits inside the label and not only inside the box.
            fontSize = Utils.GetFitFontSize(labelControleInspectionNumber, MainWindowDef.FontFamilyMain, FontStyle.Regular, 0.9f, 0.9f, 0, 0
                , groupBoxControleInspectionNumber.Width - horizontalMargin
                , groupBoxControleInspectionNumber.Height - verticalMargin - labelControleInspectionNumber.Margin.Vertical);
            labelControleInspectionNumber.Font = new Font(MainWindowDef.FontFamilyMain, fontSize, FontStyle.Regular);

            fontSize = Utils.GetFitFontSize(labelControleInspectionDate, MainWindowDef.FontFamilyMain, FontStyle.Regular, 0.9f, 0.9f, 0, 0
                , groupBoxControleInspectionDate.Width - horizontalMargin
                , groupBoxControleInspectionDate.Height - verticalMargin - labelControleInspectionDate.Margin.Vertical);
            labelControleInspectionDate.Font = new Font(MainWindowDef.FontFamilyMain, fontSize, FontStyle.Regular);

            // 運転設定のラベルのサイズを基準にフォントサイズを決定
            GetLabelGroupBoxOperationSettingMostLongLength();

            // The label column width is a fraction of the form width, scaled by 0.84, minus the
            // group box margin and padding. For example, FormWidth 1000 with a rate of 0.2 gives
            // 200 × 0.84 = 168, and with 6 px of margins the bound is 162.
            int operationLabelWidth = (int)Math.Floor(FormWidth * rateOperationSettingLableWidth * 0.84f - (groupBoxOperationSetting.Margin.Horizontal + groupBoxOperationSetting.Padding.Horizontal));
            SizeF operationTitleSize;
            using (Graphics g = groupBoxOperationSetting.CreateGraphics())
            {
                // The group box caption is measured with its current font, so that its height can
                // be taken out of the space left for the rows.
                operationTitleSize = g.MeasureString(groupBoxOperationSetting.Text, groupBoxOperationSetting.Font);
            }
            // The space for rows is the group's share of the form height, minus 1.3 caption
            // heights, split into five rows. For example, 800 × 0.3 = 240 and a 20 px caption
            // gives (240 − 26) / 5 = 42.8, which floors to 42.
            float operationRowHeight = (float)Math.Floor((FormHeight * rateOperationSettingHeight - operationTitleSize.Height * 1.3f) / 5f);

            // Each row's text may use 84% of the row height. With a 42 px row this is floor(35.28)
            // = 35 px.
            fontSize = Utils.GetFitFontSize(labelGroupBoxOperationSettingMostLongLength, MainWindowDef.FontFamilyMain, FontStyle.Regular, 0f, 0f, 0, 0
                , operationLabelWidth
                , (int)Math.Floor(operationRowHeight * 0.84f));
            // The result is never allowed below 8 points, even if the text would then overflow the
            // bound.
            fontSize = Math.Max(8f, fontSize);

            font = new Font(MainWindowDef.FontFamilyMain, fontSize, FontStyle.Regular);
            labelDeviceOperation.Font = font;
            labelInspectionDivision.Font = font;
            labelPipeType.Font = font;
            labelVolume.Font = font;
            labelPressure.Font = font;

            // 運転設定のデータのサイズを基準にフォントサイズを決定
            GetTextBoxGroupBoxOperationSettingMostLongLength();

            // The value column is sized like the label column but with its own width rate. It
            // reuses operationRowHeight, so labels and values share the same row limit.
            int operationTextBoxWidth = (int)Math.Floor(FormWidth * rateOperationSettingTextBoxWidth * 0.84f - (groupBoxOperationSetting.Margin.Horizontal + groupBoxOperationSetting.Padding.Horizontal));

            fontSize = Utils.GetFitFontSize(textBoxGroupBoxOperationSettingMostLongLength, MainWindowDef.FontFamilyMain, FontStyle.Regular, 0f, 0f, 0, 0
                , operationTextBoxWidth
                , (int)Math.Floor(operationRowHeight * 0.84f));
            // The same 8 point minimum applies to the value text boxes.
            fontSize = Math.Max(8f, fontSize);

            font = new Font(MainWindowDef.FontFamilyMain, fontSize, FontStyle.Regular);
            textBoxDeviceOperation.Font = font;
            textBoxInspectionDivision.Font = font;
            textBoxPipeType.Font = font;
            textBoxVolume.Font = font;
            textBoxPressure.Font = font;

            // 圧力・時刻のタイトルのフォントサイズを決定
            fontSize = Utils.GetFitFontSize(GraphScale_label_PressureTitle, MainWindowDef.FontFamilyMain, FontStyle.Regular, 0.9f, 0.9f, 0, 0, 0, 0);
            // This Font constructor takes no style argument, so the title gets the regular style.
            GraphScale_label_PressureTitle.Font = new Font(MainWindowDef.FontFamilyMain, fontSize);

            fontSize = Utils.GetFitFontSize(GraphScale_label_TimeTitle, MainWindowDef.FontFamilyMain, FontStyle.Regular, 0.9f, 0.9f, 0, 0, 0, 0);
            GraphScale_label_TimeTitle.Font = new Font(MainWindowDef.FontFamilyMain, fontSize);

            // Runs after the title labels are sized and after rectCheckBox and fontCheckMark were
            // cleared at the top.
            checkBoxText();

            // 印刷ボタンのフォントサイズを決定
            fontSize = Utils.GetFitFontSize(Print_button, MainWindowDef.FontFamilyMain, FontStyle.Bold, 0.7f, 0.7f, 0, 0, 0, 0);
            // The print button uses its own bold fit at a 0.7 factor, independent of the other
            // buttons.
            Print_button.Font = new Font(MainWindowDef.FontFamilyMain, fontSize, FontStyle.Bold);

            // 詳細データのサイズを基準にフォントサイズを取得
            int detailTitleHeight = (int)Math.Floor(FormHeight * tableLayoutPanelBase.RowStyles[0].Height / 100f * 0.9f);

            // Each detail column width is its ColumnStyles percentage of FormWidth. For example,
            // 1200 × 20 / 100 = 240 px.
            int lineWidth = (int)Math.Floor(FormWidth * tableLayoutPanelDetailData.ColumnStyles[0].Width / 100f);
            int constructionNameWidth = (int)Math.Floor(FormWidth * tableLayoutPanelDetailData.ColumnStyles[1].Width / 100f);
            int workerWidth = (int)Math.Floor(FormWidth * tableLayoutPanelDetailData.ColumnStyles[2].Width / 100f);
            int judgmentWidth = (int)Math.Floor(FormWidth * tableLayoutPanelDetailData.ColumnStyles[3].Width / 100f);
            int inspectionResultWidth = (int)Math.Floor(FormWidth * tableLayoutPanelDetailData.ColumnStyles[4].Width / 100f);
            int errorContentWidth = (int)Math.Floor(FormWidth * tableLayoutPanelDetailData.ColumnStyles[5].Width / 100f);

            // The title part is column 0 of each inner panel, again as a percentage, at 90%. For
            // example, 240 × 30 / 100 × 0.9 = 64.8, which floors to 64 px.
            int lineTitleWidth = (int)Math.Floor(lineWidth * DetailData_tableLayoutPanel_Line.ColumnStyles[0].Width / 100f * 0.9f);
            int constructionNameTitleWidth = (int)Math.Floor(constructionNameWidth * DetailData_tableLayoutPanel_ConstructionName.ColumnStyles[0].Width / 100f * 0.9f);
            int workerTitleWidth = (int)Math.Floor(workerWidth * DetailData_tableLayoutPanel_Worker.ColumnStyles[0].Width / 100f * 0.9f);
            int judgmentTitleWidth = (int)Math.Floor(judgmentWidth * DetailData_tableLayoutPanel_Judgment.ColumnStyles[0].Width / 100f * 0.9f);
            int inspectionResultTitleWidth = (int)Math.Floor(inspectionResultWidth * DetailData_tableLayoutPanel_InspectionResult.ColumnStyles[0].Width / 100f * 0.9f);
            int errorContentTitleWidth = (int)Math.Floor(errorContentWidth * DetailData_tableLayoutPanel_ErrorContent.ColumnStyles[0].Width / 100f * 0.9f);

            fontSize = Utils.GetFitFontSize(DetailData_label_Line, MainWindowDef.FontFamilyMain, FontStyle.Bold, 0f, 0f, 0, 0, lineTitleWidth, detailTitleHeight);
            // Math.Min keeps the smallest fit across all titles, so every title can share one font
            // and still fit its own cell.
            fontSize = Math.Min(fontSize, Utils.GetFitFontSize(DetailData_label_ConstructionName, MainWindowDef.FontFamilyMain, FontStyle.Bold, 0f, 0f, 0, 0, constructionNameTitleWidth, detailTitleHeight));
            fontSize = Math.Min(fontSize, Utils.GetFitFontSize(DetailData_label_Worker, MainWindowDef.FontFamilyMain, FontStyle.Bold, 0f, 0f, 0, 0, workerTitleWidth, detailTitleHeight));
            fontSize = Math.Min(fontSize, Utils.GetFitFontSize(DetailData_label_Judgment, MainWindowDef.FontFamilyMain, FontStyle.Bold, 0f, 0f, 0, 0, judgmentTitleWidth, detailTitleHeight));

            // The inspection result title only takes part when its panel is visible. The error
            // content title is tested on its label's visibility instead.
            if (DetailData_tableLayoutPanel_InspectionResult.Visible)
            {
                fontSize = Math.Min(fontSize, Utils.GetFitFontSize(DetailData_label_InspectionResult, MainWindowDef.FontFamilyMain, FontStyle.Bold, 0f, 0f, 0, 0, inspectionResultTitleWidth, detailTitleHeight));
            }
            if (DetailData_label_ErrorContent.Visible)
            {
                fontSize = Math.Min(fontSize, Utils.GetFitFontSize(DetailData_label_ErrorContent, MainWindowDef.FontFamilyMain, FontStyle.Bold, 0f, 0f, 0, 0, errorContentTitleWidth, detailTitleHeight));
            }

            font = new Font(MainWindowDef.FontFamilyMain, fontSize, FontStyle.Bold);
            DetailData_label_Line.Font = font;
            DetailData_label_ConstructionName.Font = font;
            DetailData_label_Worker.Font = font;
            DetailData_label_Judgment.Font = font;
            // Hidden titles still receive the shared font. They just do not limit its size.
            DetailData_label_InspectionResult.Font = font;
            DetailData_label_ErrorContent.Font = font;

            // 詳細データの値はタイトル以下のフォントサイズ
            int detailDataHeight = (int)Math.Floor(FormHeight * tableLayoutPanelBase.RowStyles[0].Height / 100f * 0.98f) - DetailData_textBox_Line.Margin.Vertical;

            // The value widths come from column 1 of each inner panel at 98%, a looser factor than
            // the 90% used for titles.
            int lineDataWidth = (int)Math.Floor(lineWidth * DetailData_tableLayoutPanel_Line.ColumnStyles[1].Width / 100f * 0.98f);
            int constructionNameDataWidth = (int)Math.Floor(constructionNameWidth * DetailData_tableLayoutPanel_ConstructionName.ColumnStyles[1].Width / 100f * 0.98f);
            int workerDataWidth = (int)Math.Floor(workerWidth * DetailData_tableLayoutPanel_Worker.ColumnStyles[1].Width / 100f * 0.98f);
            int judgmentDataWidth = (int)Math.Floor(judgmentWidth * DetailData_tableLayoutPanel_Judgment.ColumnStyles[1].Width / 100f * 0.98f);
            int inspectionResultDataWidth = (int)Math.Floor(inspectionResultWidth * DetailData_tableLayoutPanel_InspectionResult.ColumnStyles[1].Width / 100f * 0.98f);
            int errorContentDataWidth = (int)Math.Floor(errorContentWidth * DetailData_tableLayoutPanel_ErrorContent.ColumnStyles[1].Width / 100f * 0.98f);

            // fontSize still holds the title size here, so the values start from it and can only
            // get smaller. Empty boxes are skipped so they do not pull the size down.
            if (0 < DetailData_textBox_Line.Text.Length)
            {
                fontSize = Math.Min(fontSize, Utils.GetFitFontSize(DetailData_textBox_Line, MainWindowDef.FontFamilyMain, FontStyle.Regular, 0f, 0f, 0, 0, lineDataWidth, detailDataHeight));
            }
            if (0 < DetailData_textBox_ConstructionName.Text.Length)
            {
                fontSize = Math.Min(fontSize, Utils.GetFitFontSize(DetailData_textBox_ConstructionName, MainWindowDef.FontFamilyMain, FontStyle.Regular, 0f, 0f, 0, 0, constructionNameDataWidth, detailDataHeight));
            }
            if (0 < DetailData_textBox_Worker.Text.Length)
            {
                fontSize = Math.Min(fontSize, Utils.GetFitFontSize(DetailData_textBox_Worker, MainWindowDef.FontFamilyMain, FontStyle.Regular, 0f, 0f, 0, 0, workerDataWidth, detailDataHeight));
            }
            if (0 < DetailData_textBox_Judgment.Text.Length)
            {
                fontSize = Math.Min(fontSize, Utils.GetFitFontSize(DetailData_textBox_Judgment, MainWindowDef.FontFamilyMain, FontStyle.Regular, 0f, 0f, 0, 0, judgmentDataWidth, detailDataHeight));
            }
            // The inspection result value counts only if its panel is visible and its text is not
            // empty. The error content value is checked on text length alone.
            if (DetailData_tableLayoutPanel_InspectionResult.Visible && 0 < DetailData_textBox_InspectionResult.Text.Length)
            {
                fontSize = Math.Min(fontSize, Utils.GetFitFontSize(DetailData_textBox_InspectionResult, MainWindowDef.FontFamilyMain, FontStyle.Regular, 0f, 0f, 0, 0, inspectionResultDataWidth, detailDataHeight));
            }
            if (0 < DetailData_textBox_ErrorContent.Text.Length)
            {
                fontSize = Math.Min(fontSize, Utils.GetFitFontSize(DetailData_textBox_ErrorContent, MainWindowDef.FontFamilyMain, FontStyle.Regular, 0f, 0f, 0, 0, errorContentDataWidth, detailDataHeight));
            }

            font = new Font(MainWindowDef.FontFamilyMain, fontSize, FontStyle.Regular);
            DetailData_textBox_Line.Font = font;
            DetailData_textBox_ConstructionName.Font = font;
            DetailData_textBox_Worker.Font = font;
            DetailData_textBox_Judgment.Font = font;
            DetailData_textBox_InspectionResult.Font = font;
            DetailData_textBox_ErrorContent.Font = font;

            // 圧力最高最低のサイズを基準にフォントサイズを決定
            double MaxMinPressureWidth = MaxMinPressure_tableLayoutPanel.Width / 100d;
            // The shift by one halves the panel height, one half for each of the max and min rows.
            // For example, 61 becomes 30.
            int hight = MaxMinPressure_tableLayoutPanel.Height >> 1;
            // The horizontal and vertical reserves add up the group box and max label margins and
            // padding. The same totals are reused for the titles, values and units of all three
            // max/min panels.
            horizontalMargin = MaxMinPressure_groupBox.Margin.Horizontal + MaxMinPressure_groupBox.Padding.Horizontal + MaxMinPressure_labelMax.Margin.Horizontal + MaxMinPressure_labelMax.Padding.Horizontal;
            verticalMargin = MaxMinPressure_groupBox.Margin.Vertical + MaxMinPressure_groupBox.Padding.Vertical + MaxMinPressure_labelMax.Margin.Vertical + MaxMinPressure_labelMax.Padding.Vertical;

            // 最高・最低のタイトル
            GetLabelMaxMinPressureTitleMostLongLength();
            // The width bound is column 0's percentage times one hundredth of the panel width. For
            // example, a 400 px panel gives 4.0 px per percent, so a 35% column allows 140 px
            // minus the margins.
            fontSize = Utils.GetFitFontSize(labelMaxMinPressureTitleMostLongLength, MainWindowDef.FontFamilyMain, FontStyle.Regular, 0.9f, 0.9f, 0, 0
                , (int)(MaxMinPressureWidth * MaxMinPressure_tableLayoutPanel.ColumnStyles[0].Width) - horizontalMargin
                , hight - verticalMargin);

            // The max/min titles of the pressure, pipe temperature and outside temperature panels
            // all share the size fitted on the pressure panel.
            font = new Font(MainWindowDef.FontFamilyMain, fontSize, FontStyle.Regular);
            MaxMinPressure_labelMax.Font = font;
            MaxMinPressure_labelMin.Font = font;
            MaxMinPipeTemp_labelMax.Font = font;
            MaxMinPipeTemp_labelMin.Font = font;
            MaxMinOutTemp_labelMax.Font = font;
            MaxMinOutTemp_labelMin.Font = font;

            // 最高・最低のデータ
            GetTextBoxMaxMinPressureMostLongLength();
            // The value fit uses column 1 and subtracts 6 px more height than the titles do.
            fontSize = Utils.GetFitFontSize(textBoxMaxMinPressureMostLongLength, MainWindowDef.FontFamilyMain, FontStyle.Regular, 0.98f, 0.98f, 0, 0
                , (int)(MaxMinPressureWidth * MaxMinPressure_tableLayoutPanel.ColumnStyles[1].Width) - horizontalMargin
                , hight - (verticalMargin + 6));

            font = new Font(MainWindowDef.FontFamilyMain, fontSize, FontStyle.Regular);

            // Every time box gets the full value font first. Font2SmallSubSecond reads that font
            // back and shrinks only the part from the dot onward.
            MaxMinPressure_textBoxMaxPressure.Font = font;
            MaxMinPressure_textBoxMinPressure.Font = font;
            MaxMinPressure_textBoxTimeMaxPressure.Font = font;
            Font2SmallSubSecond(MaxMinPressure_textBoxTimeMaxPressure);
            MaxMinPressure_textBoxTimeMinPressure.Font = font;
            Font2SmallSubSecond(MaxMinPressure_textBoxTimeMinPressure);
            // The time boxes are given the same width and height as their matching value boxes, so
            // the two rows line up.
            MaxMinPressure_textBoxTimeMaxPressure.Width = MaxMinPressure_textBoxMaxPressure.Width;
            MaxMinPressure_textBoxTimeMaxPressure.Height = MaxMinPressure_textBoxMaxPressure.Height;
            MaxMinPressure_textBoxTimeMinPressure.Width = MaxMinPressure_textBoxMinPressure.Width;
            MaxMinPressure_textBoxTimeMinPressure.Height = MaxMinPressure_textBoxMinPressure.Height;

            MaxMinPipeTemp_textBoxMaxPipeTemp.Font = font;
            MaxMinPipeTemp_textBoxMinPipeTemp.Font = font;
            MaxMinPipeTemp_textBoxTimeMaxPipeTemp.Font = font;
            Font2SmallSubSecond(MaxMinPipeTemp_textBoxTimeMaxPipeTemp);
            MaxMinPipeTemp_textBoxTimeMinPipeTemp.Font = font;
            Font2SmallSubSecond(MaxMinPipeTemp_textBoxTimeMinPipeTemp);
            MaxMinPipeTemp_textBoxTimeMaxPipeTemp.Width = MaxMinPipeTemp_textBoxMaxPipeTemp.Width;
            MaxMinPipeTemp_textBoxTimeMaxPipeTemp.Height = MaxMinPipeTemp_textBoxMaxPipeTemp.Height;
            MaxMinPipeTemp_textBoxTimeMinPipeTemp.Width = MaxMinPipeTemp_textBoxMinPipeTemp.Width;
            MaxMinPipeTemp_textBoxTimeMinPipeTemp.Height = MaxMinPipeTemp_textBoxMinPipeTemp.Height;

            MaxMinOutTemp_textBoxMaxOutTemp.Font = font;
            MaxMinOutTemp_textBoxMinOutTemp.Font = font;
            MaxMinOutTemp_textBoxTimeMaxOutTemp.Font = font;
            Font2SmallSubSecond(MaxMinOutTemp_textBoxTimeMaxOutTemp);
            MaxMinOutTemp_textBoxTimeMinOutTemp.Font = font;
            Font2SmallSubSecond(MaxMinOutTemp_textBoxTimeMinOutTemp);
            MaxMinOutTemp_textBoxTimeMaxOutTemp.Width = MaxMinOutTemp_textBoxMaxOutTemp.Width;
            MaxMinOutTemp_textBoxTimeMaxOutTemp.Height = MaxMinOutTemp_textBoxMaxOutTemp.Height;
            MaxMinOutTemp_textBoxTimeMinOutTemp.Width = MaxMinOutTemp_textBoxMinOutTemp.Width;
            MaxMinOutTemp_textBoxTimeMinOutTemp.Height = MaxMinOutTemp_textBoxMinOutTemp.Height;

            // 圧力の単位
            fontSize = Utils.GetFitFontSize(MaxMinPressure_labelUnitMax, MainWindowDef.FontFamilyMain, FontStyle.Regular, 0.9f, 0.9f, 0, 0
                , (int)(MaxMinPressureWidth * MaxMinPressure_tableLayoutPanel.ColumnStyles[2].Width) - horizontalMargin
                , hight - verticalMargin);

            font = new Font(MainWindowDef.FontFamilyMain, fontSize, FontStyle.Regular);
            MaxMinPressure_labelUnitMax.Font = font;
            MaxMinPressure_labelUnitMin.Font = font;

            // 管温度・外気温度の単位
            GetTextBoxMaxMinPipeTempMostLongLength();
            // Pipe temperature units are fitted on column 2 of the pipe temperature panel. The
            // width is scaled by the pressure panel's per-percent width, and the result is then
            // adjusted against the pressure unit size just set.
            fontSize = Utils.GetFitFontSize(MaxMinPipeTemp_labelUnitMax, MainWindowDef.FontFamilyMain, FontStyle.Regular, 0.9f, 0.9f, 0, 0
                , (int)(MaxMinPressureWidth * MaxMinPipeTemp_tableLayoutPanel.ColumnStyles[2].Width) - horizontalMargin
                , hight - verticalMargin);

            // int.Parse throws FormatException if unitPressureCode is not a number. Otherwise the
            // code is compared with the KgfPercm2 member of the unit enum. Averaging example: 10
            // pt for pressure and 14 pt fitted gives 12 pt.
            if (int.Parse(unitPressureCode) != (int)HajimeDef.UnitPressure.KgfPercm2)
            {
                // 最大で圧力の単位と同じフォントサイズ
                fontSize = Math.Min(MaxMinPressure_labelUnitMax.Font.Size, fontSize);
            }
            else
            {
                // 圧力の単位との平均
                fontSize = (MaxMinPressure_labelUnitMax.Font.Size + fontSize) / 2f;
            }

            // The pipe and outside temperature unit labels, max and min, share the adjusted size.
            font = new Font(MainWindowDef.FontFamilyMain, fontSize, FontStyle.Regular);
            MaxMinPipeTemp_labelUnitMax.Font = font;
            MaxMinPipeTemp_labelUnitMin.Font = font;
            MaxMinOutTemp_labelUnitMax.Font = font;
            MaxMinOutTemp_labelUnitMin.Font = font;

            // RadioButtonのサイズを基準にフォントサイズを決定
            GetRadioButtonModeMostLongLength();
            // The five mode radio buttons share the size fitted on the button the previous call
            // selects, at a 0.78 factor.
            fontSize = Utils.GetFitFontSize(radioButtonModeMostLength, MainWindowDef.FontFamilyMain, FontStyle.Regular, 0.78f, 0.78f, 0, 0, 0, 0);

            font = new Font(MainWindowDef.FontFamilyMain, fontSize, FontStyle.Regular);
            radioButtonModeOpen.Font = font;
            radioButtonModeStandby.Font = font;
            radioButtonModeScan.Font = font;
            radioButtonModeJudge.Font = font;
            radioButtonModeClose.Font = font;

            // 変更時刻のサイズを基準にフォントサイズを決定
            int height1 = ModeChangePoint_titleListTableLayoutPanel.Height >> 2;
            horizontalMargin = ModeChangePoint_titleListTableLayoutPanel.Margin.Horizontal + ModeChangePoint_titleListTableLayoutPanel.Padding.Horizontal;
            verticalMargin = ModeChangePoint_titleListTableLayoutPanel.Margin.Vertical + ModeChangePoint_titleListTableLayoutPanel.Padding.Vertical;

            GetLabelModeChangePointTitleMostLongLength();
            // Both the width and the height left after margins are scaled to 94% before fitting.
            fontSize = Utils.GetFitFontSize(labelModeChangePointTitleMostLongLength, MainWindowDef.FontFamilyMain, FontStyle.Regular, 0f, 0f, 0, 0
                , (int)Math.Floor((ModeChangePoint_titleListTableLayoutPanel.Width - horizontalMargin) * 0.94f)
                , (int)Math.Floor((height1 - verticalMargin) * 0.94f));

            font = new Font(MainWindowDef.FontFamilyMain, fontSize, FontStyle.Regular);
            ModeChangePoint_titleTimeLabel.Font = font;
            ModeChangePoint_titlePreesureLabel.Font = font;
            ModeChangePoint_titlePipeTempLabel.Font = font;
            ModeChangePoint_titleOutTempLabel.Font = font;

            // 時刻・圧力・配管・外気の値のPanelのサイズを基準にフォントサイズを決定
            GetTextBoxModeDataMostLongLength();
            // The values are fitted on the open-mode value panel's width, with the title panel's
            // margins and 6 px of extra height taken off.
            fontSize = Utils.GetFitFontSize(textBoxModeDataMostLongLength, MainWindowDef.FontFamilyMain, FontStyle.Regular, 0.98f, 0.98f, 0, 0
                , tableLayoutPanelTextBoxsModeOpen.Width - horizontalMargin
                , height1 - (verticalMargin + 6));

            // Kept in its own variable because the data-difference value boxes below reuse exactly
            // this font.
            Font dataFont = new Font(MainWindowDef.FontFamilyMain, fontSize, FontStyle.Regular);
            // Each value box is set to a quarter of the value panel's height, one per row.
            int textBoxHeight = tableLayoutPanelTextBoxsModeOpen.Height >> 2;

            textBoxModeOpenPressure.Font = dataFont;
            textBoxModeOpenPipeTemp.Font = dataFont;
            textBoxModeOpenOutTemp.Font = dataFont;
            textBoxModeOpenTime.Font = dataFont;
            Font2SmallSubSecond(textBoxModeOpenTime);
            textBoxModeOpenPressure.Height = textBoxHeight;
            textBoxModeOpenPipeTemp.Height = textBoxHeight;
            textBoxModeOpenOutTemp.Height = textBoxHeight;
            // The time box copies the height of the pressure box just set, so both stay the same
            // height.
            textBoxModeOpenTime.Height = textBoxModeOpenPressure.Height;

            textBoxModeStandbyPressure.Font = dataFont;
            textBoxModeStandbyPipeTemp.Font = dataFont;
            textBoxModeStandbyOutTemp.Font = dataFont;
            textBoxModeStandbyTime.Font = dataFont;
            Font2SmallSubSecond(textBoxModeStandbyTime);
            textBoxModeStandbyPressure.Height = textBoxHeight;
            textBoxModeStandbyPipeTemp.Height = textBoxHeight;
            textBoxModeStandbyOutTemp.Height = textBoxHeight;
            textBoxModeStandbyTime.Height = textBoxModeStandbyPressure.Height;

            textBoxModeScanPressure.Font = dataFont;
            textBoxModeScanPipeTemp.Font = dataFont;
            textBoxModeScanOutTemp.Font = dataFont;
            textBoxModeScanTime.Font = dataFont;
            Font2SmallSubSecond(textBoxModeScanTime);
            textBoxModeScanPressure.Height = textBoxHeight;
            textBoxModeScanPipeTemp.Height = textBoxHeight;
            textBoxModeScanOutTemp.Height = textBoxHeight;
            textBoxModeScanTime.Height = textBoxModeScanPressure.Height;

            textBoxModeJudgePressure.Font = dataFont;
            textBoxModeJudgePipeTemp.Font = dataFont;
            textBoxModeJudgeOutTemp.Font = dataFont;
            textBoxModeJudgeTime.Font = dataFont;
            Font2SmallSubSecond(textBoxModeJudgeTime);
            textBoxModeJudgePressure.Height = textBoxHeight;
            textBoxModeJudgePipeTemp.Height = textBoxHeight;
            textBoxModeJudgeOutTemp.Height = textBoxHeight;
            textBoxModeJudgeTime.Height = textBoxModeJudgePressure.Height;

            textBoxModeClosePressure.Font = dataFont;
            textBoxModeClosePipeTemp.Font = dataFont;
            textBoxModeCloseOutTemp.Font = dataFont;
            textBoxModeCloseTime.Font = dataFont;
            Font2SmallSubSecond(textBoxModeCloseTime);
            textBoxModeClosePressure.Height = textBoxHeight;
            textBoxModeClosePipeTemp.Height = textBoxHeight;
            textBoxModeCloseOutTemp.Height = textBoxHeight;
            textBoxModeCloseTime.Height = textBoxModeClosePressure.Height;

            // 単位Panelのサイズ基準にフォントサイズを決定
            GetLabelModeChangePointUnitMostLongLength();
            // Fitted on the unit panel width and the quarter-height row. At first this size goes
            // only to the pressure unit label.
            fontSize = Utils.GetFitFontSize(labelModeChangePointUnitMostLongLength, MainWindowDef.FontFamilyMain, FontStyle.Regular, 0.9f, 0.9f, 0, 0
                , ModeChangePoint_unitListTableLayoutPanel.Width - horizontalMargin
                , height1 - verticalMargin);

            // The font size set here is read back below as a cap for the data-difference units,
            // before the same label gets that final font.
            font = new Font(MainWindowDef.FontFamilyMain, fontSize, FontStyle.Regular);
            ModeChangePoint_unitPreesureLabel.Font = font;

            // データ差分のサイズを基準にフォントサイズを決定
            GetRadioButtonDataDifferenceMostLongLength();
            // The difference value label and the A and B line radio buttons share the size fitted
            // on the widget chosen just before.
            fontSize = Utils.GetFitFontSize(widgetDataDifferenceMostLength, MainWindowDef.FontFamilyMain, FontStyle.Regular, 0.78f, 0.78f, 0, 0, 0, 0);

            font = new Font(MainWindowDef.FontFamilyMain, fontSize);
            DataDifference_label_DifferenceValue.Font = font;
            DataDifference_radioButton_ALine.Font = font;
            DataDifference_radioButton_BLine.Font = font;

            // The AB view radio button is fitted on its own size, separately from the A and B line
            // buttons.
            fontSize = Utils.GetFitFontSize(DataDifference_radioButton_ABView, MainWindowDef.FontFamilyMain, FontStyle.Regular, 0.78f, 0.78f, 0, 0, 0, 0);

            font = new Font(MainWindowDef.FontFamilyMain, fontSize);
            DataDifference_radioButton_ABView.Font = font;

            // 時刻・圧力・配管・外気の値はModeChangePointと同じフォントサイズ
            GetTextBoxDifferenceDataMostLongLength();

            // The data-difference boxes reuse dataFont and textBoxHeight from the mode change
            // point panel, with no fit of their own. This keeps both tables the same size.
            DataDifference_textBox_DifferenceTime.Font = dataFont;
            Font2SmallSubSecond(DataDifference_textBox_DifferenceTime);
            DataDifference_textBox_DifferencePressure.Font = dataFont;
            DataDifference_textBox_DifferencePipeTemp.Font = dataFont;
            DataDifference_textBox_DifferenceOutTemp.Font = dataFont;
            DataDifference_textBox_DifferencePressure.Height = textBoxHeight;
            DataDifference_textBox_DifferencePipeTemp.Height = textBoxHeight;
            DataDifference_textBox_DifferenceOutTemp.Height = textBoxHeight;
            DataDifference_textBox_DifferenceTime.Height = DataDifference_textBox_DifferencePressure.Height;

            DataDifference_textBox_ALineTime.Font = dataFont;
            Font2SmallSubSecond(DataDifference_textBox_ALineTime);
            DataDifference_textBox_ALinePressure.Font = dataFont;
            DataDifference_textBox_ALinePipeTemp.Font = dataFont;
            DataDifference_textBox_ALineOutTemp.Font = dataFont;
            DataDifference_textBox_ALinePressure.Height = textBoxHeight;
            DataDifference_textBox_ALinePipeTemp.Height = textBoxHeight;
            DataDifference_textBox_ALineOutTemp.Height = textBoxHeight;
            DataDifference_textBox_ALineTime.Height = DataDifference_textBox_ALinePressure.Height;

            DataDifference_textBox_BLineTime.Font = dataFont;
            Font2SmallSubSecond(DataDifference_textBox_BLineTime);
            DataDifference_textBox_BLinePressure.Font = dataFont;
            DataDifference_textBox_BLinePipeTemp.Font = dataFont;
            DataDifference_textBox_BLineOutTemp.Font = dataFont;
            DataDifference_textBox_BLinePressure.Height = textBoxHeight;
            DataDifference_textBox_BLinePipeTemp.Height = textBoxHeight;
            DataDifference_textBox_BLineOutTemp.Height = textBoxHeight;
            DataDifference_textBox_BLineTime.Height = DataDifference_textBox_BLinePressure.Height;

            // DataDifference_tableLayoutPanel_ControleAndUnitContent文字列のサイズを基準にフォントサイズを決定
            int height2 = DataDifference_tableLayoutPanel_ControleAndUnitContent.Height >> 2;
            horizontalMargin = DataDifference_tableLayoutPanel_ControleAndUnitContent.Margin.Horizontal + DataDifference_tableLayoutPanel_ControleAndUnitContent.Padding.Horizontal;
            verticalMargin = DataDifference_tableLayoutPanel_ControleAndUnitContent.Margin.Vertical + DataDifference_tableLayoutPanel_ControleAndUnitContent.Padding.Vertical;

            GetLabelDataDifferenceUnitMostLongLength();
            // The width bound uses the mode change point title panel's width, with the margins of
            // the data-difference unit panel.
            fontSize = Utils.GetFitFontSize(labelDataDifferenceUnitMostLongLength, MainWindowDef.FontFamilyMain, FontStyle.Regular, 0.9f, 0.9f, 0, 0
                , ModeChangePoint_titleListTableLayoutPanel.Width - horizontalMargin
                , height2 - verticalMargin);

            // 最大でModeChangePointの単位と同じフォントサイズ
            fontSize = Math.Min(fontSize, ModeChangePoint_unitPreesureLabel.Font.Size);

            // This size goes to the unit labels of both panels. It replaces the pressure unit
            // label's font that was just used as the cap.
            font = new Font(MainWindowDef.FontFamilyMain, fontSize, FontStyle.Regular);
            DataDifference_label_UnitTime.Font = font;
            DataDifference_label_UnitPressure.Font = font;
            DataDifference_label_UnitPipeTemp.Font = font;
            DataDifference_label_UnitOutTemp.Font = font;
            ModeChangePoint_unitTimeLabel.Font = font;
            ModeChangePoint_unitPreesureLabel.Font = font;
            ModeChangePoint_unitPipeTempLabel.Font = font;
            ModeChangePoint_unitOutTempLabel.Font = font;
        }

        /// <summary>
        /// Shrinks the fractional-seconds part of a time RichTextBox by 2 points and then restores
        /// the user's selection. The caller must set the box's Font first, because the size is
        /// taken from SelectionFont. Repeated calls would shrink the text further, but FitFontSize
        /// calls it once per box, right after setting the font.
        /// </summary>
        private void Font2SmallSubSecond(RichTextBox rtb)
        {
            // 「.」以降のフォントサイズを小さくする
            string searchContent = ".";
            // The selection is saved here because Select and SelectionLength below move it. It is
            // restored when done.
            int selectionStart = rtb.SelectionStart;
            int selectionLength = rtb.SelectionLength;

            Font orgFont = rtb.SelectionFont;
            // Example: a 9 pt font gives 7 pt. A 5.5 pt font gives 3.5 pt, which fails the 4 pt
            // check, so the text is left unchanged.
            float fontSize = orgFont.Size - 2f;

            if(4f <= fontSize)
            {
                Font font = new Font(orgFont.FontFamily, fontSize, orgFont.Style);

                int idx = 0;

                // 「.」を含む文字列
                idx = rtb.Find(searchContent, idx, RichTextBoxFinds.None);

                // At least one character must follow the dot. For example, "12:34:56.7" has its
                // dot at index 8 with length 10, so it is changed. "12." has its dot at 2 with
                // length 3, so it is skipped.
                if ((0 <= idx) && (idx < rtb.Text.Length - 1))
                {
                    // 「.」が存在したとき。「.」以降は秒数なのでフォントサイズを小さく
                    rtb.Select(idx, 0);
                    // The shrunk range covers the dot itself and everything after it up to the end
                    // of the text.
                    rtb.SelectionLength = rtb.Text.Length - idx;
                    rtb.SelectionFont = font;
                    // The caret and selection go back to where they were before this method ran.
                    rtb.Select(selectionStart, selectionLength);

                }

            }
        }
    }
}
