using System.Windows.Forms;

namespace Dalvalor.LorlaTra
{
	/// <summary>
	/// キー情報と動作を対応させるクラス
	/// </summary>
	public enum KeyAction {
		/// <summary>
		/// ATOKなどの外部入力エディタで変換中であることを表す
		/// </summary>
		Default,
		/// <summary>
		/// ユーザーがキー操作を指定できることを表す
		/// </summary>
		Custom
	}
}
