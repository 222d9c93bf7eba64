namespace Dalvalor.LorlaTra
{
	/// <summary>
	/// ハイライトのスタイルを表す列挙型
	/// </summary>
	public enum HighlightStyle {
		/// <summary>
		/// なし
		/// </summary>
		None,
		/// <summary>
		/// 文字列を塗りつぶす
		/// </summary>
		FillBack,
		/// <summary>
		/// 文字列にアンダーラインを引く
		/// </summary>
		UnderLine,
		/// <summary>
		/// The options preview sets it; the drawers highlight nothing for it.
		/// </summary>
		LineSquare
	}
}
