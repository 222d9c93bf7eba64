namespace Dalvalor.LorlaTra.Defaults
{
	using Size = System.Drawing.Size;
	using System.Drawing;
	using System.Windows.Forms;
	
	/// <summary>
	/// LorlaTraのデフォルト値
	/// </summary>
	public struct Default
	{
		/// <summary>
		/// ダブルクリック範囲
		/// </summary>
		public static readonly string Delimiters			= " @`,./?\t;+\\:*{[]}()<>-=|^~!#$%&\"'　";

		/// <summary>
		/// 選択色
		/// </summary>
		public static readonly Color SelectionColor			= Color.YellowGreen;

		/// <summary>
		/// 背景色
		/// </summary>
		public static readonly Color EditorBackColor		= SystemColors.Window;

		/// <summary>
		/// 前景色
		/// </summary>
		public static readonly Color EditorForeColor		= SystemColors.WindowText;

		/// <summary>
		/// フォントサイズ
		/// </summary>
		public static readonly float EditorFontSize			= 10.0f;

		/// <summary>
		/// フォント
		/// </summary>
		public static readonly string EditorFontName		= "ＭＳ ゴシック";
	}
}
