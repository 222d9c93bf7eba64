using System;

namespace Dalvalor.LorlaTra
{
	/// <summary>
	/// 検索のオプションを表す列挙型
	/// </summary>
	[System.FlagsAttribute]
	public enum FindOption {
		/// <summary>
		/// オプションがないことを表します
		/// </summary>
		None				= 0x0000,
		/// <summary>
		/// 後方から検索することを表します
		/// </summary>
		Backward			= 0x0001,
		/// <summary>
		/// 英字の大文字と小文字を区別して検索することを表します
		/// </summary>
		CareCase			= 0x0010,
		/// <summary>
		/// 正規表現で検索することを表します
		/// </summary>
		RegularExpression	= 0x0100,
		/// <summary>
		/// 単語単位で検索することを表します
		/// </summary>
		WordOnly			= 0x1000
	}
}
