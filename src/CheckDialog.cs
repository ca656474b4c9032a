using System;
using System.Drawing;
using System.Windows.Forms;

namespace PELVODEX
{
	/// <summary>
	/// 確認ダイアログ。メッセージとOK/キャンセルを表示する。OK(DialogResult.OK)で処理を続行する。
	/// </summary>
	public class CheckDialog : Form
	{
		private Label labelMessage;
		private Button buttonOK;
		private Button buttonCancel;

		/// <summary>
		/// Every caller passes false for the first argument and null for the second and the last
		/// three, so only the message is used.
		/// </summary>
		public CheckDialog(bool flag, object arg2, string message, object arg4 = null, object arg5 = null, object arg6 = null)
		{
			this.labelMessage = new Label();
			this.labelMessage.AutoSize = true;
			this.labelMessage.MaximumSize = new Size(480, 0);
			this.labelMessage.Margin = new Padding(3, 3, 3, 15);
			this.labelMessage.Text = message;

			this.buttonOK = new Button();
			this.buttonOK.Text = Program.RsMgr.GetString("OK");
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Anchor = AnchorStyles.Right;

			this.buttonCancel = new Button();
			this.buttonCancel.Text = Program.RsMgr.GetString("Cancel");
			this.buttonCancel.DialogResult = DialogResult.Cancel;

			TableLayoutPanel wkPanel = new TableLayoutPanel();
			wkPanel.AutoSize = true;
			wkPanel.Padding = new Padding(12);
			wkPanel.ColumnCount = 2;
			wkPanel.RowCount = 2;
			wkPanel.Controls.Add(this.labelMessage, 0, 0);
			wkPanel.SetColumnSpan(this.labelMessage, 2);
			wkPanel.Controls.Add(this.buttonOK, 0, 1);
			wkPanel.Controls.Add(this.buttonCancel, 1, 1);

			this.Controls.Add(wkPanel);
			this.AutoSize = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
		}
	}
}
