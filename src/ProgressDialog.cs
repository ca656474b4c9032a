using System;
using System.Drawing;
using System.Windows.Forms;

namespace PELVODEX
{
	/// <summary>
	/// 非モーダルで使う進捗ダイアログ。
	/// The caller's loop runs on the UI thread, so every change repaints at once instead of
	/// waiting for the message loop.
	/// </summary>
	public class ProgressDialog : Form
	{
		private Label labelMessage;
		private ProgressBar progressBar;
		private Button buttonCancel;
		private bool canceled;

		public ProgressDialog()
		{
			this.labelMessage = new Label();
			this.labelMessage.Dock = DockStyle.Top;
			this.labelMessage.Height = 30;
			this.labelMessage.TextAlign = ContentAlignment.MiddleLeft;

			this.progressBar = new ProgressBar();
			this.progressBar.Dock = DockStyle.Top;

			this.buttonCancel = new Button();
			this.buttonCancel.Text = Program.RsMgr.GetString("Cancel");
			this.buttonCancel.Dock = DockStyle.Bottom;
			// Takes effect only where the caller lets messages through; the import hides it.
			this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);

			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.labelMessage);
			this.Padding = new Padding(12);
			this.ClientSize = new Size(360, 110);
			this.ControlBox = false;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
		}

		public string Title
		{
			get { return this.Text; }
			set { this.Text = value; }
		}

		public int Minimum
		{
			get { return this.progressBar.Minimum; }
			set { this.progressBar.Minimum = value; }
		}

		public int Maximum
		{
			get { return this.progressBar.Maximum; }
			set { this.progressBar.Maximum = value; }
		}

		public int Value
		{
			get { return this.progressBar.Value; }
			set { this.progressBar.Value = value; this.repaint(); }
		}

		public string Message
		{
			get { return this.labelMessage.Text; }
			set { this.labelMessage.Text = value; this.repaint(); }
		}

		public bool Canceled
		{
			get { return this.canceled; }
		}

		public void hideButtonCancel()
		{
			this.buttonCancel.Visible = false;
			this.repaint();
		}

		/// <summary>
		/// Mono paints each control in its own window, so the children are painted one by one.
		/// </summary>
		private void repaint()
		{
			this.Refresh();
			this.labelMessage.Refresh();
			this.progressBar.Refresh();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.canceled = true;
		}
	}
}
