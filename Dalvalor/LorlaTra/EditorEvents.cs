using System;
using System.Windows.Forms;

namespace Dalvalor.LorlaTra
{
	/// <summary>
	/// EditorKeyPressEventHandlerで渡される追加情報が入った型
	/// </summary>
	public class EditorKeyPressEventArgs : EventArgs
	{
		/// <summary>
		/// KeyPressEventArgs
		/// </summary>
		public KeyPressEventArgs kpea;
		
		/// <summary>
		/// コントロール側でHandledをtrueにしてあった場合、このイベントの呼び出しは動作しない
		/// </summary>
		public bool Handled;

		/// <summary>
		/// EditorKeyPressEventArgsを初期化
		/// </summary>
		/// <param name="e">KeyPressEventArgs</param>
		public EditorKeyPressEventArgs(KeyPressEventArgs e)
		{
			// The original key press data stays reachable so handlers can read the typed
			// character.
			kpea = e;
			// Starts unhandled; the control may set it to true so this event's call has no effect.
			Handled = false;
		}
	}
	
	/// <summary>
	/// BeforeFileDropedEventHandlerで渡される追加情報が入った型
	/// </summary>
	public class BeforeFileDropedEventArgs : EventArgs
	{
		/// <summary>
		/// コントロール側でAllowをfalseにすると、以降ファイルドロップは処理されません。
		/// </summary>
		public bool Allow;

		/// <summary>
		/// ドロップされたファイルのファイル名の配列
		/// </summary>
		public readonly string[] FileName;

		/// <summary>
		/// BeforeFileDropedEventArgsを初期化
		/// </summary>
		public BeforeFileDropedEventArgs(string[] fn)
		{
			// Drops proceed unless a handler sets this to false, which stops all further drop
			// processing.
			Allow = true;
			// The array is kept as passed; readonly stops reassignment but not changes to its
			// elements.
			FileName = fn;
		}
	}
	
	/// <summary>
	/// AfterFileDropedEventHandlerで渡される追加情報が入った型
	/// </summary>
	public class AfterFileDropedEventArgs : EventArgs
	{
		/// <summary>
		/// 読込完了したファイル
		/// </summary>
		public readonly string FileName;

		/// <summary>
		/// AfterFileDropedEventArgsを初期化
		/// </summary>
		public AfterFileDropedEventArgs(string fn)
		{
			// Holds one file name that has finished loading.
			FileName = fn;
		}
	}
}
