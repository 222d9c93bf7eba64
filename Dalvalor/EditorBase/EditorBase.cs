using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Dalvalor.EditorBase
{
	/// <summary>
	/// LorlaTra の描画面(本文, 行番号, ルーラー)。フォーカスを受け取り, 矢印キーと Tab を
	/// KeyDown に渡す。フォーカスがある間はこのウィンドウがキャレットを持つので, LorlaTra は
	/// Handle を使って SetCaretPos / ShowCaret / HideCaret を呼ぶ。
	/// </summary>
	public class EditorBase : UserControl
	{
		[DllImport("user32.dll", EntryPoint = "CreateCaret")]
		private static extern int CreateCaret(IntPtr hWnd, IntPtr hBitmap, int width, int height);

		[DllImport("user32.dll", EntryPoint = "DestroyCaret")]
		private static extern int DestroyCaret();

		[DllImport("user32.dll", EntryPoint = "ShowCaret")]
		private static extern int ShowCaret(IntPtr hWnd);

		public EditorBase()
		{
			// 描画はすべて Paint イベントで行うので, 背景消去をせずに二重バッファで描く
			SetStyle(ControlStyles.Selectable | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
		}

		/// <summary>
		/// 矢印キー(Shift, Ctrl 付きも)と Tab, Shift+Tab はフォーカス移動に使わず KeyDown に渡す。
		/// </summary>
		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Left:
				case Keys.Right:
				case Keys.Up:
				case Keys.Down:
					return true;
				case Keys.Tab:
					if ((keyData & (Keys.Control | Keys.Alt)) == Keys.None)
						return true;
					break;
			}
			return base.IsInputKey(keyData);
		}

		// キャレットはフォーカスを得たときに作って表示し(高さは文字の高さ), 失ったときに破棄する。
		// 位置は LorlaTra が SetCaretPos で決める。
		protected override void OnGotFocus(EventArgs e)
		{
			CreateCaret(Handle, IntPtr.Zero, 2, Font.Height);
			ShowCaret(Handle);
			base.OnGotFocus(e);
		}

		protected override void OnLostFocus(EventArgs e)
		{
			DestroyCaret();
			base.OnLostFocus(e);
		}
	}
}
