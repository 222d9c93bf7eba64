namespace Dalvalor.LorlaTra
{
	/// <summary>
	/// エンコードを表す列挙型
	/// </summary>
	public enum EncodingKind {
		/// <summary>
		/// シフトJISを表す
		/// </summary>
		ShiftJIS,
		/// <summary>
		/// JISを表す
		/// </summary>
		JIS,
		/// <summary>
		/// UNICODEを表す（内部で使用）
		/// </summary>
		UNICODE,
		/// <summary>
		/// ExtendedUNIXCodeを表す
		/// </summary>
		EUC,
		/// <summary>
		/// UTF7を表す
		/// </summary>
		UNICODE_UTF7,
		/// <summary>
		/// UTF8を表す
		/// </summary>
		UNICODE_UTF8,
		/// <summary>
		/// ビッグエンディアン形式のUNICODEを表す
		/// </summary>
		UNICODE_BIG_ENDIAN
	}
}
