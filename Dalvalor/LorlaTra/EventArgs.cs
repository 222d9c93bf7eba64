/*
 * Event argument types that the editor control raises. They cover caret position, read and write
 * progress by line, and a wrapper that carries a key event with its own Handled flag. Every field
 * is public. The fields in the first three types are readonly and set once in their constructors,
 * while EditorKeyEventArgs keeps kea and Handled writable.
 */
using System;
using System.Windows.Forms;

namespace Dalvalor.LorlaTra {
	/// <summary>
	/// イベントが発生したときの引数
	///	テキストボックスの現在のキャレットの位置の行番号、桁番号、絵会話のカウント回数を行います
	/// </summary>
	public class CaretPositionChangeEventArgs:EventArgs {
		public readonly int Row;
		public readonly int Column;
		public readonly int WordCount;

		/// <summary>
		/// Row is stored as passed. Column comes from the third argument and WordCount from the
		/// second, each plus one, so zero-based inputs become one-based.
		/// </summary>
		public CaretPositionChangeEventArgs(int l, int pos, int cnt) {
			Row = l;
			Column = cnt+1;
			WordCount=pos+1;
		}
	}

	/// <summary>
	/// ファイルを読み込んでいる途中で呼び出されるイベントのための引数です。
	///	イベントでは現在の読み込み行位置、全体の行数を取得できます。
	/// </summary>
	public class ReadFileEventArgs:EventArgs {
		public readonly int CurrentLineNumber;
		public readonly int LineCount;

		public ReadFileEventArgs
			(int cnt,int lcnt) {
			CurrentLineNumber = cnt;
			LineCount = lcnt;
		}
	}

	/// <summary>
	/// ファイルへ書き込んでいる途中で呼び出されるイベントのための引数です。
	///	イベントでは現在の書き込み行位置、全体の行数を取得できます。
	/// </summary>
	public class WriteFileEventArgs:EventArgs {
		public readonly int CurrentLineNumber;
		public readonly int LineCount;

		public WriteFileEventArgs(int cnt,int lcnt) {
			CurrentLineNumber = cnt;
			LineCount = lcnt;
		}
	}
	/// <summary>
	/// キーイベントのギミックをタイプセーフにやるための引数クラス。
	///	Handlerを意味もなく引数に回すのも気持ち悪いので…
	/// </summary>

	public class EditorKeyEventArgs:EventArgs {
		public KeyEventArgs kea;
		public bool Handled;
		public EditorKeyEventArgs(KeyEventArgs e) {
			kea = e;
			Handled = false;
		}
	}
}
