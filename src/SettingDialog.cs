/*
 * Runs a modal settings dialog for the sheet print graph color. The constructor fills a drop-down
 * from HajimeDef.DictSheetPrintGraphColor, and Load selects the entry for the current MainWindow
 * value. Save maps the chosen text back to a dictionary key and records any change as a bit flag.
 * It writes the new value to MainWindow and the ini store only after the user confirms in a
 * CheckDialog. FitFontSize uses the longest item text to split the color panel's columns and to
 * size the button font.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;


namespace PELVODEX
{
    public class SettingDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TableLayoutPanel Base_tableLayoutPanel;

        // Controle
        private System.Windows.Forms.GroupBox Controle_groupBox_Botton;
        private System.Windows.Forms.TableLayoutPanel Controle_tableLayoutPanel_Main;
        private System.Windows.Forms.Button Controle_button_Cancel;
        private System.Windows.Forms.Button Controle_button_Save;

        // Print
        private System.Windows.Forms.GroupBox Setting_groupBox_Print;
        private System.Windows.Forms.TableLayoutPanel Print_tableLayoutPanel_Main;
        private System.Windows.Forms.TableLayoutPanel Print_SheetPrintGraphColor_tableLayoutPanel;
        private System.Windows.Forms.ComboBox Print_SheetPrintGraphColor_comboBox;


        /// <summary>
        /// Holds the longest padded item text, which FitFontSize measures. The comparison is
        /// strict, so on equal lengths the earlier item is kept.
        /// </summary>
        private string comboBoxSheetPrintGraphColorMostLongStr = "";
        /// <summary>
        /// Set once by GetButtonMostLongLength and reused on later calls.
        /// </summary>
        private Button buttonMostLongLength;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;


        public SettingDialog()
        {

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Print パネルの色（項目１行２列目）
            foreach (var pair in HajimeDef.DictSheetPrintGraphColor)
            {
                // Each value is padded with single spaces. Save trims them off so that the text
                // matches the dictionary values again.
                string addStr = SettingDialogDef.ComboBoxPrefix + pair.Value + SettingDialogDef.ComboBoxSuffix;
                Print_SheetPrintGraphColor_comboBox.Items.Add(addStr);
                if (comboBoxSheetPrintGraphColorMostLongStr.Length < addStr.Length)
                {
                    comboBoxSheetPrintGraphColorMostLongStr = addStr;
                }
            }
            // Requires at least one dictionary entry, since index 0 must exist in the list.
            Print_SheetPrintGraphColor_comboBox.SelectedIndex = 0;
        }

        private void SettingDialog_Load(object sender, EventArgs e)
        {
            // Print パネルの色断定（項目１行２列目）
            Print_SheetPrintGraphColor_comboBox.Text =
                EditInfoDialogDef.ComboBoxPrefix + HajimeDef.GetDictStr(HajimeDef.DictSheetPrintGraphColor, MainWindow.SheetPrintGraphColor, 0) + EditInfoDialogDef.ComboBoxSuffix;
        }

        private void SettingDialog_Shown(object sender, EventArgs e)
        {
        }

        private void Controle_button_Save_Click(object sender, EventArgs e)
        {
            // 変化検出
            bool isInitializeSave = false;
            int changedSettings = 0;

            // Print
            // Print パネルの色断定（項目１行２列目）
            int newSheetPrintGraphColor = HajimeDef.DictSheetPrintGraphColor.FirstOrDefault(x => x.Value == Print_SheetPrintGraphColor_comboBox.Text.Trim()).Key;
            if (MainWindow.SheetPrintGraphColor != newSheetPrintGraphColor)
            {
                // Each changed setting sets its own bit, so the OK branch can apply only the
                // settings that changed.
                changedSettings |= SettingDialogDef.SheetPrintBlackWhite;
                isInitializeSave = true;
            }

            if (isInitializeSave)
            {
                // 初期化_設定値を保存しますか？
                string message = Program.RsMgr.GetString("AskSaveChange");
                var checkDialog = new CheckDialog(false, null, message);
                checkDialog.ShowDialog(this);

                // Any result other than OK leaves the settings untouched and leaves this form's
                // DialogResult unset. The dialog stays open so the user can edit again.
                switch (checkDialog.DialogResult)
                {
                    default:
                    case DialogResult.Cancel:
                        {
                            break;
                        }
                    case DialogResult.OK:
                        {
                            // Print
                            // Print パネルの色
                            if ((changedSettings & SettingDialogDef.SheetPrintBlackWhite) != 0)
                            {
                                MainWindow.SheetPrintGraphColor = newSheetPrintGraphColor;
                                // Stored as a string under section SettingPrint, key
                                // SheetPrintGraphColor.
                                Hajime.Ini["SettingPrint", "SheetPrintGraphColor"] = MainWindow.SheetPrintGraphColor.ToString();
                            }
                            DialogResult = DialogResult.OK;
                            break;
                        }
                }
                // Disposed only after its DialogResult has been read.
                checkDialog.Dispose();
            }
            else
            {
                // Nothing changed, so the form closes as Cancel without asking.
                DialogResult = DialogResult.Cancel;
            }
        }

        private void FitFontSize()
        {
            float fontSize;

            // コンボボックスの大きさから色 パネルの横幅の割合を決定する
            Graphics graphics = this.CreateGraphics();
            SizeF txtWidthSize = graphics.MeasureString(comboBoxSheetPrintGraphColorMostLongStr, Print_SheetPrintGraphColor_comboBox.Font);
            graphics.Dispose();
            // Rounds the text width up and adds 40 pixels of room. For example, a 59.2-pixel text
            // gives 60 + 40 = 100, and in a 200-pixel panel that is 50 percent.
            float txtWidthPercent = ((float)((int)Math.Ceiling(txtWidthSize.Width) + 40) / Print_SheetPrintGraphColor_tableLayoutPanel.Width) * 100;
            // The clamp keeps the second column at zero percent or more when the text is wider
            // than the panel.
            txtWidthPercent = Math.Min(100, txtWidthPercent);
            Print_SheetPrintGraphColor_tableLayoutPanel.ColumnStyles[0] = new ColumnStyle(SizeType.Percent, txtWidthPercent);
            Print_SheetPrintGraphColor_tableLayoutPanel.ColumnStyles[1] = new ColumnStyle(SizeType.Percent, 100 - txtWidthPercent);

            // ボタンのサイズ調整
            GetButtonMostLongLength();
            // Fits the bold font to the button with the longer caption, then clamps it to at least
            // 10 points so the captions stay readable.
            fontSize = Utils.GetFitFontSize(buttonMostLongLength, MainWindowDef.FontFamilyMain, FontStyle.Bold, 0.74f, 0.74f, 0, 0, 0, 0);
            fontSize = Math.Max(fontSize, 10);
            Font newFont = new Font(MainWindowDef.FontFamilyMain, fontSize, FontStyle.Bold);
            Controle_button_Save.Font = newFont;
            Controle_button_Cancel.Font = newFont;
        }
        private void GetButtonMostLongLength()
        {
            if (buttonMostLongLength != null)
            {
                return;
            }

            buttonMostLongLength = Controle_button_Save;
            // Compares character counts, not measured pixel widths. On a tie the Save button is
            // kept.
            if (buttonMostLongLength.Text.Length < Controle_button_Cancel.Text.Length)
            {
                buttonMostLongLength = Controle_button_Cancel;
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose, not from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingDialog));
            this.Base_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.Controle_groupBox_Botton = new System.Windows.Forms.GroupBox();
            this.Controle_tableLayoutPanel_Main = new System.Windows.Forms.TableLayoutPanel();
            this.Controle_button_Cancel = new System.Windows.Forms.Button();
            this.Controle_button_Save = new System.Windows.Forms.Button();
            this.Setting_groupBox_Print = new System.Windows.Forms.GroupBox();
            this.Print_tableLayoutPanel_Main = new System.Windows.Forms.TableLayoutPanel();
            this.Print_SheetPrintGraphColor_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.Print_SheetPrintGraphColor_comboBox = new System.Windows.Forms.ComboBox();
            this.Base_tableLayoutPanel.SuspendLayout();
            this.Controle_groupBox_Botton.SuspendLayout();
            this.Controle_tableLayoutPanel_Main.SuspendLayout();
            this.Setting_groupBox_Print.SuspendLayout();
            this.Print_tableLayoutPanel_Main.SuspendLayout();
            this.Print_SheetPrintGraphColor_tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Base_tableLayoutPanel
            // 
            resources.ApplyResources(this.Base_tableLayoutPanel, "Base_tableLayoutPanel");
            this.Base_tableLayoutPanel.Controls.Add(this.Controle_groupBox_Botton, 0, 1);
            this.Base_tableLayoutPanel.Controls.Add(this.Setting_groupBox_Print, 0, 0);
            this.Base_tableLayoutPanel.Name = "Base_tableLayoutPanel";
            // 
            // Controle_groupBox_Botton
            // 
            this.Controle_groupBox_Botton.Controls.Add(this.Controle_tableLayoutPanel_Main);
            resources.ApplyResources(this.Controle_groupBox_Botton, "Controle_groupBox_Botton");
            this.Controle_groupBox_Botton.Name = "Controle_groupBox_Botton";
            this.Controle_groupBox_Botton.TabStop = false;
            // 
            // Controle_tableLayoutPanel_Main
            // 
            resources.ApplyResources(this.Controle_tableLayoutPanel_Main, "Controle_tableLayoutPanel_Main");
            this.Controle_tableLayoutPanel_Main.Controls.Add(this.Controle_button_Cancel, 3, 1);
            this.Controle_tableLayoutPanel_Main.Controls.Add(this.Controle_button_Save, 1, 1);
            this.Controle_tableLayoutPanel_Main.Name = "Controle_tableLayoutPanel_Main";
            // 
            // Controle_button_Cancel
            // 
            resources.ApplyResources(this.Controle_button_Cancel, "Controle_button_Cancel");
            this.Controle_button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Controle_button_Cancel.Name = "Controle_button_Cancel";
            this.Controle_button_Cancel.UseVisualStyleBackColor = true;
            // 
            // Controle_button_Save
            // 
            resources.ApplyResources(this.Controle_button_Save, "Controle_button_Save");
            this.Controle_button_Save.Name = "Controle_button_Save";
            this.Controle_button_Save.UseVisualStyleBackColor = true;
            this.Controle_button_Save.Click += new System.EventHandler(this.Controle_button_Save_Click);
            // 
            // Setting_groupBox_Print
            // 
            this.Setting_groupBox_Print.Controls.Add(this.Print_tableLayoutPanel_Main);
            resources.ApplyResources(this.Setting_groupBox_Print, "Setting_groupBox_Print");
            this.Setting_groupBox_Print.Name = "Setting_groupBox_Print";
            this.Setting_groupBox_Print.TabStop = false;
            // 
            // Print_tableLayoutPanel_Main
            // 
            resources.ApplyResources(this.Print_tableLayoutPanel_Main, "Print_tableLayoutPanel_Main");
            this.Print_tableLayoutPanel_Main.Controls.Add(this.Print_SheetPrintGraphColor_tableLayoutPanel, 1, 1);
            this.Print_tableLayoutPanel_Main.Name = "Print_tableLayoutPanel_Main";
            // 
            // Print_SheetPrintGraphColor_tableLayoutPanel
            // 
            resources.ApplyResources(this.Print_SheetPrintGraphColor_tableLayoutPanel, "Print_SheetPrintGraphColor_tableLayoutPanel");
            this.Print_SheetPrintGraphColor_tableLayoutPanel.Controls.Add(this.Print_SheetPrintGraphColor_comboBox, 1, 0);
            this.Print_SheetPrintGraphColor_tableLayoutPanel.Name = "Print_SheetPrintGraphColor_tableLayoutPanel";
            // 
            // Print_SheetPrintGraphColor_comboBox
            // 
            resources.ApplyResources(this.Print_SheetPrintGraphColor_comboBox, "Print_SheetPrintGraphColor_comboBox");
            this.Print_SheetPrintGraphColor_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Print_SheetPrintGraphColor_comboBox.FormattingEnabled = true;
            this.Print_SheetPrintGraphColor_comboBox.Name = "Print_SheetPrintGraphColor_comboBox";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Base_tableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingDialog";
            this.Load += new System.EventHandler(this.SettingDialog_Load);
            this.Shown += new System.EventHandler(this.SettingDialog_Shown);
            this.Base_tableLayoutPanel.ResumeLayout(false);
            this.Controle_groupBox_Botton.ResumeLayout(false);
            this.Controle_tableLayoutPanel_Main.ResumeLayout(false);
            this.Setting_groupBox_Print.ResumeLayout(false);
            this.Print_tableLayoutPanel_Main.ResumeLayout(false);
            this.Print_SheetPrintGraphColor_tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }

    /// <summary>
    /// Holds the padding for the combo box items and the bit flags that Save uses to mark changed
    /// settings.
    /// </summary>
    internal class SettingDialogDef
    {
        internal static string ComboBoxPrefix = " ";
        internal static string ComboBoxSuffix = " ";

        // Print
        internal const int SheetPrintBlackWhite = 1 << 0;
    }
}
