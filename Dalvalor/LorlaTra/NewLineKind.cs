namespace Dalvalor.LorlaTra
{
	/// <summary>
	/// 改行コードを表す
	/// </summary>
	public enum NewLineKind {
		/// <summary>
		/// 改行コードがCRLF
		/// </summary>
		CRLF,
		/// <summary>
		/// 改行コードがCR
		/// </summary>
		CR,
		/// <summary>
		/// 改行コードがLF
		/// </summary>
		LF
	}
}
