namespace Dalvalor.LorlaTra
{
	/// <summary>
	/// 文字列を変換する種類を表す列挙型
	/// </summary>
	public enum StringConvert
	{
		/// <summary>
		/// 英字を大文字に変換
		/// </summary>
		UpperCase,
		/// <summary>
		/// 英字を小文字に変換
		/// </summary>
		LowerCase,
		/// <summary>
		/// 先頭文字を大文字、それ以降を小文字に変換
		/// </summary>
		ProperCase,
		/// <summary>
		/// 半角を全角に変換
		/// </summary>
		Wide,
		/// <summary>
		/// 全角を半角に変換
		/// </summary>
		Narrow,
		/// <summary>
		/// ひらがなからカタカナへ変換
		/// </summary>
		Katakana,
		/// <summary>
		/// カタカナからひらがなへ変換
		/// </summary>
		Hiragana
	}
}
