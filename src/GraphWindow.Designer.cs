using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Media;


namespace PELVODEX
{
    /// <summary>
    /// ３D画像グラフ画面のフォーム
    /// </summary>
    public partial class GraphWindow : Form
    {
        #region InitializeComponentメソッド
        /// <summary>
        /// 画面デザイン作成
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphWindow));
            this.tableLayoutPanelBase = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelBaseUpper = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelGraphBase = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelGraphUpper = new System.Windows.Forms.TableLayoutPanel();
            this.MaxMinOutTemp_groupBox = new System.Windows.Forms.GroupBox();
            this.MaxMinOutTemp_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.MaxMinOutTemp_textBoxMinOutTemp = new System.Windows.Forms.TextBox();
            this.MaxMinOutTemp_labelMin = new System.Windows.Forms.Label();
            this.MaxMinOutTemp_labelMax = new System.Windows.Forms.Label();
            this.MaxMinOutTemp_textBoxMaxOutTemp = new System.Windows.Forms.TextBox();
            this.MaxMinOutTemp_labelUnitMax = new System.Windows.Forms.Label();
            this.MaxMinOutTemp_labelUnitMin = new System.Windows.Forms.Label();
            this.MaxMinOutTemp_textBoxTimeMaxOutTemp = new System.Windows.Forms.RichTextBox();
            this.MaxMinOutTemp_textBoxTimeMinOutTemp = new System.Windows.Forms.RichTextBox();
            this.MaxMinPipeTemp_groupBox = new System.Windows.Forms.GroupBox();
            this.MaxMinPipeTemp_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.MaxMinPipeTemp_textBoxMinPipeTemp = new System.Windows.Forms.TextBox();
            this.MaxMinPipeTemp_labelMin = new System.Windows.Forms.Label();
            this.MaxMinPipeTemp_labelMax = new System.Windows.Forms.Label();
            this.MaxMinPipeTemp_textBoxMaxPipeTemp = new System.Windows.Forms.TextBox();
            this.MaxMinPipeTemp_labelUnitMax = new System.Windows.Forms.Label();
            this.MaxMinPipeTemp_labelUnitMin = new System.Windows.Forms.Label();
            this.MaxMinPipeTemp_textBoxTimeMaxPipeTemp = new System.Windows.Forms.RichTextBox();
            this.MaxMinPipeTemp_textBoxTimeMinPipeTemp = new System.Windows.Forms.RichTextBox();
            this.MaxMinPressure_groupBox = new System.Windows.Forms.GroupBox();
            this.MaxMinPressure_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.MaxMinPressure_textBoxMinPressure = new System.Windows.Forms.TextBox();
            this.MaxMinPressure_labelMin = new System.Windows.Forms.Label();
            this.MaxMinPressure_labelMax = new System.Windows.Forms.Label();
            this.MaxMinPressure_textBoxMaxPressure = new System.Windows.Forms.TextBox();
            this.MaxMinPressure_labelUnitMax = new System.Windows.Forms.Label();
            this.MaxMinPressure_labelUnitMin = new System.Windows.Forms.Label();
            this.MaxMinPressure_textBoxTimeMaxPressure = new System.Windows.Forms.RichTextBox();
            this.MaxMinPressure_textBoxTimeMinPressure = new System.Windows.Forms.RichTextBox();
            this.Print_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.Print_button = new System.Windows.Forms.Button();
            this.tableLayoutPanelGraphLower = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxGraph = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanelControle = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxControleGraph = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelControleGraph = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxGraphPressure = new System.Windows.Forms.CheckBox();
            this.checkBoxGraphPipeTemp = new System.Windows.Forms.CheckBox();
            this.checkBoxGraphOutTemp = new System.Windows.Forms.CheckBox();
            this.groupBoxControleInspectionNumber = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelGroupBoxInspectionNumber = new System.Windows.Forms.TableLayoutPanel();
            this.labelControleInspectionNumber = new System.Windows.Forms.Label();
            this.groupBoxControleInspectionDate = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelGroupBoxInspectionDate = new System.Windows.Forms.TableLayoutPanel();
            this.labelControleInspectionDate = new System.Windows.Forms.Label();
            this.GraphScale_groupBox = new System.Windows.Forms.GroupBox();
            this.GraphScale_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.GraphScale_tableLayoutPanel_Time = new System.Windows.Forms.TableLayoutPanel();
            this.GraphScale_label_TimeTitle = new System.Windows.Forms.Label();
            this.GraphScale_tableLayoutPanel_TimeContent = new System.Windows.Forms.TableLayoutPanel();
            this.GraphScale_button_X_Axis_Shrink = new System.Windows.Forms.Button();
            this.GraphScale_button_X_Axis_Expand = new System.Windows.Forms.Button();
            this.GraphScale_tableLayoutPanel_Pressure = new System.Windows.Forms.TableLayoutPanel();
            this.GraphScale_label_PressureTitle = new System.Windows.Forms.Label();
            this.GraphScale_tableLayoutPanel_PressureContent = new System.Windows.Forms.TableLayoutPanel();
            this.GraphScale_button_Y_Axis_Shrink = new System.Windows.Forms.Button();
            this.GraphScale_button_Y_Axis_Expand = new System.Windows.Forms.Button();
            this.GraphScale_tableLayoutPanel_ShortCut = new System.Windows.Forms.TableLayoutPanel();
            this.GraphScale_button_XY_Axis_All = new System.Windows.Forms.Button();
            this.GraphScale_button_Y_Axis_NewStandard = new System.Windows.Forms.Button();
            this.GraphScale_button_Y_Axis_Detail = new System.Windows.Forms.Button();
            this.GraphArea_groupBox = new System.Windows.Forms.GroupBox();
            this.GraphArea_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.GraphArea_tableLayoutPanel_ContentAll = new System.Windows.Forms.TableLayoutPanel();
            this.GraphArea_tableLayoutPanel_UpperContent = new System.Windows.Forms.TableLayoutPanel();
            this.GraphArea_button_ArrowUp = new System.Windows.Forms.Button();
            this.GraphArea_tableLayoutPanel_MiddleContent = new System.Windows.Forms.TableLayoutPanel();
            this.GraphArea_button_ArrowLeft = new System.Windows.Forms.Button();
            this.GraphArea_button_ArrowRight = new System.Windows.Forms.Button();
            this.GraphArea_tableLayoutPanel_LowerContent = new System.Windows.Forms.TableLayoutPanel();
            this.GraphArea_button_ArrowDown = new System.Windows.Forms.Button();
            this.groupBoxOperationSetting = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelOperation = new System.Windows.Forms.TableLayoutPanel();
            this.labelDeviceOperation = new System.Windows.Forms.Label();
            this.textBoxDeviceOperation = new System.Windows.Forms.TextBox();
            this.labelInspectionDivision = new System.Windows.Forms.Label();
            this.textBoxInspectionDivision = new System.Windows.Forms.TextBox();
            this.labelPipeType = new System.Windows.Forms.Label();
            this.textBoxPipeType = new System.Windows.Forms.TextBox();
            this.labelVolume = new System.Windows.Forms.Label();
            this.textBoxVolume = new System.Windows.Forms.TextBox();
            this.labelPressure = new System.Windows.Forms.Label();
            this.textBoxPressure = new System.Windows.Forms.TextBox();
            this.tableLayoutPanelBaseLower = new System.Windows.Forms.TableLayoutPanel();
            this.DataDifference_groupBox = new System.Windows.Forms.GroupBox();
            this.DataDifference_tableLayoutPanel_Base = new System.Windows.Forms.TableLayoutPanel();
            this.DataDifference_tableLayoutPanel_BLine = new System.Windows.Forms.TableLayoutPanel();
            this.DataDifference_tableLayoutPanel_BLineContent = new System.Windows.Forms.TableLayoutPanel();
            this.DataDifference_textBox_BLinePressure = new System.Windows.Forms.TextBox();
            this.DataDifference_textBox_BLinePipeTemp = new System.Windows.Forms.TextBox();
            this.DataDifference_textBox_BLineOutTemp = new System.Windows.Forms.TextBox();
            this.DataDifference_textBox_BLineTime = new System.Windows.Forms.RichTextBox();
            this.DataDifference_radioButton_BLine = new System.Windows.Forms.RadioButton();
            this.DataDifference_tableLayoutPanel_ALine = new System.Windows.Forms.TableLayoutPanel();
            this.DataDifference_tableLayoutPanel_AlineContent = new System.Windows.Forms.TableLayoutPanel();
            this.DataDifference_textBox_ALinePressure = new System.Windows.Forms.TextBox();
            this.DataDifference_textBox_ALinePipeTemp = new System.Windows.Forms.TextBox();
            this.DataDifference_textBox_ALineOutTemp = new System.Windows.Forms.TextBox();
            this.DataDifference_textBox_ALineTime = new System.Windows.Forms.RichTextBox();
            this.DataDifference_radioButton_ALine = new System.Windows.Forms.RadioButton();
            this.DataDifference_tableLayoutPanel_Difference = new System.Windows.Forms.TableLayoutPanel();
            this.DataDifference_tableLayoutPanel_DifferenceContent = new System.Windows.Forms.TableLayoutPanel();
            this.DataDifference_textBox_DifferencePressure = new System.Windows.Forms.TextBox();
            this.DataDifference_textBox_DifferencePipeTemp = new System.Windows.Forms.TextBox();
            this.DataDifference_textBox_DifferenceOutTemp = new System.Windows.Forms.TextBox();
            this.DataDifference_textBox_DifferenceTime = new System.Windows.Forms.RichTextBox();
            this.DataDifference_label_DifferenceValue = new System.Windows.Forms.Label();
            this.DataDifference_tableLayoutPanel_ControleAndUnit = new System.Windows.Forms.TableLayoutPanel();
            this.DataDifference_tableLayoutPanel_ControleAndUnitContent = new System.Windows.Forms.TableLayoutPanel();
            this.DataDifference_label_UnitTime = new System.Windows.Forms.Label();
            this.DataDifference_label_UnitPressure = new System.Windows.Forms.Label();
            this.DataDifference_label_UnitPipeTemp = new System.Windows.Forms.Label();
            this.DataDifference_label_UnitOutTemp = new System.Windows.Forms.Label();
            this.DataDifference_radioButton_ABView = new ManualRadioButton();
            this.ModeChangePoint_groupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelModeData = new System.Windows.Forms.TableLayoutPanel();
            this.ModeChangePoint_titleTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ModeChangePoint_titleListTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ModeChangePoint_titleTimeLabel = new System.Windows.Forms.Label();
            this.ModeChangePoint_titlePreesureLabel = new System.Windows.Forms.Label();
            this.ModeChangePoint_titlePipeTempLabel = new System.Windows.Forms.Label();
            this.ModeChangePoint_titleOutTempLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanelModeScan = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelTextBoxsModeScan = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxModeScanPressure = new System.Windows.Forms.TextBox();
            this.textBoxModeScanPipeTemp = new System.Windows.Forms.TextBox();
            this.textBoxModeScanOutTemp = new System.Windows.Forms.TextBox();
            this.textBoxModeScanTime = new System.Windows.Forms.RichTextBox();
            this.radioButtonModeScan = new ManualRadioButton();
            this.tableLayoutPanelModeJudge = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelTextBoxsModeJudge = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxModeJudgePressure = new System.Windows.Forms.TextBox();
            this.textBoxModeJudgePipeTemp = new System.Windows.Forms.TextBox();
            this.textBoxModeJudgeOutTemp = new System.Windows.Forms.TextBox();
            this.textBoxModeJudgeTime = new System.Windows.Forms.RichTextBox();
            this.radioButtonModeJudge = new ManualRadioButton();
            this.tableLayoutPanelModeOpen = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelTextBoxsModeOpen = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxModeOpenPressure = new System.Windows.Forms.TextBox();
            this.textBoxModeOpenPipeTemp = new System.Windows.Forms.TextBox();
            this.textBoxModeOpenOutTemp = new System.Windows.Forms.TextBox();
            this.textBoxModeOpenTime = new System.Windows.Forms.RichTextBox();
            this.radioButtonModeOpen = new ManualRadioButton();
            this.tableLayoutPanelModeClose = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelTextBoxsModeClose = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxModeClosePressure = new System.Windows.Forms.TextBox();
            this.textBoxModeClosePipeTemp = new System.Windows.Forms.TextBox();
            this.textBoxModeCloseOutTemp = new System.Windows.Forms.TextBox();
            this.textBoxModeCloseTime = new System.Windows.Forms.RichTextBox();
            this.radioButtonModeClose = new ManualRadioButton();
            this.tableLayoutPanelModeStandby = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelTextBoxsModeStandby = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxModeStandbyPressure = new System.Windows.Forms.TextBox();
            this.textBoxModeStandbyPipeTemp = new System.Windows.Forms.TextBox();
            this.textBoxModeStandbyOutTemp = new System.Windows.Forms.TextBox();
            this.textBoxModeStandbyTime = new System.Windows.Forms.RichTextBox();
            this.radioButtonModeStandby = new ManualRadioButton();
            this.ModeChangePoint_unitTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ModeChangePoint_unitListTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ModeChangePoint_unitTimeLabel = new System.Windows.Forms.Label();
            this.ModeChangePoint_unitPreesureLabel = new System.Windows.Forms.Label();
            this.ModeChangePoint_unitPipeTempLabel = new System.Windows.Forms.Label();
            this.ModeChangePoint_unitOutTempLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanelDetailData = new System.Windows.Forms.TableLayoutPanel();
            this.DetailData_tableLayoutPanel_Line = new System.Windows.Forms.TableLayoutPanel();
            this.DetailData_label_Line = new System.Windows.Forms.Label();
            this.DetailData_textBox_Line = new System.Windows.Forms.TextBox();
            this.DetailData_tableLayoutPanel_ConstructionName = new System.Windows.Forms.TableLayoutPanel();
            this.DetailData_label_ConstructionName = new System.Windows.Forms.Label();
            this.DetailData_textBox_ConstructionName = new System.Windows.Forms.TextBox();
            this.DetailData_tableLayoutPanel_Worker = new System.Windows.Forms.TableLayoutPanel();
            this.DetailData_label_Worker = new System.Windows.Forms.Label();
            this.DetailData_textBox_Worker = new System.Windows.Forms.TextBox();
            this.DetailData_tableLayoutPanel_Judgment = new System.Windows.Forms.TableLayoutPanel();
            this.DetailData_label_Judgment = new System.Windows.Forms.Label();
            this.DetailData_textBox_Judgment = new System.Windows.Forms.TextBox();
            this.DetailData_tableLayoutPanel_InspectionResult = new System.Windows.Forms.TableLayoutPanel();
            this.DetailData_textBox_InspectionResult = new System.Windows.Forms.TextBox();
            this.DetailData_label_InspectionResult = new System.Windows.Forms.Label();
            this.DetailData_tableLayoutPanel_ErrorContent = new System.Windows.Forms.TableLayoutPanel();
            this.DetailData_label_ErrorContent = new System.Windows.Forms.Label();
            this.DetailData_textBox_ErrorContent = new System.Windows.Forms.TextBox();
            this.GraphRedraw_timer = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanelBase.SuspendLayout();
            this.tableLayoutPanelBaseUpper.SuspendLayout();
            this.tableLayoutPanelGraphBase.SuspendLayout();
            this.tableLayoutPanelGraphUpper.SuspendLayout();
            this.MaxMinOutTemp_groupBox.SuspendLayout();
            this.MaxMinOutTemp_tableLayoutPanel.SuspendLayout();
            this.MaxMinPipeTemp_groupBox.SuspendLayout();
            this.MaxMinPipeTemp_tableLayoutPanel.SuspendLayout();
            this.MaxMinPressure_groupBox.SuspendLayout();
            this.MaxMinPressure_tableLayoutPanel.SuspendLayout();
            this.Print_tableLayoutPanel.SuspendLayout();
            this.tableLayoutPanelGraphLower.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGraph)).BeginInit();
            this.tableLayoutPanelControle.SuspendLayout();
            this.groupBoxControleGraph.SuspendLayout();
            this.tableLayoutPanelControleGraph.SuspendLayout();
            this.groupBoxControleInspectionNumber.SuspendLayout();
            this.tableLayoutPanelGroupBoxInspectionNumber.SuspendLayout();
            this.groupBoxControleInspectionDate.SuspendLayout();
            this.tableLayoutPanelGroupBoxInspectionDate.SuspendLayout();
            this.GraphScale_groupBox.SuspendLayout();
            this.GraphScale_tableLayoutPanel.SuspendLayout();
            this.GraphScale_tableLayoutPanel_Time.SuspendLayout();
            this.GraphScale_tableLayoutPanel_TimeContent.SuspendLayout();
            this.GraphScale_tableLayoutPanel_Pressure.SuspendLayout();
            this.GraphScale_tableLayoutPanel_PressureContent.SuspendLayout();
            this.GraphScale_tableLayoutPanel_ShortCut.SuspendLayout();
            this.GraphArea_groupBox.SuspendLayout();
            this.GraphArea_tableLayoutPanel.SuspendLayout();
            this.GraphArea_tableLayoutPanel_ContentAll.SuspendLayout();
            this.GraphArea_tableLayoutPanel_UpperContent.SuspendLayout();
            this.GraphArea_tableLayoutPanel_MiddleContent.SuspendLayout();
            this.GraphArea_tableLayoutPanel_LowerContent.SuspendLayout();
            this.groupBoxOperationSetting.SuspendLayout();
            this.tableLayoutPanelOperation.SuspendLayout();
            this.tableLayoutPanelBaseLower.SuspendLayout();
            this.DataDifference_groupBox.SuspendLayout();
            this.DataDifference_tableLayoutPanel_Base.SuspendLayout();
            this.DataDifference_tableLayoutPanel_BLine.SuspendLayout();
            this.DataDifference_tableLayoutPanel_BLineContent.SuspendLayout();
            this.DataDifference_tableLayoutPanel_ALine.SuspendLayout();
            this.DataDifference_tableLayoutPanel_AlineContent.SuspendLayout();
            this.DataDifference_tableLayoutPanel_Difference.SuspendLayout();
            this.DataDifference_tableLayoutPanel_DifferenceContent.SuspendLayout();
            this.DataDifference_tableLayoutPanel_ControleAndUnit.SuspendLayout();
            this.DataDifference_tableLayoutPanel_ControleAndUnitContent.SuspendLayout();
            this.ModeChangePoint_groupBox.SuspendLayout();
            this.tableLayoutPanelModeData.SuspendLayout();
            this.ModeChangePoint_titleTableLayoutPanel.SuspendLayout();
            this.ModeChangePoint_titleListTableLayoutPanel.SuspendLayout();
            this.tableLayoutPanelModeScan.SuspendLayout();
            this.tableLayoutPanelTextBoxsModeScan.SuspendLayout();
            this.tableLayoutPanelModeJudge.SuspendLayout();
            this.tableLayoutPanelTextBoxsModeJudge.SuspendLayout();
            this.tableLayoutPanelModeOpen.SuspendLayout();
            this.tableLayoutPanelTextBoxsModeOpen.SuspendLayout();
            this.tableLayoutPanelModeClose.SuspendLayout();
            this.tableLayoutPanelTextBoxsModeClose.SuspendLayout();
            this.tableLayoutPanelModeStandby.SuspendLayout();
            this.tableLayoutPanelTextBoxsModeStandby.SuspendLayout();
            this.ModeChangePoint_unitTableLayoutPanel.SuspendLayout();
            this.ModeChangePoint_unitListTableLayoutPanel.SuspendLayout();
            this.tableLayoutPanelDetailData.SuspendLayout();
            this.DetailData_tableLayoutPanel_Line.SuspendLayout();
            this.DetailData_tableLayoutPanel_ConstructionName.SuspendLayout();
            this.DetailData_tableLayoutPanel_Worker.SuspendLayout();
            this.DetailData_tableLayoutPanel_Judgment.SuspendLayout();
            this.DetailData_tableLayoutPanel_InspectionResult.SuspendLayout();
            this.DetailData_tableLayoutPanel_ErrorContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelBase
            // 
            resources.ApplyResources(this.tableLayoutPanelBase, "tableLayoutPanelBase");
            this.tableLayoutPanelBase.Controls.Add(this.tableLayoutPanelBaseUpper, 0, 1);
            this.tableLayoutPanelBase.Controls.Add(this.tableLayoutPanelBaseLower, 0, 2);
            this.tableLayoutPanelBase.Controls.Add(this.tableLayoutPanelDetailData, 0, 0);
            this.tableLayoutPanelBase.Name = "tableLayoutPanelBase";
            // 
            // tableLayoutPanelBaseUpper
            // 
            resources.ApplyResources(this.tableLayoutPanelBaseUpper, "tableLayoutPanelBaseUpper");
            this.tableLayoutPanelBaseUpper.Controls.Add(this.tableLayoutPanelGraphBase, 1, 0);
            this.tableLayoutPanelBaseUpper.Controls.Add(this.tableLayoutPanelControle, 0, 0);
            this.tableLayoutPanelBaseUpper.Name = "tableLayoutPanelBaseUpper";
            // 
            // tableLayoutPanelGraphBase
            // 
            resources.ApplyResources(this.tableLayoutPanelGraphBase, "tableLayoutPanelGraphBase");
            this.tableLayoutPanelGraphBase.Controls.Add(this.tableLayoutPanelGraphUpper, 0, 0);
            this.tableLayoutPanelGraphBase.Controls.Add(this.tableLayoutPanelGraphLower, 0, 1);
            this.tableLayoutPanelGraphBase.Name = "tableLayoutPanelGraphBase";
            // 
            // tableLayoutPanelGraphUpper
            // 
            resources.ApplyResources(this.tableLayoutPanelGraphUpper, "tableLayoutPanelGraphUpper");
            this.tableLayoutPanelGraphUpper.Controls.Add(this.MaxMinOutTemp_groupBox, 3, 0);
            this.tableLayoutPanelGraphUpper.Controls.Add(this.MaxMinPipeTemp_groupBox, 2, 0);
            this.tableLayoutPanelGraphUpper.Controls.Add(this.MaxMinPressure_groupBox, 1, 0);
            this.tableLayoutPanelGraphUpper.Controls.Add(this.Print_tableLayoutPanel, 0, 0);
            this.tableLayoutPanelGraphUpper.Name = "tableLayoutPanelGraphUpper";
            // 
            // MaxMinOutTemp_groupBox
            // 
            this.MaxMinOutTemp_groupBox.Controls.Add(this.MaxMinOutTemp_tableLayoutPanel);
            resources.ApplyResources(this.MaxMinOutTemp_groupBox, "MaxMinOutTemp_groupBox");
            this.MaxMinOutTemp_groupBox.ForeColor = System.Drawing.Color.DarkGreen;
            this.MaxMinOutTemp_groupBox.Name = "MaxMinOutTemp_groupBox";
            this.MaxMinOutTemp_groupBox.TabStop = false;
            // 
            // MaxMinOutTemp_tableLayoutPanel
            // 
            resources.ApplyResources(this.MaxMinOutTemp_tableLayoutPanel, "MaxMinOutTemp_tableLayoutPanel");
            this.MaxMinOutTemp_tableLayoutPanel.Controls.Add(this.MaxMinOutTemp_textBoxMinOutTemp, 1, 1);
            this.MaxMinOutTemp_tableLayoutPanel.Controls.Add(this.MaxMinOutTemp_labelMin, 0, 1);
            this.MaxMinOutTemp_tableLayoutPanel.Controls.Add(this.MaxMinOutTemp_labelMax, 0, 0);
            this.MaxMinOutTemp_tableLayoutPanel.Controls.Add(this.MaxMinOutTemp_textBoxMaxOutTemp, 1, 0);
            this.MaxMinOutTemp_tableLayoutPanel.Controls.Add(this.MaxMinOutTemp_labelUnitMax, 2, 0);
            this.MaxMinOutTemp_tableLayoutPanel.Controls.Add(this.MaxMinOutTemp_labelUnitMin, 2, 1);
            this.MaxMinOutTemp_tableLayoutPanel.Controls.Add(this.MaxMinOutTemp_textBoxTimeMaxOutTemp, 3, 0);
            this.MaxMinOutTemp_tableLayoutPanel.Controls.Add(this.MaxMinOutTemp_textBoxTimeMinOutTemp, 3, 1);
            this.MaxMinOutTemp_tableLayoutPanel.Name = "MaxMinOutTemp_tableLayoutPanel";
            // 
            // MaxMinOutTemp_textBoxMinOutTemp
            // 
            resources.ApplyResources(this.MaxMinOutTemp_textBoxMinOutTemp, "MaxMinOutTemp_textBoxMinOutTemp");
            this.MaxMinOutTemp_textBoxMinOutTemp.BackColor = System.Drawing.Color.White;
            this.MaxMinOutTemp_textBoxMinOutTemp.Name = "MaxMinOutTemp_textBoxMinOutTemp";
            this.MaxMinOutTemp_textBoxMinOutTemp.ReadOnly = true;
            this.MaxMinOutTemp_textBoxMinOutTemp.TabStop = false;
            // 
            // MaxMinOutTemp_labelMin
            // 
            resources.ApplyResources(this.MaxMinOutTemp_labelMin, "MaxMinOutTemp_labelMin");
            this.MaxMinOutTemp_labelMin.ForeColor = System.Drawing.Color.DarkGreen;
            this.MaxMinOutTemp_labelMin.Name = "MaxMinOutTemp_labelMin";
            // 
            // MaxMinOutTemp_labelMax
            // 
            resources.ApplyResources(this.MaxMinOutTemp_labelMax, "MaxMinOutTemp_labelMax");
            this.MaxMinOutTemp_labelMax.ForeColor = System.Drawing.Color.DarkGreen;
            this.MaxMinOutTemp_labelMax.Name = "MaxMinOutTemp_labelMax";
            // 
            // MaxMinOutTemp_textBoxMaxOutTemp
            // 
            resources.ApplyResources(this.MaxMinOutTemp_textBoxMaxOutTemp, "MaxMinOutTemp_textBoxMaxOutTemp");
            this.MaxMinOutTemp_textBoxMaxOutTemp.BackColor = System.Drawing.Color.White;
            this.MaxMinOutTemp_textBoxMaxOutTemp.Name = "MaxMinOutTemp_textBoxMaxOutTemp";
            this.MaxMinOutTemp_textBoxMaxOutTemp.ReadOnly = true;
            this.MaxMinOutTemp_textBoxMaxOutTemp.TabStop = false;
            // 
            // MaxMinOutTemp_labelUnitMax
            // 
            resources.ApplyResources(this.MaxMinOutTemp_labelUnitMax, "MaxMinOutTemp_labelUnitMax");
            this.MaxMinOutTemp_labelUnitMax.Name = "MaxMinOutTemp_labelUnitMax";
            // 
            // MaxMinOutTemp_labelUnitMin
            // 
            resources.ApplyResources(this.MaxMinOutTemp_labelUnitMin, "MaxMinOutTemp_labelUnitMin");
            this.MaxMinOutTemp_labelUnitMin.Name = "MaxMinOutTemp_labelUnitMin";
            // 
            // MaxMinOutTemp_textBoxTimeMaxOutTemp
            // 
            resources.ApplyResources(this.MaxMinOutTemp_textBoxTimeMaxOutTemp, "MaxMinOutTemp_textBoxTimeMaxOutTemp");
            this.MaxMinOutTemp_textBoxTimeMaxOutTemp.BackColor = System.Drawing.Color.White;
            this.MaxMinOutTemp_textBoxTimeMaxOutTemp.Name = "MaxMinOutTemp_textBoxTimeMaxOutTemp";
            this.MaxMinOutTemp_textBoxTimeMaxOutTemp.ReadOnly = true;
            this.MaxMinOutTemp_textBoxTimeMaxOutTemp.TabStop = false;
            // 
            // MaxMinOutTemp_textBoxTimeMinOutTemp
            // 
            resources.ApplyResources(this.MaxMinOutTemp_textBoxTimeMinOutTemp, "MaxMinOutTemp_textBoxTimeMinOutTemp");
            this.MaxMinOutTemp_textBoxTimeMinOutTemp.BackColor = System.Drawing.Color.White;
            this.MaxMinOutTemp_textBoxTimeMinOutTemp.Name = "MaxMinOutTemp_textBoxTimeMinOutTemp";
            this.MaxMinOutTemp_textBoxTimeMinOutTemp.ReadOnly = true;
            this.MaxMinOutTemp_textBoxTimeMinOutTemp.TabStop = false;
            // 
            // MaxMinPipeTemp_groupBox
            // 
            this.MaxMinPipeTemp_groupBox.Controls.Add(this.MaxMinPipeTemp_tableLayoutPanel);
            resources.ApplyResources(this.MaxMinPipeTemp_groupBox, "MaxMinPipeTemp_groupBox");
            this.MaxMinPipeTemp_groupBox.ForeColor = System.Drawing.Color.DarkRed;
            this.MaxMinPipeTemp_groupBox.Name = "MaxMinPipeTemp_groupBox";
            this.MaxMinPipeTemp_groupBox.TabStop = false;
            // 
            // MaxMinPipeTemp_tableLayoutPanel
            // 
            resources.ApplyResources(this.MaxMinPipeTemp_tableLayoutPanel, "MaxMinPipeTemp_tableLayoutPanel");
            this.MaxMinPipeTemp_tableLayoutPanel.Controls.Add(this.MaxMinPipeTemp_textBoxMinPipeTemp, 1, 1);
            this.MaxMinPipeTemp_tableLayoutPanel.Controls.Add(this.MaxMinPipeTemp_labelMin, 0, 1);
            this.MaxMinPipeTemp_tableLayoutPanel.Controls.Add(this.MaxMinPipeTemp_labelMax, 0, 0);
            this.MaxMinPipeTemp_tableLayoutPanel.Controls.Add(this.MaxMinPipeTemp_textBoxMaxPipeTemp, 1, 0);
            this.MaxMinPipeTemp_tableLayoutPanel.Controls.Add(this.MaxMinPipeTemp_labelUnitMax, 2, 0);
            this.MaxMinPipeTemp_tableLayoutPanel.Controls.Add(this.MaxMinPipeTemp_labelUnitMin, 2, 1);
            this.MaxMinPipeTemp_tableLayoutPanel.Controls.Add(this.MaxMinPipeTemp_textBoxTimeMaxPipeTemp, 3, 0);
            this.MaxMinPipeTemp_tableLayoutPanel.Controls.Add(this.MaxMinPipeTemp_textBoxTimeMinPipeTemp, 3, 1);
            this.MaxMinPipeTemp_tableLayoutPanel.Name = "MaxMinPipeTemp_tableLayoutPanel";
            // 
            // MaxMinPipeTemp_textBoxMinPipeTemp
            // 
            resources.ApplyResources(this.MaxMinPipeTemp_textBoxMinPipeTemp, "MaxMinPipeTemp_textBoxMinPipeTemp");
            this.MaxMinPipeTemp_textBoxMinPipeTemp.BackColor = System.Drawing.Color.White;
            this.MaxMinPipeTemp_textBoxMinPipeTemp.Name = "MaxMinPipeTemp_textBoxMinPipeTemp";
            this.MaxMinPipeTemp_textBoxMinPipeTemp.ReadOnly = true;
            this.MaxMinPipeTemp_textBoxMinPipeTemp.TabStop = false;
            // 
            // MaxMinPipeTemp_labelMin
            // 
            resources.ApplyResources(this.MaxMinPipeTemp_labelMin, "MaxMinPipeTemp_labelMin");
            this.MaxMinPipeTemp_labelMin.Name = "MaxMinPipeTemp_labelMin";
            // 
            // MaxMinPipeTemp_labelMax
            // 
            resources.ApplyResources(this.MaxMinPipeTemp_labelMax, "MaxMinPipeTemp_labelMax");
            this.MaxMinPipeTemp_labelMax.Name = "MaxMinPipeTemp_labelMax";
            // 
            // MaxMinPipeTemp_textBoxMaxPipeTemp
            // 
            resources.ApplyResources(this.MaxMinPipeTemp_textBoxMaxPipeTemp, "MaxMinPipeTemp_textBoxMaxPipeTemp");
            this.MaxMinPipeTemp_textBoxMaxPipeTemp.BackColor = System.Drawing.Color.White;
            this.MaxMinPipeTemp_textBoxMaxPipeTemp.Name = "MaxMinPipeTemp_textBoxMaxPipeTemp";
            this.MaxMinPipeTemp_textBoxMaxPipeTemp.ReadOnly = true;
            this.MaxMinPipeTemp_textBoxMaxPipeTemp.TabStop = false;
            // 
            // MaxMinPipeTemp_labelUnitMax
            // 
            resources.ApplyResources(this.MaxMinPipeTemp_labelUnitMax, "MaxMinPipeTemp_labelUnitMax");
            this.MaxMinPipeTemp_labelUnitMax.Name = "MaxMinPipeTemp_labelUnitMax";
            // 
            // MaxMinPipeTemp_labelUnitMin
            // 
            resources.ApplyResources(this.MaxMinPipeTemp_labelUnitMin, "MaxMinPipeTemp_labelUnitMin");
            this.MaxMinPipeTemp_labelUnitMin.Name = "MaxMinPipeTemp_labelUnitMin";
            // 
            // MaxMinPipeTemp_textBoxTimeMaxPipeTemp
            // 
            resources.ApplyResources(this.MaxMinPipeTemp_textBoxTimeMaxPipeTemp, "MaxMinPipeTemp_textBoxTimeMaxPipeTemp");
            this.MaxMinPipeTemp_textBoxTimeMaxPipeTemp.BackColor = System.Drawing.Color.White;
            this.MaxMinPipeTemp_textBoxTimeMaxPipeTemp.Name = "MaxMinPipeTemp_textBoxTimeMaxPipeTemp";
            this.MaxMinPipeTemp_textBoxTimeMaxPipeTemp.ReadOnly = true;
            this.MaxMinPipeTemp_textBoxTimeMaxPipeTemp.TabStop = false;
            // 
            // MaxMinPipeTemp_textBoxTimeMinPipeTemp
            // 
            resources.ApplyResources(this.MaxMinPipeTemp_textBoxTimeMinPipeTemp, "MaxMinPipeTemp_textBoxTimeMinPipeTemp");
            this.MaxMinPipeTemp_textBoxTimeMinPipeTemp.BackColor = System.Drawing.Color.White;
            this.MaxMinPipeTemp_textBoxTimeMinPipeTemp.Name = "MaxMinPipeTemp_textBoxTimeMinPipeTemp";
            this.MaxMinPipeTemp_textBoxTimeMinPipeTemp.ReadOnly = true;
            this.MaxMinPipeTemp_textBoxTimeMinPipeTemp.TabStop = false;
            // 
            // MaxMinPressure_groupBox
            // 
            this.MaxMinPressure_groupBox.Controls.Add(this.MaxMinPressure_tableLayoutPanel);
            resources.ApplyResources(this.MaxMinPressure_groupBox, "MaxMinPressure_groupBox");
            this.MaxMinPressure_groupBox.ForeColor = System.Drawing.Color.DarkBlue;
            this.MaxMinPressure_groupBox.Name = "MaxMinPressure_groupBox";
            this.MaxMinPressure_groupBox.TabStop = false;
            // 
            // MaxMinPressure_tableLayoutPanel
            // 
            resources.ApplyResources(this.MaxMinPressure_tableLayoutPanel, "MaxMinPressure_tableLayoutPanel");
            this.MaxMinPressure_tableLayoutPanel.Controls.Add(this.MaxMinPressure_textBoxMinPressure, 1, 1);
            this.MaxMinPressure_tableLayoutPanel.Controls.Add(this.MaxMinPressure_labelMin, 0, 1);
            this.MaxMinPressure_tableLayoutPanel.Controls.Add(this.MaxMinPressure_labelMax, 0, 0);
            this.MaxMinPressure_tableLayoutPanel.Controls.Add(this.MaxMinPressure_textBoxMaxPressure, 1, 0);
            this.MaxMinPressure_tableLayoutPanel.Controls.Add(this.MaxMinPressure_labelUnitMax, 2, 0);
            this.MaxMinPressure_tableLayoutPanel.Controls.Add(this.MaxMinPressure_labelUnitMin, 2, 1);
            this.MaxMinPressure_tableLayoutPanel.Controls.Add(this.MaxMinPressure_textBoxTimeMaxPressure, 3, 0);
            this.MaxMinPressure_tableLayoutPanel.Controls.Add(this.MaxMinPressure_textBoxTimeMinPressure, 3, 1);
            this.MaxMinPressure_tableLayoutPanel.Name = "MaxMinPressure_tableLayoutPanel";
            // 
            // MaxMinPressure_textBoxMinPressure
            // 
            resources.ApplyResources(this.MaxMinPressure_textBoxMinPressure, "MaxMinPressure_textBoxMinPressure");
            this.MaxMinPressure_textBoxMinPressure.BackColor = System.Drawing.Color.White;
            this.MaxMinPressure_textBoxMinPressure.Name = "MaxMinPressure_textBoxMinPressure";
            this.MaxMinPressure_textBoxMinPressure.ReadOnly = true;
            this.MaxMinPressure_textBoxMinPressure.TabStop = false;
            // 
            // MaxMinPressure_labelMin
            // 
            resources.ApplyResources(this.MaxMinPressure_labelMin, "MaxMinPressure_labelMin");
            this.MaxMinPressure_labelMin.ForeColor = System.Drawing.Color.DarkBlue;
            this.MaxMinPressure_labelMin.Name = "MaxMinPressure_labelMin";
            // 
            // MaxMinPressure_labelMax
            // 
            resources.ApplyResources(this.MaxMinPressure_labelMax, "MaxMinPressure_labelMax");
            this.MaxMinPressure_labelMax.ForeColor = System.Drawing.Color.DarkBlue;
            this.MaxMinPressure_labelMax.Name = "MaxMinPressure_labelMax";
            // 
            // MaxMinPressure_textBoxMaxPressure
            // 
            resources.ApplyResources(this.MaxMinPressure_textBoxMaxPressure, "MaxMinPressure_textBoxMaxPressure");
            this.MaxMinPressure_textBoxMaxPressure.BackColor = System.Drawing.Color.White;
            this.MaxMinPressure_textBoxMaxPressure.Name = "MaxMinPressure_textBoxMaxPressure";
            this.MaxMinPressure_textBoxMaxPressure.ReadOnly = true;
            this.MaxMinPressure_textBoxMaxPressure.TabStop = false;
            // 
            // MaxMinPressure_labelUnitMax
            // 
            resources.ApplyResources(this.MaxMinPressure_labelUnitMax, "MaxMinPressure_labelUnitMax");
            this.MaxMinPressure_labelUnitMax.Name = "MaxMinPressure_labelUnitMax";
            // 
            // MaxMinPressure_labelUnitMin
            // 
            resources.ApplyResources(this.MaxMinPressure_labelUnitMin, "MaxMinPressure_labelUnitMin");
            this.MaxMinPressure_labelUnitMin.Name = "MaxMinPressure_labelUnitMin";
            // 
            // MaxMinPressure_textBoxTimeMaxPressure
            // 
            resources.ApplyResources(this.MaxMinPressure_textBoxTimeMaxPressure, "MaxMinPressure_textBoxTimeMaxPressure");
            this.MaxMinPressure_textBoxTimeMaxPressure.BackColor = System.Drawing.Color.White;
            this.MaxMinPressure_textBoxTimeMaxPressure.Name = "MaxMinPressure_textBoxTimeMaxPressure";
            this.MaxMinPressure_textBoxTimeMaxPressure.ReadOnly = true;
            this.MaxMinPressure_textBoxTimeMaxPressure.TabStop = false;
            // 
            // MaxMinPressure_textBoxTimeMinPressure
            // 
            resources.ApplyResources(this.MaxMinPressure_textBoxTimeMinPressure, "MaxMinPressure_textBoxTimeMinPressure");
            this.MaxMinPressure_textBoxTimeMinPressure.BackColor = System.Drawing.Color.White;
            this.MaxMinPressure_textBoxTimeMinPressure.Name = "MaxMinPressure_textBoxTimeMinPressure";
            this.MaxMinPressure_textBoxTimeMinPressure.ReadOnly = true;
            this.MaxMinPressure_textBoxTimeMinPressure.TabStop = false;
            // 
            // Print_tableLayoutPanel
            // 
            resources.ApplyResources(this.Print_tableLayoutPanel, "Print_tableLayoutPanel");
            this.Print_tableLayoutPanel.Controls.Add(this.Print_button, 1, 1);
            this.Print_tableLayoutPanel.Name = "Print_tableLayoutPanel";
            // 
            // Print_button
            // 
            resources.ApplyResources(this.Print_button, "Print_button");
            this.Print_button.Name = "Print_button";
            this.Print_button.UseVisualStyleBackColor = true;
            this.Print_button.Click += new System.EventHandler(this.Print_button_Click);
            // 
            // tableLayoutPanelGraphLower
            // 
            resources.ApplyResources(this.tableLayoutPanelGraphLower, "tableLayoutPanelGraphLower");
            this.tableLayoutPanelGraphLower.Controls.Add(this.pictureBoxGraph, 0, 0);
            this.tableLayoutPanelGraphLower.Name = "tableLayoutPanelGraphLower";
            // 
            // pictureBoxGraph
            // 
            resources.ApplyResources(this.pictureBoxGraph, "pictureBoxGraph");
            this.pictureBoxGraph.Name = "pictureBoxGraph";
            this.pictureBoxGraph.TabStop = false;
            // 
            // tableLayoutPanelControle
            // 
            resources.ApplyResources(this.tableLayoutPanelControle, "tableLayoutPanelControle");
            this.tableLayoutPanelControle.Controls.Add(this.groupBoxControleGraph, 0, 5);
            this.tableLayoutPanelControle.Controls.Add(this.groupBoxControleInspectionNumber, 0, 0);
            this.tableLayoutPanelControle.Controls.Add(this.groupBoxControleInspectionDate, 0, 1);
            this.tableLayoutPanelControle.Controls.Add(this.GraphScale_groupBox, 0, 3);
            this.tableLayoutPanelControle.Controls.Add(this.GraphArea_groupBox, 0, 4);
            this.tableLayoutPanelControle.Controls.Add(this.groupBoxOperationSetting, 0, 2);
            this.tableLayoutPanelControle.Name = "tableLayoutPanelControle";
            // 
            // groupBoxControleGraph
            // 
            this.groupBoxControleGraph.Controls.Add(this.tableLayoutPanelControleGraph);
            resources.ApplyResources(this.groupBoxControleGraph, "groupBoxControleGraph");
            this.groupBoxControleGraph.Name = "groupBoxControleGraph";
            this.groupBoxControleGraph.TabStop = false;
            // 
            // tableLayoutPanelControleGraph
            // 
            resources.ApplyResources(this.tableLayoutPanelControleGraph, "tableLayoutPanelControleGraph");
            this.tableLayoutPanelControleGraph.Controls.Add(this.checkBoxGraphPressure, 0, 0);
            this.tableLayoutPanelControleGraph.Controls.Add(this.checkBoxGraphPipeTemp, 1, 0);
            this.tableLayoutPanelControleGraph.Controls.Add(this.checkBoxGraphOutTemp, 2, 0);
            this.tableLayoutPanelControleGraph.Name = "tableLayoutPanelControleGraph";
            // 
            // checkBoxGraphPressure
            // 
            resources.ApplyResources(this.checkBoxGraphPressure, "checkBoxGraphPressure");
            this.checkBoxGraphPressure.AutoCheck = false;
            this.checkBoxGraphPressure.Checked = true;
            this.checkBoxGraphPressure.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxGraphPressure.FlatAppearance.BorderSize = 0;
            this.checkBoxGraphPressure.ForeColor = System.Drawing.Color.DarkBlue;
            this.checkBoxGraphPressure.Name = "checkBoxGraphPressure";
            this.checkBoxGraphPressure.UseVisualStyleBackColor = true;
            this.checkBoxGraphPressure.CheckedChanged += new System.EventHandler(this.checkBoxGraphPressure_CheckedChanged);
            this.checkBoxGraphPressure.Click += new System.EventHandler(this.checkBoxGraphPressure_Click);
            this.checkBoxGraphPressure.Paint += new System.Windows.Forms.PaintEventHandler(this.checkBoxGraphPressure_Paint);
            // 
            // checkBoxGraphPipeTemp
            // 
            resources.ApplyResources(this.checkBoxGraphPipeTemp, "checkBoxGraphPipeTemp");
            this.checkBoxGraphPipeTemp.AutoCheck = false;
            this.checkBoxGraphPipeTemp.Checked = true;
            this.checkBoxGraphPipeTemp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxGraphPipeTemp.FlatAppearance.BorderSize = 0;
            this.checkBoxGraphPipeTemp.ForeColor = System.Drawing.Color.DarkRed;
            this.checkBoxGraphPipeTemp.Name = "checkBoxGraphPipeTemp";
            this.checkBoxGraphPipeTemp.UseVisualStyleBackColor = true;
            this.checkBoxGraphPipeTemp.CheckedChanged += new System.EventHandler(this.checkBoxGraphPipeTemp_CheckedChanged);
            this.checkBoxGraphPipeTemp.Click += new System.EventHandler(this.checkBoxGraphPipeTemp_Click);
            this.checkBoxGraphPipeTemp.Paint += new System.Windows.Forms.PaintEventHandler(this.checkBoxGraphPipeTemp_Paint);
            // 
            // checkBoxGraphOutTemp
            // 
            resources.ApplyResources(this.checkBoxGraphOutTemp, "checkBoxGraphOutTemp");
            this.checkBoxGraphOutTemp.AutoCheck = false;
            this.checkBoxGraphOutTemp.Checked = true;
            this.checkBoxGraphOutTemp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxGraphOutTemp.FlatAppearance.BorderSize = 0;
            this.checkBoxGraphOutTemp.ForeColor = System.Drawing.Color.DarkGreen;
            this.checkBoxGraphOutTemp.Name = "checkBoxGraphOutTemp";
            this.checkBoxGraphOutTemp.UseVisualStyleBackColor = true;
            this.checkBoxGraphOutTemp.CheckedChanged += new System.EventHandler(this.checkBoxGraphOutTemp_CheckedChanged);
            this.checkBoxGraphOutTemp.Click += new System.EventHandler(this.checkBoxGraphOutTemp_Click);
            this.checkBoxGraphOutTemp.Paint += new System.Windows.Forms.PaintEventHandler(this.checkBoxGraphOutTemp_Paint);
            // 
            // groupBoxControleInspectionNumber
            // 
            this.groupBoxControleInspectionNumber.Controls.Add(this.tableLayoutPanelGroupBoxInspectionNumber);
            resources.ApplyResources(this.groupBoxControleInspectionNumber, "groupBoxControleInspectionNumber");
            this.groupBoxControleInspectionNumber.Name = "groupBoxControleInspectionNumber";
            this.groupBoxControleInspectionNumber.TabStop = false;
            // 
            // tableLayoutPanelGroupBoxInspectionNumber
            // 
            resources.ApplyResources(this.tableLayoutPanelGroupBoxInspectionNumber, "tableLayoutPanelGroupBoxInspectionNumber");
            this.tableLayoutPanelGroupBoxInspectionNumber.Controls.Add(this.labelControleInspectionNumber, 0, 0);
            this.tableLayoutPanelGroupBoxInspectionNumber.Name = "tableLayoutPanelGroupBoxInspectionNumber";
            // 
            // labelControleInspectionNumber
            // 
            resources.ApplyResources(this.labelControleInspectionNumber, "labelControleInspectionNumber");
            this.labelControleInspectionNumber.Name = "labelControleInspectionNumber";
            // 
            // groupBoxControleInspectionDate
            // 
            this.groupBoxControleInspectionDate.Controls.Add(this.tableLayoutPanelGroupBoxInspectionDate);
            resources.ApplyResources(this.groupBoxControleInspectionDate, "groupBoxControleInspectionDate");
            this.groupBoxControleInspectionDate.Name = "groupBoxControleInspectionDate";
            this.groupBoxControleInspectionDate.TabStop = false;
            // 
            // tableLayoutPanelGroupBoxInspectionDate
            // 
            resources.ApplyResources(this.tableLayoutPanelGroupBoxInspectionDate, "tableLayoutPanelGroupBoxInspectionDate");
            this.tableLayoutPanelGroupBoxInspectionDate.Controls.Add(this.labelControleInspectionDate, 0, 0);
            this.tableLayoutPanelGroupBoxInspectionDate.Name = "tableLayoutPanelGroupBoxInspectionDate";
            // 
            // labelControleInspectionDate
            // 
            resources.ApplyResources(this.labelControleInspectionDate, "labelControleInspectionDate");
            this.labelControleInspectionDate.Name = "labelControleInspectionDate";
            // 
            // GraphScale_groupBox
            // 
            this.GraphScale_groupBox.Controls.Add(this.GraphScale_tableLayoutPanel);
            resources.ApplyResources(this.GraphScale_groupBox, "GraphScale_groupBox");
            this.GraphScale_groupBox.Name = "GraphScale_groupBox";
            this.GraphScale_groupBox.TabStop = false;
            // 
            // GraphScale_tableLayoutPanel
            // 
            resources.ApplyResources(this.GraphScale_tableLayoutPanel, "GraphScale_tableLayoutPanel");
            this.GraphScale_tableLayoutPanel.Controls.Add(this.GraphScale_tableLayoutPanel_Time, 0, 2);
            this.GraphScale_tableLayoutPanel.Controls.Add(this.GraphScale_tableLayoutPanel_Pressure, 0, 1);
            this.GraphScale_tableLayoutPanel.Controls.Add(this.GraphScale_tableLayoutPanel_ShortCut, 0, 0);
            this.GraphScale_tableLayoutPanel.Name = "GraphScale_tableLayoutPanel";
            // 
            // GraphScale_tableLayoutPanel_Time
            // 
            resources.ApplyResources(this.GraphScale_tableLayoutPanel_Time, "GraphScale_tableLayoutPanel_Time");
            this.GraphScale_tableLayoutPanel_Time.Controls.Add(this.GraphScale_label_TimeTitle, 0, 0);
            this.GraphScale_tableLayoutPanel_Time.Controls.Add(this.GraphScale_tableLayoutPanel_TimeContent, 0, 1);
            this.GraphScale_tableLayoutPanel_Time.Name = "GraphScale_tableLayoutPanel_Time";
            // 
            // GraphScale_label_TimeTitle
            // 
            resources.ApplyResources(this.GraphScale_label_TimeTitle, "GraphScale_label_TimeTitle");
            this.GraphScale_label_TimeTitle.Name = "GraphScale_label_TimeTitle";
            // 
            // GraphScale_tableLayoutPanel_TimeContent
            // 
            resources.ApplyResources(this.GraphScale_tableLayoutPanel_TimeContent, "GraphScale_tableLayoutPanel_TimeContent");
            this.GraphScale_tableLayoutPanel_TimeContent.Controls.Add(this.GraphScale_button_X_Axis_Shrink, 0, 0);
            this.GraphScale_tableLayoutPanel_TimeContent.Controls.Add(this.GraphScale_button_X_Axis_Expand, 1, 0);
            this.GraphScale_tableLayoutPanel_TimeContent.Name = "GraphScale_tableLayoutPanel_TimeContent";
            // 
            // GraphScale_button_X_Axis_Shrink
            // 
            resources.ApplyResources(this.GraphScale_button_X_Axis_Shrink, "GraphScale_button_X_Axis_Shrink");
            this.GraphScale_button_X_Axis_Shrink.ForeColor = System.Drawing.Color.MediumBlue;
            this.GraphScale_button_X_Axis_Shrink.Name = "GraphScale_button_X_Axis_Shrink";
            this.GraphScale_button_X_Axis_Shrink.UseCompatibleTextRendering = true;
            this.GraphScale_button_X_Axis_Shrink.UseVisualStyleBackColor = true;
            this.GraphScale_button_X_Axis_Shrink.Click += new System.EventHandler(this.GraphScale_button_X_Axis_Shrink_Click);
            this.GraphScale_button_X_Axis_Shrink.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GraphScale_button_X_Axis_Shrink_MouseDown);
            this.GraphScale_button_X_Axis_Shrink.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GraphScale_button_X_Axis_Shrink_MouseUp);
            // 
            // GraphScale_button_X_Axis_Expand
            // 
            resources.ApplyResources(this.GraphScale_button_X_Axis_Expand, "GraphScale_button_X_Axis_Expand");
            this.GraphScale_button_X_Axis_Expand.ForeColor = System.Drawing.Color.Crimson;
            this.GraphScale_button_X_Axis_Expand.Name = "GraphScale_button_X_Axis_Expand";
            this.GraphScale_button_X_Axis_Expand.UseCompatibleTextRendering = true;
            this.GraphScale_button_X_Axis_Expand.UseVisualStyleBackColor = true;
            this.GraphScale_button_X_Axis_Expand.Click += new System.EventHandler(this.GraphScale_button_X_Axis_Expand_Click);
            this.GraphScale_button_X_Axis_Expand.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GraphScale_button_X_Axis_Expand_MouseDown);
            this.GraphScale_button_X_Axis_Expand.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GraphScale_button_X_Axis_Expand_MouseUp);
            // 
            // GraphScale_tableLayoutPanel_Pressure
            // 
            resources.ApplyResources(this.GraphScale_tableLayoutPanel_Pressure, "GraphScale_tableLayoutPanel_Pressure");
            this.GraphScale_tableLayoutPanel_Pressure.Controls.Add(this.GraphScale_label_PressureTitle, 0, 0);
            this.GraphScale_tableLayoutPanel_Pressure.Controls.Add(this.GraphScale_tableLayoutPanel_PressureContent, 0, 1);
            this.GraphScale_tableLayoutPanel_Pressure.Name = "GraphScale_tableLayoutPanel_Pressure";
            // 
            // GraphScale_label_PressureTitle
            // 
            resources.ApplyResources(this.GraphScale_label_PressureTitle, "GraphScale_label_PressureTitle");
            this.GraphScale_label_PressureTitle.Name = "GraphScale_label_PressureTitle";
            // 
            // GraphScale_tableLayoutPanel_PressureContent
            // 
            resources.ApplyResources(this.GraphScale_tableLayoutPanel_PressureContent, "GraphScale_tableLayoutPanel_PressureContent");
            this.GraphScale_tableLayoutPanel_PressureContent.Controls.Add(this.GraphScale_button_Y_Axis_Shrink, 0, 0);
            this.GraphScale_tableLayoutPanel_PressureContent.Controls.Add(this.GraphScale_button_Y_Axis_Expand, 1, 0);
            this.GraphScale_tableLayoutPanel_PressureContent.Name = "GraphScale_tableLayoutPanel_PressureContent";
            // 
            // GraphScale_button_Y_Axis_Shrink
            // 
            resources.ApplyResources(this.GraphScale_button_Y_Axis_Shrink, "GraphScale_button_Y_Axis_Shrink");
            this.GraphScale_button_Y_Axis_Shrink.ForeColor = System.Drawing.Color.MediumBlue;
            this.GraphScale_button_Y_Axis_Shrink.Name = "GraphScale_button_Y_Axis_Shrink";
            this.GraphScale_button_Y_Axis_Shrink.UseCompatibleTextRendering = true;
            this.GraphScale_button_Y_Axis_Shrink.UseVisualStyleBackColor = true;
            this.GraphScale_button_Y_Axis_Shrink.Click += new System.EventHandler(this.GraphScale_button_Y_Axis_Shrink_Click);
            this.GraphScale_button_Y_Axis_Shrink.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GraphScale_button_Y_Axis_Shrink_MouseDown);
            this.GraphScale_button_Y_Axis_Shrink.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GraphScale_button_Y_Axis_Shrink_MouseUp);
            // 
            // GraphScale_button_Y_Axis_Expand
            // 
            resources.ApplyResources(this.GraphScale_button_Y_Axis_Expand, "GraphScale_button_Y_Axis_Expand");
            this.GraphScale_button_Y_Axis_Expand.ForeColor = System.Drawing.Color.Crimson;
            this.GraphScale_button_Y_Axis_Expand.Name = "GraphScale_button_Y_Axis_Expand";
            this.GraphScale_button_Y_Axis_Expand.UseCompatibleTextRendering = true;
            this.GraphScale_button_Y_Axis_Expand.UseVisualStyleBackColor = true;
            this.GraphScale_button_Y_Axis_Expand.Click += new System.EventHandler(this.GraphScale_button_Y_Axis_Expand_Click);
            this.GraphScale_button_Y_Axis_Expand.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GraphScale_button_Y_Axis_Expand_MouseDown);
            this.GraphScale_button_Y_Axis_Expand.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GraphScale_button_Y_Axis_Expand_MouseUp);
            // 
            // GraphScale_tableLayoutPanel_ShortCut
            // 
            resources.ApplyResources(this.GraphScale_tableLayoutPanel_ShortCut, "GraphScale_tableLayoutPanel_ShortCut");
            this.GraphScale_tableLayoutPanel_ShortCut.Controls.Add(this.GraphScale_button_XY_Axis_All, 0, 0);
            this.GraphScale_tableLayoutPanel_ShortCut.Controls.Add(this.GraphScale_button_Y_Axis_NewStandard, 0, 0);
            this.GraphScale_tableLayoutPanel_ShortCut.Controls.Add(this.GraphScale_button_Y_Axis_Detail, 0, 0);
            this.GraphScale_tableLayoutPanel_ShortCut.Name = "GraphScale_tableLayoutPanel_ShortCut";
            // 
            // GraphScale_button_XY_Axis_All
            // 
            resources.ApplyResources(this.GraphScale_button_XY_Axis_All, "GraphScale_button_XY_Axis_All");
            this.GraphScale_button_XY_Axis_All.Name = "GraphScale_button_XY_Axis_All";
            this.GraphScale_button_XY_Axis_All.UseVisualStyleBackColor = true;
            this.GraphScale_button_XY_Axis_All.Click += new System.EventHandler(this.GraphScale_button_XY_Axis_All_Click);
            this.GraphScale_button_XY_Axis_All.Enter += new System.EventHandler(this.GraphScale_button_XY_Axis_All_Enter);
            // 
            // GraphScale_button_Y_Axis_NewStandard
            // 
            resources.ApplyResources(this.GraphScale_button_Y_Axis_NewStandard, "GraphScale_button_Y_Axis_NewStandard");
            this.GraphScale_button_Y_Axis_NewStandard.Name = "GraphScale_button_Y_Axis_NewStandard";
            this.GraphScale_button_Y_Axis_NewStandard.UseVisualStyleBackColor = true;
            this.GraphScale_button_Y_Axis_NewStandard.Click += new System.EventHandler(this.GraphScale_button_Y_Axis_NewStandard_Click);
            this.GraphScale_button_Y_Axis_NewStandard.Enter += new System.EventHandler(this.GraphScale_button_Y_Axis_NewStandard_Enter);
            // 
            // GraphScale_button_Y_Axis_Detail
            // 
            resources.ApplyResources(this.GraphScale_button_Y_Axis_Detail, "GraphScale_button_Y_Axis_Detail");
            this.GraphScale_button_Y_Axis_Detail.Name = "GraphScale_button_Y_Axis_Detail";
            this.GraphScale_button_Y_Axis_Detail.UseVisualStyleBackColor = true;
            this.GraphScale_button_Y_Axis_Detail.Click += new System.EventHandler(this.GraphScale_button_Y_Axis_Detail_Click);
            this.GraphScale_button_Y_Axis_Detail.Enter += new System.EventHandler(this.GraphScale_button_Y_Axis_Detail_Enter);
            // 
            // GraphArea_groupBox
            // 
            this.GraphArea_groupBox.Controls.Add(this.GraphArea_tableLayoutPanel);
            resources.ApplyResources(this.GraphArea_groupBox, "GraphArea_groupBox");
            this.GraphArea_groupBox.Name = "GraphArea_groupBox";
            this.GraphArea_groupBox.TabStop = false;
            // 
            // GraphArea_tableLayoutPanel
            // 
            resources.ApplyResources(this.GraphArea_tableLayoutPanel, "GraphArea_tableLayoutPanel");
            this.GraphArea_tableLayoutPanel.Controls.Add(this.GraphArea_tableLayoutPanel_ContentAll, 0, 1);
            this.GraphArea_tableLayoutPanel.Name = "GraphArea_tableLayoutPanel";
            // 
            // GraphArea_tableLayoutPanel_ContentAll
            // 
            resources.ApplyResources(this.GraphArea_tableLayoutPanel_ContentAll, "GraphArea_tableLayoutPanel_ContentAll");
            this.GraphArea_tableLayoutPanel_ContentAll.Controls.Add(this.GraphArea_tableLayoutPanel_UpperContent, 0, 0);
            this.GraphArea_tableLayoutPanel_ContentAll.Controls.Add(this.GraphArea_tableLayoutPanel_MiddleContent, 0, 1);
            this.GraphArea_tableLayoutPanel_ContentAll.Controls.Add(this.GraphArea_tableLayoutPanel_LowerContent, 0, 2);
            this.GraphArea_tableLayoutPanel_ContentAll.Name = "GraphArea_tableLayoutPanel_ContentAll";
            // 
            // GraphArea_tableLayoutPanel_UpperContent
            // 
            resources.ApplyResources(this.GraphArea_tableLayoutPanel_UpperContent, "GraphArea_tableLayoutPanel_UpperContent");
            this.GraphArea_tableLayoutPanel_UpperContent.Controls.Add(this.GraphArea_button_ArrowUp, 1, 0);
            this.GraphArea_tableLayoutPanel_UpperContent.Name = "GraphArea_tableLayoutPanel_UpperContent";
            // 
            // GraphArea_button_ArrowUp
            // 
            resources.ApplyResources(this.GraphArea_button_ArrowUp, "GraphArea_button_ArrowUp");
            this.GraphArea_button_ArrowUp.Name = "GraphArea_button_ArrowUp";
            this.GraphArea_button_ArrowUp.UseCompatibleTextRendering = true;
            this.GraphArea_button_ArrowUp.UseVisualStyleBackColor = true;
            this.GraphArea_button_ArrowUp.Click += new System.EventHandler(this.GraphArea_button_ArrowUp_Click);
            this.GraphArea_button_ArrowUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GraphArea_button_ArrowUp_MouseDown);
            this.GraphArea_button_ArrowUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GraphArea_button_ArrowUp_MouseUp);
            // 
            // GraphArea_tableLayoutPanel_MiddleContent
            // 
            resources.ApplyResources(this.GraphArea_tableLayoutPanel_MiddleContent, "GraphArea_tableLayoutPanel_MiddleContent");
            this.GraphArea_tableLayoutPanel_MiddleContent.Controls.Add(this.GraphArea_button_ArrowLeft, 1, 0);
            this.GraphArea_tableLayoutPanel_MiddleContent.Controls.Add(this.GraphArea_button_ArrowRight, 3, 0);
            this.GraphArea_tableLayoutPanel_MiddleContent.Name = "GraphArea_tableLayoutPanel_MiddleContent";
            // 
            // GraphArea_button_ArrowLeft
            // 
            resources.ApplyResources(this.GraphArea_button_ArrowLeft, "GraphArea_button_ArrowLeft");
            this.GraphArea_button_ArrowLeft.Name = "GraphArea_button_ArrowLeft";
            this.GraphArea_button_ArrowLeft.UseCompatibleTextRendering = true;
            this.GraphArea_button_ArrowLeft.UseVisualStyleBackColor = true;
            this.GraphArea_button_ArrowLeft.Click += new System.EventHandler(this.GraphArea_button_ArrowLeft_Click);
            this.GraphArea_button_ArrowLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GraphArea_button_ArrowLeft_MouseDown);
            this.GraphArea_button_ArrowLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GraphArea_button_ArrowLeft_MouseUp);
            // 
            // GraphArea_button_ArrowRight
            // 
            resources.ApplyResources(this.GraphArea_button_ArrowRight, "GraphArea_button_ArrowRight");
            this.GraphArea_button_ArrowRight.Name = "GraphArea_button_ArrowRight";
            this.GraphArea_button_ArrowRight.UseCompatibleTextRendering = true;
            this.GraphArea_button_ArrowRight.UseVisualStyleBackColor = true;
            this.GraphArea_button_ArrowRight.Click += new System.EventHandler(this.GraphArea_button_ArrowRight_Click);
            this.GraphArea_button_ArrowRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GraphArea_button_ArrowRight_MouseDown);
            this.GraphArea_button_ArrowRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GraphArea_button_ArrowRight_MouseUp);
            // 
            // GraphArea_tableLayoutPanel_LowerContent
            // 
            resources.ApplyResources(this.GraphArea_tableLayoutPanel_LowerContent, "GraphArea_tableLayoutPanel_LowerContent");
            this.GraphArea_tableLayoutPanel_LowerContent.Controls.Add(this.GraphArea_button_ArrowDown, 1, 0);
            this.GraphArea_tableLayoutPanel_LowerContent.Name = "GraphArea_tableLayoutPanel_LowerContent";
            // 
            // GraphArea_button_ArrowDown
            // 
            resources.ApplyResources(this.GraphArea_button_ArrowDown, "GraphArea_button_ArrowDown");
            this.GraphArea_button_ArrowDown.Name = "GraphArea_button_ArrowDown";
            this.GraphArea_button_ArrowDown.UseCompatibleTextRendering = true;
            this.GraphArea_button_ArrowDown.UseVisualStyleBackColor = true;
            this.GraphArea_button_ArrowDown.Click += new System.EventHandler(this.GraphArea_button_ArrowDown_Click);
            this.GraphArea_button_ArrowDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GraphArea_button_ArrowDown_MouseDown);
            this.GraphArea_button_ArrowDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GraphArea_button_ArrowDown_MouseUp);
            // 
            // groupBoxOperationSetting
            // 
            resources.ApplyResources(this.groupBoxOperationSetting, "groupBoxOperationSetting");
            this.groupBoxOperationSetting.Controls.Add(this.tableLayoutPanelOperation);
            this.groupBoxOperationSetting.Name = "groupBoxOperationSetting";
            this.groupBoxOperationSetting.TabStop = false;
            // 
            // tableLayoutPanelOperation
            // 
            resources.ApplyResources(this.tableLayoutPanelOperation, "tableLayoutPanelOperation");
            this.tableLayoutPanelOperation.Controls.Add(this.labelDeviceOperation, 0, 0);
            this.tableLayoutPanelOperation.Controls.Add(this.textBoxDeviceOperation, 1, 0);
            this.tableLayoutPanelOperation.Controls.Add(this.labelInspectionDivision, 0, 1);
            this.tableLayoutPanelOperation.Controls.Add(this.textBoxInspectionDivision, 1, 1);
            this.tableLayoutPanelOperation.Controls.Add(this.labelPipeType, 0, 2);
            this.tableLayoutPanelOperation.Controls.Add(this.textBoxPipeType, 1, 2);
            this.tableLayoutPanelOperation.Controls.Add(this.labelVolume, 0, 3);
            this.tableLayoutPanelOperation.Controls.Add(this.textBoxVolume, 1, 3);
            this.tableLayoutPanelOperation.Controls.Add(this.labelPressure, 0, 4);
            this.tableLayoutPanelOperation.Controls.Add(this.textBoxPressure, 1, 4);
            this.tableLayoutPanelOperation.Name = "tableLayoutPanelOperation";
            // 
            // labelDeviceOperation
            // 
            resources.ApplyResources(this.labelDeviceOperation, "labelDeviceOperation");
            this.labelDeviceOperation.Name = "labelDeviceOperation";
            // 
            // textBoxDeviceOperation
            // 
            this.textBoxDeviceOperation.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBoxDeviceOperation, "textBoxDeviceOperation");
            this.textBoxDeviceOperation.Name = "textBoxDeviceOperation";
            this.textBoxDeviceOperation.ReadOnly = true;
            // 
            // labelInspectionDivision
            // 
            resources.ApplyResources(this.labelInspectionDivision, "labelInspectionDivision");
            this.labelInspectionDivision.Name = "labelInspectionDivision";
            // 
            // textBoxInspectionDivision
            // 
            this.textBoxInspectionDivision.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBoxInspectionDivision, "textBoxInspectionDivision");
            this.textBoxInspectionDivision.Name = "textBoxInspectionDivision";
            this.textBoxInspectionDivision.ReadOnly = true;
            // 
            // labelPipeType
            // 
            resources.ApplyResources(this.labelPipeType, "labelPipeType");
            this.labelPipeType.Name = "labelPipeType";
            // 
            // textBoxPipeType
            // 
            this.textBoxPipeType.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBoxPipeType, "textBoxPipeType");
            this.textBoxPipeType.Name = "textBoxPipeType";
            this.textBoxPipeType.ReadOnly = true;
            // 
            // labelVolume
            // 
            resources.ApplyResources(this.labelVolume, "labelVolume");
            this.labelVolume.Name = "labelVolume";
            // 
            // textBoxVolume
            // 
            this.textBoxVolume.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBoxVolume, "textBoxVolume");
            this.textBoxVolume.Name = "textBoxVolume";
            this.textBoxVolume.ReadOnly = true;
            // 
            // labelPressure
            // 
            resources.ApplyResources(this.labelPressure, "labelPressure");
            this.labelPressure.Name = "labelPressure";
            // 
            // textBoxPressure
            // 
            this.textBoxPressure.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBoxPressure, "textBoxPressure");
            this.textBoxPressure.Name = "textBoxPressure";
            this.textBoxPressure.ReadOnly = true;
            // 
            // tableLayoutPanelBaseLower
            // 
            resources.ApplyResources(this.tableLayoutPanelBaseLower, "tableLayoutPanelBaseLower");
            this.tableLayoutPanelBaseLower.Controls.Add(this.DataDifference_groupBox, 0, 0);
            this.tableLayoutPanelBaseLower.Controls.Add(this.ModeChangePoint_groupBox, 0, 0);
            this.tableLayoutPanelBaseLower.Name = "tableLayoutPanelBaseLower";
            // 
            // DataDifference_groupBox
            // 
            this.DataDifference_groupBox.Controls.Add(this.DataDifference_tableLayoutPanel_Base);
            resources.ApplyResources(this.DataDifference_groupBox, "DataDifference_groupBox");
            this.DataDifference_groupBox.Name = "DataDifference_groupBox";
            this.DataDifference_groupBox.TabStop = false;
            // 
            // DataDifference_tableLayoutPanel_Base
            // 
            resources.ApplyResources(this.DataDifference_tableLayoutPanel_Base, "DataDifference_tableLayoutPanel_Base");
            this.DataDifference_tableLayoutPanel_Base.Controls.Add(this.DataDifference_tableLayoutPanel_BLine, 0, 0);
            this.DataDifference_tableLayoutPanel_Base.Controls.Add(this.DataDifference_tableLayoutPanel_ALine, 0, 0);
            this.DataDifference_tableLayoutPanel_Base.Controls.Add(this.DataDifference_tableLayoutPanel_Difference, 0, 0);
            this.DataDifference_tableLayoutPanel_Base.Controls.Add(this.DataDifference_tableLayoutPanel_ControleAndUnit, 3, 0);
            this.DataDifference_tableLayoutPanel_Base.Name = "DataDifference_tableLayoutPanel_Base";
            // 
            // DataDifference_tableLayoutPanel_BLine
            // 
            resources.ApplyResources(this.DataDifference_tableLayoutPanel_BLine, "DataDifference_tableLayoutPanel_BLine");
            this.DataDifference_tableLayoutPanel_BLine.Controls.Add(this.DataDifference_tableLayoutPanel_BLineContent, 0, 1);
            this.DataDifference_tableLayoutPanel_BLine.Controls.Add(this.DataDifference_radioButton_BLine, 0, 0);
            this.DataDifference_tableLayoutPanel_BLine.Name = "DataDifference_tableLayoutPanel_BLine";
            // 
            // DataDifference_tableLayoutPanel_BLineContent
            // 
            resources.ApplyResources(this.DataDifference_tableLayoutPanel_BLineContent, "DataDifference_tableLayoutPanel_BLineContent");
            this.DataDifference_tableLayoutPanel_BLineContent.Controls.Add(this.DataDifference_textBox_BLinePressure, 0, 1);
            this.DataDifference_tableLayoutPanel_BLineContent.Controls.Add(this.DataDifference_textBox_BLinePipeTemp, 0, 2);
            this.DataDifference_tableLayoutPanel_BLineContent.Controls.Add(this.DataDifference_textBox_BLineOutTemp, 0, 3);
            this.DataDifference_tableLayoutPanel_BLineContent.Controls.Add(this.DataDifference_textBox_BLineTime, 0, 0);
            this.DataDifference_tableLayoutPanel_BLineContent.Name = "DataDifference_tableLayoutPanel_BLineContent";
            // 
            // DataDifference_textBox_BLinePressure
            // 
            resources.ApplyResources(this.DataDifference_textBox_BLinePressure, "DataDifference_textBox_BLinePressure");
            this.DataDifference_textBox_BLinePressure.BackColor = System.Drawing.Color.White;
            this.DataDifference_textBox_BLinePressure.Name = "DataDifference_textBox_BLinePressure";
            this.DataDifference_textBox_BLinePressure.ReadOnly = true;
            this.DataDifference_textBox_BLinePressure.TabStop = false;
            // 
            // DataDifference_textBox_BLinePipeTemp
            // 
            resources.ApplyResources(this.DataDifference_textBox_BLinePipeTemp, "DataDifference_textBox_BLinePipeTemp");
            this.DataDifference_textBox_BLinePipeTemp.BackColor = System.Drawing.Color.White;
            this.DataDifference_textBox_BLinePipeTemp.Name = "DataDifference_textBox_BLinePipeTemp";
            this.DataDifference_textBox_BLinePipeTemp.ReadOnly = true;
            this.DataDifference_textBox_BLinePipeTemp.TabStop = false;
            // 
            // DataDifference_textBox_BLineOutTemp
            // 
            resources.ApplyResources(this.DataDifference_textBox_BLineOutTemp, "DataDifference_textBox_BLineOutTemp");
            this.DataDifference_textBox_BLineOutTemp.BackColor = System.Drawing.Color.White;
            this.DataDifference_textBox_BLineOutTemp.Name = "DataDifference_textBox_BLineOutTemp";
            this.DataDifference_textBox_BLineOutTemp.ReadOnly = true;
            this.DataDifference_textBox_BLineOutTemp.TabStop = false;
            // 
            // DataDifference_textBox_BLineTime
            // 
            resources.ApplyResources(this.DataDifference_textBox_BLineTime, "DataDifference_textBox_BLineTime");
            this.DataDifference_textBox_BLineTime.BackColor = System.Drawing.Color.White;
            this.DataDifference_textBox_BLineTime.Name = "DataDifference_textBox_BLineTime";
            this.DataDifference_textBox_BLineTime.ReadOnly = true;
            this.DataDifference_textBox_BLineTime.TabStop = false;
            // 
            // DataDifference_radioButton_BLine
            // 
            resources.ApplyResources(this.DataDifference_radioButton_BLine, "DataDifference_radioButton_BLine");
            this.DataDifference_radioButton_BLine.AutoCheck = false;
            this.DataDifference_radioButton_BLine.ForeColor = System.Drawing.Color.Red;
            this.DataDifference_radioButton_BLine.Name = "DataDifference_radioButton_BLine";
            this.DataDifference_radioButton_BLine.UseVisualStyleBackColor = true;
            this.DataDifference_radioButton_BLine.CheckedChanged += new System.EventHandler(this.DataDifference_radioButton_BLine_CheckedChanged);
            this.DataDifference_radioButton_BLine.Click += new System.EventHandler(this.DataDifference_radioButton_BLine_Click);
            // 
            // DataDifference_tableLayoutPanel_ALine
            // 
            resources.ApplyResources(this.DataDifference_tableLayoutPanel_ALine, "DataDifference_tableLayoutPanel_ALine");
            this.DataDifference_tableLayoutPanel_ALine.Controls.Add(this.DataDifference_tableLayoutPanel_AlineContent, 0, 1);
            this.DataDifference_tableLayoutPanel_ALine.Controls.Add(this.DataDifference_radioButton_ALine, 0, 0);
            this.DataDifference_tableLayoutPanel_ALine.Name = "DataDifference_tableLayoutPanel_ALine";
            // 
            // DataDifference_tableLayoutPanel_AlineContent
            // 
            resources.ApplyResources(this.DataDifference_tableLayoutPanel_AlineContent, "DataDifference_tableLayoutPanel_AlineContent");
            this.DataDifference_tableLayoutPanel_AlineContent.Controls.Add(this.DataDifference_textBox_ALinePressure, 0, 1);
            this.DataDifference_tableLayoutPanel_AlineContent.Controls.Add(this.DataDifference_textBox_ALinePipeTemp, 0, 2);
            this.DataDifference_tableLayoutPanel_AlineContent.Controls.Add(this.DataDifference_textBox_ALineOutTemp, 0, 3);
            this.DataDifference_tableLayoutPanel_AlineContent.Controls.Add(this.DataDifference_textBox_ALineTime, 0, 0);
            this.DataDifference_tableLayoutPanel_AlineContent.Name = "DataDifference_tableLayoutPanel_AlineContent";
            // 
            // DataDifference_textBox_ALinePressure
            // 
            resources.ApplyResources(this.DataDifference_textBox_ALinePressure, "DataDifference_textBox_ALinePressure");
            this.DataDifference_textBox_ALinePressure.BackColor = System.Drawing.Color.White;
            this.DataDifference_textBox_ALinePressure.Name = "DataDifference_textBox_ALinePressure";
            this.DataDifference_textBox_ALinePressure.ReadOnly = true;
            this.DataDifference_textBox_ALinePressure.TabStop = false;
            // 
            // DataDifference_textBox_ALinePipeTemp
            // 
            resources.ApplyResources(this.DataDifference_textBox_ALinePipeTemp, "DataDifference_textBox_ALinePipeTemp");
            this.DataDifference_textBox_ALinePipeTemp.BackColor = System.Drawing.Color.White;
            this.DataDifference_textBox_ALinePipeTemp.Name = "DataDifference_textBox_ALinePipeTemp";
            this.DataDifference_textBox_ALinePipeTemp.ReadOnly = true;
            this.DataDifference_textBox_ALinePipeTemp.TabStop = false;
            // 
            // DataDifference_textBox_ALineOutTemp
            // 
            resources.ApplyResources(this.DataDifference_textBox_ALineOutTemp, "DataDifference_textBox_ALineOutTemp");
            this.DataDifference_textBox_ALineOutTemp.BackColor = System.Drawing.Color.White;
            this.DataDifference_textBox_ALineOutTemp.Name = "DataDifference_textBox_ALineOutTemp";
            this.DataDifference_textBox_ALineOutTemp.ReadOnly = true;
            this.DataDifference_textBox_ALineOutTemp.TabStop = false;
            // 
            // DataDifference_textBox_ALineTime
            // 
            resources.ApplyResources(this.DataDifference_textBox_ALineTime, "DataDifference_textBox_ALineTime");
            this.DataDifference_textBox_ALineTime.BackColor = System.Drawing.Color.White;
            this.DataDifference_textBox_ALineTime.Name = "DataDifference_textBox_ALineTime";
            this.DataDifference_textBox_ALineTime.ReadOnly = true;
            this.DataDifference_textBox_ALineTime.TabStop = false;
            // 
            // DataDifference_radioButton_ALine
            // 
            resources.ApplyResources(this.DataDifference_radioButton_ALine, "DataDifference_radioButton_ALine");
            this.DataDifference_radioButton_ALine.AutoCheck = false;
            this.DataDifference_radioButton_ALine.ForeColor = System.Drawing.Color.Blue;
            this.DataDifference_radioButton_ALine.Name = "DataDifference_radioButton_ALine";
            this.DataDifference_radioButton_ALine.UseVisualStyleBackColor = true;
            this.DataDifference_radioButton_ALine.CheckedChanged += new System.EventHandler(this.DataDifference_radioButton_ALine_CheckedChanged);
            this.DataDifference_radioButton_ALine.Click += new System.EventHandler(this.DataDifference_radioButton_ALine_Click);
            this.DataDifference_radioButton_ALine.Paint += new System.Windows.Forms.PaintEventHandler(this.DataDifference_radioButton_ALine_Paint);
            // 
            // DataDifference_tableLayoutPanel_Difference
            // 
            resources.ApplyResources(this.DataDifference_tableLayoutPanel_Difference, "DataDifference_tableLayoutPanel_Difference");
            this.DataDifference_tableLayoutPanel_Difference.Controls.Add(this.DataDifference_tableLayoutPanel_DifferenceContent, 0, 1);
            this.DataDifference_tableLayoutPanel_Difference.Controls.Add(this.DataDifference_label_DifferenceValue, 0, 0);
            this.DataDifference_tableLayoutPanel_Difference.Name = "DataDifference_tableLayoutPanel_Difference";
            // 
            // DataDifference_tableLayoutPanel_DifferenceContent
            // 
            resources.ApplyResources(this.DataDifference_tableLayoutPanel_DifferenceContent, "DataDifference_tableLayoutPanel_DifferenceContent");
            this.DataDifference_tableLayoutPanel_DifferenceContent.Controls.Add(this.DataDifference_textBox_DifferencePressure, 0, 1);
            this.DataDifference_tableLayoutPanel_DifferenceContent.Controls.Add(this.DataDifference_textBox_DifferencePipeTemp, 0, 2);
            this.DataDifference_tableLayoutPanel_DifferenceContent.Controls.Add(this.DataDifference_textBox_DifferenceOutTemp, 0, 3);
            this.DataDifference_tableLayoutPanel_DifferenceContent.Controls.Add(this.DataDifference_textBox_DifferenceTime, 0, 0);
            this.DataDifference_tableLayoutPanel_DifferenceContent.Name = "DataDifference_tableLayoutPanel_DifferenceContent";
            // 
            // DataDifference_textBox_DifferencePressure
            // 
            resources.ApplyResources(this.DataDifference_textBox_DifferencePressure, "DataDifference_textBox_DifferencePressure");
            this.DataDifference_textBox_DifferencePressure.BackColor = System.Drawing.Color.White;
            this.DataDifference_textBox_DifferencePressure.Name = "DataDifference_textBox_DifferencePressure";
            this.DataDifference_textBox_DifferencePressure.ReadOnly = true;
            this.DataDifference_textBox_DifferencePressure.TabStop = false;
            // 
            // DataDifference_textBox_DifferencePipeTemp
            // 
            resources.ApplyResources(this.DataDifference_textBox_DifferencePipeTemp, "DataDifference_textBox_DifferencePipeTemp");
            this.DataDifference_textBox_DifferencePipeTemp.BackColor = System.Drawing.Color.White;
            this.DataDifference_textBox_DifferencePipeTemp.Name = "DataDifference_textBox_DifferencePipeTemp";
            this.DataDifference_textBox_DifferencePipeTemp.ReadOnly = true;
            this.DataDifference_textBox_DifferencePipeTemp.TabStop = false;
            // 
            // DataDifference_textBox_DifferenceOutTemp
            // 
            resources.ApplyResources(this.DataDifference_textBox_DifferenceOutTemp, "DataDifference_textBox_DifferenceOutTemp");
            this.DataDifference_textBox_DifferenceOutTemp.BackColor = System.Drawing.Color.White;
            this.DataDifference_textBox_DifferenceOutTemp.Name = "DataDifference_textBox_DifferenceOutTemp";
            this.DataDifference_textBox_DifferenceOutTemp.ReadOnly = true;
            this.DataDifference_textBox_DifferenceOutTemp.TabStop = false;
            // 
            // DataDifference_textBox_DifferenceTime
            // 
            resources.ApplyResources(this.DataDifference_textBox_DifferenceTime, "DataDifference_textBox_DifferenceTime");
            this.DataDifference_textBox_DifferenceTime.BackColor = System.Drawing.Color.White;
            this.DataDifference_textBox_DifferenceTime.Name = "DataDifference_textBox_DifferenceTime";
            this.DataDifference_textBox_DifferenceTime.ReadOnly = true;
            this.DataDifference_textBox_DifferenceTime.TabStop = false;
            // 
            // DataDifference_label_DifferenceValue
            // 
            resources.ApplyResources(this.DataDifference_label_DifferenceValue, "DataDifference_label_DifferenceValue");
            this.DataDifference_label_DifferenceValue.Name = "DataDifference_label_DifferenceValue";
            // 
            // DataDifference_tableLayoutPanel_ControleAndUnit
            // 
            resources.ApplyResources(this.DataDifference_tableLayoutPanel_ControleAndUnit, "DataDifference_tableLayoutPanel_ControleAndUnit");
            this.DataDifference_tableLayoutPanel_ControleAndUnit.Controls.Add(this.DataDifference_tableLayoutPanel_ControleAndUnitContent, 0, 1);
            this.DataDifference_tableLayoutPanel_ControleAndUnit.Controls.Add(this.DataDifference_radioButton_ABView, 0, 0);
            this.DataDifference_tableLayoutPanel_ControleAndUnit.Name = "DataDifference_tableLayoutPanel_ControleAndUnit";
            // 
            // DataDifference_tableLayoutPanel_ControleAndUnitContent
            // 
            resources.ApplyResources(this.DataDifference_tableLayoutPanel_ControleAndUnitContent, "DataDifference_tableLayoutPanel_ControleAndUnitContent");
            this.DataDifference_tableLayoutPanel_ControleAndUnitContent.Controls.Add(this.DataDifference_label_UnitTime, 0, 0);
            this.DataDifference_tableLayoutPanel_ControleAndUnitContent.Controls.Add(this.DataDifference_label_UnitPressure, 0, 1);
            this.DataDifference_tableLayoutPanel_ControleAndUnitContent.Controls.Add(this.DataDifference_label_UnitPipeTemp, 0, 2);
            this.DataDifference_tableLayoutPanel_ControleAndUnitContent.Controls.Add(this.DataDifference_label_UnitOutTemp, 0, 3);
            this.DataDifference_tableLayoutPanel_ControleAndUnitContent.Name = "DataDifference_tableLayoutPanel_ControleAndUnitContent";
            // 
            // DataDifference_label_UnitTime
            // 
            resources.ApplyResources(this.DataDifference_label_UnitTime, "DataDifference_label_UnitTime");
            this.DataDifference_label_UnitTime.Name = "DataDifference_label_UnitTime";
            // 
            // DataDifference_label_UnitPressure
            // 
            resources.ApplyResources(this.DataDifference_label_UnitPressure, "DataDifference_label_UnitPressure");
            this.DataDifference_label_UnitPressure.ForeColor = System.Drawing.Color.DarkBlue;
            this.DataDifference_label_UnitPressure.Name = "DataDifference_label_UnitPressure";
            // 
            // DataDifference_label_UnitPipeTemp
            // 
            resources.ApplyResources(this.DataDifference_label_UnitPipeTemp, "DataDifference_label_UnitPipeTemp");
            this.DataDifference_label_UnitPipeTemp.ForeColor = System.Drawing.Color.DarkRed;
            this.DataDifference_label_UnitPipeTemp.Name = "DataDifference_label_UnitPipeTemp";
            // 
            // DataDifference_label_UnitOutTemp
            // 
            resources.ApplyResources(this.DataDifference_label_UnitOutTemp, "DataDifference_label_UnitOutTemp");
            this.DataDifference_label_UnitOutTemp.ForeColor = System.Drawing.Color.DarkGreen;
            this.DataDifference_label_UnitOutTemp.Name = "DataDifference_label_UnitOutTemp";
            // 
            // DataDifference_radioButton_ABView
            // 
            resources.ApplyResources(this.DataDifference_radioButton_ABView, "DataDifference_radioButton_ABView");
            this.DataDifference_radioButton_ABView.AutoCheck = false;
            this.DataDifference_radioButton_ABView.BackColor = System.Drawing.SystemColors.Control;
            this.DataDifference_radioButton_ABView.Name = "DataDifference_radioButton_ABView";
            this.DataDifference_radioButton_ABView.UseVisualStyleBackColor = true;
            this.DataDifference_radioButton_ABView.CheckedChanged += new System.EventHandler(this.DataDifference_radioButton_ABView_CheckedChanged);
            this.DataDifference_radioButton_ABView.Click += new System.EventHandler(this.DataDifference_radioButton_ABView_Click);
            // 
            // ModeChangePoint_groupBox
            // 
            this.ModeChangePoint_groupBox.Controls.Add(this.tableLayoutPanelModeData);
            resources.ApplyResources(this.ModeChangePoint_groupBox, "ModeChangePoint_groupBox");
            this.ModeChangePoint_groupBox.Name = "ModeChangePoint_groupBox";
            this.ModeChangePoint_groupBox.TabStop = false;
            // 
            // tableLayoutPanelModeData
            // 
            resources.ApplyResources(this.tableLayoutPanelModeData, "tableLayoutPanelModeData");
            this.tableLayoutPanelModeData.Controls.Add(this.ModeChangePoint_titleTableLayoutPanel, 0, 0);
            this.tableLayoutPanelModeData.Controls.Add(this.tableLayoutPanelModeScan, 1, 0);
            this.tableLayoutPanelModeData.Controls.Add(this.tableLayoutPanelModeJudge, 1, 0);
            this.tableLayoutPanelModeData.Controls.Add(this.tableLayoutPanelModeOpen, 1, 0);
            this.tableLayoutPanelModeData.Controls.Add(this.tableLayoutPanelModeClose, 2, 0);
            this.tableLayoutPanelModeData.Controls.Add(this.tableLayoutPanelModeStandby, 1, 0);
            this.tableLayoutPanelModeData.Controls.Add(this.ModeChangePoint_unitTableLayoutPanel, 6, 0);
            this.tableLayoutPanelModeData.Name = "tableLayoutPanelModeData";
            // 
            // ModeChangePoint_titleTableLayoutPanel
            // 
            resources.ApplyResources(this.ModeChangePoint_titleTableLayoutPanel, "ModeChangePoint_titleTableLayoutPanel");
            this.ModeChangePoint_titleTableLayoutPanel.Controls.Add(this.ModeChangePoint_titleListTableLayoutPanel, 0, 1);
            this.ModeChangePoint_titleTableLayoutPanel.Name = "ModeChangePoint_titleTableLayoutPanel";
            // 
            // ModeChangePoint_titleListTableLayoutPanel
            // 
            resources.ApplyResources(this.ModeChangePoint_titleListTableLayoutPanel, "ModeChangePoint_titleListTableLayoutPanel");
            this.ModeChangePoint_titleListTableLayoutPanel.Controls.Add(this.ModeChangePoint_titleTimeLabel, 0, 0);
            this.ModeChangePoint_titleListTableLayoutPanel.Controls.Add(this.ModeChangePoint_titlePreesureLabel, 0, 1);
            this.ModeChangePoint_titleListTableLayoutPanel.Controls.Add(this.ModeChangePoint_titlePipeTempLabel, 0, 2);
            this.ModeChangePoint_titleListTableLayoutPanel.Controls.Add(this.ModeChangePoint_titleOutTempLabel, 0, 3);
            this.ModeChangePoint_titleListTableLayoutPanel.Name = "ModeChangePoint_titleListTableLayoutPanel";
            // 
            // ModeChangePoint_titleTimeLabel
            // 
            resources.ApplyResources(this.ModeChangePoint_titleTimeLabel, "ModeChangePoint_titleTimeLabel");
            this.ModeChangePoint_titleTimeLabel.BackColor = System.Drawing.SystemColors.Control;
            this.ModeChangePoint_titleTimeLabel.Name = "ModeChangePoint_titleTimeLabel";
            // 
            // ModeChangePoint_titlePreesureLabel
            // 
            resources.ApplyResources(this.ModeChangePoint_titlePreesureLabel, "ModeChangePoint_titlePreesureLabel");
            this.ModeChangePoint_titlePreesureLabel.BackColor = System.Drawing.SystemColors.Control;
            this.ModeChangePoint_titlePreesureLabel.ForeColor = System.Drawing.Color.DarkBlue;
            this.ModeChangePoint_titlePreesureLabel.Name = "ModeChangePoint_titlePreesureLabel";
            // 
            // ModeChangePoint_titlePipeTempLabel
            // 
            resources.ApplyResources(this.ModeChangePoint_titlePipeTempLabel, "ModeChangePoint_titlePipeTempLabel");
            this.ModeChangePoint_titlePipeTempLabel.BackColor = System.Drawing.SystemColors.Control;
            this.ModeChangePoint_titlePipeTempLabel.ForeColor = System.Drawing.Color.DarkRed;
            this.ModeChangePoint_titlePipeTempLabel.Name = "ModeChangePoint_titlePipeTempLabel";
            // 
            // ModeChangePoint_titleOutTempLabel
            // 
            resources.ApplyResources(this.ModeChangePoint_titleOutTempLabel, "ModeChangePoint_titleOutTempLabel");
            this.ModeChangePoint_titleOutTempLabel.BackColor = System.Drawing.SystemColors.Control;
            this.ModeChangePoint_titleOutTempLabel.ForeColor = System.Drawing.Color.DarkGreen;
            this.ModeChangePoint_titleOutTempLabel.Name = "ModeChangePoint_titleOutTempLabel";
            // 
            // tableLayoutPanelModeScan
            // 
            resources.ApplyResources(this.tableLayoutPanelModeScan, "tableLayoutPanelModeScan");
            this.tableLayoutPanelModeScan.Controls.Add(this.tableLayoutPanelTextBoxsModeScan, 0, 1);
            this.tableLayoutPanelModeScan.Controls.Add(this.radioButtonModeScan, 0, 0);
            this.tableLayoutPanelModeScan.Name = "tableLayoutPanelModeScan";
            // 
            // tableLayoutPanelTextBoxsModeScan
            // 
            resources.ApplyResources(this.tableLayoutPanelTextBoxsModeScan, "tableLayoutPanelTextBoxsModeScan");
            this.tableLayoutPanelTextBoxsModeScan.Controls.Add(this.textBoxModeScanPressure, 0, 1);
            this.tableLayoutPanelTextBoxsModeScan.Controls.Add(this.textBoxModeScanPipeTemp, 0, 2);
            this.tableLayoutPanelTextBoxsModeScan.Controls.Add(this.textBoxModeScanOutTemp, 0, 3);
            this.tableLayoutPanelTextBoxsModeScan.Controls.Add(this.textBoxModeScanTime, 0, 0);
            this.tableLayoutPanelTextBoxsModeScan.Name = "tableLayoutPanelTextBoxsModeScan";
            // 
            // textBoxModeScanPressure
            // 
            resources.ApplyResources(this.textBoxModeScanPressure, "textBoxModeScanPressure");
            this.textBoxModeScanPressure.BackColor = System.Drawing.Color.White;
            this.textBoxModeScanPressure.Name = "textBoxModeScanPressure";
            this.textBoxModeScanPressure.ReadOnly = true;
            this.textBoxModeScanPressure.TabStop = false;
            // 
            // textBoxModeScanPipeTemp
            // 
            resources.ApplyResources(this.textBoxModeScanPipeTemp, "textBoxModeScanPipeTemp");
            this.textBoxModeScanPipeTemp.BackColor = System.Drawing.Color.White;
            this.textBoxModeScanPipeTemp.Name = "textBoxModeScanPipeTemp";
            this.textBoxModeScanPipeTemp.ReadOnly = true;
            this.textBoxModeScanPipeTemp.TabStop = false;
            // 
            // textBoxModeScanOutTemp
            // 
            resources.ApplyResources(this.textBoxModeScanOutTemp, "textBoxModeScanOutTemp");
            this.textBoxModeScanOutTemp.BackColor = System.Drawing.Color.White;
            this.textBoxModeScanOutTemp.Name = "textBoxModeScanOutTemp";
            this.textBoxModeScanOutTemp.ReadOnly = true;
            this.textBoxModeScanOutTemp.TabStop = false;
            // 
            // textBoxModeScanTime
            // 
            resources.ApplyResources(this.textBoxModeScanTime, "textBoxModeScanTime");
            this.textBoxModeScanTime.BackColor = System.Drawing.Color.White;
            this.textBoxModeScanTime.Name = "textBoxModeScanTime";
            this.textBoxModeScanTime.ReadOnly = true;
            this.textBoxModeScanTime.TabStop = false;
            // 
            // radioButtonModeScan
            // 
            resources.ApplyResources(this.radioButtonModeScan, "radioButtonModeScan");
            this.radioButtonModeScan.AutoCheck = false;
            this.radioButtonModeScan.Name = "radioButtonModeScan";
            this.radioButtonModeScan.UseVisualStyleBackColor = true;
            this.radioButtonModeScan.CheckedChanged += new System.EventHandler(this.radioButtonModeScan_CheckedChanged);
            this.radioButtonModeScan.Click += new System.EventHandler(this.radioButtonModeScan_Click);
            // 
            // tableLayoutPanelModeJudge
            // 
            resources.ApplyResources(this.tableLayoutPanelModeJudge, "tableLayoutPanelModeJudge");
            this.tableLayoutPanelModeJudge.Controls.Add(this.tableLayoutPanelTextBoxsModeJudge, 0, 1);
            this.tableLayoutPanelModeJudge.Controls.Add(this.radioButtonModeJudge, 0, 0);
            this.tableLayoutPanelModeJudge.Name = "tableLayoutPanelModeJudge";
            // 
            // tableLayoutPanelTextBoxsModeJudge
            // 
            resources.ApplyResources(this.tableLayoutPanelTextBoxsModeJudge, "tableLayoutPanelTextBoxsModeJudge");
            this.tableLayoutPanelTextBoxsModeJudge.Controls.Add(this.textBoxModeJudgePressure, 0, 1);
            this.tableLayoutPanelTextBoxsModeJudge.Controls.Add(this.textBoxModeJudgePipeTemp, 0, 2);
            this.tableLayoutPanelTextBoxsModeJudge.Controls.Add(this.textBoxModeJudgeOutTemp, 0, 3);
            this.tableLayoutPanelTextBoxsModeJudge.Controls.Add(this.textBoxModeJudgeTime, 0, 0);
            this.tableLayoutPanelTextBoxsModeJudge.Name = "tableLayoutPanelTextBoxsModeJudge";
            // 
            // textBoxModeJudgePressure
            // 
            resources.ApplyResources(this.textBoxModeJudgePressure, "textBoxModeJudgePressure");
            this.textBoxModeJudgePressure.BackColor = System.Drawing.Color.White;
            this.textBoxModeJudgePressure.Name = "textBoxModeJudgePressure";
            this.textBoxModeJudgePressure.ReadOnly = true;
            this.textBoxModeJudgePressure.TabStop = false;
            // 
            // textBoxModeJudgePipeTemp
            // 
            resources.ApplyResources(this.textBoxModeJudgePipeTemp, "textBoxModeJudgePipeTemp");
            this.textBoxModeJudgePipeTemp.BackColor = System.Drawing.Color.White;
            this.textBoxModeJudgePipeTemp.Name = "textBoxModeJudgePipeTemp";
            this.textBoxModeJudgePipeTemp.ReadOnly = true;
            this.textBoxModeJudgePipeTemp.TabStop = false;
            // 
            // textBoxModeJudgeOutTemp
            // 
            resources.ApplyResources(this.textBoxModeJudgeOutTemp, "textBoxModeJudgeOutTemp");
            this.textBoxModeJudgeOutTemp.BackColor = System.Drawing.Color.White;
            this.textBoxModeJudgeOutTemp.Name = "textBoxModeJudgeOutTemp";
            this.textBoxModeJudgeOutTemp.ReadOnly = true;
            this.textBoxModeJudgeOutTemp.TabStop = false;
            // 
            // textBoxModeJudgeTime
            // 
            resources.ApplyResources(this.textBoxModeJudgeTime, "textBoxModeJudgeTime");
            this.textBoxModeJudgeTime.BackColor = System.Drawing.Color.White;
            this.textBoxModeJudgeTime.Name = "textBoxModeJudgeTime";
            this.textBoxModeJudgeTime.ReadOnly = true;
            this.textBoxModeJudgeTime.TabStop = false;
            // 
            // radioButtonModeJudge
            // 
            resources.ApplyResources(this.radioButtonModeJudge, "radioButtonModeJudge");
            this.radioButtonModeJudge.AutoCheck = false;
            this.radioButtonModeJudge.Name = "radioButtonModeJudge";
            this.radioButtonModeJudge.UseVisualStyleBackColor = true;
            this.radioButtonModeJudge.CheckedChanged += new System.EventHandler(this.radioButtonModeJudge_CheckedChanged);
            this.radioButtonModeJudge.Click += new System.EventHandler(this.radioButtonModeJudge_Click);
            // 
            // tableLayoutPanelModeOpen
            // 
            resources.ApplyResources(this.tableLayoutPanelModeOpen, "tableLayoutPanelModeOpen");
            this.tableLayoutPanelModeOpen.Controls.Add(this.tableLayoutPanelTextBoxsModeOpen, 0, 1);
            this.tableLayoutPanelModeOpen.Controls.Add(this.radioButtonModeOpen, 0, 0);
            this.tableLayoutPanelModeOpen.Name = "tableLayoutPanelModeOpen";
            // 
            // tableLayoutPanelTextBoxsModeOpen
            // 
            resources.ApplyResources(this.tableLayoutPanelTextBoxsModeOpen, "tableLayoutPanelTextBoxsModeOpen");
            this.tableLayoutPanelTextBoxsModeOpen.Controls.Add(this.textBoxModeOpenPressure, 0, 1);
            this.tableLayoutPanelTextBoxsModeOpen.Controls.Add(this.textBoxModeOpenPipeTemp, 0, 2);
            this.tableLayoutPanelTextBoxsModeOpen.Controls.Add(this.textBoxModeOpenOutTemp, 0, 3);
            this.tableLayoutPanelTextBoxsModeOpen.Controls.Add(this.textBoxModeOpenTime, 0, 0);
            this.tableLayoutPanelTextBoxsModeOpen.Name = "tableLayoutPanelTextBoxsModeOpen";
            // 
            // textBoxModeOpenPressure
            // 
            resources.ApplyResources(this.textBoxModeOpenPressure, "textBoxModeOpenPressure");
            this.textBoxModeOpenPressure.BackColor = System.Drawing.Color.White;
            this.textBoxModeOpenPressure.Name = "textBoxModeOpenPressure";
            this.textBoxModeOpenPressure.ReadOnly = true;
            this.textBoxModeOpenPressure.TabStop = false;
            // 
            // textBoxModeOpenPipeTemp
            // 
            resources.ApplyResources(this.textBoxModeOpenPipeTemp, "textBoxModeOpenPipeTemp");
            this.textBoxModeOpenPipeTemp.BackColor = System.Drawing.Color.White;
            this.textBoxModeOpenPipeTemp.Name = "textBoxModeOpenPipeTemp";
            this.textBoxModeOpenPipeTemp.ReadOnly = true;
            this.textBoxModeOpenPipeTemp.TabStop = false;
            // 
            // textBoxModeOpenOutTemp
            // 
            resources.ApplyResources(this.textBoxModeOpenOutTemp, "textBoxModeOpenOutTemp");
            this.textBoxModeOpenOutTemp.BackColor = System.Drawing.Color.White;
            this.textBoxModeOpenOutTemp.Name = "textBoxModeOpenOutTemp";
            this.textBoxModeOpenOutTemp.ReadOnly = true;
            this.textBoxModeOpenOutTemp.TabStop = false;
            // 
            // textBoxModeOpenTime
            // 
            resources.ApplyResources(this.textBoxModeOpenTime, "textBoxModeOpenTime");
            this.textBoxModeOpenTime.BackColor = System.Drawing.Color.White;
            this.textBoxModeOpenTime.Name = "textBoxModeOpenTime";
            this.textBoxModeOpenTime.ReadOnly = true;
            this.textBoxModeOpenTime.TabStop = false;
            // 
            // radioButtonModeOpen
            // 
            resources.ApplyResources(this.radioButtonModeOpen, "radioButtonModeOpen");
            this.radioButtonModeOpen.AutoCheck = false;
            this.radioButtonModeOpen.Name = "radioButtonModeOpen";
            this.radioButtonModeOpen.UseVisualStyleBackColor = true;
            this.radioButtonModeOpen.CheckedChanged += new System.EventHandler(this.radioButtonModeOpen_CheckedChanged);
            this.radioButtonModeOpen.Click += new System.EventHandler(this.radioButtonModeOpen_Click);
            // 
            // tableLayoutPanelModeClose
            // 
            resources.ApplyResources(this.tableLayoutPanelModeClose, "tableLayoutPanelModeClose");
            this.tableLayoutPanelModeClose.Controls.Add(this.tableLayoutPanelTextBoxsModeClose, 0, 1);
            this.tableLayoutPanelModeClose.Controls.Add(this.radioButtonModeClose, 0, 0);
            this.tableLayoutPanelModeClose.Name = "tableLayoutPanelModeClose";
            // 
            // tableLayoutPanelTextBoxsModeClose
            // 
            resources.ApplyResources(this.tableLayoutPanelTextBoxsModeClose, "tableLayoutPanelTextBoxsModeClose");
            this.tableLayoutPanelTextBoxsModeClose.Controls.Add(this.textBoxModeClosePressure, 0, 1);
            this.tableLayoutPanelTextBoxsModeClose.Controls.Add(this.textBoxModeClosePipeTemp, 0, 2);
            this.tableLayoutPanelTextBoxsModeClose.Controls.Add(this.textBoxModeCloseOutTemp, 0, 3);
            this.tableLayoutPanelTextBoxsModeClose.Controls.Add(this.textBoxModeCloseTime, 0, 0);
            this.tableLayoutPanelTextBoxsModeClose.Name = "tableLayoutPanelTextBoxsModeClose";
            // 
            // textBoxModeClosePressure
            // 
            resources.ApplyResources(this.textBoxModeClosePressure, "textBoxModeClosePressure");
            this.textBoxModeClosePressure.BackColor = System.Drawing.Color.White;
            this.textBoxModeClosePressure.Name = "textBoxModeClosePressure";
            this.textBoxModeClosePressure.ReadOnly = true;
            this.textBoxModeClosePressure.TabStop = false;
            // 
            // textBoxModeClosePipeTemp
            // 
            resources.ApplyResources(this.textBoxModeClosePipeTemp, "textBoxModeClosePipeTemp");
            this.textBoxModeClosePipeTemp.BackColor = System.Drawing.Color.White;
            this.textBoxModeClosePipeTemp.Name = "textBoxModeClosePipeTemp";
            this.textBoxModeClosePipeTemp.ReadOnly = true;
            this.textBoxModeClosePipeTemp.TabStop = false;
            // 
            // textBoxModeCloseOutTemp
            // 
            resources.ApplyResources(this.textBoxModeCloseOutTemp, "textBoxModeCloseOutTemp");
            this.textBoxModeCloseOutTemp.BackColor = System.Drawing.Color.White;
            this.textBoxModeCloseOutTemp.Name = "textBoxModeCloseOutTemp";
            this.textBoxModeCloseOutTemp.ReadOnly = true;
            this.textBoxModeCloseOutTemp.TabStop = false;
            // 
            // textBoxModeCloseTime
            // 
            resources.ApplyResources(this.textBoxModeCloseTime, "textBoxModeCloseTime");
            this.textBoxModeCloseTime.BackColor = System.Drawing.Color.White;
            this.textBoxModeCloseTime.Name = "textBoxModeCloseTime";
            this.textBoxModeCloseTime.ReadOnly = true;
            this.textBoxModeCloseTime.TabStop = false;
            // 
            // radioButtonModeClose
            // 
            resources.ApplyResources(this.radioButtonModeClose, "radioButtonModeClose");
            this.radioButtonModeClose.AutoCheck = false;
            this.radioButtonModeClose.Name = "radioButtonModeClose";
            this.radioButtonModeClose.UseVisualStyleBackColor = true;
            this.radioButtonModeClose.CheckedChanged += new System.EventHandler(this.radioButtonModeClose_CheckedChanged);
            this.radioButtonModeClose.Click += new System.EventHandler(this.radioButtonModeClose_Click);
            // 
            // tableLayoutPanelModeStandby
            // 
            resources.ApplyResources(this.tableLayoutPanelModeStandby, "tableLayoutPanelModeStandby");
            this.tableLayoutPanelModeStandby.Controls.Add(this.tableLayoutPanelTextBoxsModeStandby, 0, 1);
            this.tableLayoutPanelModeStandby.Controls.Add(this.radioButtonModeStandby, 0, 0);
            this.tableLayoutPanelModeStandby.Name = "tableLayoutPanelModeStandby";
            // 
            // tableLayoutPanelTextBoxsModeStandby
            // 
            resources.ApplyResources(this.tableLayoutPanelTextBoxsModeStandby, "tableLayoutPanelTextBoxsModeStandby");
            this.tableLayoutPanelTextBoxsModeStandby.Controls.Add(this.textBoxModeStandbyPressure, 0, 1);
            this.tableLayoutPanelTextBoxsModeStandby.Controls.Add(this.textBoxModeStandbyPipeTemp, 0, 2);
            this.tableLayoutPanelTextBoxsModeStandby.Controls.Add(this.textBoxModeStandbyOutTemp, 0, 3);
            this.tableLayoutPanelTextBoxsModeStandby.Controls.Add(this.textBoxModeStandbyTime, 0, 0);
            this.tableLayoutPanelTextBoxsModeStandby.Name = "tableLayoutPanelTextBoxsModeStandby";
            // 
            // textBoxModeStandbyPressure
            // 
            resources.ApplyResources(this.textBoxModeStandbyPressure, "textBoxModeStandbyPressure");
            this.textBoxModeStandbyPressure.BackColor = System.Drawing.Color.White;
            this.textBoxModeStandbyPressure.Name = "textBoxModeStandbyPressure";
            this.textBoxModeStandbyPressure.ReadOnly = true;
            this.textBoxModeStandbyPressure.TabStop = false;
            // 
            // textBoxModeStandbyPipeTemp
            // 
            resources.ApplyResources(this.textBoxModeStandbyPipeTemp, "textBoxModeStandbyPipeTemp");
            this.textBoxModeStandbyPipeTemp.BackColor = System.Drawing.Color.White;
            this.textBoxModeStandbyPipeTemp.Name = "textBoxModeStandbyPipeTemp";
            this.textBoxModeStandbyPipeTemp.ReadOnly = true;
            this.textBoxModeStandbyPipeTemp.TabStop = false;
            // 
            // textBoxModeStandbyOutTemp
            // 
            resources.ApplyResources(this.textBoxModeStandbyOutTemp, "textBoxModeStandbyOutTemp");
            this.textBoxModeStandbyOutTemp.BackColor = System.Drawing.Color.White;
            this.textBoxModeStandbyOutTemp.Name = "textBoxModeStandbyOutTemp";
            this.textBoxModeStandbyOutTemp.ReadOnly = true;
            this.textBoxModeStandbyOutTemp.TabStop = false;
            // 
            // textBoxModeStandbyTime
            // 
            resources.ApplyResources(this.textBoxModeStandbyTime, "textBoxModeStandbyTime");
            this.textBoxModeStandbyTime.BackColor = System.Drawing.Color.White;
            this.textBoxModeStandbyTime.Name = "textBoxModeStandbyTime";
            this.textBoxModeStandbyTime.ReadOnly = true;
            this.textBoxModeStandbyTime.TabStop = false;
            // 
            // radioButtonModeStandby
            // 
            resources.ApplyResources(this.radioButtonModeStandby, "radioButtonModeStandby");
            this.radioButtonModeStandby.AutoCheck = false;
            this.radioButtonModeStandby.Name = "radioButtonModeStandby";
            this.radioButtonModeStandby.UseVisualStyleBackColor = true;
            this.radioButtonModeStandby.CheckedChanged += new System.EventHandler(this.radioButtonModeStandby_CheckedChanged);
            this.radioButtonModeStandby.Click += new System.EventHandler(this.radioButtonModeStandby_Click);
            // 
            // ModeChangePoint_unitTableLayoutPanel
            // 
            resources.ApplyResources(this.ModeChangePoint_unitTableLayoutPanel, "ModeChangePoint_unitTableLayoutPanel");
            this.ModeChangePoint_unitTableLayoutPanel.Controls.Add(this.ModeChangePoint_unitListTableLayoutPanel, 0, 1);
            this.ModeChangePoint_unitTableLayoutPanel.Name = "ModeChangePoint_unitTableLayoutPanel";
            // 
            // ModeChangePoint_unitListTableLayoutPanel
            // 
            resources.ApplyResources(this.ModeChangePoint_unitListTableLayoutPanel, "ModeChangePoint_unitListTableLayoutPanel");
            this.ModeChangePoint_unitListTableLayoutPanel.Controls.Add(this.ModeChangePoint_unitTimeLabel, 0, 0);
            this.ModeChangePoint_unitListTableLayoutPanel.Controls.Add(this.ModeChangePoint_unitPreesureLabel, 0, 1);
            this.ModeChangePoint_unitListTableLayoutPanel.Controls.Add(this.ModeChangePoint_unitPipeTempLabel, 0, 2);
            this.ModeChangePoint_unitListTableLayoutPanel.Controls.Add(this.ModeChangePoint_unitOutTempLabel, 0, 3);
            this.ModeChangePoint_unitListTableLayoutPanel.Name = "ModeChangePoint_unitListTableLayoutPanel";
            // 
            // ModeChangePoint_unitTimeLabel
            // 
            resources.ApplyResources(this.ModeChangePoint_unitTimeLabel, "ModeChangePoint_unitTimeLabel");
            this.ModeChangePoint_unitTimeLabel.Name = "ModeChangePoint_unitTimeLabel";
            // 
            // ModeChangePoint_unitPreesureLabel
            // 
            resources.ApplyResources(this.ModeChangePoint_unitPreesureLabel, "ModeChangePoint_unitPreesureLabel");
            this.ModeChangePoint_unitPreesureLabel.ForeColor = System.Drawing.Color.DarkBlue;
            this.ModeChangePoint_unitPreesureLabel.Name = "ModeChangePoint_unitPreesureLabel";
            // 
            // ModeChangePoint_unitPipeTempLabel
            // 
            resources.ApplyResources(this.ModeChangePoint_unitPipeTempLabel, "ModeChangePoint_unitPipeTempLabel");
            this.ModeChangePoint_unitPipeTempLabel.ForeColor = System.Drawing.Color.DarkRed;
            this.ModeChangePoint_unitPipeTempLabel.Name = "ModeChangePoint_unitPipeTempLabel";
            // 
            // ModeChangePoint_unitOutTempLabel
            // 
            resources.ApplyResources(this.ModeChangePoint_unitOutTempLabel, "ModeChangePoint_unitOutTempLabel");
            this.ModeChangePoint_unitOutTempLabel.ForeColor = System.Drawing.Color.DarkGreen;
            this.ModeChangePoint_unitOutTempLabel.Name = "ModeChangePoint_unitOutTempLabel";
            // 
            // tableLayoutPanelDetailData
            // 
            resources.ApplyResources(this.tableLayoutPanelDetailData, "tableLayoutPanelDetailData");
            this.tableLayoutPanelDetailData.Controls.Add(this.DetailData_tableLayoutPanel_Line, 0, 0);
            this.tableLayoutPanelDetailData.Controls.Add(this.DetailData_tableLayoutPanel_ConstructionName, 1, 0);
            this.tableLayoutPanelDetailData.Controls.Add(this.DetailData_tableLayoutPanel_Worker, 2, 0);
            this.tableLayoutPanelDetailData.Controls.Add(this.DetailData_tableLayoutPanel_Judgment, 3, 0);
            this.tableLayoutPanelDetailData.Controls.Add(this.DetailData_tableLayoutPanel_InspectionResult, 4, 0);
            this.tableLayoutPanelDetailData.Controls.Add(this.DetailData_tableLayoutPanel_ErrorContent, 5, 0);
            this.tableLayoutPanelDetailData.Name = "tableLayoutPanelDetailData";
            // 
            // DetailData_tableLayoutPanel_Line
            // 
            resources.ApplyResources(this.DetailData_tableLayoutPanel_Line, "DetailData_tableLayoutPanel_Line");
            this.DetailData_tableLayoutPanel_Line.Controls.Add(this.DetailData_label_Line, 0, 0);
            this.DetailData_tableLayoutPanel_Line.Controls.Add(this.DetailData_textBox_Line, 1, 0);
            this.DetailData_tableLayoutPanel_Line.Name = "DetailData_tableLayoutPanel_Line";
            // 
            // DetailData_label_Line
            // 
            resources.ApplyResources(this.DetailData_label_Line, "DetailData_label_Line");
            this.DetailData_label_Line.Name = "DetailData_label_Line";
            // 
            // DetailData_textBox_Line
            // 
            resources.ApplyResources(this.DetailData_textBox_Line, "DetailData_textBox_Line");
            this.DetailData_textBox_Line.BackColor = System.Drawing.Color.White;
            this.DetailData_textBox_Line.Name = "DetailData_textBox_Line";
            this.DetailData_textBox_Line.ReadOnly = true;
            // 
            // DetailData_tableLayoutPanel_ConstructionName
            // 
            resources.ApplyResources(this.DetailData_tableLayoutPanel_ConstructionName, "DetailData_tableLayoutPanel_ConstructionName");
            this.DetailData_tableLayoutPanel_ConstructionName.Controls.Add(this.DetailData_label_ConstructionName, 0, 0);
            this.DetailData_tableLayoutPanel_ConstructionName.Controls.Add(this.DetailData_textBox_ConstructionName, 1, 0);
            this.DetailData_tableLayoutPanel_ConstructionName.Name = "DetailData_tableLayoutPanel_ConstructionName";
            // 
            // DetailData_label_ConstructionName
            // 
            resources.ApplyResources(this.DetailData_label_ConstructionName, "DetailData_label_ConstructionName");
            this.DetailData_label_ConstructionName.Name = "DetailData_label_ConstructionName";
            // 
            // DetailData_textBox_ConstructionName
            // 
            resources.ApplyResources(this.DetailData_textBox_ConstructionName, "DetailData_textBox_ConstructionName");
            this.DetailData_textBox_ConstructionName.BackColor = System.Drawing.Color.White;
            this.DetailData_textBox_ConstructionName.Name = "DetailData_textBox_ConstructionName";
            this.DetailData_textBox_ConstructionName.ReadOnly = true;
            // 
            // DetailData_tableLayoutPanel_Worker
            // 
            resources.ApplyResources(this.DetailData_tableLayoutPanel_Worker, "DetailData_tableLayoutPanel_Worker");
            this.DetailData_tableLayoutPanel_Worker.Controls.Add(this.DetailData_label_Worker, 0, 0);
            this.DetailData_tableLayoutPanel_Worker.Controls.Add(this.DetailData_textBox_Worker, 1, 0);
            this.DetailData_tableLayoutPanel_Worker.Name = "DetailData_tableLayoutPanel_Worker";
            // 
            // DetailData_label_Worker
            // 
            resources.ApplyResources(this.DetailData_label_Worker, "DetailData_label_Worker");
            this.DetailData_label_Worker.Name = "DetailData_label_Worker";
            // 
            // DetailData_textBox_Worker
            // 
            resources.ApplyResources(this.DetailData_textBox_Worker, "DetailData_textBox_Worker");
            this.DetailData_textBox_Worker.BackColor = System.Drawing.Color.White;
            this.DetailData_textBox_Worker.Name = "DetailData_textBox_Worker";
            this.DetailData_textBox_Worker.ReadOnly = true;
            // 
            // DetailData_tableLayoutPanel_Judgment
            // 
            resources.ApplyResources(this.DetailData_tableLayoutPanel_Judgment, "DetailData_tableLayoutPanel_Judgment");
            this.DetailData_tableLayoutPanel_Judgment.Controls.Add(this.DetailData_label_Judgment, 0, 0);
            this.DetailData_tableLayoutPanel_Judgment.Controls.Add(this.DetailData_textBox_Judgment, 1, 0);
            this.DetailData_tableLayoutPanel_Judgment.Name = "DetailData_tableLayoutPanel_Judgment";
            // 
            // DetailData_label_Judgment
            // 
            resources.ApplyResources(this.DetailData_label_Judgment, "DetailData_label_Judgment");
            this.DetailData_label_Judgment.Name = "DetailData_label_Judgment";
            // 
            // DetailData_textBox_Judgment
            // 
            resources.ApplyResources(this.DetailData_textBox_Judgment, "DetailData_textBox_Judgment");
            this.DetailData_textBox_Judgment.BackColor = System.Drawing.Color.White;
            this.DetailData_textBox_Judgment.Name = "DetailData_textBox_Judgment";
            this.DetailData_textBox_Judgment.ReadOnly = true;
            // 
            // DetailData_tableLayoutPanel_InspectionResult
            // 
            resources.ApplyResources(this.DetailData_tableLayoutPanel_InspectionResult, "DetailData_tableLayoutPanel_InspectionResult");
            this.DetailData_tableLayoutPanel_InspectionResult.Controls.Add(this.DetailData_textBox_InspectionResult, 0, 0);
            this.DetailData_tableLayoutPanel_InspectionResult.Controls.Add(this.DetailData_label_InspectionResult, 0, 0);
            this.DetailData_tableLayoutPanel_InspectionResult.Name = "DetailData_tableLayoutPanel_InspectionResult";
            // 
            // DetailData_textBox_InspectionResult
            // 
            resources.ApplyResources(this.DetailData_textBox_InspectionResult, "DetailData_textBox_InspectionResult");
            this.DetailData_textBox_InspectionResult.BackColor = System.Drawing.Color.White;
            this.DetailData_textBox_InspectionResult.Name = "DetailData_textBox_InspectionResult";
            this.DetailData_textBox_InspectionResult.ReadOnly = true;
            // 
            // DetailData_label_InspectionResult
            // 
            resources.ApplyResources(this.DetailData_label_InspectionResult, "DetailData_label_InspectionResult");
            this.DetailData_label_InspectionResult.Name = "DetailData_label_InspectionResult";
            // 
            // DetailData_tableLayoutPanel_ErrorContent
            // 
            resources.ApplyResources(this.DetailData_tableLayoutPanel_ErrorContent, "DetailData_tableLayoutPanel_ErrorContent");
            this.DetailData_tableLayoutPanel_ErrorContent.Controls.Add(this.DetailData_label_ErrorContent, 0, 0);
            this.DetailData_tableLayoutPanel_ErrorContent.Controls.Add(this.DetailData_textBox_ErrorContent, 1, 0);
            this.DetailData_tableLayoutPanel_ErrorContent.Name = "DetailData_tableLayoutPanel_ErrorContent";
            // 
            // DetailData_label_ErrorContent
            // 
            resources.ApplyResources(this.DetailData_label_ErrorContent, "DetailData_label_ErrorContent");
            this.DetailData_label_ErrorContent.Name = "DetailData_label_ErrorContent";
            // 
            // DetailData_textBox_ErrorContent
            // 
            resources.ApplyResources(this.DetailData_textBox_ErrorContent, "DetailData_textBox_ErrorContent");
            this.DetailData_textBox_ErrorContent.BackColor = System.Drawing.Color.White;
            this.DetailData_textBox_ErrorContent.Name = "DetailData_textBox_ErrorContent";
            this.DetailData_textBox_ErrorContent.ReadOnly = true;
            // 
            // GraphRedraw_timer
            // 
            this.GraphRedraw_timer.Enabled = true;
            this.GraphRedraw_timer.Interval = 220;
            this.GraphRedraw_timer.Tick += new System.EventHandler(this.GraphRedraw_timer_Tick);
            // 
            // GraphWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanelBase);
            this.Name = "GraphWindow";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GraphWindow_FormClosed);
            this.Load += new System.EventHandler(this.GraphWindow_Load);
            this.Shown += new System.EventHandler(this.GraphWindow_Shown);
            this.ResizeBegin += new System.EventHandler(this.GraphWindow_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.GraphWindow_ResizeEnd);
            this.SizeChanged += new System.EventHandler(this.GraphWindow_SizeChanged);
            this.tableLayoutPanelBase.ResumeLayout(false);
            this.tableLayoutPanelBaseUpper.ResumeLayout(false);
            this.tableLayoutPanelGraphBase.ResumeLayout(false);
            this.tableLayoutPanelGraphUpper.ResumeLayout(false);
            this.MaxMinOutTemp_groupBox.ResumeLayout(false);
            this.MaxMinOutTemp_tableLayoutPanel.ResumeLayout(false);
            this.MaxMinOutTemp_tableLayoutPanel.PerformLayout();
            this.MaxMinPipeTemp_groupBox.ResumeLayout(false);
            this.MaxMinPipeTemp_tableLayoutPanel.ResumeLayout(false);
            this.MaxMinPipeTemp_tableLayoutPanel.PerformLayout();
            this.MaxMinPressure_groupBox.ResumeLayout(false);
            this.MaxMinPressure_tableLayoutPanel.ResumeLayout(false);
            this.MaxMinPressure_tableLayoutPanel.PerformLayout();
            this.Print_tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanelGraphLower.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGraph)).EndInit();
            this.tableLayoutPanelControle.ResumeLayout(false);
            this.tableLayoutPanelControle.PerformLayout();
            this.groupBoxControleGraph.ResumeLayout(false);
            this.tableLayoutPanelControleGraph.ResumeLayout(false);
            this.groupBoxControleInspectionNumber.ResumeLayout(false);
            this.tableLayoutPanelGroupBoxInspectionNumber.ResumeLayout(false);
            this.tableLayoutPanelGroupBoxInspectionNumber.PerformLayout();
            this.groupBoxControleInspectionDate.ResumeLayout(false);
            this.tableLayoutPanelGroupBoxInspectionDate.ResumeLayout(false);
            this.tableLayoutPanelGroupBoxInspectionDate.PerformLayout();
            this.GraphScale_groupBox.ResumeLayout(false);
            this.GraphScale_tableLayoutPanel.ResumeLayout(false);
            this.GraphScale_tableLayoutPanel_Time.ResumeLayout(false);
            this.GraphScale_tableLayoutPanel_Time.PerformLayout();
            this.GraphScale_tableLayoutPanel_TimeContent.ResumeLayout(false);
            this.GraphScale_tableLayoutPanel_Pressure.ResumeLayout(false);
            this.GraphScale_tableLayoutPanel_Pressure.PerformLayout();
            this.GraphScale_tableLayoutPanel_PressureContent.ResumeLayout(false);
            this.GraphScale_tableLayoutPanel_ShortCut.ResumeLayout(false);
            this.GraphArea_groupBox.ResumeLayout(false);
            this.GraphArea_tableLayoutPanel.ResumeLayout(false);
            this.GraphArea_tableLayoutPanel_ContentAll.ResumeLayout(false);
            this.GraphArea_tableLayoutPanel_UpperContent.ResumeLayout(false);
            this.GraphArea_tableLayoutPanel_MiddleContent.ResumeLayout(false);
            this.GraphArea_tableLayoutPanel_LowerContent.ResumeLayout(false);
            this.groupBoxOperationSetting.ResumeLayout(false);
            this.tableLayoutPanelOperation.ResumeLayout(false);
            this.tableLayoutPanelOperation.PerformLayout();
            this.tableLayoutPanelBaseLower.ResumeLayout(false);
            this.DataDifference_groupBox.ResumeLayout(false);
            this.DataDifference_tableLayoutPanel_Base.ResumeLayout(false);
            this.DataDifference_tableLayoutPanel_BLine.ResumeLayout(false);
            this.DataDifference_tableLayoutPanel_BLine.PerformLayout();
            this.DataDifference_tableLayoutPanel_BLineContent.ResumeLayout(false);
            this.DataDifference_tableLayoutPanel_BLineContent.PerformLayout();
            this.DataDifference_tableLayoutPanel_ALine.ResumeLayout(false);
            this.DataDifference_tableLayoutPanel_ALine.PerformLayout();
            this.DataDifference_tableLayoutPanel_AlineContent.ResumeLayout(false);
            this.DataDifference_tableLayoutPanel_AlineContent.PerformLayout();
            this.DataDifference_tableLayoutPanel_Difference.ResumeLayout(false);
            this.DataDifference_tableLayoutPanel_Difference.PerformLayout();
            this.DataDifference_tableLayoutPanel_DifferenceContent.ResumeLayout(false);
            this.DataDifference_tableLayoutPanel_DifferenceContent.PerformLayout();
            this.DataDifference_tableLayoutPanel_ControleAndUnit.ResumeLayout(false);
            this.DataDifference_tableLayoutPanel_ControleAndUnit.PerformLayout();
            this.DataDifference_tableLayoutPanel_ControleAndUnitContent.ResumeLayout(false);
            this.DataDifference_tableLayoutPanel_ControleAndUnitContent.PerformLayout();
            this.ModeChangePoint_groupBox.ResumeLayout(false);
            this.tableLayoutPanelModeData.ResumeLayout(false);
            this.ModeChangePoint_titleTableLayoutPanel.ResumeLayout(false);
            this.ModeChangePoint_titleListTableLayoutPanel.ResumeLayout(false);
            this.ModeChangePoint_titleListTableLayoutPanel.PerformLayout();
            this.tableLayoutPanelModeScan.ResumeLayout(false);
            this.tableLayoutPanelModeScan.PerformLayout();
            this.tableLayoutPanelTextBoxsModeScan.ResumeLayout(false);
            this.tableLayoutPanelTextBoxsModeScan.PerformLayout();
            this.tableLayoutPanelModeJudge.ResumeLayout(false);
            this.tableLayoutPanelModeJudge.PerformLayout();
            this.tableLayoutPanelTextBoxsModeJudge.ResumeLayout(false);
            this.tableLayoutPanelTextBoxsModeJudge.PerformLayout();
            this.tableLayoutPanelModeOpen.ResumeLayout(false);
            this.tableLayoutPanelModeOpen.PerformLayout();
            this.tableLayoutPanelTextBoxsModeOpen.ResumeLayout(false);
            this.tableLayoutPanelTextBoxsModeOpen.PerformLayout();
            this.tableLayoutPanelModeClose.ResumeLayout(false);
            this.tableLayoutPanelModeClose.PerformLayout();
            this.tableLayoutPanelTextBoxsModeClose.ResumeLayout(false);
            this.tableLayoutPanelTextBoxsModeClose.PerformLayout();
            this.tableLayoutPanelModeStandby.ResumeLayout(false);
            this.tableLayoutPanelModeStandby.PerformLayout();
            this.tableLayoutPanelTextBoxsModeStandby.ResumeLayout(false);
            this.tableLayoutPanelTextBoxsModeStandby.PerformLayout();
            this.ModeChangePoint_unitTableLayoutPanel.ResumeLayout(false);
            this.ModeChangePoint_unitListTableLayoutPanel.ResumeLayout(false);
            this.ModeChangePoint_unitListTableLayoutPanel.PerformLayout();
            this.tableLayoutPanelDetailData.ResumeLayout(false);
            this.DetailData_tableLayoutPanel_Line.ResumeLayout(false);
            this.DetailData_tableLayoutPanel_Line.PerformLayout();
            this.DetailData_tableLayoutPanel_ConstructionName.ResumeLayout(false);
            this.DetailData_tableLayoutPanel_ConstructionName.PerformLayout();
            this.DetailData_tableLayoutPanel_Worker.ResumeLayout(false);
            this.DetailData_tableLayoutPanel_Worker.PerformLayout();
            this.DetailData_tableLayoutPanel_Judgment.ResumeLayout(false);
            this.DetailData_tableLayoutPanel_Judgment.PerformLayout();
            this.DetailData_tableLayoutPanel_InspectionResult.ResumeLayout(false);
            this.DetailData_tableLayoutPanel_InspectionResult.PerformLayout();
            this.DetailData_tableLayoutPanel_ErrorContent.ResumeLayout(false);
            this.DetailData_tableLayoutPanel_ErrorContent.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion InitializeComponentメソッド

    }
}
