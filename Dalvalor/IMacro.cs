using System;
using System.Collections;
using System.Windows.Forms;

namespace Dalvalor
{
	/// <summary>
	/// マクロのインターフェイス（EditorMacro が実装し、MacroRun が呼び出す）
	/// </summary>
	public interface IMacro
	{
		/// <summary>
		/// エディタのフォームと引数（先頭はマクロ名）を受け取る
		/// </summary>
		void Init(Form f, string[] a);
		/// <summary>
		/// マクロ本体
		/// </summary>
		object Main();
		/// <summary>
		/// 実行時のエラー
		/// </summary>
		ArrayList GetError();
	}
}
