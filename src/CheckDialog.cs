/*
 * Builds an OK/Cancel confirmation form in code and sizes the window around a wrapping message
 * label. The buttons set DialogResult to OK or Cancel, which closes the form when it is shown as a
 * dialog.
 */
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
			// A height of 0 in MaximumSize leaves the height free, so long messages wrap at 480
			// pixels and the label grows downward.
			this.labelMessage.MaximumSize = new Size(480, 0);
			this.labelMessage.Location = new Point(12, 12);
			this.labelMessage.Text = message;

			this.buttonOK = new Button();
			this.buttonOK.Text = Program.RsMgr.GetString("OK");
			this.buttonOK.DialogResult = DialogResult.OK;

			this.buttonCancel = new Button();
			this.buttonCancel.Text = Program.RsMgr.GetString("Cancel");
			this.buttonCancel.DialogResult = DialogResult.Cancel;

			// メッセージの下、右寄せにOK、キャンセルを並べる
			Size wkMessageSize = this.labelMessage.PreferredSize;
			// The content width is the wider of the wrapped message and the two buttons plus a
			// 6-pixel gap. The buttons are measured at their default size.
			int wkWidth = Math.Max(wkMessageSize.Width, this.buttonOK.Width + this.buttonCancel.Width + 6);
			// Cancel is right-aligned to the content edge, 15 pixels below the label, and OK sits
			// 6 pixels to its left on the same row.
			this.buttonCancel.Location = new Point(12 + wkWidth - this.buttonCancel.Width, 12 + wkMessageSize.Height + 15);
			this.buttonOK.Location = new Point(this.buttonCancel.Left - 6 - this.buttonOK.Width, this.buttonCancel.Top);

			this.Controls.Add(this.labelMessage);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			// Adds 12-pixel margins: 24 across for the two sides and 12 below the buttons.
			this.ClientSize = new Size(wkWidth + 24, this.buttonCancel.Bottom + 12);
			// Enter presses OK and Esc presses Cancel.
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
