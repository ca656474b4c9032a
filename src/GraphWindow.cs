/*
 * Holds the state and arrow-key handling of a Windows Forms graph window that displays one entry
 * of Hajime.List, selected by the index passed to the constructor. Some fields are static and so
 * shared by every instance: the form size, the unit strings and the two scale counters. The rest
 * are per window: unit and format settings, graph property holders, layout helpers and the
 * designer's controls. The constructor runs InitializeComponent, creates the shared Graph.Prcdr if
 * it is still null, resets the static scale counters and the per-window cursor state, and records
 * the entry index and the starting form size. ProcessDialogKey then lets Left and Right step the A
 * or B cursor index through that entry's Data1 while the AB view radio button is checked, clamping
 * at both ends, and calls ABLineDraw only when a step is kept.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace PELVODEX
{
	public partial class GraphWindow : Form
	{
		/* Show Graphic Window {{{ */

		internal static int FormWidth;
		/// <summary>
		/// FormWidth and FormHeight are static, so all windows share one pair, and each constructor
		/// overwrites them with the size set up by InitializeComponent.
		/// </summary>
		internal static int FormHeight;
		/// <summary>
		/// These start at zero for the whole process and, being static, keep the last value stored
		/// in them across windows; the constructor does not reset them.
		/// </summary>
		private static int FormResizeBeginWidth = 0;
		private static int FormResizeBeginHeight = 0;

		#region 共通変数
		#region リソース文字列
		/// <summary>
		/// The constructor builds this from the GraphWindow type, so lookups go to the resources
		/// compiled for this form.
		/// </summary>
		private ResourceManager formResources;
		#endregion リソース文字列
		// =============================================================================
		private int listNum;
		/// <summary>
		/// Pressure and temperature each have a private code, a static display string and an int
		/// digit setting; the static strings are shared by all windows, so the last value stored
		/// applies to every instance.
		/// </summary>
		private string unitPressureCode;
		internal static string UnitPressure;
		private int unitPressureMinorityDigits;
		private string unitTemperatureCode;
		internal static string UnitTemp;
		private int unitTempMinorityDigits;
		private int grpSclGraphWindowInit = 0;
		/// <summary>
		/// All six graph property holders start null and are nulled again in the constructor;
		/// ProcessDialogKey reads grpABLinePrty.Hjm on every Left press with the A line selected,
		/// so it must hold a value before AB view can be used with A chosen.
		/// </summary>
		private Graph.Property grpBasePrty = null;
		private Graph.Property grpPressurePrty = null;
		private Graph.Property grpPipeTempPrty = null;
		private Graph.Property grpOutTempPrty = null;
		private Graph.Property grpVerticalLinePrty = null;
		private Graph.Property grpABLinePrty = null;
		/// <summary>
		/// The constructor creates all three mode lists empty, and indexing an empty List throws
		/// ArgumentOutOfRangeException, so they need filling before any indexed read.
		/// </summary>
		private List<bool> modeChecked;		// グラフ画面のモードチェックボックス
		private List<int> modeDisplayOrder;		// グラフ画面のモードチェックボックス
		private List<int> modeCheckedRestore;
		/// <summary>
		/// These are indexes into Data1 of the entry at listNum for the A and B cursors, with -1
		/// from the constructor meaning no position yet; ProcessDialogKey keeps each within 0 and
		/// Data1.Count - 1, and A may also be held at a Bluetooth start count.
		/// </summary>
		private int ALineData1ListNum;
		private int BLineData1ListNum;
		// =============================================================================
		private string TimeFormat;
		private string PressureFormat;
		private string TempFormat;
		// 短縮矢印ボタン（GraphScale）用変数。
		internal static int xBtmExtShkCnt = 0;
		/// <summary>
		/// These counters are static and shared by all windows, so the constructor's reset to the
		/// default scale values also changes them for any window already open.
		/// </summary>
		internal static int yLfExtShkCnt = 0;
		#endregion 共通変数

		#region レイアウト・描画用変数
		private Button buttonStringGraphScalePressureMostLongLength;
		private double checkBoxGraphWidthBase;
		private double checkBoxGraphHeightBase;
		private Rectangle rectCheckBox;
		private Font fontCheckMark;
		private StringFormat checkMarkDrawFormat;
		private CheckBox checkBoxGraphTextMostLongLength;
		private Label labelMaxMinPressureTitleMostLongLength;
		private TextBoxBase textBoxMaxMinPressureMostLongLength;
		private Label labelMaxMinTempTitleMostLongLength;
		private TextBox textBoxMaxMinTempMostLongLength;
		private RadioButton radioButtonModeMostLength;
		private Label labelModeChangePointTitleMostLongLength;
		private TextBoxBase textBoxModeDataMostLongLength;
		private Label labelModeChangePointUnitMostLongLength;
		private Label labelGroupBoxOperationSettingMostLongLength;
		private TextBox textBoxGroupBoxOperationSettingMostLongLength;
		private Control widgetDataDifferenceMostLength;
		private TextBoxBase textBoxDifferenceDataMostLongLength;
		private Label labelDataDifferenceUnitMostLongLength;
		/// <summary>
		/// These are per-series line draw counters for pressure, pipe temperature and outside
		/// temperature, zeroed by the constructor.
		/// </summary>
		private int lineDrawCntPressure;
		private int lineDrawCntPipeTemp;
		private int lineDrawCntOutTemp;
		private bool DataDifference_radioButton_BLine_SecontClick;
		private float rateOperationSettingHeight;
		private float rateOperationSettingLableWidth;
		private float rateOperationSettingTextBoxWidth;
		private Dictionary<int, string> DictPartShtGrp;
		private Label lblShtGrp;
		private ComboBox cmbBoxShtGrp;
		private Button btShtGrpUserDef;
		private Button btShtGrpUnapplyUserDef;
		private FormWindowState preFormWindowState;
		private int GraphRedraw_timer_counter;
		private int GraphRedraw_timer_speedMaxCounter;
		private Bitmap PrintBitmap;
		internal IntPtr printDialogHandle;
		private string GraphRedraw_timer_widgetName = "";
		#endregion レイアウト・描画用変数

		#region コントロール
		private IContainer components;
		private TableLayoutPanel tableLayoutPanelBase;
		private TableLayoutPanel tableLayoutPanelBaseUpper;
		private TableLayoutPanel tableLayoutPanelGraphBase;
		private TableLayoutPanel tableLayoutPanelGraphLower;
		private TableLayoutPanel tableLayoutPanelBaseLower;
		private GroupBox ModeChangePoint_groupBox;
		private TableLayoutPanel tableLayoutPanelModeData;
		private TableLayoutPanel ModeChangePoint_titleTableLayoutPanel;
		private TableLayoutPanel ModeChangePoint_titleListTableLayoutPanel;
		private Label ModeChangePoint_titleTimeLabel;
		private Label ModeChangePoint_titlePreesureLabel;
		private Label ModeChangePoint_titlePipeTempLabel;
		private Label ModeChangePoint_titleOutTempLabel;
		private TableLayoutPanel tableLayoutPanelModeScan;
		private TableLayoutPanel tableLayoutPanelTextBoxsModeScan;
		private TextBox textBoxModeScanPressure;
		private TextBox textBoxModeScanPipeTemp;
		private TextBox textBoxModeScanOutTemp;
		private RadioButton radioButtonModeScan;
		private TableLayoutPanel tableLayoutPanelModeJudge;
		private TableLayoutPanel tableLayoutPanelTextBoxsModeJudge;
		private TextBox textBoxModeJudgePressure;
		private TextBox textBoxModeJudgePipeTemp;
		private TextBox textBoxModeJudgeOutTemp;
		private RadioButton radioButtonModeJudge;
		private TableLayoutPanel tableLayoutPanelModeOpen;
		private TableLayoutPanel tableLayoutPanelTextBoxsModeOpen;
		private TextBox textBoxModeOpenPressure;
		private TextBox textBoxModeOpenPipeTemp;
		private TextBox textBoxModeOpenOutTemp;
		private RadioButton radioButtonModeOpen;
		private TableLayoutPanel tableLayoutPanelModeClose;
		private TableLayoutPanel tableLayoutPanelTextBoxsModeClose;
		private TextBox textBoxModeClosePressure;
		private TextBox textBoxModeClosePipeTemp;
		private TextBox textBoxModeCloseOutTemp;
		private RadioButton radioButtonModeClose;
		private TableLayoutPanel tableLayoutPanelModeStandby;
		private TableLayoutPanel tableLayoutPanelTextBoxsModeStandby;
		private TextBox textBoxModeStandbyPressure;
		private TextBox textBoxModeStandbyPipeTemp;
		private TextBox textBoxModeStandbyOutTemp;
		private RadioButton radioButtonModeStandby;
		private TableLayoutPanel ModeChangePoint_unitTableLayoutPanel;
		private TableLayoutPanel ModeChangePoint_unitListTableLayoutPanel;
		private Label ModeChangePoint_unitTimeLabel;
		private Label ModeChangePoint_unitPreesureLabel;
		private Label ModeChangePoint_unitPipeTempLabel;
		private Label ModeChangePoint_unitOutTempLabel;
		private TableLayoutPanel tableLayoutPanelControle;
		private GroupBox groupBoxControleGraph;
		private TableLayoutPanel tableLayoutPanelControleGraph;
		private CheckBox checkBoxGraphPressure;
		private CheckBox checkBoxGraphPipeTemp;
		private CheckBox checkBoxGraphOutTemp;
		private GroupBox groupBoxControleInspectionNumber;
		private TableLayoutPanel tableLayoutPanelGroupBoxInspectionNumber;
		private Label labelControleInspectionNumber;
		private GroupBox groupBoxControleInspectionDate;
		private TableLayoutPanel tableLayoutPanelGroupBoxInspectionDate;
		private Label labelControleInspectionDate;
		private GroupBox DataDifference_groupBox;
		private TableLayoutPanel DataDifference_tableLayoutPanel_Base;
		private TableLayoutPanel DataDifference_tableLayoutPanel_BLine;
		private TableLayoutPanel DataDifference_tableLayoutPanel_BLineContent;
		private TextBox DataDifference_textBox_BLinePressure;
		private TextBox DataDifference_textBox_BLinePipeTemp;
		private TextBox DataDifference_textBox_BLineOutTemp;
		private RadioButton DataDifference_radioButton_BLine;
		private TableLayoutPanel DataDifference_tableLayoutPanel_Difference;
		private TableLayoutPanel DataDifference_tableLayoutPanel_DifferenceContent;
		private TextBox DataDifference_textBox_DifferencePressure;
		private TextBox DataDifference_textBox_DifferencePipeTemp;
		private TextBox DataDifference_textBox_DifferenceOutTemp;
		private TableLayoutPanel DataDifference_tableLayoutPanel_ALine;
		private TableLayoutPanel DataDifference_tableLayoutPanel_AlineContent;
		private TextBox DataDifference_textBox_ALinePressure;
		private TextBox DataDifference_textBox_ALinePipeTemp;
		private TextBox DataDifference_textBox_ALineOutTemp;
		private RadioButton DataDifference_radioButton_ALine;
		private TableLayoutPanel DataDifference_tableLayoutPanel_ControleAndUnit;
		private TableLayoutPanel DataDifference_tableLayoutPanel_ControleAndUnitContent;
		private Label DataDifference_label_UnitTime;
		private Label DataDifference_label_UnitPressure;
		private Label DataDifference_label_UnitPipeTemp;
		private Label DataDifference_label_UnitOutTemp;
		private GroupBox GraphScale_groupBox;
		private TableLayoutPanel GraphScale_tableLayoutPanel;
		private TableLayoutPanel GraphScale_tableLayoutPanel_Pressure;
		private TableLayoutPanel GraphScale_tableLayoutPanel_Time;
		private Label GraphScale_label_TimeTitle;
		private TableLayoutPanel GraphScale_tableLayoutPanel_TimeContent;
		private Button GraphScale_button_X_Axis_Shrink;
		private Button GraphScale_button_X_Axis_Expand;
		private Label GraphScale_label_PressureTitle;
		private TableLayoutPanel GraphScale_tableLayoutPanel_PressureContent;
		private Button GraphScale_button_Y_Axis_Shrink;
		private Button GraphScale_button_Y_Axis_Expand;
		private GroupBox GraphArea_groupBox;
		private TableLayoutPanel GraphArea_tableLayoutPanel;
		private TableLayoutPanel GraphArea_tableLayoutPanel_ContentAll;
		private TableLayoutPanel GraphArea_tableLayoutPanel_UpperContent;
		private TableLayoutPanel GraphArea_tableLayoutPanel_MiddleContent;
		private TableLayoutPanel GraphArea_tableLayoutPanel_LowerContent;
		private Button GraphArea_button_ArrowUp;
		private Button GraphArea_button_ArrowLeft;
		private Button GraphArea_button_ArrowRight;
		private Button GraphArea_button_ArrowDown;
		private Timer GraphRedraw_timer;
		private PictureBox pictureBoxGraph;
		private TableLayoutPanel tableLayoutPanelGraphUpper;
		private GroupBox MaxMinOutTemp_groupBox;
		private TableLayoutPanel MaxMinOutTemp_tableLayoutPanel;
		private TextBox MaxMinOutTemp_textBoxMinOutTemp;
		private Label MaxMinOutTemp_labelMin;
		private Label MaxMinOutTemp_labelMax;
		private Label MaxMinOutTemp_labelUnitMax;
		private Label MaxMinOutTemp_labelUnitMin;
		private GroupBox MaxMinPipeTemp_groupBox;
		private TableLayoutPanel MaxMinPipeTemp_tableLayoutPanel;
		private TextBox MaxMinPipeTemp_textBoxMinPipeTemp;
		private Label MaxMinPipeTemp_labelMin;
		private Label MaxMinPipeTemp_labelMax;
		private TextBox MaxMinPipeTemp_textBoxMaxPipeTemp;
		private Label MaxMinPipeTemp_labelUnitMax;
		private Label MaxMinPipeTemp_labelUnitMin;
		private GroupBox MaxMinPressure_groupBox;
		private TableLayoutPanel MaxMinPressure_tableLayoutPanel;
		private TextBox MaxMinPressure_textBoxMinPressure;
		private Label MaxMinPressure_labelMin;
		private Label MaxMinPressure_labelMax;
		private TextBox MaxMinPressure_textBoxMaxPressure;
		private Label MaxMinPressure_labelUnitMax;
		private Label MaxMinPressure_labelUnitMin;
		private TableLayoutPanel Print_tableLayoutPanel;
		private Button Print_button;
		private RichTextBox textBoxModeOpenTime;
		private RichTextBox textBoxModeStandbyTime;
		private RichTextBox textBoxModeScanTime;
		private RichTextBox textBoxModeJudgeTime;
		private RichTextBox textBoxModeCloseTime;
		private RichTextBox DataDifference_textBox_BLineTime;
		private RichTextBox DataDifference_textBox_ALineTime;
		private RichTextBox DataDifference_textBox_DifferenceTime;
		private RichTextBox MaxMinOutTemp_textBoxTimeMaxOutTemp;
		private RichTextBox MaxMinOutTemp_textBoxTimeMinOutTemp;
		private RichTextBox MaxMinPipeTemp_textBoxTimeMaxPipeTemp;
		private RichTextBox MaxMinPipeTemp_textBoxTimeMinPipeTemp;
		private RichTextBox MaxMinPressure_textBoxTimeMaxPressure;
		private RichTextBox MaxMinPressure_textBoxTimeMinPressure;
		private TextBox MaxMinOutTemp_textBoxMaxOutTemp;
		private TableLayoutPanel tableLayoutPanelDetailData;
		private TableLayoutPanel DetailData_tableLayoutPanel_Worker;
		private Label DetailData_label_Worker;
		private TextBox DetailData_textBox_Worker;
		private TableLayoutPanel DetailData_tableLayoutPanel_ConstructionName;
		private Label DetailData_label_ConstructionName;
		private TextBox DetailData_textBox_ConstructionName;
		private TableLayoutPanel DetailData_tableLayoutPanel_Line;
		private Label DetailData_label_Line;
		private TextBox DetailData_textBox_Line;
		private TableLayoutPanel DetailData_tableLayoutPanel_Judgment;
		private Label DetailData_label_Judgment;
		private TextBox DetailData_textBox_Judgment;
		private TableLayoutPanel DetailData_tableLayoutPanel_ErrorContent;
		private Label DetailData_label_ErrorContent;
		private TextBox DetailData_textBox_ErrorContent;
		private TableLayoutPanel DetailData_tableLayoutPanel_InspectionResult;
		private TextBox DetailData_textBox_InspectionResult;
		private Label DetailData_label_InspectionResult;
		private GroupBox groupBoxOperationSetting;
		private Label labelDeviceOperation;
		private Label labelInspectionDivision;
		private TextBox textBoxDeviceOperation;
		private TextBox textBoxPressure;
		private TextBox textBoxVolume;
		private Label labelPressure;
		private TextBox textBoxPipeType;
		private Label labelVolume;
		private TextBox textBoxInspectionDivision;
		private Label labelPipeType;
		private TableLayoutPanel tableLayoutPanelOperation;
		private RadioButton DataDifference_radioButton_ABView;
		private Label DataDifference_label_DifferenceValue;
		private TableLayoutPanel GraphScale_tableLayoutPanel_ShortCut;
		private Button GraphScale_button_XY_Axis_All;
		private Button GraphScale_button_Y_Axis_NewStandard;
		private Button GraphScale_button_Y_Axis_Detail;
		#endregion コントロール

		/// <summary>
		/// These are scale codes; the values 2 and 3 are not given a name here, so the set is not a
		/// consecutive run.
		/// </summary>
		private const int now = 0;	// 現在
		private const int initial = 1;	// 初期化
		private const int detail = 4;
		private const int new_standard = 5;	// 新規基準
		private const int most_shrink = 6; //時間軸最縮小

		private const int scaleOnCandidate = 0; // 候補の場合のスケール。
		private const int scaleBetweenCandidate = 1; // 候補と候補の間を取る時のスケール。

		private const int top = 0;
		private const int bottom = 1;
		private const int left = 2;
		private const int right = 3;

		/// <summary>
		/// ListNum selects the entry of Hajime.List whose Data1 count bounds the cursor in
		/// ProcessDialogKey; it is stored as given, with no range check here.
		/// </summary>
		public GraphWindow(int ListNum)
		{
			// This must run first because it creates the controls, and FormWidth and FormHeight
			// read this.Width and this.Height afterwards, so they receive the designer size.
			InitializeComponent();

			// Graph.Prcdr is static and created only when still null, so the first window makes it
			// and later windows reuse that same instance.
			if (Graph.Prcdr == null) { Graph.Prcdr = new Graph.Procedure(); }

			// Each new window resets the shared scale counters to the default X and Y scale limits
			// and clears yLfLastPushScale.
			xBtmExtShkCnt = (int)XBottomScaleDef.MaxSecond; //デフォルト時。
			yLfExtShkCnt = (int)YLeftScaleDef.MaxPreesure;
			yLfLastPushScale = 0;

			// The per-series counters are zeroed and the mode lists are replaced with new empty
			// lists, so nothing carries over from fields set before this point.
			lineDrawCntPressure = 0;
			lineDrawCntPipeTemp = 0;
			lineDrawCntOutTemp = 0;
			modeChecked = new List<bool>();		// グラフ画面のモードチェックボックス
			modeDisplayOrder = new List<int>();		// グラフ画面のモードチェックボックス
			modeCheckedRestore = new List<int>();

			//チェックボックスの矩形
			rectCheckBox = Rectangle.Empty;
			// A value of -1 means no cursor yet. For B, or for A without a Bluetooth header, Right
			// from -1 gives 0 and redraws, while Left from -1 gives -2, which is clamped to 0
			// without a redraw.
			ALineData1ListNum = -1;
			BLineData1ListNum = -1;
			formResources = new System.Resources.ResourceManager(typeof(PELVODEX.GraphWindow));
			grpBasePrty = null;
			grpPressurePrty = null;
			grpPipeTempPrty = null;
			grpOutTempPrty = null;
			grpVerticalLinePrty = null;
			grpABLinePrty = null;

			listNum = ListNum;
			FormWidth = this.Width;
			FormHeight = this.Height;
		}

		#region Callbacks
		/// <summary>
		/// This runs before focused controls see dialog keys, and returning true marks the key as
		/// handled; both arrow branches return true whether or not AB view is on, so Left and Right
		/// never reach base.ProcessDialogKey while all other keys do. The attribute demands UI
		/// permission for all windows from callers.
		/// </summary>
		[System.Security.Permissions.UIPermission(System.Security.Permissions.SecurityAction.Demand, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
		protected override bool ProcessDialogKey(Keys keyData)
		{
			// 矢印キーが押下されたか
			if ((keyData & Keys.KeyCode) == Keys.Left)
			{
				// AB表示中は
				if (this.DataDifference_radioButton_ABView.Checked)
				{
					// This flag is set only when a step is kept, so ABLineDraw runs at most once
					// per key press and not when the cursor is pinned at a floor or ceiling.
					bool lineChanged = false;
					// A表示選択されているか
					if (this.DataDifference_radioButton_ALine.Checked)
					{
						// A表示カーソル移動（左へ）
						ALineData1ListNum--;

						// A表示データインデックスが下限未満か
						if (this.grpABLinePrty.Hjm.IsBT && ALineData1ListNum < this.grpABLinePrty.Hjm.Header.Content.Data2[BluetoothStartData2Index].StartCountOnWhole)
						{
							// With a Bluetooth header the A cursor cannot fall below
							// StartCountOnWhole of the Data2 record at BluetoothStartData2Index.
							// Example: start 10, cursor 10, Left gives 9 and it is put back to 10;
							// lineChanged still becomes true because only a negative result clears
							// it, so the line is redrawn at the same index.
							ALineData1ListNum = this.grpABLinePrty.Hjm.Header.Content.Data2[BluetoothStartData2Index].StartCountOnWhole;
						}
						// This zero floor applies for both header kinds: from 0, Left gives -1,
						// which is set back to 0 with no redraw.
						if (ALineData1ListNum < 0)
						{
							ALineData1ListNum = 0;
						}
						else
						{
							lineChanged = true;
						}
					}
					// B表示選択されているか
					else if (this.DataDifference_radioButton_BLine.Checked)
					{
						// B表示カーソル移動（左へ）
						BLineData1ListNum--;

						// B表示データインデックスが下限未満か
						if (BLineData1ListNum < 0)
						{
							// The B cursor has only this zero floor, with no Bluetooth start
							// check.
							BLineData1ListNum = 0;
						}
						else
						{
							lineChanged = true;
						}
					}
					// ABどちらかの表示データインデックス変更されたか
					if (lineChanged == true)
					{
						// AB表示カーソル映像
						ABLineDraw(this.grpABLinePrty);
					}
				}

				// 矢印キーが押下された
				return true;
			}
			else if ((keyData & Keys.KeyCode) == Keys.Right)
			{
				// AB表示中は
				if (this.DataDifference_radioButton_ABView.Checked)
				{
					// This is the last valid Data1 index, read on every Right press so it follows
					// the current count. Example: 100 entries give 99, and a cursor at 99 steps to
					// 100, is put back to 99 and nothing is redrawn. With no entries it is -1,
					// which pins either cursor at -1.
					int lineDataTotal = Hajime.List[listNum].Content.Data1.Count - 1;
					bool lineChanged = false;
					// A表示が選択されているか
					if (this.DataDifference_radioButton_ALine.Checked)
					{
						// A表示カーソル移動（右へ）
						ALineData1ListNum++;

						// A表示が上限を超えたか
						if (lineDataTotal < ALineData1ListNum)
						{
							ALineData1ListNum = lineDataTotal;
						}
						else
						{
							// The step is kept here, including the first step from -1 to 0.
							lineChanged = true;
						}
					}
					// B表示が選択されているか
					else if (this.DataDifference_radioButton_BLine.Checked)
					{
						// B表示カーソル移動（右へ）
						BLineData1ListNum++;

						// B表示が上限を超えたか
						if (lineDataTotal < BLineData1ListNum)
						{
							BLineData1ListNum = lineDataTotal;
						}
						else
						{
							lineChanged = true;
						}
					}
					// ABどちらかの表示データインデックス変更されたか
					if (lineChanged == true)
					{
						// AB表示カーソル映像
						ABLineDraw(this.grpABLinePrty);
					}
				}

				// 矢印キーが押下された
				return true;
			}

			 // 矢印キーが押下されていなければ、ベースクラス実行
			return base.ProcessDialogKey(keyData);
		}
		#endregion Callbacks
	}
}
