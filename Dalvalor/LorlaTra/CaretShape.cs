namespace Dalvalor.LorlaTra
{
	/// <summary>
	/// キャレットの形状を表す列挙型
	/// </summary>
	public enum CaretShape
	{
		/// <summary>
		/// 縦型キャレット
		/// </summary>
		Vertical,
		/// <summary>
		/// 横型キャレット
		/// </summary>
		Horizontal
	}
}
