/*
 * A ListBox that skips dialog-key processing, so keys such as Tab and Return reach its own key
 * events.
 */
using System.Windows.Forms;

namespace Dalvalor.LorlaTra {
	/// <summary>
	/// "デザイナロード時のエラーです。ファイルを保存して再ビルドしてください。"
	/// ↑のエラー処理用にクラス作譜
	/// </summary>
	public class MyListBox:ListBox {
		
		protected override bool ProcessDialogKey(Keys  keyData)
		{ //何もすんな｀
			return false;
		}

	}
}
