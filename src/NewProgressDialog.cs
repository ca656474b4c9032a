/*
 * FILE : NewProgressDialog.cs
 * PROJECT : WELBELIX-1000
 * DESCRIPTION : 別スレッドでダイアログを作成し、成形プロセス等の処理に置き換えるクラス。
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.ComponentModel;

namespace PELVODEX
{
	//------------------------------------------------------------
	// 新進捗ダイアログ
	//------------------------------------------------------------
	/*
	 * CLASS : NewProgressDialog
	 * DESCRIPTION :
	 * 別スレッドで進捗ダイアログを作成し、成形プロセス等の処理に置き換えるクラス。(IDisposable Support)
	 * 非表示コントロールについての設定値はフィールドで保持する。 
	 */
	public class NewProgressDialog : IDisposable
	{
		private volatile dialogForm form;
		private volatile MainWindow.ImportState impSt;
		private volatile ManualResetEvent startEvent;
		/// <summary>
		/// Set by the X button, Esc and the cancel button. Create resets it to false.
		/// </summary>
		private volatile bool canceled;//Escキーと×ボタンによるキャンセル
		private volatile bool closing;
		private volatile bool handleCreated;
		private volatile Form ownerForm;
		private volatile bool noOwerForm;

		public Form GetOwnerForm()
		{
			return ownerForm;
		}

		public MainWindow.ImportState ImportState
		{
			get
			{
				return impSt;
			}
			set
			{
				// The setter stores a new ImportState built from the value instead of keeping the
				// caller's reference.
				impSt = new MainWindow.ImportState(value);
			}
		}

		public bool Canceled
		{
			get
			{
				return canceled;
			}
			set
			{
				canceled = value;
			}
		}

		public bool HandleCreated
		{
			get
			{
				return handleCreated;
			}
		}
		//------------------------------------------------------------
		// ダイアログプロパティ
		//------------------------------------------------------------
		private volatile string titleText = "";
		public string TitleText
		{
			get
			{
				return titleText;
			}
			set
			{
				titleText = value;
			}
		}

		private volatile string dscrptText = "";
		public string DescriptionText
		{
			get
			{
				return dscrptText;
			}
			set
			{
				dscrptText = value;
			}
		}

		//可変部品選択用 処理中の状態
		private volatile int ctrlPart;
		public int ControlPart
		{
			get
			{
				return ctrlPart;
			}
			set
			{
				ctrlPart = value;
			}
		}

		//状態文字列
		private volatile string statusText = " ";
		public string StatusText
		{
			get
			{
				return statusText;
			}
			set
			{
				statusText = value;
			}
		}

		//進捗バー色
		private Color pbForeColor = SystemColors.Highlight;
		public Color ProgressForeColor
		{
			get
			{
				return pbForeColor;
			}
			set
			{
				pbForeColor = value;
			}
		}
		//進捗バー最小値・最大値・現在値
		private volatile int pbMin;
		public int ProgressMinimum
		{
			get
			{
				return pbMin;
			}
			set
			{
				pbMin = value;
			}
		}

		private volatile int pbMax;
		public int ProgressMaximum
		{
			get
			{
				return pbMax;
			}
			set
			{
				pbMax = value;
			}
		}

		private volatile int pbNow;
		public int ProgressNow
		{
			get
			{
				return pbNow;
			}
			set
			{
				pbNow = value;
			}
		}

		//------------------------------------------------------------
		// ダイアログアップデート
		// DESCRIPTION:デリゲートによりコントロールを更新する
		//------------------------------------------------------------
		/*
		 * FUNCTION : TitleTextUpdate
		 * DESCRIPTION : デリゲートによりテキストを更新する
		 * PARAMETERS :
		 *  string TitleText : タイトル文字列
		 * RETURNS : なし
		 */
		public void TitleTextUpdate(string TitleText)
		{
			titleText = TitleText;

			// The field is always stored, so a value set before Create or after disposal is still
			// applied the next time Create runs.
			if (form != null && !form.IsDisposed)
			{
				if (form.InvokeRequired)
				{
					// Invoke is synchronous; the calling thread waits until the UI thread has
					// repainted.
					form.Invoke(new MethodInvoker(SetTitleText));
				}
				else
				{
					SetTitleText();
				}
			}
		}

		/*
		 * FUNCTION : SetTitleText
		 * DESCRIPTION : ダイアログのタイトルを変更する
		 * PARAMETERS : なし
		 * RETURNS : なし
		 */
		private void SetTitleText()
		{
			form.Text = titleText;
			form.Refresh();
		}

		/*
		 * FUNCTION : DescriptionTextUpdate
		 * DESCRIPTION : デリゲートによりテキストを更新する
		 * PARAMETERS :
		 *  string DscrptText : 説明文字列
		 * RETURNS : なし
		 */
		public void DescriptionTextUpdate(string DscrptText)
		{
			dscrptText = DscrptText;

			if (form != null && !form.IsDisposed)
			{
				if (form.InvokeRequired)
				{
					form.Invoke(new MethodInvoker(SetDescriptionText));
				}
				else
				{
					SetDescriptionText();
				}
			}
		}

		/*
		 * FUNCTION : SetDescriptionText
		 * DESCRIPTION : ダイアログの説明文字列を変更する
		 * PARAMETERS : なし
		 * RETURNS : なし
		 */
		private void SetDescriptionText()
		{
			form.labelDescription.Text = dscrptText;
			form.labelDescription.Refresh();
		}

		/*
		 * FUNCTION : ControlPartUpdate
		 * DESCRIPTION : デリゲートによりコントロールを更新する
		 * PARAMETERS :
		 *  int CtrlPart : 可変部品選択
		 * RETURNS : なし
		 */
		public void ControlPartUpdate(int CtrlPart)
		{
			ctrlPart = CtrlPart;

			if (form != null && !form.IsDisposed)
			{
				if (form.InvokeRequired)
				{
					form.Invoke(new MethodInvoker(setTableLayoutPanelControlPart));
				}
				else
				{
					setTableLayoutPanelControlPart();
				}
			}
		}

		/*
		 * FUNCTION : StatusTextUpdate
		 * DESCRIPTION : デリゲートによりテキストを更新する
		 * PARAMETERS :
		 *  string StatusText : 状態文字列 StatusFontUpdate()も必要
		 * RETURNS : なし
		 */
		public void StatusTextUpdate(string StatusText)
		{
			statusText = StatusText;

			if (form != null && !form.IsDisposed)
			{
				if (form.InvokeRequired)
				{
					form.Invoke(new MethodInvoker(SetStatusText));
				}
				else
				{
					SetStatusText();
				}
			}
		}

		/*
		 * FUNCTION : SetStatusText
		 * DESCRIPTION : ステータス表示ラベルを変更する
		 * PARAMETERS : なし
		 * RETURNS : なし
		 */
		private void SetStatusText()
		{
			form.labelStatus.Text = statusText;
			form.labelStatus.Refresh();
		}

		/*
		 * FUNCTION : StatusFontUpdate
		 * DESCRIPTION : ステータス表示ラベルのフォントサイズを調整する
		 * PARAMETERS : なし
		 * RETURNS : なし
		 */
		public void StatusFontUpdate()
		{
			if (form != null && !form.IsDisposed)
			{
				if (form.InvokeRequired)
				{
					// Only resizes the status font; call it after StatusTextUpdate so the size
					// matches the new text.
					form.Invoke(new MethodInvoker(form.FitFontSizeLabel));
				}
				else
				{
					form.FitFontSizeLabel();
				}
			}
		}

		/*
		 * FUNCTION : StatusFontSameDescription
		 * DESCRIPTION : ステータス表示ラベルのフォントを説明ラベルと同じにする
		 * PARAMETERS : なし
		 * RETURNS : なし
		 */
		public void StatusFontSameDescription()
		{
			if (form != null && !form.IsDisposed)
			{
				if (form.InvokeRequired)
				{
					form.Invoke(new MethodInvoker(SetStatusFontSameDescription));
				}
				else
				{
					SetStatusFontSameDescription();
				}
			}
		}

		/*
		 * FUNCTION : SetStatusFontSameDescription
		 * DESCRIPTION : ステータス表示ラベルのフォントを説明ラベルと同じにする
		 * PARAMETERS : なし
		 * RETURNS : なし
		 */
		private void SetStatusFontSameDescription()
		{
			form.labelStatus.Font = form.labelDescription.Font;
			form.labelStatus.Refresh();
		}

		/*
		 * FUNCTION : ProgressForeColorUpdate
		 * DESCRIPTION : デリゲートにより進捗バー色を更新する
		 * PARAMETERS :
		 *  Color PbForeColor : 進捗バー色
		 * RETURNS : なし
		 */
		public void ProgressForeColorUpdate(Color PbForeColor)
		{
			pbForeColor = PbForeColor;

			if (form != null && !form.IsDisposed)
			{
				if (form.InvokeRequired)
				{
					form.Invoke(new MethodInvoker(SetProgressForeColor));
				}
				else
				{
					SetProgressForeColor();
				}
			}
		}
		/*
		 * FUNCTION : SetProgressForeColor
		 * DESCRIPTION : 進捗バーの色を変更する
		 * PARAMETERS : なし
		 * RETURNS : なし
		 */
		private void SetProgressForeColor()
		{
			form.dialogProgressBar.ForeColor = pbForeColor;
			form.dialogProgressBar.Refresh();
		}

		/*
		 * FUNCTION : ProgressMinimumUpdate
		 * DESCRIPTION : デリゲートにより進捗バー最小値を設定する
		 * PARAMETERS :
		 *  int PbMin : 進捗バー最小値
		 * RETURNS : なし
		 */
		public void ProgressMinimumUpdate(int PbMin)
		{
			pbMin = PbMin;

			if (form != null && !form.IsDisposed)
			{
				if (form.InvokeRequired)
				{
					form.Invoke(new MethodInvoker(SetProgressMinimum));
				}
				else
				{
					SetProgressMinimum();
				}
			}
		}
		/*
		 * FUNCTION : SetProgressMinimum
		 * DESCRIPTION : 進捗バー最小値を設定する
		 * PARAMETERS : なし
		 * RETURNS : なし
		 */
		private void SetProgressMinimum()
		{
			form.dialogProgressBar.Minimum = pbMin;
		}

		/*
		 * FUNCTION : ProgressMaximumUpdate
		 * DESCRIPTION : デリゲートにより進捗バー最大値を設定する
		 * PARAMETERS :
		 *  int PbMax : 進捗バー最大値
		 * RETURNS : なし
		 */
		public void ProgressMaximumUpdate(int PbMax)
		{
			pbMax = PbMax;

			if (form != null && !form.IsDisposed)
			{
				if (form.InvokeRequired)
				{
					form.Invoke(new MethodInvoker(SetProgressMaximun));
				}
				else
				{
					SetProgressMaximun();
				}
			}
		}
		/*
		 * FUNCTION : SetProgressMaximun
		 * DESCRIPTION : 進捗バー最大値を設定する
		 * PARAMETERS : なし
		 * RETURNS : なし
		 */
		private void SetProgressMaximun()
		{
			form.dialogProgressBar.Maximum = pbMax;
		}

		/*
		 * FUNCTION : ProgressNowUpdate
		 * DESCRIPTION : デリゲートにより進捗バー現在値を設定する
		 * PARAMETERS :
		 *  int PbNow : 進捗バー現在値
		 * RETURNS : なし
		 */
		public void ProgressNowUpdate(int PbNow)
		{
			pbNow = PbNow;

			if (form != null && !form.IsDisposed)
			{
				if (form.InvokeRequired)
				{
					form.Invoke(new MethodInvoker(SetProgressNow));
				}
				else
				{
					SetProgressNow();
				}
			}
		}
		/*
		 * FUNCTION : SetProgressNow
		 * DESCRIPTION : 進捗バー現在値を設定する
		 * PARAMETERS : なし
		 * RETURNS : なし
		 */
		private void SetProgressNow()
		{
			// The value must lie between the current Minimum and Maximum, or ProgressBar throws.
			form.dialogProgressBar.Value = pbNow;
		}

		//------------------------------------------------------------
		// ダイアログ操作
		//------------------------------------------------------------
		/*
		 * FUNCTION : Create
		 * DESCRIPTION :
		 * ダイアログのコントロールを作成し、
		 * 非表示コントロールについての設定値はフィールドで保持する。
		 * PARAMETERS :
		 *  Form owner : オーナフォーム
		 * RETURNS : なし
		 */
		public void Create(Form owner)
		{
			canceled = false;
			closing = false;
			handleCreated = false;

			// A new unsignalled event for each Create, so a wait from an earlier showing cannot
			// pass early.
			startEvent = new ManualResetEvent(false);

			ownerForm = owner;
			noOwerForm = false;

			// The form is built on the thread that calls Create, and that thread owns its handle.
			// ShowDlg and every update marshal to it through Invoke when called from elsewhere.
			form = new dialogForm();

			//------------------------------------------------
			// 共通コントロール
			//------------------------------------------------
			form.Closing += new CancelEventHandler(formClosing);
			form.Activated += new EventHandler(formActivated);
			form.HandleCreated += new EventHandler(formHandleCreated);
			// The cancel button is shown only in part 3, but a later switch to part 3 through
			// ControlPartUpdate needs its handler too.
			form.buttonCancel.Click += new EventHandler(ButtonCancel_Click);
			form.Text = titleText;
			form.labelDescription.Text = dscrptText;
			// Sizing runs before the control part is set up, and it reads the current
			// tableLayoutPanelControl height.
			setWidthHeightDialog();//幅、高さの設定（再設計）
			setTableLayoutPanelControlPart();
			//------------------------------------------------
			// 可変部品
			//------------------------------------------------
			switch (ctrlPart)
			{
				case 1:
					form.labelStatus.Text = statusText;
					break;
				case 2:
					form.dialogProgressBar.ForeColor = pbForeColor;
					// Minimum and Maximum are set before Value, because ProgressBar throws if
					// Value lies outside the current range.
					form.dialogProgressBar.Minimum = pbMin;
					form.dialogProgressBar.Maximum = pbMax;
					form.dialogProgressBar.Value = pbNow;
					break;
				case 3:
					break;
				default:break;
			}
			//------------------------------------------------
			// 表示位置の調整
			//------------------------------------------------
			if (ownerForm != null)
			{
				// Manual placement is required, or Windows Forms ignores Left and Top when the
				// dialog is shown.
				form.StartPosition = FormStartPosition.Manual;
				// Centres on the owner using the size already fixed by setWidthHeightDialog;
				// moving this above the resize would centre the old, smaller size.
				form.Left = ownerForm.Left + (ownerForm.Width - form.Width) / 2;
				form.Top = ownerForm.Top + (ownerForm.Height - form.Height) / 2;
			}
		}

		/*
		 * FUNCTION : setWidthHeightDialog
		 * DESCRIPTION : プログレスダイアログの幅、高さを計算し、設定する
		 * PARAMETERS :
		 *  NONE
		 * RETURNS : NONE
		 */
		private void setWidthHeightDialog()
		{
			// 特大のフォントが選ばれた場合、試しにdescriptionLabelの高さを伸ばす
			Label descriptionLabel = form.labelDescription;
			int[] d = Utils.GetLinesWidthHeight(descriptionLabel);
			bool change = false;
			int clientSizeWidth = form.ClientSize.Width;
			int clientSizeHeight = form.ClientSize.Height;
			// テキストがdescriptionLabelの横幅を超える場合、それに合わせてウィンドウの横幅を広げたい
			if (descriptionLabel.Width < d[0])
			{// 必要なダイアログ横幅
				// Needed width is the measured text width plus the label's horizontal margin and
				// padding, so the text is not clipped by the label's own insets.
				int i = d[0] + descriptionLabel.Margin.Horizontal + descriptionLabel.Padding.Horizontal;
				//ダイアログの横幅
				clientSizeWidth = Math.Max(clientSizeWidth, i);
				// さらに作業領域幅の63 / 64以下に抑える。
				clientSizeWidth = Math.Min(clientSizeWidth, (MainWindow.WorkingAreaWidth >> 6) * 63);
				change = true;
			}
			// テキストがdescriptionLabelの高さを超える場合
			if (descriptionLabel.Height < d[1])
			{// 必要な説明欄の高さ
				int j = d[1] + descriptionLabel.Margin.Vertical + descriptionLabel.Padding.Vertical;
				// ダイアログの高さ
				clientSizeHeight = Math.Max(clientSizeHeight, j + form.tableLayoutPanelControl.Height);
				// さらに作業領域高さの63 / 64以下に抑える。
				clientSizeHeight = Math.Min(clientSizeHeight, (MainWindow.WorkingAreaHeight >> 6) * 63);
				change = true;
				// 説明欄とコントロール欄の高さの比率を設定
				float th_r = (float)j / clientSizeHeight * 100;
				// 説明が必要な高さ / 変更したダイアログの高さ * 100
				form.tableLayoutPanelMain.RowStyles[0] = new RowStyle(SizeType.Percent, th_r);
				form.tableLayoutPanelMain.RowStyles[1] = new RowStyle(SizeType.Percent, 100 - th_r);
			}
			// Formの大きさを調整
			if (change)
			{
				form.ClientSize = new Size(clientSizeWidth, clientSizeHeight);
			}
		}

		/*
		 * FUNCTION : ShowDlg
		 * DESCRIPTION : ダイアログを呼び出す
		 * PARAMETERS :
		 *  bool NoOwerForm : trueならオーナーフォームなしで表示
		 * RETURNS : なし
		 */
		public void ShowDlg(bool NoOwerForm)
		{
			// When true, the dialog opens without an owner even though one was given to Create; it
			// is still centred on that owner.
			noOwerForm = NoOwerForm;

			if (form != null && !form.IsDisposed)
			{
				if (form.InvokeRequired)
				{
					form.Invoke(new MethodInvoker(ShowDlgDetail));
				}
				else
				{
					ShowDlgDetail();
				}
			}
		}
		public void ShowDlgDetail()
		{
			if (ownerForm != null && !noOwerForm)
			{
				// ShowDialog blocks the calling thread until the form closes, so ShowDlg does not
				// return while the dialog is open.
				form.ShowDialog(ownerForm);
			}
			else
			{
				form.ShowDialog();
			}
		}

		/*
		 * FUNCTION : Close
		 * DESCRIPTION : ダイアログを閉じる
		 * PARAMETERS : なし
		 * RETURNS : なし
		 */
		public void Close()
		{
			// closing is set before the form closes so formClosing lets this close through instead
			// of treating it as a user cancel.
			closing = true;
			if (form != null && !form.IsDisposed)
			{
				if (form.InvokeRequired)
				{
					form.Invoke(new MethodInvoker(form.Close));
				}
				else
				{
					form.Close();
				}
			}
		}
		/*
		 * FUNCTION : Dispose
		 * DESCRIPTION : ダイアログを破棄する
		 * PARAMETERS : なし
		 * RETURNS : なし
		 */
		public void Dispose()
		{
			// The form and startEvent are disposed; the next Create makes new ones.
			if (form != null && !form.IsDisposed)
			{
				if (form.InvokeRequired)
				{
					form.Invoke(new MethodInvoker(form.Dispose));
				}
				else
				{
					form.Dispose();
				}
			}
			if (startEvent != null)
			{
				startEvent.Close();
			}
		}

		/*
		 * FUNCTION : setTableLayoutPanelControlPart
		 * DESCRIPTION : ダイアログ内のコントロールパネルにおいて、処理中メッセージの可視状態を設定する
		 * PARAMETERS : なし
		 * RETURNS : なし
		 */
		private void setTableLayoutPanelControlPart()
		{
			if (form != null)
			{
				float[] rates;
				switch (ctrlPart)
				{
					case 1:
						rates = NewProgressDialogDef.rateLabel;
						form.labelStatus.Visible = true;
						form.dialogProgressBar.Visible = false;
						form.buttonCancel.Visible = false;
						break;
					case 2:
						rates = NewProgressDialogDef.rateProgressBar;
						form.labelStatus.Visible = false;
						form.dialogProgressBar.Visible = true;
						form.buttonCancel.Visible = false;
						break;
					case 3:
						rates = NewProgressDialogDef.rateButton;
						form.labelStatus.Visible = false;
						form.dialogProgressBar.Visible = false;
						form.buttonCancel.Visible = true;
						break;
					// For any other ctrlPart, the progress bar column rates are used but the
					// visibility of all three controls is left unchanged.
					default:
						rates = NewProgressDialogDef.rateProgressBar;
						break;
				}
				// Each rates array from NewProgressDialogDef must hold at least five entries, one
				// for each column of the control panel.
				form.tableLayoutPanelControl.ColumnStyles[0] = new ColumnStyle(SizeType.Percent, rates[0]);
				form.tableLayoutPanelControl.ColumnStyles[1] = new ColumnStyle(SizeType.Percent, rates[1]);
				form.tableLayoutPanelControl.ColumnStyles[2] = new ColumnStyle(SizeType.Percent, rates[2]);
				form.tableLayoutPanelControl.ColumnStyles[3] = new ColumnStyle(SizeType.Percent, rates[3]);
				form.tableLayoutPanelControl.ColumnStyles[4] = new ColumnStyle(SizeType.Percent, rates[4]);
				form.tableLayoutPanelControl.Refresh();
			}
		}

		/*
		 * FUNCTION : ButtonCancel_Click
		 * DESCRIPTION : ダイアログのキャンセルボタンを押されたときの処理
		 * PARAMETERS :
		 *	object sender : InputButton
		 *	EventArgs e : Click
		 * RETURNS : なし
		 */
		private void ButtonCancel_Click(object sender, EventArgs e)
		{
			canceled = true;
		}

		/*
		 * FUNCTION : formClosing
		 * DESCRIPTION : 閉じるボタン操作の無効化
		 * PARAMETERS :
		 *	object sender : proform
		 *	System.ComponentModel.CancelEventArgs e : Closing
		 * RETURNS : なし
		 */
		private void formClosing(object sender, CancelEventArgs e)
		{
			// Any close not started by Close(), such as the X button or Esc, is refused and turned
			// into a cancel request. The worker must poll Canceled and then call Close().
			if (!closing)
			{
				e.Cancel = true;
				canceled = true;
			}
		}

		/*
		 * FUNCTION : formActivated
		 * DESCRIPTION : アクティブ化 ダイアログ表示が始まった
		 * PARAMETERS :
		 *	object sender : proform
		 *	EventArgs e : Activated
		 * RETURNS : なし
		 */
		private void formActivated(object sender, EventArgs e)
		{
			// Detached on first use, so startEvent is signalled only once, when the dialog first
			// becomes active; later activations do nothing.
			form.Activated -= formActivated;
			// Other threads can wait on this event to know the modal dialog is up before they
			// start sending updates.
			startEvent.Set();
		}

		/*
		 * FUNCTION : formHandleCreated
		 * DESCRIPTION : HandleCreated
		 * PARAMETERS :
		 *	object sender : this form
		 *	EventArgs e : HandleCreated
		 * RETURNS : なし
		 */
		private void formHandleCreated(object sender, EventArgs e)
		{
			handleCreated = true;
		}

	}
}
