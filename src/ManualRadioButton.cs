/*
 * Radio button whose Checked state is set only by the click handler; under Mono it pre-flips
 * Checked so that Mono's own flip restores it, and it swallows both change notifications.
 */
using System;
using System.Windows.Forms;

namespace PELVODEX
{
	/// <summary>
	/// AutoCheck = false のラジオボタン(Checkedはクリック処理側で切り替える)。
	/// Monoのラジオボタンは AutoCheck = false でもクリックでCheckedを反転してからClickを呼ぶので、
	/// その反転を打ち消し、クリック処理がクリック前の状態を見るようにする
	/// </summary>
	internal class ManualRadioButton : RadioButton
	{
		/// <summary>
		/// Mono is detected by the presence of the Mono.Runtime type.
		/// </summary>
		private static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;
		private int ignoreCheckedChanged;

		protected override void OnClick(EventArgs e)
		{
			if (IsMono && !AutoCheck)
			{
				// 先に反転しておき、Monoの反転で元に戻る。この2回の変更は通知しない
				ignoreCheckedChanged = 2;
				Checked = !Checked;
			}
			base.OnClick(e);
		}

		protected override void OnCheckedChanged(EventArgs e)
		{
			if (0 < ignoreCheckedChanged)
			{
				ignoreCheckedChanged--;
				return;
			}
			base.OnCheckedChanged(e);
		}
	}
}
